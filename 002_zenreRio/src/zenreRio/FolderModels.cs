using System.Collections.Generic;
using System.Windows.Forms;
using Aspose.Email.Storage.Pst;

namespace zenreRio
{
    // one opened PST/OST file
    public class sourceFileList
    {
        public string FilePath { get; set; }
        public string FileName { get; set; }
        public List<clsFolderList> FolderList { get; set; }
        public TreeNode RootNode { get; set; }
        public string Status { get; set; }
        public string GMailMailbox { get; set; }
        public string Mailbox { get; set; }
    }

    // one folder of a file and its node in a folder tree
    public class clsFolderList
    {
        public FolderInfo folderInfo { get; set; }
        public TreeNode TreeNode { get; set; }
        public string FullPath { get; set; }
        public List<ExMailHeaderClass> MessageHeaderList { get; set; }
    }

    // one row of the item list: the item saved as .msg at cPath
    public class ExMailHeaderClass
    {
        public int szNo { get; set; }
        public string szFrom { get; set; }
        public string szSubject { get; set; }
        public string szDate { get; set; }
        public string cPath { get; set; }
    }

    // one row of an export dialog's log
    public class savingLogProgress
    {
        public string mailbox_name { get; set; }
        public string folder_path { get; set; }
        public int loaded_message_count { get; set; }
        public long saved_message_count { get; set; }
    }

    public class ExMailBoxDetailsClass { }

    public class ExMailBoxFolderTreeClass { }

    public class ExMailBoxTableList { }

    public class ExSetColumnNameWithIndex { }
}
