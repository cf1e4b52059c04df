#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using IconHelper;
using Microsoft.Exchange.WebServices.Data;
using vPreviewLicenseedProduct;
using vsCommonUI;
using vsoftware_comman_api;
#endregion

namespace zenreRio
{
    public partial class zenreRio : Form
    {
        #region Fields
        private string tempPath;
        private List<sourceFileList> sourceFileListData = new List<sourceFileList>();
        private List<clsFolderList> FolderList = new List<clsFolderList>();
        private List<clsFolderList> FolderListMail = new List<clsFolderList>();
        private List<clsFolderList> FolderListContact = new List<clsFolderList>();
        private List<clsFolderList> FolderListCalendar = new List<clsFolderList>();
        private List<clsFolderList> FolderListTask = new List<clsFolderList>();
        private List<clsFolderList> FolderListNotes = new List<clsFolderList>();
        private List<clsFolderList> FolderListJournal = new List<clsFolderList>();
        private string CurrentNavBar = "Folder";
        private string SoftwareAs = "Demo";
        private Product pd;
        private LicenseInfo lc;
        private LicenseLib _licenseLib;
        private IProgressCallback callback;
        private bool scanningProcess;
        private bool abortProcess;
        private PersonalStorage personalStorage;
        private string filename, foldername, OSTFilePath, PSTFilePath, SelectedFolder, folderClass, FileRecoveryType;
        private clsFolderList currentFolderInfo;
        private List<ExMailHeaderClass> tempMessageHeaderList;
        private List<MapiMessage> tempMessageList;
        private ExchangeService exservices;
        private ImapClient imap_client;
        private List<string> MailBoxList;
        private string usertype, defaultusername, LocalSourceStore;
        private AccessParameters _access_paramiter;
        private bool connecting_thread;
        private List<string> attachmentList;
        private IconListManager _iconListManager;
        private Control MailFrom;
        // the key of the product's licence text is not in the repository, so Decrypt fails and Aspose stays unlicensed
        private byte[] licenseKey;
        #endregion

        /// <summary>
        /// Fourteen blank 16x16 images give imageListFolders valid image indexes 0 to 13 before any
        /// folder node is added.
        /// </summary>
        public zenreRio()
        {
            InitializeComponent();
            for (int i = 0; i < 14; i++)
            {
                imageListFolders.Images.Add(new Bitmap(16, 16));
            }
            MailFrom = this;
            // Each form gets its own folder under the system temp path, named by a GUID without
            // dashes. The trailing separator lets file names be appended by plain concatenation,
            // as ExtractMessageItems does.
            tempPath = Path.Combine(Path.GetTempPath(), "zenreRio", Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(tempPath);
            // The whole folder is deleted when the form is disposed. Errors such as files still
            // held open are swallowed, so disposal never throws from here.
            this.Disposed += (_, arg) =>
            {
                try
                {
                    Directory.Delete(tempPath, true);
                }
                catch
                {
                }
            };
            _iconListManager = new IconListManager(imageListSmall, imageListLarge);
            // pd_title, pd_buyurl and pd_helpurl must all be in the exe's appSettings. A missing
            // key makes the indexer give null, and reading Value then throws, so the form is not
            // constructed.
            KeyValueConfigurationCollection settings = ConfigurationManager.OpenExeConfiguration(typeof(zenreRio).Assembly.Location).AppSettings.Settings;
            pd = new Product();
            pd.pd_title = settings["pd_title"].Value;
            pd.pd_buyurl = settings["pd_buyurl"].Value;
            pd.pd_helpurl = settings["pd_helpurl"].Value;
            _licenseLib = new LicenseLib();
            this.Text = pd.pd_title + " (Demo Version)";
        }

        #region Open and Scan Files
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Outlook Data Files (*.pst;*.ost)|*.pst;*.ost|All Files (*.*)|*.*";
                dialog.Multiselect = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    OpenSourceFiles(dialog.FileNames);
                }
            }
        }

        // scans the files behind the progress window, then shows their folders in every tree
        public void OpenSourceFiles(string[] paths)
        {
            // Every file starts as Pending, and FileName is the path without folder or extension.
            List<sourceFileList> files = new List<sourceFileList>();
            foreach (string path in paths)
            {
                sourceFileList so = new sourceFileList();
                so.FilePath = path;
                so.FileName = Path.GetFileNameWithoutExtension(path);
                so.Status = "Pending";
                files.Add(so);
            }
            using (ProgressWindow PW = new ProgressWindow())
            {
                PW.Text = "Scanning File";
                // callback keeps pointing at the progress window after it is disposed, because the
                // loop below still reads IsAborting to tell a user abort from an unreadable file.
                this.callback = PW;
                scanningProcess = true;
                this.Cursor = Cursors.WaitCursor;
                bwscanning.RunWorkerAsync(files);
                // ShowDialog blocks until the window closes. The loop then pumps messages until
                // the worker is done, so the results are read only after DoWork has returned.
                PW.ShowDialog();
                while (bwscanning.IsBusy)
                {
                    Application.DoEvents();
                }
            }
            scanningProcess = false;
            foreach (sourceFileList so in files)
            {
                // A null FolderList means the scan produced nothing for this file, either because
                // it could not be read or because the run was aborted first. Its node is dropped,
                // and the message is shown only when the run was not aborted.
                if (so.FolderList == null)
                {
                    so.RootNode?.Remove();
                    if (!callback.IsAborting)
                    {
                        MessageBox.Show(so.FilePath + " is not a valid PST or OST file.", pd.pd_title);
                    }
                    continue;
                }
                // Only a case-insensitive .ost ending counts as OST, and every other path is
                // treated as PST. When several files of one kind are opened, the last one's path
                // is the one kept.
                FileRecoveryType = so.FilePath.EndsWith(".ost", StringComparison.OrdinalIgnoreCase) ? "OST" : "PST";
                if (FileRecoveryType == "OST")
                {
                    OSTFilePath = so.FilePath;
                }
                else
                {
                    PSTFilePath = so.FilePath;
                }
                sourceFileListData.Add(so);
                AddCategoryFolders(so.FolderList);
            }
        }

        private void bwscanning_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread and stops before the next file once an abort or
            // cancel is seen. callback.End is reached after a break as well as after the last
            // file.
            foreach (sourceFileList so in (List<sourceFileList>)e.Argument)
            {
                if (callback.IsAborting || bwscanning.CancellationPending)
                {
                    break;
                }
                StartOSTPSTScaningProcess(so);
            }
            callback.End();
        }

        // the category trees repeat the path of each folder from its file node, so FullPaths match treeView1's
        private void AddCategoryFolders(List<clsFolderList> folders)
        {
            foreach (clsFolderList folder in folders)
            {
                // A null ContainerClass is mapped as an empty string. contacts and distlist share
                // the contact tree, and any other result, including unknown classes, goes to the
                // mail tree.
                switch (GetMessageType(folder.folderInfo.ContainerClass ?? ""))
                {
                    case "contacts":
                    case "distlist":
                        AddCategoryFolder(treeViewContact, FolderListContact, folder);
                        break;
                    case "calendar":
                        AddCategoryFolder(treeViewCalendar, FolderListCalendar, folder);
                        break;
                    case "tasks":
                        AddCategoryFolder(treeViewTask, FolderListTask, folder);
                        break;
                    case "note":
                        AddCategoryFolder(treeViewNotes, FolderListNotes, folder);
                        break;
                    case "journal":
                        AddCategoryFolder(treeViewJournal, FolderListJournal, folder);
                        break;
                    default:
                        AddCategoryFolder(treeViewMails, FolderListMail, folder);
                        break;
                }
            }
        }

        private void AddCategoryFolder(TreeView tree, List<clsFolderList> list, clsFolderList folder)
        {
            // The new entry shares folderInfo with the scanned folder but gets its own node in the
            // category tree, and its FullPath is read from that node.
            clsFolderList item = new clsFolderList();
            item.folderInfo = folder.folderInfo;
            item.TreeNode = CopyNodePath(tree, folder.TreeNode);
            item.FullPath = item.TreeNode.FullPath;
            list.Add(item);
        }

        /// <summary>
        /// Ancestors are copied first, from the root down, and at each level an existing node with
        /// the same Text is reused. For example, two files' Inbox folders under differently named
        /// file nodes stay apart, but two same-named folders under one parent merge into one node.
        /// </summary>
        private TreeNode CopyNodePath(TreeView tree, TreeNode source)
        {
            TreeNodeCollection nodes = source.Parent == null ? tree.Nodes : CopyNodePath(tree, source.Parent).Nodes;
            TreeNode node = nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == source.Text);
            return node ?? nodes.Add(source.Name, source.Text, source.ImageIndex, source.SelectedImageIndex);
        }
        #endregion

        #region Folder Items and Preview
        /// <summary>
        /// This reads from the file named by the filename field, not from the folder's own source
        /// entry, so filename must point at the file the folder came from. It runs off the UI
        /// thread, so dialogs and list changes go through Invoke.
        /// </summary>
        private void ExtractMessageItems(clsFolderList folder)
        {
            try
            {
                using (PersonalStorage pst = PersonalStorage.FromFile(filename))
                {
                    FolderInfo folderInfo = pst.GetFolderById(folder.folderInfo.EntryId);
                    int index = 0;
                    foreach (MessageInfo messageInfo in folderInfo.GetContents(true))
                    {
                        if (callback.IsAborting)
                        {
                            break;
                        }
                        try
                        {
                            // index counts messages that were extracted. If a save then fails,
                            // that header is dropped and szNo skips a number.
                            MapiMessage msg = pst.ExtractMessage(messageInfo);
                            index++;
                            ExMailHeaderClass header = new ExMailHeaderClass();
                            header.szNo = index;
                            header.szFrom = string.IsNullOrEmpty(msg.SenderEmailAddress) ? msg.SenderName : msg.SenderName + "<" + msg.SenderEmailAddress + ">";
                            header.szSubject = msg.Subject;
                            // DateTime.MinValue is treated as having no delivery time.
                            header.szDate = msg.DeliveryTime == DateTime.MinValue ? "" : msg.DeliveryTime.ToString();
                            // The name is the entry id plus the position in the folder, for
                            // example tempPath + id + "_3.msg". Loading the same folder again
                            // overwrites the earlier files.
                            header.cPath = tempPath + folder.folderInfo.EntryId + "_" + index + ".msg";
                            msg.Save(header.cPath, Aspose.Email.SaveOptions.DefaultMsgUnicode);
                            tempMessageHeaderList.Add(header);
                            callback.SetText("Loading Message : " + index + " of " + folderInfo.ContentCount);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                fastObjectListView1.Invoke((MethodInvoker)delegate
                {
                    MessageBox.Show(ex.Message, pd.pd_title);
                });
            }
            // tempMessageHeaderList must already be created by the caller. It is stored even after
            // an error or abort, so the folder keeps whatever part was loaded.
            folder.MessageHeaderList = tempMessageHeaderList;
            fastObjectListView1.Invoke((MethodInvoker)delegate
            {
                fastObjectListView1.AddObjects(tempMessageHeaderList);
            });
        }

        private void fastObjectListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            OSTPSTMailView(fastObjectListView1.SelectedObject as ExMailHeaderClass);
        }

        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Redraw is held off while the whole subtree below the node changes its check state.
            treeView1.BeginUpdate();
            SetChildNodesChecked(e.Node, e.Node.Checked);
            treeView1.EndUpdate();
        }

        private void SetChildNodesChecked(TreeNode node, bool isChecked)
        {
            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = isChecked;
                SetChildNodesChecked(child, isChecked);
            }
        }

        private string HTMLFromRtf(string rtf)
        {
            // Null or empty RTF gives an empty string instead of calling RtfPipe.
            return string.IsNullOrEmpty(rtf) ? "" : RtfPipe.Rtf.ToHtml(rtf);
        }

        /// <summary>
        /// An existing file is overwritten. Any failure, including a null array, is written to the
        /// console and gives false, and a partly written file may be left behind.
        /// </summary>
        public bool ByteArrayToFile(string _FileName, byte[] _ByteArray)
        {
            try
            {
                using (FileStream _FileStream = new FileStream(_FileName, FileMode.Create, FileAccess.Write))
                {
                    _FileStream.Write(_ByteArray, 0, _ByteArray.Length);
                }
                return true;
            }
            catch (Exception _Exception)
            {
                Console.WriteLine("Exception caught in process: {0}", _Exception.ToString());
            }
            return false;
        }
        #endregion

        #region Licence Text Decoding
        // base64 of the IV followed by the AES-encrypted text
        private string Decrypt(string cipherText)
        {
            // The first 16 bytes (one AES block) are the IV and the rest is ciphertext. Input
            // shorter than 16 bytes gives a negative count and throws, and licenseKey must be 16,
            // 24 or 32 bytes long.
            byte[] data = Convert.FromBase64String(cipherText);
            using (Aes aes = Aes.Create())
            {
                aes.Key = licenseKey;
                aes.IV = data.Take(16).ToArray();
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 16, data.Length - 16));
                }
            }
        }

        // base64 of GZip-compressed UTF-8 text
        private string DecompressString(string compressedText)
        {
            // Disposing the reader closes the GZip stream and the memory stream under it.
            using (GZipStream gzip = new GZipStream(new MemoryStream(Convert.FromBase64String(compressedText)), CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(gzip, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
        #endregion
    }
}
