// Stand-in for Aspose.Email.Clients.SecurityOptions: how the IMAP connection is secured.
namespace Aspose.Email.Clients
{
    public enum SecurityOptions
    {
        None,
        SSLExplicit,
        SSLImplicit
    }
}
