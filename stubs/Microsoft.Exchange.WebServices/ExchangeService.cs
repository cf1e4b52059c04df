// Stand-in for the EWS Managed API (Microsoft.Exchange.WebServices.Data), which is not served and whose
// servers (Exchange, Office 365) cannot be reached here: only the members zenreRio calls. The mailbox is kept
// on this machine, one directory per mailbox address under EWS_STANDIN_ROOT (default
// <LocalApplicationData>/EWS_StandIn); folders are directories, items are files. Url and credentials are
// kept but never checked or dialled.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Exchange.WebServices.Data
{
    /// <summary>
    /// Maps each mailbox to a local directory tree. FolderId.Resolve turns a well-known folder name
    /// and a mailbox address into a directory, creating it if it is missing. FindFolders, Bind and
    /// Save then list, wrap or create directories beneath it.
    /// </summary>
    public abstract class ExchangeCredentials { }

    public class WebCredentials : ExchangeCredentials
    {
        public WebCredentials(string username, string password) { UserName = username; }
        internal string UserName { get; }
    }

    public class OAuthCredentials : ExchangeCredentials
    {
        public OAuthCredentials(string accessToken) { }
    }

    public class ExchangeService
    {
        public Uri Url { get; set; }
        public ExchangeCredentials Credentials { get; set; }
        public IDictionary<string, string> HttpHeaders { get; } = new Dictionary<string, string>();
        /// <summary>
        /// Timeout is stored but never used here, whereas the EWS Managed API applies it as the
        /// limit, in milliseconds, for each request.
        /// </summary>
        public int Timeout { get; set; }

        // the signed-in mailbox: the basic-login user, else the X-AnchorMailbox header
        internal string OwnMailbox
        {
            get
            {
                string anchor;
                if (Credentials is WebCredentials wc)
                    return wc.UserName;
                return HttpHeaders.TryGetValue("X-AnchorMailbox", out anchor) ? anchor : "mailbox";
            }
        }

        public FindFoldersResults FindFolders(FolderId parentFolderId, FolderView view)
        {
            var results = new FindFoldersResults();
            foreach (string dir in Directory.GetDirectories(parentFolderId.Resolve(this)))
                results.Add(new Folder(this) { DisplayName = Path.GetFileName(dir), Id = new FolderId(dir) });
            return results;
        }

        internal static string SafeName(string name)
        {
            return string.Join("_", name.Split(Path.GetInvalidFileNameChars()));
        }
    }

    public enum WellKnownFolderName { MsgFolderRoot, Inbox, Calendar, Contacts, Tasks }

    public class Mailbox
    {
        public Mailbox(string smtpAddress) { Address = smtpAddress; }
        internal string Address { get; }
        public static implicit operator Mailbox(string smtpAddress) { return new Mailbox(smtpAddress); }
    }

    public class FolderId
    {
        readonly string path;
        readonly WellKnownFolderName name;
        readonly Mailbox mailbox;

        internal FolderId(string path) { this.path = path; }

        public FolderId(WellKnownFolderName folderName, Mailbox mailbox)
        {
            name = folderName;
            this.mailbox = mailbox;
        }

        public static implicit operator FolderId(WellKnownFolderName folderName) { return new FolderId(folderName, null); }

        // the folder's directory; a well-known folder always exists, as in a real mailbox
        internal string Resolve(ExchangeService service)
        {
            if (path != null)
                return path;
            string root = Environment.GetEnvironmentVariable("EWS_STANDIN_ROOT");
            if (string.IsNullOrEmpty(root))
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "EWS_StandIn");
            string dir = Path.Combine(root, ExchangeService.SafeName(mailbox != null ? mailbox.Address : service.OwnMailbox));
            if (name != WellKnownFolderName.MsgFolderRoot)
                dir = Path.Combine(dir, name.ToString());
            Directory.CreateDirectory(dir);
            return dir;
        }
    }

    public class FolderView
    {
        /// <summary>
        /// The page size is discarded, so FindFolders returns every sub-folder in one result,
        /// whereas EWS returns at most pageSize folders per call.
        /// </summary>
        public FolderView(int pageSize) { }
    }

    public class FindFoldersResults : List<Folder> { }

    public class Folder
    {
        readonly ExchangeService service;

        public Folder(ExchangeService service) { this.service = service; }

        public FolderId Id { get; internal set; }
        public string DisplayName { get; set; }
        public string FolderClass { get; set; }

        public static Folder Bind(ExchangeService service, FolderId id)
        {
            string dir = id.Resolve(service);
            return new Folder(service) { DisplayName = Path.GetFileName(dir), Id = new FolderId(dir) };
        }

        public void Save(FolderId parentFolderId)
        {
            string dir = Path.Combine(parentFolderId.Resolve(service), ExchangeService.SafeName(DisplayName));
            Directory.CreateDirectory(dir);
            Id = new FolderId(dir);
        }
    }
}
