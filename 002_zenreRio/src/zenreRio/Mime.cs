// The project's LumiSoft-style MIME classes (beside AuthType and ContentDisposition_enum): only the
// members createeml, GetMessageHeader, AddMail and EMLtoMSGConverter call; MimeKit builds and parses the MIME.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MK = MimeKit;

namespace zenreRio
{
    /// <summary>
    /// Only four media types are modelled. ToMimeKit writes any leaf that is not one of the two
    /// text types as application/octet-stream, and FromMimeKit maps every other MIME type to that
    /// value as well.
    /// </summary>
    public enum MediaType_enum { Text_plain, Text_html, Application_octet_stream, Multipart_mixed }

    public enum ContentTransferEncoding_enum { QuotedPrintable, Base64 }

    /// <summary>
    /// Both names are trimmed, and a null stays null; the one-argument form gives an empty display
    /// name.
    /// </summary>
    public class MailboxAddress
    {
        public MailboxAddress(string emailAddress) : this("", emailAddress) { }
        public MailboxAddress(string displayName, string emailAddress)
        {
            DisplayName = displayName?.Trim();
            EmailAddress = emailAddress?.Trim();
        }
        public string DisplayName { get; }
        public string EmailAddress { get; }
    }

    public class AddressList : List<MailboxAddress> { }

    public class MimeEntityCollection : List<MimeEntity>
    {
        /// <summary>
        /// Creates an empty entity, appends it and returns it, so the caller fills it in place
        /// after it is already in the tree.
        /// </summary>
        public MimeEntity Add()
        {
            var entity = new MimeEntity();
            Add(entity);
            return entity;
        }
    }

    /// <summary>
    /// An entity is either a Multipart_mixed node with ChildEntities or a leaf holding Data. The
    /// address, subject and date members are written by ToFile and set by FromMimeKit only on the
    /// main entity.
    /// </summary>
    public class MimeEntity
    {
        public AddressList From { get; set; }
        public AddressList To { get; set; }
        public AddressList Cc { get; set; }
        public AddressList Bcc { get; set; }
        public DateTime Date { get; set; }
        public string Subject { get; set; }
        public MediaType_enum ContentType { get; set; }
        public ContentDisposition_enum ContentDisposition { get; set; } = ContentDisposition_enum.NotSpecified;
        public ContentTransferEncoding_enum ContentTransferEncoding { get; set; }
        public string ContentDisposition_FileName { get; set; }
        public MimeEntityCollection ChildEntities { get; } = new MimeEntityCollection();
        /// <summary>
        /// Data holds the decoded bytes. DataEncoded, set only by FromMimeKit, holds the bytes
        /// still in their transfer encoding.
        /// </summary>
        public byte[] Data { get; private set; }
        public byte[] DataEncoded { get; private set; }
        /// <summary>
        /// Write-only: the text is stored as UTF-8 bytes, and null becomes an empty body.
        /// </summary>
        public string DataText { set { Data = Encoding.UTF8.GetBytes(value ?? ""); } }

        public void DataFromFile(string fileName) { Data = File.ReadAllBytes(fileName); }

        /// <summary>
        /// Builds a MimeKit tree: a multipart entity recurses over its children in order, and a
        /// leaf becomes a MimePart whose content is Data, or an empty stream if Data was never set.
        /// </summary>
        internal MK.MimeEntity ToMimeKit()
        {
            if (ContentType == MediaType_enum.Multipart_mixed)
            {
                var multipart = new MK.Multipart("mixed");
                foreach (var child in ChildEntities) multipart.Add(child.ToMimeKit());
                return multipart;
            }
            var part = new MK.MimePart(ContentType == MediaType_enum.Text_plain ? "text/plain" : ContentType == MediaType_enum.Text_html ? "text/html" : "application/octet-stream")
            {
                Content = new MK.MimeContent(new MemoryStream(Data ?? new byte[0])),
                ContentTransferEncoding = ContentTransferEncoding == ContentTransferEncoding_enum.Base64 ? MK.ContentEncoding.Base64 : MK.ContentEncoding.QuotedPrintable
            };
            // Text parts declare UTF-8, matching the encoding that DataText uses.
            if (ContentType != MediaType_enum.Application_octet_stream) part.ContentType.Charset = "utf-8";
            // NotSpecified writes no Content-Disposition header; Attachment and Inline each write
            // one.
            if (ContentDisposition != ContentDisposition_enum.NotSpecified)
                part.ContentDisposition = new MK.ContentDisposition(ContentDisposition == ContentDisposition_enum.Attachment ? "attachment" : "inline");
            if (ContentDisposition_FileName != null) part.FileName = ContentDisposition_FileName;
            return part;
        }

        /// <summary>
        /// message is passed only for the top-level body, so the addresses, subject and date are
        /// copied onto the main entity only. Children get null address lists and DateTime.MinValue.
        /// </summary>
        internal static MimeEntity FromMimeKit(MK.MimeEntity source, MK.MimeMessage message)
        {
            var entity = new MimeEntity
            {
                ContentDisposition = source.ContentDisposition == null ? ContentDisposition_enum.NotSpecified
                    : source.ContentDisposition.IsAttachment ? ContentDisposition_enum.Attachment : ContentDisposition_enum.Inline,
                ContentDisposition_FileName = source.ContentDisposition?.FileName ?? source.ContentType.Name
            };
            if (message != null)
            {
                entity.From = List(message.From);
                entity.To = List(message.To);
                entity.Cc = List(message.Cc);
                entity.Bcc = List(message.Bcc);
                entity.Subject = message.Subject;
                // DateTimeOffset.DateTime keeps the clock time written in the header's own offset,
                // with an unspecified kind, without converting it to local time or UTC.
                entity.Date = message.Date.DateTime;
            }
            if (source is MK.Multipart multipart)
            {
                // Every multipart subtype, such as alternative or related, is recorded as
                // Multipart_mixed, so ToMimeKit writes it back as multipart/mixed.
                entity.ContentType = MediaType_enum.Multipart_mixed;
                foreach (var child in multipart) entity.ChildEntities.Add(FromMimeKit(child, null));
                return entity;
            }
            entity.ContentType = source.ContentType.IsMimeType("text", "plain") ? MediaType_enum.Text_plain
                : source.ContentType.IsMimeType("text", "html") ? MediaType_enum.Text_html : MediaType_enum.Application_octet_stream;
            using (var data = new MemoryStream())
            using (var raw = new MemoryStream())
            {
                // DecodeTo strips the transfer encoding while WriteTo keeps it. For example, a
                // Base64 attachment ends with the binary file in Data and the Base64 text in
                // DataEncoded. An attached message is written whole into both. Any other entity,
                // or a part with no content, leaves both arrays empty.
                if (source is MK.MimePart part && part.Content != null)
                {
                    part.Content.DecodeTo(data);
                    part.Content.WriteTo(raw);
                }
                else if (source is MK.MessagePart attached)
                {
                    attached.Message.WriteTo(data);
                    attached.Message.WriteTo(raw);
                }
                entity.Data = data.ToArray();
                entity.DataEncoded = raw.ToArray();
            }
            return entity;
        }

        private static AddressList List(MK.InternetAddressList source)
        {
            var list = new AddressList();
            // A mailbox with no name gets an empty display name instead of null.
            list.AddRange(source.Mailboxes.Select(m => new MailboxAddress(m.Name ?? "", m.Address)));
            return list;
        }
    }

    public class Mime
    {
        /// <summary>
        /// Starts as an empty entity so a caller can fill MainEntity and call ToFile; Parse
        /// replaces it.
        /// </summary>
        public MimeEntity MainEntity { get; private set; } = new MimeEntity();
        public string BodyHtml { get; private set; }
        public string BodyText { get; private set; }
        /// <summary>
        /// Rebuilt on every read by a pre-order walk: the main entity first, then each child's
        /// subtree in order.
        /// </summary>
        public MimeEntity[] MimeEntities { get { return All(MainEntity).ToArray(); } }
        /// <summary>
        /// Only entities marked Attachment are returned; inline parts are left out even when they
        /// carry a file name.
        /// </summary>
        public MimeEntity[] Attachments { get { return MimeEntities.Where(e => e.ContentDisposition == ContentDisposition_enum.Attachment).ToArray(); } }

        public static Mime Parse(string fileName)
        {
            var message = MK.MimeMessage.Load(fileName);
            // BodyHtml and BodyText come from MimeKit's own body lookup on the loaded message, not
            // from the entity tree.
            return new Mime { MainEntity = MimeEntity.FromMimeKit(message.Body, message), BodyHtml = message.HtmlBody, BodyText = message.TextBody };
        }

        public void ToFile(string fileName)
        {
            var main = MainEntity;
            var message = new MK.MimeMessage();
            // A null list adds nothing; each address is copied with its display name.
            foreach (var (list, target) in new[] { (main.From, message.From), (main.To, message.To), (main.Cc, message.Cc), (main.Bcc, message.Bcc) })
                if (list != null) target.AddRange(list.Select(a => new MK.MailboxAddress(a.DisplayName, a.EmailAddress)));
            if (main.Subject != null) message.Subject = main.Subject;
            // DateTime.MinValue, the value of a Date never set, means the date is not assigned. A
            // DateTime of unspecified kind, as FromMimeKit produces, is treated as local time by
            // this DateTimeOffset constructor.
            if (main.Date != DateTime.MinValue) message.Date = new DateTimeOffset(main.Date);
            message.Body = main.ToMimeKit();
            message.WriteTo(fileName);
        }

        private static IEnumerable<MimeEntity> All(MimeEntity entity) { return new[] { entity }.Concat(entity.ChildEntities.SelectMany(All)); }
    }
}
