// Stand-in for Aspose.Email's MapiMessage: a message kept as MAPI properties (MapiPropertyBag) with the typed
// members zenreRio calls; read from / saved to Outlook MSG (MsgFile) and saved to RFC 822 EML (EmlWriter).
using System;
using System.Text;

namespace Aspose.Email.Mapi
{
    public class MapiMessage : MapiPropertyBag
    {
        public MapiRecipientCollection Recipients { get; } = new MapiRecipientCollection();
        public MapiAttachmentCollection Attachments { get; } = new MapiAttachmentCollection();

        public string Subject { get { return GetString(0x0037); } set { Set(0x0037, value); } }
        public string SenderName { get { return GetString(0x0C1A); } set { Set(0x0C1A, value); } }
        public string SenderEmailAddress { get { return GetString(0x0C1F); } set { Set(0x0C1F, value); } }
        public string SenderSmtpAddress { get { return GetString(0x5D01); } set { Set(0x5D01, value); } }
        public string SentRepresentingName { get { return GetString(0x0042); } set { Set(0x0042, value); } }
        public string SentRepresentingEmailAddress { get { return GetString(0x0065); } set { Set(0x0065, value); } }
        public DateTime DeliveryTime { get { return GetDate(0x0E06); } set { Set(0x0E06, value); } }
        public DateTime ClientSubmitTime { get { return GetDate(0x0039); } set { Set(0x0039, value); } }
        public MapiMessageFlags Flags { get { return (MapiMessageFlags)(Get(0x0E07) as int? ?? 0); } }
        public string MessageClass { get { return GetString(0x001A) ?? "IPM.Note"; } }
        public string InternetMessageId { get { return GetString(0x1035); } }
        public string Body { get { return GetString(0x1000); } }

        // PR_HTML is binary in the codepage of PR_INTERNET_CPID
        public string BodyHtml
        {
            get
            {
                byte[] b = Get(0x1013) as byte[];
                if (b == null) return GetString(0x1013);
                Encoding enc;
                try { enc = Encoding.GetEncoding(Get(0x3FDE) as int? ?? 65001); }
                catch { enc = Encoding.UTF8; }
                return enc.GetString(b).TrimEnd('\0');
            }
        }

        public string BodyRtf
        {
            get
            {
                byte[] b = Get(0x1009) as byte[];
                return b == null ? null : Encoding.GetEncoding(28591).GetString(CompressedRtf.Decompress(b)).TrimEnd('\0');
            }
        }

        public BodyContentType BodyType
        {
            get
            {
                if (Get(0x1013) != null) return BodyContentType.Html;
                return Get(0x1009) != null && Get(0x1000) == null ? BodyContentType.Rtf : BodyContentType.PlainText;
            }
        }

        public void SetBodyContent(string content, BodyContentType contentType)
        {
            if (contentType == BodyContentType.Html)
            {
                Set(0x1013, Encoding.UTF8.GetBytes(content));
                Set(0x3FDE, 65001);
            }
            else if (contentType == BodyContentType.Rtf)
                Set(0x1009, CompressedRtf.Uncompressed(Encoding.GetEncoding(28591).GetBytes(content)));
            else
                Set(0x1000, content);
        }

        public void SetMessageFlags(MapiMessageFlags flags) { Set(0x0E07, (int)flags); }

        public IMapiMessageItem ToMapiMessageItem()
        {
            string c = MessageClass.ToLowerInvariant();
            if (c.Contains("contact")) return new MapiContact(this);
            if (c.Contains("appointment") || c.Contains("schedule")) return new MapiCalendar(this);
            if (c.Contains("task")) return new MapiTask(this);
            return null;
        }

        public static MapiMessage FromFile(string path) { return MsgFile.Read(path); }

        public void Save(string path) { MsgFile.Write(this, path); }

        /// <summary>
        /// Only EML or MSG is written here, and any options not flagged Eml produce an MSG file;
        /// Aspose.Email also saves other formats such as MHTML and HTML through their own save
        /// options.
        /// </summary>
        public void Save(string path, SaveOptions options)
        {
            if (options.Eml) EmlWriter.Build(this).WriteTo(path);
            else MsgFile.Write(this, path);
        }

        internal DateTime GetDate(ushort id) { return Get(id) is DateTime d ? d : DateTime.MinValue; }
        internal DateTime GetNamedDate(Guid guid, int lid) { return GetNamed(guid, lid) is DateTime d ? d : DateTime.MinValue; }
    }
}
