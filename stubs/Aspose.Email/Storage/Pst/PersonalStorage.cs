// Stand-in for Aspose.Email.Storage.Pst.PersonalStorage: a read-only PST/OST file opened through
// libpff. The folder tree (from the IPM subtree, "Top of Personal Folders") is read when the file
// opens; messages are read into MapiMessage property bags on ExtractMessage.
using System;
using System.Collections.Generic;
using System.IO;
using Aspose.Email.Mapi;
using static Aspose.Email.Storage.Pst.NativePff;

namespace Aspose.Email.Storage.Pst
{
    public class PersonalStorage : IDisposable
    {
        IntPtr file;
        string storeKey = "";
        readonly Dictionary<string, FolderInfo> folders = new Dictionary<string, FolderInfo>();
        readonly List<IntPtr> folderItems = new List<IntPtr>();

        public FolderInfo RootFolder { get; private set; }

        public static PersonalStorage FromFile(string path)
        {
            IntPtr e = IntPtr.Zero;
            if (!File.Exists(path)) throw new FileNotFoundException("File not found", path);
            if (Check(libpff_check_file_signature(path, ref e), ref e) != 1)
                throw new InvalidDataException("Not a PST/OST file: " + path);
            var storage = new PersonalStorage();
            Check(libpff_file_initialize(ref storage.file, ref e), ref e);
            try
            {
                Check(libpff_file_open(storage.file, path, 1, ref e), ref e);
                storage.LoadTree();
            }
            catch { storage.Dispose(); throw; }
            return storage;
        }

        void LoadTree()
        {
            IntPtr e = IntPtr.Zero, store = IntPtr.Zero, root = IntPtr.Zero;
            byte[] subtree = null;
            if (Check(libpff_file_get_message_store(file, ref store, ref e), ref e) == 1)
            {
                storeKey = BitConverter.ToString(ReadProperty(store, 0x0FF9) as byte[] ?? new byte[0]).Replace("-", "");
                subtree = ReadProperty(store, 0x35E0) as byte[];
                Free(ref store);
            }
            if (subtree != null && subtree.Length >= 24)
                Check(libpff_file_get_item_by_identifier(file, BitConverter.ToUInt32(subtree, 20), ref root, ref e), ref e);
            if (root == IntPtr.Zero) Check(libpff_file_get_root_folder(file, ref root, ref e), ref e);
            RootFolder = AddFolder(root, "");
        }

        FolderInfo AddFolder(IntPtr item, string parentPath)
        {
            IntPtr e = IntPtr.Zero;
            folderItems.Add(item);
            uint id;
            int messages, subCount;
            Check(libpff_item_get_identifier(item, out id, ref e), ref e);
            Check(libpff_folder_get_number_of_sub_messages(item, out messages, ref e), ref e);
            var folder = new FolderInfo(this, item)
            {
                EntryId = id.ToString(),
                DisplayName = ReadProperty(item, 0x3001) as string ?? "",
                ContainerClass = ReadProperty(item, 0x3613) as string ?? "",
                ContentCount = messages,
            };
            folder.FullPath = parentPath + "\\" + folder.DisplayName;
            folders[folder.EntryId] = folder;
            Check(libpff_folder_get_number_of_sub_folders(item, out subCount, ref e), ref e);
            for (int i = 0; i < subCount; i++)
            {
                IntPtr sub = IntPtr.Zero;
                Check(libpff_folder_get_sub_folder(item, i, ref sub, ref e), ref e);
                folder.SubFolders.Add(AddFolder(sub, folder.FullPath));
            }
            return folder;
        }

        public FolderInfo GetFolderById(string entryId)
        {
            FolderInfo folder;
            if (!folders.TryGetValue(entryId ?? "", out folder)) throw new ArgumentException("No folder with id " + entryId);
            return folder;
        }

        internal List<MessageInfo> ReadContents(FolderInfo folder)
        {
            IntPtr e = IntPtr.Zero;
            if (file == IntPtr.Zero) throw new ObjectDisposedException("PersonalStorage");
            var list = new List<MessageInfo>();
            for (int i = 0; i < folder.ContentCount; i++)
            {
                IntPtr item = IntPtr.Zero;
                Check(libpff_folder_get_sub_message(folder.Item, i, ref item, ref e), ref e);
                try
                {
                    uint id;
                    Check(libpff_item_get_identifier(item, out id, ref e), ref e);
                    list.Add(new MessageInfo
                    {
                        Folder = folder,
                        Index = i,
                        MessageClass = ReadProperty(item, 0x001A) as string ?? "",
                        EntryIdString = "00000000" + storeKey + BitConverter.ToString(BitConverter.GetBytes(id)).Replace("-", ""),
                    });
                }
                finally { Free(ref item); }
            }
            return list;
        }

        public MapiMessage ExtractMessage(MessageInfo info)
        {
            IntPtr e = IntPtr.Zero, item = IntPtr.Zero;
            if (file == IntPtr.Zero || info.Folder.Storage != this) throw new InvalidOperationException("The message belongs to another or a closed storage");
            Check(libpff_folder_get_sub_message(info.Folder.Item, info.Index, ref item, ref e), ref e);
            try { return ReadMessage(item); }
            finally { Free(ref item); }
        }

        static MapiMessage ReadMessage(IntPtr item)
        {
            IntPtr e = IntPtr.Zero, recipients = IntPtr.Zero;
            var message = new MapiMessage();
            ReadRecordSet(item, 0, message);
            if (Check(libpff_message_get_recipients(item, ref recipients, ref e), ref e) == 1)
            {
                try
                {
                    int count;
                    Check(libpff_item_get_number_of_record_sets(recipients, out count, ref e), ref e);
                    for (int i = 0; i < count; i++)
                    {
                        var recipient = new MapiRecipient();
                        ReadRecordSet(recipients, i, recipient);
                        message.Recipients.Add(recipient);
                    }
                }
                finally { Free(ref recipients); }
            }
            int attachments;
            Check(libpff_message_get_number_of_attachments(item, out attachments, ref e), ref e);
            for (int i = 0; i < attachments; i++)
            {
                IntPtr att = IntPtr.Zero;
                Check(libpff_message_get_attachment(item, i, ref att, ref e), ref e);
                try { message.Attachments.Add(ReadAttachment(att)); }
                finally { Free(ref att); }
            }
            return message;
        }

        static MapiAttachment ReadAttachment(IntPtr att)
        {
            IntPtr e = IntPtr.Zero;
            var attachment = new MapiAttachment();
            ReadRecordSet(att, 0, attachment);
            int type;
            Check(libpff_attachment_get_type(att, out type, ref e), ref e);
            if (type == 'd')
            {
                ulong size;
                Check(libpff_attachment_get_data_size(att, out size, ref e), ref e);
                var data = new byte[size];
                long read = 0;
                while (read < data.Length)
                {
                    var chunk = new byte[Math.Min(data.Length - read, 1 << 20)];
                    long n = (long)libpff_attachment_data_read_buffer(att, chunk, (UIntPtr)chunk.Length, ref e);
                    if (n <= 0) { Check(n < 0 ? -1 : 0, ref e); break; }
                    Array.Copy(chunk, 0, data, read, n);
                    read += n;
                }
                attachment.Properties[0x3701] = data;
            }
            else if (type == 'i')
            {
                IntPtr embedded = IntPtr.Zero;
                if (Check(libpff_attachment_get_item(att, ref embedded, ref e), ref e) == 1)
                {
                    try { attachment.EmbeddedMessage = ReadMessage(embedded); }
                    finally { Free(ref embedded); }
                }
            }
            return attachment;
        }

        // copies every entry of a record set: standard properties by id, named ones by name
        static void ReadRecordSet(IntPtr item, int index, MapiPropertyBag bag)
        {
            IntPtr e = IntPtr.Zero, set = IntPtr.Zero;
            int sets, count;
            Check(libpff_item_get_number_of_record_sets(item, out sets, ref e), ref e);
            if (index >= sets) return;
            Check(libpff_item_get_record_set_by_index(item, index, ref set, ref e), ref e);
            try
            {
                Check(libpff_record_set_get_number_of_entries(set, out count, ref e), ref e);
                for (int i = 0; i < count; i++)
                {
                    IntPtr entry = IntPtr.Zero, name = IntPtr.Zero;
                    Check(libpff_record_set_get_entry_by_index(set, i, ref entry, ref e), ref e);
                    try
                    {
                        uint id;
                        Check(libpff_record_entry_get_entry_type(entry, out id, ref e), ref e);
                        object value = ReadValue(entry);
                        if (value == null) continue;
                        // a PST subject starts with 0x01 and the length of its prefix ("RE: ")
                        string subject = id == 0x0037 ? value as string : null;
                        if (subject != null && subject.Length >= 2 && subject[0] == '\x01') value = subject.Substring(2);
                        if (id < 0x8000) bag.Properties[(ushort)id] = value;
                        else if (Check(libpff_record_entry_get_name_to_id_map_entry(entry, ref name, ref e), ref e) == 1)
                            bag.NamedProperties[KeyOf(name)] = value;
                    }
                    finally { Check(libpff_record_entry_free(ref entry, ref e), ref e); }
                }
            }
            finally { Check(libpff_record_set_free(ref set, ref e), ref e); }
        }

        static string KeyOf(IntPtr name)
        {
            IntPtr e = IntPtr.Zero;
            byte type;
            var guid = new byte[16];
            Check(libpff_name_to_id_map_entry_get_type(name, out type, ref e), ref e);
            Check(libpff_name_to_id_map_entry_get_guid(name, guid, (UIntPtr)16, ref e), ref e);
            if (type == 'n')
            {
                uint lid;
                Check(libpff_name_to_id_map_entry_get_number(name, out lid, ref e), ref e);
                return MapiPropertyBag.NamedKey(new Guid(guid), (int)lid);
            }
            UIntPtr size;
            Check(libpff_name_to_id_map_entry_get_utf8_string_size(name, out size, ref e), ref e);
            var text = new byte[(int)size];
            Check(libpff_name_to_id_map_entry_get_utf8_string(name, text, size, ref e), ref e);
            return MapiPropertyBag.NamedKey(new Guid(guid), Utf8(text));
        }

        // one property of record set 0, or null
        static object ReadProperty(IntPtr item, uint id)
        {
            IntPtr e = IntPtr.Zero, set = IntPtr.Zero, entry = IntPtr.Zero;
            int sets;
            Check(libpff_item_get_number_of_record_sets(item, out sets, ref e), ref e);
            if (sets == 0) return null;
            Check(libpff_item_get_record_set_by_index(item, 0, ref set, ref e), ref e);
            try
            {
                if (Check(libpff_record_set_get_entry_by_type(set, id, 0, ref entry, 1, ref e), ref e) != 1) return null;
                try { return ReadValue(entry); }
                finally { Check(libpff_record_entry_free(ref entry, ref e), ref e); }
            }
            finally { Check(libpff_record_set_free(ref set, ref e), ref e); }
        }

        // MAPI value as string, byte[], int, long, bool, double or DateTime (UTC); null for the
        // types the property bag does not hold (multi-values, objects, errors)
        static object ReadValue(IntPtr entry)
        {
            IntPtr e = IntPtr.Zero;
            uint type;
            UIntPtr size;
            Check(libpff_record_entry_get_value_type(entry, out type, ref e), ref e);
            if (type == 0x001E || type == 0x001F)
            {
                Check(libpff_record_entry_get_data_as_utf8_string_size(entry, out size, ref e), ref e);
                var text = new byte[(int)size];
                if ((int)size > 0) Check(libpff_record_entry_get_data_as_utf8_string(entry, text, size, ref e), ref e);
                return Utf8(text);
            }
            Check(libpff_record_entry_get_data_size(entry, out size, ref e), ref e);
            var data = new byte[(int)size];
            if (data.Length > 0) Check(libpff_record_entry_get_data(entry, data, size, ref e), ref e);
            switch (type)
            {
                case 0x0002: return data.Length >= 2 ? (object)(int)BitConverter.ToInt16(data, 0) : null;
                case 0x0003: return data.Length >= 4 ? (object)BitConverter.ToInt32(data, 0) : null;
                case 0x0004: return data.Length >= 4 ? (object)(double)BitConverter.ToSingle(data, 0) : null;
                case 0x0005: return data.Length >= 8 ? (object)BitConverter.ToDouble(data, 0) : null;
                case 0x0006:
                case 0x0014: return data.Length >= 8 ? (object)BitConverter.ToInt64(data, 0) : null;
                case 0x0007: return data.Length >= 8 ? (object)DateTime.SpecifyKind(DateTime.FromOADate(BitConverter.ToDouble(data, 0)), DateTimeKind.Utc) : null;
                case 0x000B: return Array.Exists(data, b => b != 0);
                case 0x0040:
                    long ft = data.Length >= 8 ? BitConverter.ToInt64(data, 0) : -1;
                    return ft >= 0 && ft <= DateTime.MaxValue.ToFileTimeUtc() ? (object)DateTime.FromFileTimeUtc(ft) : null;
                case 0x0048:
                case 0x0102: return data;
                default: return null;
            }
        }

        public void Dispose()
        {
            IntPtr e = IntPtr.Zero;
            for (int i = 0; i < folderItems.Count; i++) { IntPtr item = folderItems[i]; Free(ref item); }
            folderItems.Clear();
            if (file == IntPtr.Zero) return;
            libpff_file_close(file, ref e);
            Quiet(ref e);
            libpff_file_free(ref file, ref e);
            Quiet(ref e);
            file = IntPtr.Zero;
        }
    }
}
