// Stand-in for Aspose.Email's MBOX writer: zenreRio only declares a field of this type.
namespace Aspose.Email.Storage.Mbox
{
    public class MboxStorageWriter
    {
    }
}
