// Stand-in for Aspose.Email.Clients.Imap.ImapClient: the members zenreRio calls, handed on to MailKit.
using System.Collections.Generic;
using MailKit;
using MailKit.Security;
using MimeKit;

namespace Aspose.Email.Clients.Imap
{
    public class ImapClient
    {
        private readonly MailKit.Net.Imap.ImapClient client = new MailKit.Net.Imap.ImapClient();

        public ImapClient(string host, int port, string username, string password, SecurityOptions securityOptions)
        {
            var socketOptions = securityOptions == SecurityOptions.None ? SecureSocketOptions.None
                : securityOptions == SecurityOptions.SSLExplicit ? SecureSocketOptions.StartTls
                : SecureSocketOptions.SslOnConnect;
            client.Connect(host, port, socketOptions);
            client.Authenticate(username, password);
        }

        public string Delimiter => client.PersonalNamespaces[0].DirectorySeparator.ToString();

        public ImapFolderInfo CurrentFolder { get; private set; }

        public bool ExistFolder(string folderName)
        {
            try
            {
                client.GetFolder(folderName);
                return true;
            }
            catch (FolderNotFoundException)
            {
                return false;
            }
        }

        public void CreateFolder(string folderName)
        {
            int cut = folderName.LastIndexOf(Delimiter);
            var parent = cut < 0 ? client.GetFolder(client.PersonalNamespaces[0]) : client.GetFolder(folderName.Substring(0, cut));
            parent.Create(folderName.Substring(cut + 1), true);
        }

        public ImapFolderInfo GetFolderInfo(string folderName) => new ImapFolderInfo(client.GetFolder(folderName).FullName);

        public void SelectFolder(string folderName)
        {
            var folder = client.GetFolder(folderName);
            folder.Open(FolderAccess.ReadWrite);
            CurrentFolder = new ImapFolderInfo(folder.FullName);
        }

        public void SubscribeFolder(string folderName) => client.GetFolder(folderName).Subscribe();

        public string AppendMessage(string folderName, string fileName) => client.GetFolder(folderName).Append(MimeMessage.Load(fileName))?.ToString();
    }

    public class ImapFolderInfo
    {
        internal ImapFolderInfo(string name) { Name = name; }

        public string Name { get; }
    }

    public class ImapFolderInfoCollection : List<ImapFolderInfo>
    {
    }
}
