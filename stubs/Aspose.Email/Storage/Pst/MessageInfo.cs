// Stand-in for Aspose.Email.Storage.Pst.MessageInfo: a message listed by FolderInfo.GetContents,
// found again by PersonalStorage.ExtractMessage through its folder and position.
namespace Aspose.Email.Storage.Pst
{
    public class MessageInfo
    {
        internal FolderInfo Folder;
        internal int Index;

        public string MessageClass { get; internal set; }
        // the hex PR_ENTRYID: flags, store record key, item identifier
        public string EntryIdString { get; internal set; }
    }
}
