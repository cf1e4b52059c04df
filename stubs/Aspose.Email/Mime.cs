// Stand-in for Aspose.Email.Mime: zenreRio only imports the namespace and uses none of its types; a namespace
// exists in a referenced assembly only through a type, hence this internal placeholder.
namespace Aspose.Email.Mime
{
    internal static class MimeNamespace
    {
    }
}
