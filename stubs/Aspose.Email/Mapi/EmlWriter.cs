// Stand-in for Aspose.Email's EML export: turns a MapiMessage into an RFC 822 message through MimeKit
// (addresses, subject, date, message-id, text/HTML bodies, attachments, embedded messages as message/rfc822).
using System;
using MimeKit;

namespace Aspose.Email.Mapi
{
    internal static class EmlWriter
    {
        internal static MimeMessage Build(MapiMessage m)
        {
            var e = new MimeMessage();
            MailboxAddress from = Mailbox(m.SenderName ?? m.SentRepresentingName, m.SenderSmtpAddress ?? m.SenderEmailAddress ?? m.SentRepresentingEmailAddress);
            if (from != null) e.From.Add(from);
            foreach (MapiRecipient r in m.Recipients)
            {
                MailboxAddress a = Mailbox(r.DisplayName, r.EmailAddress);
                if (a != null) (r.RecipientType == MapiRecipientType.MAPI_CC ? e.Cc : r.RecipientType == MapiRecipientType.MAPI_BCC ? e.Bcc : e.To).Add(a);
            }
            e.Subject = m.Subject ?? "";
            DateTime date = m.ClientSubmitTime.Year > 1601 ? m.ClientSubmitTime : m.DeliveryTime;
            if (date.Year > 1601) e.Date = new DateTimeOffset(DateTime.SpecifyKind(date, DateTimeKind.Utc));
            if (!string.IsNullOrEmpty(m.InternetMessageId)) e.MessageId = m.InternetMessageId.Trim('<', '>', ' ');
            var body = new BodyBuilder { TextBody = m.Body, HtmlBody = m.BodyHtml };
            foreach (MapiAttachment a in m.Attachments)
            {
                if (a.EmbeddedMessage != null)
                {
                    body.Attachments.Add(new MessagePart { Message = Build(a.EmbeddedMessage), ContentDisposition = new ContentDisposition(ContentDisposition.Attachment) { FileName = a.FileName } });
                    continue;
                }
                byte[] data = a.BinaryData;
                if (data == null) continue;
                // inline images referenced as cid: from the HTML body (PR_ATTACH_CONTENT_ID)
                string cid = a.GetString(0x3712);
                bool inline = cid != null && body.HtmlBody != null;
                MimeEntity part = (inline ? body.LinkedResources : body.Attachments).Add(a.FileName ?? "attachment", data);
                if (inline) part.ContentId = cid;
            }
            e.Body = body.ToMessageBody();
            return e;
        }

        static MailboxAddress Mailbox(string name, string address)
        {
            return address != null && address.Contains("@") ? new MailboxAddress(name ?? "", address) : null;
        }
    }
}
