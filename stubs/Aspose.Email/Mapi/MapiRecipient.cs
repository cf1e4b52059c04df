// Stand-in for Aspose.Email's MapiRecipient and recipient collection: a recipient row kept as MAPI properties.
using System.Collections.Generic;

namespace Aspose.Email.Mapi
{
    public class MapiRecipient : MapiPropertyBag
    {
        internal MapiRecipient() { }

        public MapiRecipientType RecipientType { get { return (MapiRecipientType)(Get(0x0C15) as int? ?? 1); } }
        public string DisplayName { get { return GetString(0x3001); } }
        public string EmailAddress { get { return GetString(0x39FE) ?? GetString(0x3003); } }
    }

    public class MapiRecipientCollection : List<MapiRecipient>
    {
        public void Add(string email, string displayName, MapiRecipientType recipientType)
        {
            var r = new MapiRecipient();
            r.Set(0x3001, displayName);
            r.Set(0x3003, email);
            r.Set(0x39FE, email);
            r.Set(0x3002, "SMTP");
            r.Set(0x0C15, (int)recipientType);
            Add(r);
        }
    }
}
