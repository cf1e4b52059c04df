// Stand-in for Aspose.Email's own PST/OST reader: P/Invoke declarations for Debian's libpff
// (package libpff1), which reads both PST and OST files. Every handle passed by ref starts as IntPtr.Zero.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Aspose.Email.Storage.Pst
{
    internal static class NativePff
    {
        const string Lib = "libpff.so.1";

        [DllImport(Lib)] internal static extern int libpff_check_file_signature(string filename, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_file_initialize(ref IntPtr file, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_file_open(IntPtr file, string filename, int accessFlags, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_file_close(IntPtr file, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_file_free(ref IntPtr file, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_file_get_message_store(IntPtr file, ref IntPtr item, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_file_get_root_folder(IntPtr file, ref IntPtr item, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_file_get_item_by_identifier(IntPtr file, uint identifier, ref IntPtr item, ref IntPtr error);

        [DllImport(Lib)] internal static extern int libpff_item_free(ref IntPtr item, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_item_get_identifier(IntPtr item, out uint identifier, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_item_get_number_of_record_sets(IntPtr item, out int count, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_item_get_record_set_by_index(IntPtr item, int index, ref IntPtr recordSet, ref IntPtr error);

        [DllImport(Lib)] internal static extern int libpff_record_set_free(ref IntPtr recordSet, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_record_set_get_number_of_entries(IntPtr recordSet, out int count, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_record_set_get_entry_by_index(IntPtr recordSet, int index, ref IntPtr entry, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_record_set_get_entry_by_type(IntPtr recordSet, uint entryType, uint valueType, ref IntPtr entry, byte flags, ref IntPtr error);

        [DllImport(Lib)] internal static extern int libpff_record_entry_free(ref IntPtr entry, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_record_entry_get_entry_type(IntPtr entry, out uint entryType, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_record_entry_get_value_type(IntPtr entry, out uint valueType, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_record_entry_get_name_to_id_map_entry(IntPtr entry, ref IntPtr nameEntry, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_record_entry_get_data_size(IntPtr entry, out UIntPtr size, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_record_entry_get_data(IntPtr entry, byte[] data, UIntPtr size, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_record_entry_get_data_as_utf8_string_size(IntPtr entry, out UIntPtr size, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_record_entry_get_data_as_utf8_string(IntPtr entry, byte[] data, UIntPtr size, ref IntPtr error);

        // name-to-id map entries belong to the file (the public API has no free for them)
        [DllImport(Lib)] internal static extern int libpff_name_to_id_map_entry_get_type(IntPtr nameEntry, out byte type, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_name_to_id_map_entry_get_number(IntPtr nameEntry, out uint number, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_name_to_id_map_entry_get_utf8_string_size(IntPtr nameEntry, out UIntPtr size, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_name_to_id_map_entry_get_utf8_string(IntPtr nameEntry, byte[] data, UIntPtr size, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_name_to_id_map_entry_get_guid(IntPtr nameEntry, byte[] guid, UIntPtr size, ref IntPtr error);

        [DllImport(Lib)] internal static extern int libpff_folder_get_number_of_sub_folders(IntPtr folder, out int count, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_folder_get_sub_folder(IntPtr folder, int index, ref IntPtr subFolder, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_folder_get_number_of_sub_messages(IntPtr folder, out int count, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_folder_get_sub_message(IntPtr folder, int index, ref IntPtr message, ref IntPtr error);

        [DllImport(Lib)] internal static extern int libpff_message_get_recipients(IntPtr message, ref IntPtr recipients, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_message_get_number_of_attachments(IntPtr message, out int count, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_message_get_attachment(IntPtr message, int index, ref IntPtr attachment, ref IntPtr error);

        [DllImport(Lib)] internal static extern int libpff_attachment_get_type(IntPtr attachment, out int type, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_attachment_get_data_size(IntPtr attachment, out ulong size, ref IntPtr error);
        [DllImport(Lib)] internal static extern IntPtr libpff_attachment_data_read_buffer(IntPtr attachment, byte[] buffer, UIntPtr size, ref IntPtr error);
        [DllImport(Lib)] internal static extern int libpff_attachment_get_item(IntPtr attachment, ref IntPtr item, ref IntPtr error);

        [DllImport(Lib)] static extern int libpff_error_sprint(IntPtr error, byte[] text, UIntPtr size);
        [DllImport(Lib)] static extern void libpff_error_free(ref IntPtr error);

        // returns rc (1 found, 0 not available); on -1 frees the error and throws its text
        internal static int Check(int rc, ref IntPtr error)
        {
            if (rc >= 0) return rc;
            var text = new byte[1024];
            int n = libpff_error_sprint(error, text, (UIntPtr)text.Length);
            libpff_error_free(ref error);
            throw new IOException("libpff: " + (n > 0 ? Encoding.UTF8.GetString(text, 0, n) : "error"));
        }

        // for clean-up: drops an error instead of throwing it
        internal static void Quiet(ref IntPtr error) { if (error != IntPtr.Zero) libpff_error_free(ref error); }

        internal static void Free(ref IntPtr item)
        {
            IntPtr e = IntPtr.Zero;
            if (item != IntPtr.Zero) libpff_item_free(ref item, ref e);
            Quiet(ref e);
        }

        internal static string Utf8(byte[] data) { return Encoding.UTF8.GetString(data).TrimEnd('\0'); }
    }
}
