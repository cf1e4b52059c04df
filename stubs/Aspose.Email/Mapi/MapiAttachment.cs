// Stand-in for Aspose.Email's MapiAttachment and attachment collection: an attachment kept as MAPI properties;
// an embedded message (PR_ATTACH_METHOD 5) is handed out as the bytes of an MSG file.
using System.Collections.Generic;
using System.IO;

namespace Aspose.Email.Mapi
{
    public class MapiAttachment : MapiPropertyBag
    {
        internal MapiAttachment() { }

        internal MapiMessage EmbeddedMessage { get; set; }

        public string FileName
        {
            get
            {
                string name = GetString(0x3707) ?? GetString(0x3704);
                if (name == null && EmbeddedMessage != null) return (GetString(0x3001) ?? EmbeddedMessage.Subject ?? "message") + ".msg";
                return name ?? GetString(0x3001);
            }
        }

        public string Extension { get { return GetString(0x3703) ?? Path.GetExtension(FileName ?? ""); } }

        public byte[] BinaryData { get { return EmbeddedMessage != null ? MsgFile.ToBytes(EmbeddedMessage) : Get(0x3701) as byte[]; } }
    }

    public class MapiAttachmentCollection : List<MapiAttachment>
    {
        public void Add(string fileName, byte[] data)
        {
            var a = new MapiAttachment();
            a.Set(0x3701, data);
            a.Set(0x3707, fileName);
            a.Set(0x3704, fileName);
            a.Set(0x3703, Path.GetExtension(fileName));
            a.Set(0x3705, 1);
            Add(a);
        }
    }
}
