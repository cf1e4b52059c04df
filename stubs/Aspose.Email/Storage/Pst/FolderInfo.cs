// Stand-in for Aspose.Email.Storage.Pst.FolderInfo: one folder of a PersonalStorage. Its name, class,
// item count, id and sub-folder list are read once and stay usable after the storage is disposed;
// EntryId (the libpff folder identifier) finds the same folder in a new storage of the same file.
using System;
using System.Collections.Generic;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
    public class FolderInfo
    {
        internal readonly PersonalStorage Storage;
        internal readonly IntPtr Item;
        internal string FullPath;
        internal readonly List<FolderInfo> SubFolders = new List<FolderInfo>();

        internal FolderInfo(PersonalStorage storage, IntPtr item) { Storage = storage; Item = item; }

        public string DisplayName { get; internal set; }
        public string ContainerClass { get; internal set; }
        public int ContentCount { get; internal set; }
        public string EntryId { get; internal set; }

        public string RetrieveFullPath() { return FullPath; }
        public IEnumerable<FolderInfo> GetSubFolders() { return SubFolders; }
        public IEnumerable<MessageInfo> GetContents(bool tryToReadCorruptedContents) { return Storage.ReadContents(this); }
        public void AddMessage(MapiMessage message) { throw new NotSupportedException("Writing to PST files is not supported"); }
    }
}
