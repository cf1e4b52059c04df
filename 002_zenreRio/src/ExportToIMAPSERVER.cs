using System;
using System.Windows.Forms;
using vsoftware_comman_api;
using System.Collections.Generic;
using System.Linq;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Mapi;
using System.ComponentModel;
using Aspose.Email;
using System.IO;
using BrightIdeasSoftware;

namespace zenreRio
{
    public partial class ExportToIMAPSERVER : Form
    {
        PersonalStorage personalStorage;
        PersonalStorage pst;
        private ImapFolderInfo CurrentFolder;
        private FolderInfo currentFolder;
        private string errormessage = "";
        private string username = "", password = "", security_option = "", imap_server_name = "", imap_port = "993", rootFolder = "Inbox";
        string pd_title = "";
        ImapFolderInfoCollection folderInfoColl;
        List<TreeNode> ListTreeNode = new List<TreeNode>();
        string MappingPath = "";
        private List<MappingFolderReplace> _mappingFolders = new List<MappingFolderReplace>();
        public string SoftwareAs { get; set; }
        public Product pd { get; set; }
        public string SERVER { get; set; }
        bool cancel_process = false;
        public bool connecting_thread { get; set; }
        public TreeView treeView { set; get; }
        public string tempPath { get; set; }
        public string DestinationStoreName { set; get; }
        public string SourceOSTPath { set; get; }
        public List<clsFolderList> FolderList { set; get; }

        List<savingLogProgress> MessageLog = new List<savingLogProgress>();
        savingLogProgress tempLog;
        public ImapClient imapclientservices { get; set; }
        public string defaultusername { get; set; }
        public string usertype { get; set; }
        public List<string> MailBoxList { get; set; }
        bool prefixInbox = false;
        public List<sourceFileList> sourceFileListData { set; get; }
        public string _language { get; set; }

        public ExportToIMAPSERVER()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Localizes the captions, gives each source file without a mailbox one, fills the file
        /// list and flattens the folder tree used by CheckFolderForSave. An unknown or null
        /// _language falls back to English.
        /// </summary>
        private void ExportToIMAPSERVER_Load(object sender, EventArgs e)
        {
            try
            {
                if (_language == "de")
                {
                    pd_title = "galnoRo OST to PST Converter Tool";
                    this.Text = "Auf IMAP-Server exportieren";
                    materialLabel2.Text = "Gmail- oder IMAP-Konto – Migrationen";
                    label1.Text = "Migrationsprotokolle – Status";
                    checkBoxRootUpload.Text = "Wann möchten Sie den Stammordner hochladen";
                    buttonMigration.Text = "Jetzt importieren";
                    buttonCancel.Text = "Exit";
                }
                else if (_language == "es")
                {
                    pd_title = "galnoRo OST to PST Converter Tool";
                    this.Text = "Exportar al servidor IMAP";
                    materialLabel2.Text = "Cuenta de Gmail o IMAP - Migraciones";
                    label1.Text = "Registros de migración - Estado";
                    checkBoxRootUpload.Text = "Cuándo desea cargar la carpeta raíz";
                    buttonMigration.Text = "Importar ahora";
                    buttonCancel.Text = "Salir";
                }
                else if (_language == "fr")
                {
                    pd_title = "galnoRo OST to PST Converter Tool";
                    this.Text = "Exporter vers le serveur IMAP";
                    materialLabel2.Text = "Compte Gmail ou IMAP - Migrations";
                    label1.Text = "Journaux de migration - Statut";
                    checkBoxRootUpload.Text = "Quand voulez-vous télécharger le dossier racine";
                    buttonMigration.Text = "Importer maintenant";
                    buttonCancel.Text = "Quitter";
                }
                else if (_language == "it")
                {
                    pd_title = "galnoRo OST to PST Converter Tool";
                    this.Text = "Esporta nel server IMAP";
                    materialLabel2.Text = "Account Gmail o IMAP - Migrazioni";
                    label1.Text = "Registri migrazione - Stato";
                    checkBoxRootUpload.Text = "Quando vuoi caricare la cartella principale";
                    buttonMigration.Text = "Importa ora";
                    buttonCancel.Text = "Esci";
                }
                else if (_language == "ja")
                {
                    pd_title = "galnoRo OST to PST Converter Tool";
                    this.Text = "IMAP サーバーにエクスポート";
                    materialLabel2.Text = "Gmail または IMAP アカウント - 移行";
                    label1.Text = "移行ログ - ステータス";
                    checkBoxRootUpload.Text = "ルート フォルダーをいつアップロードしますか";
                    buttonMigration.Text = "今すぐインポート";
                    buttonCancel.Text = "終了";
                }
                else
                {
                    pd_title = "galnoRo OST to PST Converter Tool";
                    this.Text = "Export To IMAP Server";
                    materialLabel2.Text = "Gmail or IMAP Account - Migrations";
                    label1.Text = "Migration Logs - Status";
                    checkBoxRootUpload.Text = "When do you want to Upload Root Folder";
                    buttonMigration.Text = "Import Now";
                    buttonCancel.Text = "Exit";
                }
            }
            catch { }

            try
            {
                foreach (var sourceFile in sourceFileListData)
                {
                    // Only rows without a mailbox are matched and set to "Pending"; rows that
                    // already have one keep their status.
                    if (string.IsNullOrEmpty(sourceFile.GMailMailbox))
                    {
                        try
                        {
                            sourceFile.Status = "Pending";
                            bool mailboxFound = false;
                            string FileName = sourceFile.FileName;
                            // The file name is cut at its first '@', and both sides are lowered
                            // before comparing. A file whose part before '@' is "sales" matches a
                            // mailbox whose part before '@' is "SALES". The first match in
                            // MailBoxList wins.
                            string[] fileNameParts = FileName.Split(new[] { '@' });
                            if (fileNameParts.Count() > 1)
                            {
                                FileName = fileNameParts[0];
                            }
                            foreach (string mailBox in MailBoxList)
                            {
                                try
                                {
                                    string GMailMailbox = "";
                                    string[] GMailMailboxs = mailBox.Split(new[] { '@' });
                                    // A mailbox with no '@' compares as an empty string, so it
                                    // matches only a file name that is empty before its first '@'.
                                    if (GMailMailboxs.Count() > 1)
                                    {
                                        GMailMailbox = GMailMailboxs[0];
                                    }
                                    if (FileName.ToLower() == GMailMailbox.ToLower())
                                    {
                                        mailboxFound = true;
                                        sourceFile.GMailMailbox = mailBox;
                                        break;
                                    }
                                }
                                catch { }
                            }
                            // With no match, the row gets defaultusername.
                            if (!mailboxFound)
                            {
                                sourceFile.GMailMailbox = defaultusername;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
            objectListView1.AddObjects(sourceFileListData);
            // This loops only over root nodes. BuildTreeNodeList adds their descendants but not
            // the roots themselves.
            foreach (TreeNode node in treeView.Nodes)
            {
                BuildTreeNodeList(ListTreeNode, node);
            }
        }

        /// <summary>
        /// Adds every descendant of Node depth-first, each parent before its children. Node itself
        /// is not added.
        /// </summary>
        public void BuildTreeNodeList(List<TreeNode> Nodes, TreeNode Node)
        {
            foreach (TreeNode CurrentNode in Node.Nodes)
            {
                Nodes.Add(CurrentNode);
                BuildTreeNodeList(Nodes, CurrentNode);
            }
        }

        /// <summary>
        /// Looks up the node with the same FullPath, and the first match decides. A path with no
        /// match, including a root node's path, returns false, so that folder is not exported.
        /// </summary>
        private bool CheckFolderForSave(string fullpath)
        {
            bool enablefolder = false;
            foreach (TreeNode t in ListTreeNode)
            {
                if (t.FullPath == fullpath)
                {
                    if (t.Checked == true)
                    {
                        enablefolder = true;
                        break;
                    }
                    else
                    {
                        enablefolder = false;
                        break;
                    }
                }
            }
            return enablefolder;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private ImapFolderInfo CreateFolder(string folderPath, string FolderType)
        {
            try
            {
                int errcount = 0;
                // This replace is case-sensitive and hits every occurrence. "INBOX" inside a
                // longer name is rewritten too, while "inbox" is left as it is.
                folderPath = folderPath.Replace("INBOX", "Inbox");
                ImapFolderInfo finalFolder = null;
                string folderPathtemp;
                bool retry;
                // prefixInbox is a field, but it is reset on every call, so the Inbox prefix never
                // carries over from one folder to the next.
                prefixInbox = false;
                do
                {
                    retry = false;
                    // After the first failure, each pass runs under "Inbox\\". The StartsWith
                    // check keeps the prefix from being added twice, so "Archive\\Old" becomes
                    // "Inbox\\Archive\\Old" once.
                    if (prefixInbox && !folderPath.StartsWith("Inbox\\"))
                    {
                        folderPath = "Inbox\\" + folderPath;
                    }
                    // This runs before the split, so a "/" in a source folder name becomes a space
                    // rather than a level break. Square brackets are removed: "Notes [old]/x"
                    // becomes "Notes old x".
                    folderPath = folderPath.Replace("/", " ");
                    folderPath = folderPath.Replace("[", "");
                    folderPath = folderPath.Replace("]", "");
                    folderPathtemp = "";

                    try
                    {
                        foreach (var folderName in folderPath.Split(new[] { "\\", "/" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            try
                            {
                                if (!string.IsNullOrEmpty(folderName))
                                {
                                    folderPathtemp += folderName;
                                    // Each level is created only if it is missing, so folders
                                    // already on the server are reused.
                                    if (!imapclientservices.ExistFolder(folderPathtemp))
                                    {
                                        imapclientservices.CreateFolder(folderPathtemp);


                                    }
                                    // Levels are joined with the server's own delimiter, not the
                                    // backslash used on the source side. For example, "A\\B" with
                                    // delimiter "/" builds "A/" and then "A/B/".
                                    folderPathtemp += imapclientservices.Delimiter;
                                }
                            }
                            catch (Exception err)
                            {
                                // A failed segment turns on the "Inbox\\" prefix and restarts the
                                // whole path. This happens for at most six failures per call
                                // (errcount 0 to 5). After that, a failing segment does not
                                // restart the path and the loop goes on to the next segment. The
                                // failed name stays in folderPathtemp without a delimiter, so it
                                // runs into the next name: "A/" + "Bad" + "Sub" gives "A/BadSub".
                                if (errcount <= 5)
                                {
                                    prefixInbox = true;
                                    retry = true;
                                }
                                errcount++;
                                if (retry)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                } while (retry);
                // This drops the delimiter added after the last segment, which assumes a
                // one-character delimiter. If no segment was added, folderPathtemp is empty,
                // Substring throws, and the outer catch makes the method return null.
                folderPath = folderPathtemp.Substring(0, folderPathtemp.Length - 1);
                // The full path is checked once more because the per-segment loop does not ensure
                // the joined path itself exists.
                if (imapclientservices.ExistFolder(folderPath))
                {
                    finalFolder = imapclientservices.GetFolderInfo(folderPath);
                }
                else
                {
                    imapclientservices.CreateFolder(folderPath);
                    finalFolder = imapclientservices.GetFolderInfo(folderPath);
                }

                return finalFolder;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// If the folder cannot be made, this falls back to the entry named exactly "Inbox" in
        /// folderInfoColl. With folderInfoColl null, or no such entry, the result is null.
        /// </summary>
        private ImapFolderInfo InitFolderPathID(string folderpath, string folderType)
        {
            ImapFolderInfo destfolder = null;
            try
            {
                destfolder = this.CreateFolder(folderpath, folderType);
                if (destfolder == null)
                {
                    if (folderInfoColl != null)
                    {
                        foreach (var item in folderInfoColl)
                        {
                            if (item.Name == "Inbox")
                            {
                                destfolder = item;
                                break;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                if (folderInfoColl != null)
                {
                    foreach (var item in folderInfoColl)
                    {
                        if (item.Name == "Inbox")
                        {
                            destfolder = item;
                            break;
                        }
                    }
                }
            }
            return destfolder;
        }

        /// <summary>
        /// Each non-empty backslash segment of append is added to sourcePath, so stray, doubled or
        /// trailing backslashes vanish. For example, PathCombine("box", "\\Inbox\\\\Sub\\") gives
        /// "box\\Inbox\\Sub", and an empty sourcePath gives "Inbox\\Sub".
        /// </summary>
        private string PathCombine(string sourcePath, string append)
        {
            if (!string.IsNullOrEmpty(append))
            {
                string[] appendPath = append.Split(new[] { '\\' });
                foreach (var itempath in appendPath)
                {
                    if (!string.IsNullOrEmpty(itempath))
                    {
                        sourcePath = string.IsNullOrEmpty(sourcePath) ? itempath : sourcePath + "\\" + itempath;
                    }
                }
            }
            return sourcePath;
        }

        /// <summary>
        /// Turns a source folder path into the destination path used when checkBoxRootUpload is
        /// checked. It removes the store root names, cuts off everything up to IPM_SUBTREE, applies
        /// the mappings and normalises the result with PathCombine. It may return an empty string,
        /// which the caller replaces with "Inbox".
        /// </summary>
        private string getFolderPath(string folderPath)
        {
            try
            {
                folderPath = folderPath.Replace("Top of Personal Folders", "");
                folderPath = folderPath.Replace("Top of Information Store", "");
                if (folderPath.Contains("IPM_SUBTREE"))
                {
                    // The first non-empty piece is always dropped.
                    // "\\Root\\IPM_SUBTREE\\Inbox\\Sub" splits into "\\Root\\" and "\\Inbox\\Sub"
                    // and keeps "\\Inbox\\Sub\\". A path that begins with IPM_SUBTREE loses what
                    // follows it, because that part is the first piece.
                    string[] newpath = folderPath.Split(new[] { "IPM_SUBTREE" }, StringSplitOptions.RemoveEmptyEntries);
                    if (newpath.Count() > 0)
                    {
                        string replacepath = "";
                        int inc = 0;
                        foreach (var itempath in newpath)
                        {
                            if (inc > 0)
                            {
                                replacepath += itempath + "\\";
                            }
                            inc++;
                        }
                        folderPath = replacepath;
                        try
                        {
                            // For an empty replacepath, Substring throws and the catch leaves
                            // folderPath empty.
                            if (folderPath.Substring(folderPath.Length - 1, 1) == "\\")
                            {
                                folderPath = folderPath.Substring(0, folderPath.Length - 1);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
            try
            {
                try
                {
                    // Mappings are plain substring replacements applied in list order. A later
                    // mapping also sees text written by an earlier one, and a source name that
                    // matches part of another folder name changes that name too.
                    if (checkBoxRootUpload.Checked && _mappingFolders != null && _mappingFolders.Count > 0)
                    {
                        foreach (MappingFolderReplace mappingFolder in _mappingFolders)
                        {
                            if (!string.IsNullOrEmpty(mappingFolder.source_folder))
                            {
                                folderPath = folderPath.Replace(mappingFolder.source_folder, mappingFolder.destination_folder);
                            }
                        }
                    }
                }
                catch { }

                // This repeats after the mappings because a destination_folder may itself contain
                // a store root name.
                folderPath = folderPath.Replace("Top of Personal Folders", "");
                folderPath = folderPath.Replace("Top of Information Store", "");

                // Backslash is the only separator here. PathCombine then rejoins the pieces
                // without empty segments.
                string[] newpath = folderPath.Split(new[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);

                string finalFolderStructurePath = "";
                foreach (var itempath in newpath)
                {
                    finalFolderStructurePath = PathCombine(finalFolderStructurePath, itempath);
                }
                return finalFolderStructurePath;
            }
            catch
            {
            }
            return folderPath;
        }

        /// <summary>
        /// Worker body started by buttonMigration_Click on a BackgroundWorker. Control updates go
        /// through buttonMigration.Invoke when called off the UI thread. Invoke waits for the
        /// delegate, so tempLog is set before the message loop reads it.
        /// </summary>
        private void LoadData(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            // cancel_process is reset only here, at the start of a run. Once it is set, every
            // remaining folder and file of this run is skipped, and those files end as
            // "Cancelled".
            cancel_process = false;
            // With an empty list nothing runs, including the final UI reset below, so the status
            // text set by buttonMigration_Click remains.
            if (sourceFileListData.Count > 0)
            {
                try
                {
                    foreach (sourceFileList sofList in sourceFileListData)
                    {
                        MessageLog = new List<savingLogProgress>();
                        SourceOSTPath = sofList.FilePath;
                        this.FolderList = sofList.FolderList;
                        DestinationStoreName = Path.GetFileNameWithoutExtension(SourceOSTPath);
                        sofList.Status = "In Progress";
                        // A file with a null FolderList is never opened, yet it still ends as
                        // "Completed" or "Cancelled" at the status check below.
                        if (this.FolderList != null)
                        {
                            if (buttonMigration.InvokeRequired)
                            {
                                buttonMigration.Invoke(new MethodInvoker(delegate
                                {
                                    objectListView1.RefreshObject(sofList);
                                    fastObjectListView1.ClearObjects();
                                    buttonCancel.Text = "Cancel";
                                    buttonMigration.Enabled = false;
                                    objectListView1.Enabled = false;
                                    checkBoxRootUpload.Enabled = false;
                                }));
                            }
                            else
                            {
                                objectListView1.RefreshObject(sofList);
                                fastObjectListView1.ClearObjects();
                                buttonCancel.Text = "Cancel";
                                buttonMigration.Enabled = false;
                                objectListView1.Enabled = false;
                                checkBoxRootUpload.Enabled = false;
                            }
                            try
                            {
                               
                                // The storage is opened once per file and disposed when its
                                // folders are done. An exception that escapes the inner catches
                                // marks the file "Failed" and skips its remaining folders.
                                using (personalStorage = PersonalStorage.FromFile(SourceOSTPath))
                                {
                                    foreach (var folderItem in FolderList)
                                    {
                                        if (cancel_process)
                                        {
                                            break;
                                        }

                                        // Only folders whose tree node is checked are exported;
                                        // CheckFolderForSave holds the matching rule.
                                        if (CheckFolderForSave(folderItem.TreeNode.FullPath))
                                        {
                                            FolderInfo folder = personalStorage.GetFolderById(folderItem.folderInfo.EntryId);
                                            var FolderPath = folder.RetrieveFullPath();
                                            // By default, each file gets a top folder named after
                                            // it. For "box.ost" with folder path "\\Inbox\\Sub",
                                            // the destination is "box\\Inbox\\Sub".
                                            FolderPath = PathCombine(DestinationStoreName, FolderPath);
                                            try
                                            {
                                                // With the box checked, the file-name prefix is
                                                // dropped and the path comes from getFolderPath.
                                                // Folders from several files then land in the same
                                                // server tree, and an empty result goes to "Inbox".
                                                if ( checkBoxRootUpload.Checked)
                                                {
                                                    FolderPath = folder.RetrieveFullPath();
                                                    FolderPath = getFolderPath(FolderPath);
                                                    if (string.IsNullOrEmpty(FolderPath))
                                                    {
                                                        FolderPath = "Inbox";
                                                    }                        
                                                }
                                            }
                                            catch
                                            { }

                                          
                                            int counter = folder.ContentCount;
                                            // Folders with no content are skipped entirely, so no
                                            // empty folder is created on the server for them.
                                            if (!string.IsNullOrEmpty(FolderPath) && counter > 0)
                                            {
                                                CurrentFolder = this.InitFolderPathID(FolderPath, folder.ContainerClass);
                                                try
                                                {
                                                    // If CurrentFolder is null, the exception is
                                                    // swallowed here. ImportImapServer then returns
                                                    // false for every message, so the folder is walked
                                                    // with nothing appended.
                                                    imapclientservices.SelectFolder(CurrentFolder.Name);
                                                    imapclientservices.SubscribeFolder(imapclientservices.CurrentFolder.Name);
                                                }
                                                catch (Exception ex)
                                                {
                                                }
                                                try
                                                {
                                                    if (buttonMigration.InvokeRequired)
                                                    {
                                                        buttonMigration.Invoke(new MethodInvoker(delegate
                                                        {
                                                            tempLog = new savingLogProgress();
                                                            tempLog.mailbox_name = DestinationStoreName;
                                                            tempLog.folder_path = FolderPath;
                                                            tempLog.loaded_message_count = counter;
                                                            tempLog.saved_message_count = 0;
                                                            if (_language == "de")
                                                            {
                                                                toolStripStatusL1.Text = "Bitte warten... Ordner wird geladen";
                                                            }
                                                            else if (_language == "es")
                                                            {
                                                                toolStripStatusL1.Text = "Por favor espere... cargando carpeta";
                                                            }
                                                            else if (_language == "fr")
                                                            {
                                                                toolStripStatusL1.Text = "Veuillez patienter... chargement du dossier";
                                                            }
                                                            else if (_language == "it")
                                                            {
                                                                toolStripStatusL1.Text = "Attendere prego... caricamento cartella";
                                                            }
                                                            else if (_language == "ja")
                                                            {
                                                                toolStripStatusL1.Text = "お待ちください...フォルダーを読み込み中";
                                                            }
                                                            else
                                                            {
                                                                toolStripStatusL1.Text = "Please wait... loading folder";
                                                            }
                                                            // Maximum is one above the item count, so Value, set
                                                            // to the running count, stays in range. For example,
                                                            // counter 40 gives Maximum 41, and Value ends at 40.
                                                            progressBar1.Maximum = counter + 1;
                                                            if (tempLog != null)
                                                            {
                                                                fastObjectListView1.AddObject(tempLog);
                                                                fastObjectListView1.RefreshObject(tempLog);
                                                                fastObjectListView1.EnsureVisible(fastObjectListView1.GetItemCount() - 1);
                                                            }
                                                        }));
                                                    }
                                                    else
                                                    {
                                                        tempLog = new savingLogProgress();
                                                        tempLog.mailbox_name = DestinationStoreName;
                                                        tempLog.folder_path = FolderPath;
                                                        tempLog.loaded_message_count = counter;
                                                        tempLog.saved_message_count = 0;
                                                        if (_language == "de")
                                                        {
                                                            toolStripStatusL1.Text = "Bitte warten... Ordner wird geladen";
                                                        }
                                                        else if (_language == "es")
                                                        {
                                                            toolStripStatusL1.Text = "Por favor espere... cargando carpeta";
                                                        }
                                                        else if (_language == "fr")
                                                        {
                                                            toolStripStatusL1.Text = "Veuillez patienter... chargement du dossier";
                                                        }
                                                        else if (_language == "it")
                                                        {
                                                            toolStripStatusL1.Text = "Attendere prego... caricamento cartella";
                                                        }
                                                        else if (_language == "ja")
                                                        {
                                                            toolStripStatusL1.Text = "お待ちください...フォルダーを読み込み中";
                                                        }
                                                        else
                                                        {
                                                            toolStripStatusL1.Text = "Please wait... loading folder";
                                                        }
                                                        progressBar1.Maximum = counter + 1;
                                                        if (tempLog != null)
                                                        {
                                                            fastObjectListView1.AddObject(tempLog);
                                                            fastObjectListView1.RefreshObject(tempLog);
                                                            fastObjectListView1.EnsureVisible(fastObjectListView1.GetItemCount() - 1);
                                                        }
                                                    }
                                                    var mailItems = folder.GetContents(true);
                                                    if (buttonMigration.InvokeRequired)
                                                    {
                                                        buttonMigration.Invoke(new MethodInvoker(delegate
                                                        {
                                                            progressBar1.Maximum = counter + 1;
                                                        }));
                                                    }
                                                    else
                                                    {
                                                        progressBar1.Maximum = counter + 1;
                                                    }
                                                    if (counter > 0)
                                                    {
                                                        // tmpCnt counts every message handled in this
                                                        // folder, including skipped classes, and restarts at
                                                        // 0 for each folder.
                                                        int tmpCnt = 0;
                                                        foreach (MessageInfo message_Info in mailItems)
                                                        {
                                                            if (cancel_process)
                                                            {
                                                                break;
                                                            }
                                                            if (!cancel_process)
                                                            {
                                                                // In "Demo" mode the loop stops after 30 messages
                                                                // (tmpCnt 0 to 29) per folder, not per file or per
                                                                // run.
                                                                if (SoftwareAs == "Demo")
                                                                {
                                                                    if (tmpCnt > 29)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                try
                                                                {
                                                                    MapiMessage message = personalStorage.ExtractMessage(message_Info);
                                                                    // These are case-insensitive substring tests on
                                                                    // MessageClass. A message whose class contains any
                                                                    // of these words is not uploaded, but it still
                                                                    // counts toward progress and the demo limit. A
                                                                    // message whose MessageClass is null throws here and
                                                                    // is passed over by the catch without advancing
                                                                    // tmpCnt.
                                                                    if (!message.MessageClass.ToLower().Contains("activity") && !message.MessageClass.ToLower().Contains("contact") && !message.MessageClass.ToLower().Contains("appointment") && !message.MessageClass.ToLower().Contains("task") && !message.MessageClass.ToLower().Contains("stickynote") && !message.MessageClass.ToLower().Contains("distlist"))
                                                                    {
                                                                        if (this.ImportImapServer(message.MessageClass, message))
                                                                        {
                                                                            // The count is raised on the worker thread, and the
                                                                            // list shows it at the next RefreshObject.
                                                                            tempLog.saved_message_count++;
                                                                        }
                                                                    }
                                                                    // This is a fresh local per message, so the delegate
                                                                    // passed to Invoke captures this message's number.
                                                                    int icounter = tmpCnt;
                                                                    icounter++;
                                                                    tmpCnt++;
                                                                    if (buttonMigration.InvokeRequired)
                                                                    {
                                                                        buttonMigration.Invoke(new MethodInvoker(delegate
                                                                        {
                                                                            progressBar1.Value = icounter;
                                                                            // The status line and the log row refresh only for
                                                                            // messages with a subject.
                                                                            if (message.Subject != null)
                                                                            {
                                                                                if (_language == "de")
                                                                                {
                                                                                    toolStripStatusL1.Text = "Nachricht wird gespeichert " + icounter + "/" + counter + ": ( " + message.Subject + " )";
                                                                                }
                                                                                else if (_language == "es")
                                                                                {
                                                                                    toolStripStatusL1.Text = "Guardando mensaje " + icounter + "/" + counter + ": ( " + message.Subject + " )";
                                                                                }
                                                                                else if (_language == "fr")
                                                                                {
                                                                                    toolStripStatusL1.Text = "Enregistrement du message " + icounter + "/" + counter + ": ( " + message.Subject + " )";
                                                                                }
                                                                                else if (_language == "it")
                                                                                {
                                                                                    toolStripStatusL1.Text = "Messaggio di salvataggio " + icounter + "/" + counter + ": ( " + message.Subject + " )";
                                                                                }
                                                                                else if (_language == "ja")
                                                                                {
                                                                                    toolStripStatusL1.Text = "メッセージを保存する " + icounter + "/" + counter + ": ( " + message.Subject + " )";
                                                                                }
                                                                                else
                                                                                {
                                                                                    toolStripStatusL1.Text = "Saving Message " + icounter + "/" + counter + ": ( " + message.Subject + " )";
                                                                                }
                                                                                if (tempLog != null)
                                                                                {
                                                                                    fastObjectListView1.RefreshObject(tempLog);
                                                                                }
                                                                            }

                                                                        }));
                                                                    }
                                                                    else
                                                                    {
                                                                        if (message.Subject != null)
                                                                        {
                                                                            if (_language == "de")
                                                                            {
                                                                                toolStripStatusL1.Text = "Nachricht wird gespeichert " + icounter + "/" + counter + ": ( " + message.Subject + " )";
                                                                            }
                                                                            else if (_language == "es")
                                                                            {
                                                                                toolStripStatusL1.Text = "Guardando mensaje " + icounter + "/" + counter + ": ( " + message.Subject + " )";
                                                                            }
                                                                            else if (_language == "fr")
                                                                            {
                                                                                toolStripStatusL1.Text = "Enregistrement du message " + icounter + "/" + counter + ": ( " + message.Subject + " )";
                                                                            }
                                                                            else if (_language == "it")
                                                                            {
                                                                                toolStripStatusL1.Text = "Messaggio di salvataggio " + icounter + "/" + counter + ": ( " + message.Subject + " )";
                                                                            }
                                                                            else if (_language == "ja")
                                                                            {
                                                                                toolStripStatusL1.Text = "メッセージを保存する " + icounter + "/" + counter + ": ( " + message.Subject + " )";
                                                                            }
                                                                            else
                                                                            {
                                                                                toolStripStatusL1.Text = "Saving Message " + icounter + "/" + counter + ": ( " + message.Subject + " )";
                                                                            }
                                                                            if (tempLog != null)
                                                                            {
                                                                                fastObjectListView1.RefreshObject(tempLog);
                                                                            }
                                                                        }

                                                                    }
                                                                }
                                                                catch { }
                                                            }
                                                        }
                                                    }
                                                }
                                                catch { }
                                            }
                                        }
                                    }
                                }
                            }
                            catch { sofList.Status = "Failed"; }
                        }
                        // Only files still "In Progress" get a final state, so a "Failed" set by
                        // the catch above is kept.
                        if (sofList.Status == "In Progress")
                        {
                            sofList.Status = cancel_process ? "Cancelled" : "Completed";
                        }

                    }
                    // One "Failed" or "Cancelled" file is enough to show the not-completed
                    // message.
                    bool completed = sourceFileListData.All(s => s.Status == "Completed");
                    if (buttonMigration.InvokeRequired)
                    {
                        buttonMigration.Invoke(new MethodInvoker(delegate
                        {
                            objectListView1.RefreshObjects(sourceFileListData);
                            buttonMigration.Enabled = true;
                            objectListView1.Enabled = true;
                            checkBoxRootUpload.Enabled = true;
                            progressBar1.Value = 0;
                            buttonCancel.Text = "Exit";
                            if (_language == "de")
                            {
                                toolStripStatusL1.Text = completed ? "Der Speichervorgang wurde erfolgreich abgeschlossen" : "Der Speichervorgang wurde nicht abgeschlossen";
                            }
                            else if (_language == "es")
                            {
                                toolStripStatusL1.Text = completed ? "El proceso de guardado se completó con éxito" : "El proceso de guardado no se completó";
                            }
                            else if (_language == "fr")
                            {
                                toolStripStatusL1.Text = completed ? "Le processus d'enregistrement s'est terminé avec succès" : "Le processus d'enregistrement n'a pas été terminé";
                            }
                            else if (_language == "it")
                            {
                                toolStripStatusL1.Text = completed ? "Il processo di salvataggio è stato completato con successo" : "Il processo di salvataggio non è stato completato";
                            }
                            else if (_language == "ja")
                            {
                                toolStripStatusL1.Text = completed ? "保存処理が正常に完了しました" : "保存処理は完了しませんでした";
                            }
                            else
                            {
                                toolStripStatusL1.Text = completed ? "Saving process has been completed successfully" : "Saving process has not been completed";
                            }

                        }));
                    }
                    else
                    {

                        objectListView1.RefreshObjects(sourceFileListData);
                        buttonMigration.Enabled = true;
                        objectListView1.Enabled = true;
                        checkBoxRootUpload.Enabled = true;
                        progressBar1.Value = 0;
                        buttonCancel.Text = "Exit";
                        if (_language == "de")
                        {
                            toolStripStatusL1.Text = completed ? "Der Speichervorgang wurde erfolgreich abgeschlossen" : "Der Speichervorgang wurde nicht abgeschlossen";
                        }
                        else if (_language == "es")
                        {
                            toolStripStatusL1.Text = completed ? "El proceso de guardado se completó con éxito" : "El proceso de guardado no se completó";
                        }
                        else if (_language == "fr")
                        {
                            toolStripStatusL1.Text = completed ? "Le processus d'enregistrement s'est terminé avec succès" : "Le processus d'enregistrement n'a pas été terminé";
                        }
                        else if (_language == "it")
                        {
                            toolStripStatusL1.Text = completed ? "Il processo di salvataggio è stato completato con successo" : "Il processo di salvataggio non è stato completato";
                        }
                        else if (_language == "ja")
                        {
                            toolStripStatusL1.Text = completed ? "保存処理が正常に完了しました" : "保存処理は完了しませんでした";
                        }
                        else
                        {
                            toolStripStatusL1.Text = completed ? "Saving process has been completed successfully" : "Saving process has not been completed";
                        }
                    }
                }
                catch
                {
                }
            }
        }
      
        /// <summary>
        /// Every message that reaches here goes through ImportMailItems, so itemType does not
        /// change the outcome. Returns false whenever CurrentFolder is null.
        /// </summary>
        private bool ImportImapServer(string itemType, MapiMessage message)
        {
            try
            {
                if (CurrentFolder != null)
                {
                    try
                    {
                        if ((itemType == "IPF.Note" || (itemType == "IPM.Note")))
                        {
                            return this.ImportMailItems(message);
                        }
                        else
                        {
                            return this.ImportMailItems(message);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            catch
            {
            }
            return false;
        }
       
        /// <summary>
        /// Writes the message as an EML file under tempPath, appends it to the current IMAP folder
        /// and then deletes the file. Returns true only when AppendMessage did not throw. If Save
        /// throws, nothing is deleted because the inner try was never entered.
        /// </summary>
        private bool ImportMailItems(MapiMessage message)
        {
            try
            {
                // tempPath must be an existing directory. A random hex name per message keeps temp
                // files from clashing.
                string tempfile = tempPath + "\\temp" + this.GetFormNumber() + ".eml";
                message.Save(tempfile, SaveOptions.DefaultEml);
                try
                {
                    imapclientservices.AppendMessage(CurrentFolder.Name, tempfile);
                    return true;
                }
                catch (Exception ex)
                {

                }
                finally
                {
                    // This runs after both success and failure, so no EML file is left once the
                    // append was tried.
                    File.Delete(tempfile);
                }
            }
            catch (Exception ex)
            {
            }
            return false;
        }

        /// <summary>
        /// Folds the 16 GUID bytes into one 32-bit value by XOR of its four words. The result is
        /// uppercase hex without padding, so 1 to 8 characters long. For example, words 1, 2, 4 and
        /// 8 give 0xF, which returns "F". Distinct values are likely but not guaranteed.
        /// </summary>
        public string GetFormNumber()
        {
            byte[] buffer = Guid.NewGuid().ToByteArray();
            uint i = BitConverter.ToUInt32(buffer, 0) ^ BitConverter.ToUInt32(buffer, 4)
                              ^ BitConverter.ToUInt32(buffer, 8) ^ BitConverter.ToUInt32(buffer, 12);
            return i.ToString("X");
        }

        private void buttonMigration_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    if (_language == "de")
                    {
                        toolStripStatusL1.Text = "Bitte warten... Speichervorgang läuft";
                    }
                    else if (_language == "es")
                    {
                        toolStripStatusL1.Text = "Por favor, espere... Proceso de guardado en curso";
                    }
                    else if (_language == "fr")
                    {
                        toolStripStatusL1.Text = "Veuillez patienter... Processus d'enregistrement en cours";
                    }
                    else if (_language == "it")
                    {
                        toolStripStatusL1.Text = "Attendere... Processo di salvataggio in corso";
                    }
                    else if (_language == "ja")
                    {
                        toolStripStatusL1.Text = "お待ちください...保存プロセスが進行中です";
                    }
                    else
                    {
                        toolStripStatusL1.Text = "Please wait... Saving process in progress";
                    }
                }
                catch { }
                // A new worker is created on every click. The controls are disabled from LoadData
                // via Invoke, not here.
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += LoadData;
                bw.RunWorkerAsync();
            }
            catch (Exception ex)
            {
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // "Cancel" is the literal text LoadData writes while working, in every language. Any
            // other text, including the localized Exit captions, closes the form. Cancelling only
            // sets the flag, so the current message is finished before the worker stops.
            if (buttonCancel.Text == "Cancel")
            {
                cancel_process = true;
            }
            else
            {
                this.Close();
            }
        }
    }
}
