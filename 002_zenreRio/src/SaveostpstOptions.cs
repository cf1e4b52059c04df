using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using vsoftware_comman_api;

namespace zenreRio
{
    public partial class SaveostpstOptions : Form
    {
        /// <summary>
        /// Opened for one source file at a time inside SaveData and disposed by its using block, so
        /// it refers to no open storage between files.
        /// </summary>
        private PersonalStorage personalStorage;
        /// <summary>
        /// Every node below the roots of treeView, filled once on Load; CheckFolderForSave searches
        /// it in order by FullPath.
        /// </summary>
        private List<TreeNode> ListTreeNode = new List<TreeNode>();
        private savingLogProgress tempLog;
        private string destinationPath = "";
        private bool saveAsMsg = false;
        /// <summary>
        /// Set by Cancel on the UI thread and read by the worker between files, folders and
        /// messages, so a save already under way still finishes.
        /// </summary>
        private bool cancel_process = false;
        public string tempPath { get; set; }
        public TreeView treeView { get; set; }
        public Product pd { get; set; }
        public string SoftwareAs { get; set; }
        public List<sourceFileList> sourceFileListData { get; set; }
        public List<clsFolderList> FolderList { get; set; }

        public SaveostpstOptions()
        {
            InitializeComponent();
        }

        private void SaveostpstOptions_Load(object sender, EventArgs e)
        {
            // treeView must be assigned before the form loads. Index 0 saves .eml, index 1 saves
            // .msg.
            comboBoxConversionType.SelectedIndex = 0;
            foreach (TreeNode node in treeView.Nodes)
            {
                BuildTreeNodeList(ListTreeNode, node);
            }
        }

        /// <summary>
        /// Adds each descendant depth-first, with a parent before its children. Node itself is not
        /// added, so the roots walked in Load never enter the list.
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
        /// Returns the checked state of the first node whose FullPath matches. If no node matches,
        /// the folder is not saved.
        /// </summary>
        private bool CheckFolderForSave(string fullpath)
        {
            foreach (TreeNode t in ListTreeNode)
            {
                if (t.FullPath == fullpath)
                {
                    return t.Checked;
                }
            }
            return false;
        }

        /// <summary>
        /// Splits append on backslashes and drops empty segments, so leading or doubled separators
        /// add nothing: "C:\out" + "\Inbox\\Work" gives "C:\out\Inbox\Work". Segments such as ".."
        /// pass through unchanged.
        /// </summary>
        private string PathCombine(string sourcePath, string append)
        {
            if (!string.IsNullOrEmpty(append))
            {
                foreach (var itempath in append.Split('\\'))
                {
                    if (!string.IsNullOrEmpty(itempath))
                    {
                        sourcePath = Path.Combine(sourcePath, itempath);
                    }
                }
            }
            return sourcePath;
        }

        /// <summary>
        /// Both paths get exactly one trailing separator before the case-insensitive prefix test.
        /// So "C:\out2" is not inside "C:\out", while "C:\out" is inside itself.
        /// </summary>
        private static bool IsPathInsideFolder(string basePath, string path)
        {
            string baseFull = Path.GetFullPath(basePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Turns a storage folder path into a relative output path, for example "\Top of Personal
        /// Folders\Inbox\Work" to "Inbox\Work". An empty result falls back to "Inbox" in SaveData.
        /// </summary>
        private string getFolderPath(string folderPath)
        {
            folderPath = folderPath.Replace("Top of Personal Folders", "");
            folderPath = folderPath.Replace("Top of Information Store", "");
            folderPath = folderPath.Replace("Top of Outlook data file", "");
            if (folderPath.Contains("IPM_SUBTREE"))
            {
                // The first piece of the split is dropped. When nothing precedes IPM_SUBTREE, that
                // piece is the text after it, and the result is empty.
                folderPath = string.Join("\\", folderPath.Split(new[] { "IPM_SUBTREE" }, StringSplitOptions.RemoveEmptyEntries).Skip(1));
            }
            string finalFolderStructurePath = "";
            foreach (var itempath in folderPath.Split(new[] { "\\" }, StringSplitOptions.RemoveEmptyEntries))
            {
                finalFolderStructurePath = PathCombine(finalFolderStructurePath, itempath);
            }
            return finalFolderStructurePath;
        }

        /// <summary>
        /// From the worker this blocks until action has run on the UI thread.
        /// </summary>
        private void UpdateUI(MethodInvoker action)
        {
            if (buttonSave.InvokeRequired)
            {
                buttonSave.Invoke(action);
            }
            else
            {
                action();
            }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            if (folder.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = folder.SelectedPath;
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            destinationPath = textBox1.Text.Trim();
            if (string.IsNullOrEmpty(destinationPath))
            {
                MessageBox.Show("Please select destination path", pd.pd_title);
                return;
            }
            // Any value other than "Full" limits each folder to 30 messages in SaveData.
            if (SoftwareAs != "Full")
            {
                MessageBox.Show("This is trial version of software, trial version saves only 30 items from each folder", pd.pd_title);
            }
            // Read here on the UI thread so the worker never reads the combo box.
            saveAsMsg = comboBoxConversionType.SelectedIndex == 1;
            toolStripStatusL1.Text = "Please wait... Saving process in progress";
            // There is no completion handler; SaveData restores the controls itself when it ends.
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += SaveData;
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread. For each checked folder of each source file, messages are
        /// saved as numbered files under destinationPath. A failure in a message, folder or file is
        /// reported, and work goes on with the next one.
        /// </summary>
        private void SaveData(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            cancel_process = false;
            UpdateUI(delegate
            {
                fastObjectListView1.ClearObjects();
                buttonCancel.Text = "Cancel";
                buttonSave.Enabled = false;
                buttonBrowse.Enabled = false;
                comboBoxConversionType.Enabled = false;
            });
            foreach (sourceFileList sofList in sourceFileListData)
            {
                if (cancel_process || sofList.FolderList == null)
                {
                    continue;
                }
                try
                {
                    using (personalStorage = PersonalStorage.FromFile(sofList.FilePath))
                    {
                        foreach (clsFolderList item in sofList.FolderList)
                        {
                            if (cancel_process)
                            {
                                break;
                            }
                            if (!CheckFolderForSave(item.TreeNode.FullPath))
                            {
                                continue;
                            }
                            try
                            {
                                FolderInfo folderInfo = personalStorage.GetFolderById(item.folderInfo.EntryId);
                                string folderpath = getFolderPath(folderInfo.RetrieveFullPath());
                                if (string.IsNullOrEmpty(folderpath))
                                {
                                    folderpath = "Inbox";
                                }
                                int counter = folderInfo.ContentCount;
                                string outputFolder = PathCombine(destinationPath, folderpath);
                                // Empty folders get no directory. Output paths that leave
                                // destinationPath, for example through a ".." folder name, are
                                // skipped.
                                if (counter == 0 || !IsPathInsideFolder(destinationPath, outputFolder))
                                {
                                    continue;
                                }
                                Directory.CreateDirectory(outputFolder);
                                tempLog = new savingLogProgress();
                                tempLog.mailbox_name = Path.GetFileNameWithoutExtension(sofList.FilePath);
                                tempLog.folder_path = folderpath;
                                tempLog.loaded_message_count = counter;
                                tempLog.saved_message_count = 0;
                                UpdateUI(delegate
                                {
                                    progressBar1.Value = 0;
                                    // Value later takes index, which runs 1..counter, so Maximum
                                    // is one above counter.
                                    progressBar1.Maximum = counter + 1;
                                    toolStripStatusL1.Text = "Extracting Folder: ( " + folderpath + " )";
                                    fastObjectListView1.AddObject(tempLog);
                                    fastObjectListView1.RefreshObject(tempLog);
                                    fastObjectListView1.EnsureVisible(fastObjectListView1.GetItemCount() - 1);
                                });
                                int index = 0;
                                // Per folder, fileNumber only rises, so no two messages of one run
                                // share a name.
                                int fileNumber = 0;
                                foreach (MessageInfo msg in folderInfo.GetContents(true))
                                {
                                    // index counts attempts, including failed ones, so the trial
                                    // limit tries at most 30 messages per folder.
                                    if (cancel_process || (SoftwareAs != "Full" && index >= 30))
                                    {
                                        break;
                                    }
                                    index++;
                                    try
                                    {
                                        MapiMessage message = personalStorage.ExtractMessage(msg);
                                        // the first number not yet taken, so what an earlier save left in the folder is kept
                                        do
                                        {
                                            fileNumber++;
                                        } while (File.Exists(PathCombine(outputFolder, fileNumber + (saveAsMsg ? ".msg" : ".eml"))));
                                        if (saveAsMsg)
                                        {
                                            message.Save(PathCombine(outputFolder, fileNumber + ".msg"), SaveOptions.DefaultMsgUnicode);
                                        }
                                        else
                                        {
                                            message.Save(PathCombine(outputFolder, fileNumber + ".eml"), SaveOptions.DefaultEml);
                                        }
                                        // This count rises only after Save returned.
                                        tempLog.saved_message_count++;
                                        UpdateUI(delegate
                                        {
                                            progressBar1.Value = index;
                                            toolStripStatusL1.Text = "Saving Message " + index + "/" + counter + ": ( " + message.Subject + " )";
                                            fastObjectListView1.RefreshObject(tempLog);
                                        });
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed message appears only in the status line.
                                        UpdateUI(delegate
                                        {
                                            toolStripStatusL1.Text = "[" + index + " ] " + ex.Message;
                                        });
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // The modal box is shown through Invoke, so the worker waits until
                                // it is closed.
                                UpdateUI(delegate
                                {
                                    MessageBox.Show(ex.Message, pd.pd_title);
                                });
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    UpdateUI(delegate
                    {
                        toolStripStatusL1.Text = ex.Message;
                        MessageBox.Show(ex.Message, pd.pd_title);
                    });
                }
            }
            // Runs once after all files. The status text depends only on cancel_process.
            UpdateUI(delegate
            {
                progressBar1.Value = 0;
                buttonCancel.Text = "Exit";
                buttonSave.Enabled = true;
                buttonBrowse.Enabled = true;
                comboBoxConversionType.Enabled = true;
                toolStripStatusL1.Text = cancel_process ? "Saving process has been cancelled" : "Saving process has been completed successfully";
            });
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The text doubles as state: SaveData sets "Cancel" while saving and "Exit" when done.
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
