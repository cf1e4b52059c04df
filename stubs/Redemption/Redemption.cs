// Stand-in for Redemption (Interop.Redemption, a COM library over Outlook's MAPI; Outlook is a host
// program that is not rebuilt here). Profiles come from the REDEMPTION_PROFILE environment variable:
// unset means no profile (a machine without Outlook); set, it names the one profile, whose default
// store (kept in memory) has an Inbox and a Drafts folder. Items are imported from MSG files and saved
// as EML, MSG, vCard or iCalendar through the Aspose.Email stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Aspose.Email;
using Aspose.Email.Mapi;

namespace Redemption
{
    /// <summary>
    /// Emulates a MAPI session over objects held in memory. Logon checks the profile from the
    /// environment and builds a fresh default store. Default folders and folder paths are then
    /// looked up in that store, and each RDOMail carries one MapiMessage from Import to SaveAs.
    /// </summary>
    public static class RedemptionLoader
    {
        /// <summary>
        /// Both paths are kept but never read, whereas in Redemption they tell the loader where its
        /// DLL lies.
        /// </summary>
        public static string DllLocation32Bit;
        public static string DllLocation64Bit;
        public static RDOSession new_RDOSession() { return new RDOSession(); }
    }

    public interface _MAPIProp { }

    public enum rdoDefaultFolders { olFolderInbox = 6, olFolderDrafts = 16 }

    public class RDOSession
    {
        internal static COMException NotFound(string what) { return new COMException("MAPI_E_NOT_FOUND: " + what, unchecked((int)0x8004010F)); }

        public RDOProfiles Profiles { get; } = new RDOProfiles();
        public RDOStores Stores { get; private set; }
        public bool LoggedOn { get { return Stores != null; } }

        /// <summary>
        /// The password, dialog and other options are ignored, and each call builds a new empty
        /// store, so nothing added before Logoff is there after the next Logon, unlike in a real
        /// Outlook profile.
        /// </summary>
        public void Logon(object ProfileName = null, object Password = null, object ShowDialog = null, object NewSession = null, object ParentWindowHandle = null, object NoMail = null)
        {
            if (Profiles.Count == 0 || (ProfileName != null && Convert.ToString(ProfileName) != Profiles.Item(1)))
                throw NotFound("profile " + ProfileName);
            Stores = new RDOStores(new RDOStore { Name = "Personal Folders" });
        }

        public void Logoff() { Stores = null; }

        public RDOFolder GetDefaultFolder(rdoDefaultFolders FolderType) { return Stores.GetDefaultFolder(FolderType); }

        // paths like \\StoreName\Folder\Subfolder
        public RDOFolder GetFolderFromPath(string FolderPath)
        {
            var parts = FolderPath.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
            RDOFolder folder = Stores.OfType<RDOStore>().FirstOrDefault(s => parts.Length > 0 && s.Name == parts[0])?.IPMRootFolder;
            foreach (var name in parts.Skip(1))
                folder = folder?.Folders.List.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
            return folder ?? throw NotFound(FolderPath);
        }

        /// <summary>
        /// This method always throws, whereas Redemption opens the PST file at Path and returns its
        /// store.
        /// </summary>
        public RDOPstStore LogonPstStore(string Path, object Format = null, object DisplayName = null, object Password = null, object Encryption = null)
        {
            throw new NotSupportedException("the Redemption stand-in opens no PST stores");
        }
    }

    public class RDOProfiles
    {
        private readonly string[] names;
        internal RDOProfiles()
        {
            var name = Environment.GetEnvironmentVariable("REDEMPTION_PROFILE");
            names = string.IsNullOrEmpty(name) ? new string[0] : new[] { name };
        }
        public int Count { get { return names.Length; } }
        public string Item(object Index) { return names[Convert.ToInt32(Index) - 1]; }
    }

    public class RDOStores : IEnumerable
    {
        private readonly List<RDOStore> stores;
        internal RDOStores(params RDOStore[] list) { stores = list.ToList(); }
        public RDOStore DefaultStore { get { return stores[0]; } }
        public int Count { get { return stores.Count; } }
        public IEnumerator GetEnumerator() { return stores.GetEnumerator(); }
        public RDOFolder GetDefaultFolder(rdoDefaultFolders FolderType)
        {
            // A default store here holds only Inbox and Drafts, so asking for any other default
            // folder, such as the calendar, throws MAPI_E_NOT_FOUND, where a real Outlook store
            // returns that folder.
            return DefaultStore.IPMRootFolder.Folders.List.FirstOrDefault(f => f.Type == (int)FolderType) ?? throw RDOSession.NotFound(FolderType.ToString());
        }
    }

    public class RDOStore
    {
        internal RDOStore()
        {
            IPMRootFolder.Folders.Add("Inbox", rdoDefaultFolders.olFolderInbox);
            IPMRootFolder.Folders.Add("Drafts", rdoDefaultFolders.olFolderDrafts);
        }
        public string Name { get; set; }
        public RDOFolder IPMRootFolder { get; } = new RDOFolder("Top of Personal Folders", 0);
    }

    public class RDOPstStore : RDOStore { }

    public class RDOFolder
    {
        internal readonly int Type;
        internal RDOFolder(string name, int type)
        {
            Name = name;
            Type = type;
            DefaultMessageClass = type == 9 ? "IPM.Appointment" : type == 10 ? "IPM.Contact" : type == 11 ? "IPM.Activity" : type == 13 ? "IPM.Task" : "IPM.Note";
        }
        public string Name { get; }
        public string DefaultMessageClass { get; }
        public RDOFolders Folders { get; } = new RDOFolders();
        public RDOItems Items { get; } = new RDOItems();
    }

    public class RDOFolders
    {
        internal readonly List<RDOFolder> List = new List<RDOFolder>();
        // Type: an olFolder* number (rdoDefaultFolders)
        public RDOFolder Add(string Name, object Type = null)
        {
            var folder = new RDOFolder(Name, Type == null ? 0 : Convert.ToInt32(Type));
            List.Add(folder);
            return folder;
        }
    }

    public class RDOItems
    {
        // a new, unsaved item; Type is its message class
        public RDOMail Add(object Type = null) { return new RDOMail(); }
    }

    public class RDOMail : _MAPIProp
    {
        private MapiMessage message = new MapiMessage();

        // Type: rdoSaveAsType, of which the stand-in reads olMSG (3) only
        public void Import(string Path, object Type = null)
        {
            // Only MSG files can be imported here, whereas Redemption's Import also reads other
            // formats.
            if (Convert.ToInt32(Type) != 3) throw new NotSupportedException("Import type " + Type);
            message = MapiMessage.FromFile(Path);
        }

        public void SaveAs(string Path, object Type = null)
        {
            switch (Convert.ToInt32(Type))
            {
                case 1024: case 1030: case 1031: message.Save(Path, SaveOptions.DefaultEml); break; // olRFC822, _Outlook, _Redemption
                case 3: case 9: message.Save(Path, SaveOptions.DefaultMsgUnicode); break;             // olMSG, olMSGUnicode
                case 6: File.WriteAllText(Path, VCard()); break;                                     // olVCard
                case 7: File.WriteAllText(Path, ICal()); break;                                      // olVCal
                default: throw new NotSupportedException("SaveAs type " + Type);
            }
        }

        private string VCard()
        {
            var c = message.ToMapiMessageItem() as MapiContact ?? throw new InvalidOperationException("not a contact: " + message.MessageClass);
            var n = c.NameInfo;
            return Lines("BEGIN:VCARD", "VERSION:3.0",
                "FN:" + Esc(string.IsNullOrEmpty(n?.DisplayName) ? (n?.GivenName + " " + n?.Surname).Trim() : n.DisplayName),
                "N:" + Esc(n?.Surname) + ";" + Esc(n?.GivenName) + ";" + Esc(n?.MiddleName) + ";;",
                Prop("ORG", c.ProfessionalInfo?.CompanyName), Prop("TITLE", c.ProfessionalInfo?.Title),
                Prop("EMAIL;TYPE=INTERNET", c.ElectronicAddresses?.Email1?.EmailAddress),
                Prop("TEL;TYPE=WORK", c.Telephones?.BusinessTelephoneNumber), Prop("TEL;TYPE=HOME", c.Telephones?.HomeTelephoneNumber),
                Prop("TEL;TYPE=CELL", c.Telephones?.MobileTelephoneNumber), "END:VCARD");
        }

        private string ICal()
        {
            var item = message.ToMapiMessageItem();
            string body;
            if (item is MapiCalendar cal)
                body = Lines("BEGIN:VEVENT", "UID:" + Guid.NewGuid(), "DTSTAMP:" + Time(DateTime.UtcNow), "DTSTART:" + Time(cal.StartDate),
                    "DTEND:" + Time(cal.EndDate), Prop("SUMMARY", cal.Subject), Prop("LOCATION", cal.Location), "END:VEVENT");
            else if (item is MapiTask task)
                body = Lines("BEGIN:VTODO", "UID:" + Guid.NewGuid(), "DTSTAMP:" + Time(DateTime.UtcNow), Prop("SUMMARY", task.Subject),
                    task.StartDate == DateTime.MinValue ? null : "DTSTART:" + Time(task.StartDate),
                    task.DueDate == DateTime.MinValue ? null : "DUE:" + Time(task.DueDate), "END:VTODO");
            else
                throw new InvalidOperationException("not an appointment or task: " + message.MessageClass);
            return Lines("BEGIN:VCALENDAR", "VERSION:2.0", "PRODID:-//Redemption stand-in//EN", body.TrimEnd(), "END:VCALENDAR");
        }

        private static string Lines(params string[] lines) { return string.Concat(lines.Where(l => l != null).Select(l => l + "\r\n")); }
        private static string Prop(string name, string value) { return string.IsNullOrEmpty(value) ? null : name + ":" + Esc(value); }
        private static string Esc(string s) { return (s ?? "").Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n"); }
        private static string Time(DateTime t) { return (t.Kind == DateTimeKind.Local ? t.ToUniversalTime() : t).ToString("yyyyMMdd'T'HHmmss'Z'"); }
    }
}
