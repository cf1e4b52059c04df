// Stand-in for the EWS Managed API items (see ExchangeService.cs): Save writes the item into its folder's
// directory, a mail that has MIME content as that content (.eml), any other item as its set properties,
// one key=value line each (.txt, line breaks written as \n).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Exchange.WebServices.Data
{
    /// <summary>
    /// Items keep their properties in memory, and Save writes one file per item into the directory
    /// that its FolderId resolves to. Several constructor arguments here are accepted only so that
    /// calls compile, and their values are dropped.
    /// </summary>
    public enum BodyType { Text }
    public enum MapiPropertyType { Integer, SystemTime }
    public enum FileAsMapping { SurnameCommaGivenName }
    public enum PhysicalAddressKey { Home, Business, Other }
    public enum EmailAddressKey { EmailAddress1, EmailAddress2, EmailAddress3 }
    public enum PhoneNumberKey
    {
        AssistantPhone, BusinessFax, BusinessPhone, BusinessPhone2, Callback, CarPhone, CompanyMainPhone, HomeFax, HomePhone,
        HomePhone2, Isdn, MobilePhone, OtherTelephone, Pager, PrimaryPhone, RadioPhone, Telex, TtyTddPhone
    }

    public class MessageBody
    {
        readonly string text;
        /// <summary>
        /// The body type is discarded, so every body is plain text here, whereas EWS keeps the
        /// given type, such as HTML.
        /// </summary>
        public MessageBody(BodyType bodyType, string text) { this.text = text; }
        public static implicit operator MessageBody(string text) { return new MessageBody(BodyType.Text, text); }
        public override string ToString() { return text; }
    }

    public class MimeContent
    {
        /// <summary>
        /// The character set is ignored and only the bytes are kept.
        /// </summary>
        public MimeContent(string characterSet, byte[] content) { Content = content; }
        internal byte[] Content { get; }
    }

    public class ExtendedPropertyDefinition
    {
        /// <summary>
        /// The tag and type are ignored, so a definition identifies no property here, whereas EWS
        /// uses them to address a MAPI property.
        /// </summary>
        public ExtendedPropertyDefinition(int tag, MapiPropertyType type) { }
    }

    public class AttachmentCollection : List<string>
    {
        /// <summary>
        /// Only the attachment name is kept and the content bytes are thrown away, whereas EWS
        /// stores the file data with the item.
        /// </summary>
        public void AddFileAttachment(string name, byte[] content) { Add(name); }
    }

    public abstract class Item
    {
        readonly ExchangeService service;

        protected Item(ExchangeService service) { this.service = service; }

        public string Subject { get; set; }
        public MessageBody Body { get; set; }
        public string ItemClass { get; set; }
        public AttachmentCollection Attachments { get; } = new AttachmentCollection();

        // the only callers set a mail's flags and delivery time, which its .eml already carries
        public void SetExtendedProperty(ExtendedPropertyDefinition definition, object value) { }

        public void Save(FolderId parentFolderId)
        {
            string file = Path.Combine(parentFolderId.Resolve(service), Guid.NewGuid().ToString("N"));
            MimeContent mime = (this as EmailMessage)?.MimeContent;
            if (mime != null)
            {
                File.WriteAllBytes(file + ".eml", mime.Content);
                return;
            }
            var text = new StringBuilder();
            Line(text, "Type", GetType().Name);
            foreach (var property in GetType().GetProperties())
            {
                object value = property.GetValue(this);
                if (value is IDictionary entries)
                    foreach (DictionaryEntry e in entries)
                        Line(text, property.Name + "." + e.Key, e.Value);
                else if (value is AttachmentCollection names)
                    Line(text, property.Name, string.Join("; ", names));
                else
                    Line(text, property.Name, value);
            }
            File.WriteAllText(file + ".txt", text.ToString());
        }

        static void Line(StringBuilder text, string key, object value)
        {
            string v = Convert.ToString(value, CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(v))
                text.Append(key).Append('=').Append(v.Replace("\r", "").Replace("\n", "\\n")).Append('\n');
        }
    }

    public class EmailMessage : Item
    {
        public EmailMessage(ExchangeService service) : base(service) { }
        public MimeContent MimeContent { get; set; }
    }

    public class Appointment : Item
    {
        public Appointment(ExchangeService service) : base(service) { }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public string Location { get; set; }
    }

    public class Task : Item
    {
        public Task(ExchangeService service) : base(service) { }
        public DateTime? StartDate { get; set; }
        public DateTime? DueDate { get; set; }
    }

    public class PhysicalAddressEntry
    {
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string CountryOrRegion { get; set; }

        public override string ToString()
        {
            return string.Join(", ", new[] { Street, City, State, PostalCode, CountryOrRegion }.Where(s => !string.IsNullOrEmpty(s)));
        }
    }

    public class EmailAddress
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public override string ToString() { return Name + " <" + Address + ">"; }
    }

    public class Contact : Item
    {
        public Contact(ExchangeService service) : base(service) { }
        public string DisplayName { get; set; }
        public string GivenName { get; set; }
        public string MiddleName { get; set; }
        public string Surname { get; set; }
        public string Initials { get; set; }
        public string NickName { get; set; }
        public FileAsMapping? FileAsMapping { get; set; }
        public string JobTitle { get; set; }
        public string CompanyName { get; set; }
        public string Department { get; set; }
        public string Manager { get; set; }
        public string OfficeLocation { get; set; }
        public string Profession { get; set; }
        public string AssistantName { get; set; }
        public string BusinessHomePage { get; set; }
        public string SpouseName { get; set; }
        public Dictionary<PhysicalAddressKey, PhysicalAddressEntry> PhysicalAddresses { get; } = new Dictionary<PhysicalAddressKey, PhysicalAddressEntry>();
        public Dictionary<EmailAddressKey, EmailAddress> EmailAddresses { get; } = new Dictionary<EmailAddressKey, EmailAddress>();
        public Dictionary<PhoneNumberKey, string> PhoneNumbers { get; } = new Dictionary<PhoneNumberKey, string>();
    }
}
