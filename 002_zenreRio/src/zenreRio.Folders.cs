#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Aspose.Email.Storage.Pst;
using System.Threading;
using System.Linq;
using Aspose.Email.Mapi;
using System.IO;
using Guifreaks.NavigationBar;
using Aspose.Email;
using System.Text.RegularExpressions;
using vPreviewLicenseedProduct;
using MailEncoding;
using href.Utils;
using vsSecurity;
using vsCommonUI;
using BrightIdeasSoftware;
#endregion

namespace zenreRio
{
    public partial class zenreRio : Form
    {
        #region ThreadUtility Functions

        #region Folder List Selection
        /// <summary>
        /// Loads the items of the folder behind the selected node into fastObjectListView1. It is
        /// ignored while a scan runs. The folder is found by comparing FullPath with each source
        /// file's FolderList, and the first match ends the search.
        /// </summary>
        void TreeMessagePreview(TreeNode node)
        {
            if (!scanningProcess)
            {
                try
                {
                    if (node != null)
                    {
                        string path = "";
                        foldername = "";
                        path = node.FullPath;
                        // Reset so that a node with no matching folder leaves the list as it is,
                        // instead of loading the previous folder again.
                        currentFolderInfo = null;
                        try
                        {
                            foreach (sourceFileList so in sourceFileListData)
                            {
                                // OSTFilePath and filename are overwritten for each file tried.
                                // After the loop they name the file that matched, or the last file
                                // when none did.
                                OSTFilePath = filename = so.FilePath;
                                this.FolderList = so.FolderList;
                                // The path relative to the file: node "C:\a.pst\Inbox" with
                                // filename "C:\a.pst" gives "\Inbox".
                                SelectedFolder = path.Replace(filename, "");
                                if (this.FolderList != null)
                                {
                                    foreach (var folder in this.FolderList)
                                    {
                                        if (folder.FullPath == node.FullPath)
                                        {
                                            currentFolderInfo = folder;
                                            break;
                                        }
                                    }
                                    if (currentFolderInfo != null)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                        if (currentFolderInfo != null)
                        {
                            this.fastObjectListView1.ClearObjects();
                            folderClass = currentFolderInfo.folderInfo.ContainerClass;
                            tempMessageHeaderList = new List<ExMailHeaderClass>();
                            tempMessageList = new List<MapiMessage>();
                            currentFolderInfo.MessageHeaderList = null;
                            if (currentFolderInfo.MessageHeaderList == null)
                            {
                                // The load runs on a pool thread with the progress window as its
                                // state. ShowDialog blocks this handler until LoadSelectFolderData
                                // reports the end.
                                ProgressWindow PW = new ProgressWindow();
                                PW.Text = "Loading Message :- " + currentFolderInfo.folderInfo.DisplayName;
                                ThreadPool.QueueUserWorkItem(LoadSelectFolderData, PW);
                                PW.ShowDialog();
                            }
                            else
                            {
                                naviBar1.Enabled=false;
                                fastObjectListView1.AddObjects(currentFolderInfo.MessageHeaderList);
                                naviBar1.Enabled = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

        }
        #endregion

        #region Calendar
        private void treeViewCalendar_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Clears an earlier abort so the new load is not cut short at once.
                this.abortProcess = false;
                TreeNode node = this.treeViewCalendar.SelectedNode;
                TreeMessagePreview(node);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Contact
        private void treeViewContact_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Clears an earlier abort so the new load is not cut short at once.
                this.abortProcess = false;
                TreeNode node = this.treeViewContact.SelectedNode;
                TreeMessagePreview(node);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Journal
        private void treeViewJournal_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Clears an earlier abort so the new load is not cut short at once.
                this.abortProcess = false;
                TreeNode node = this.treeViewJournal.SelectedNode;
                TreeMessagePreview(node);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Mail
        private void treeViewMails_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Clears an earlier abort so the new load is not cut short at once.
                this.abortProcess = false;
                TreeNode node = this.treeViewMails.SelectedNode;
                TreeMessagePreview(node);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Notes
        private void treeViewNotes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Clears an earlier abort so the new load is not cut short at once.
                this.abortProcess = false;
                TreeNode node = this.treeViewNotes.SelectedNode;
                TreeMessagePreview(node);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Task
        private void treeViewTask_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Clears an earlier abort so the new load is not cut short at once.
                this.abortProcess = false;
                TreeNode node = this.treeViewTask.SelectedNode;
                TreeMessagePreview(node);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region After Check
        /// <summary>
        /// Passes the node's new check state down to its children. BeginUpdate and EndUpdate hold
        /// back repainting while the subtree changes.
        /// </summary>
        private void treeViewCalendar_AfterCheck(object sender, TreeViewEventArgs e)
        {
            treeViewCalendar.BeginUpdate();
            if (e.Node.Checked)
            {
                SetChildNodesChecked(e.Node, true);
            }
            else
            {
                SetChildNodesChecked(e.Node, false);
            }
            treeViewCalendar.EndUpdate();
        }

        private void treeViewContact_AfterCheck(object sender, TreeViewEventArgs e)
        {
            treeViewContact.BeginUpdate();
            if (e.Node.Checked)
            {
                SetChildNodesChecked(e.Node, true);
            }
            else
            {
                SetChildNodesChecked(e.Node, false);
            }
            treeViewContact.EndUpdate();
        }

        private void treeViewJournal_AfterCheck(object sender, TreeViewEventArgs e)
        {
            treeViewJournal.BeginUpdate();
            if (e.Node.Checked)
            {
                SetChildNodesChecked(e.Node, true);
            }
            else
            {
                SetChildNodesChecked(e.Node, false);
            }
            treeViewJournal.EndUpdate();
        }

        private void treeViewMails_AfterCheck(object sender, TreeViewEventArgs e)
        {
            treeViewMails.BeginUpdate();
            if (e.Node.Checked)
            {
                SetChildNodesChecked(e.Node, true);
            }
            else
            {
                SetChildNodesChecked(e.Node, false);
            }
            treeViewMails.EndUpdate();
        }

        private void treeViewNotes_AfterCheck(object sender, TreeViewEventArgs e)
        {
            treeViewNotes.BeginUpdate();
            if (e.Node.Checked)
            {
                SetChildNodesChecked(e.Node, true);
            }
            else
            {
                SetChildNodesChecked(e.Node, false);
            }
            treeViewNotes.EndUpdate();
        }

        private void treeViewTask_AfterCheck(object sender, TreeViewEventArgs e)
        {
            treeViewTask.BeginUpdate();
            if (e.Node.Checked)
            {
                SetChildNodesChecked(e.Node, true);
            }
            else
            {
                SetChildNodesChecked(e.Node, false);
            }
            treeViewTask.EndUpdate();
        }
        #endregion

        #endregion

        #region Load OST Information Functions
        /// <summary>
        /// Applies the Aspose.Email license from the embedded string. The string is decrypted,
        /// decompressed and handed to SetLicense as UTF-8 bytes. Every failure is swallowed, so the
        /// method always returns normally.
        /// </summary>
        void LoadLInformation()
        {
            try
            {
                try
                {

                    string license = @"bkBjSsosb4KRm6vQTYeDKZvFOFG1+adWelh1IZyINC2dpZwPZsl/lZ7zmkAw0naRQN/wvADQ4pugpbnZr4q28mAX6EebiCF6kaRi68DPyCoMXJomkkdZTVIUNRtFUXLeqpnbr9k0ASiRzWxc7qQ6RPRCg4x7q3Cse1j/lY5pOXe6oy/OXPVnK6Odiox6FL3K/2d2NcPgLKwQSIm8qjv3cS6B4RCzuL8I+9RDRhgo+Q/UmuX3sFl0uuZTUusHfcGXylDOdEV9/1i+aaqR8SQG6G5WfmcwvKEG9YXUtssDhr0qG661tlIZCjL+E0Q/sAeMY/Nk4B5Ef+yDz/JhCfBv5Zcty0CoyF4ez0WgVo7Ugk4XpIYSDUSfvc2WgSux8xAZ2rkoTV9nBVwRLjXQW1BfT84DCDLU+1ZKGkYsVopJAtDyS6ZG/2YUmWh4s+jiKe2YthPVnh/6y6QiiJIT2GOSEsquIHAs9si+xpEfbrDUKfWtog9GhotK27J4qu1l32eebotHyUwGbC3TbR89zAyG3qPvOTJqp0NJ9ATI+x9lkFhUmDLV4+OlkgalU4wWcsxShjhWfEWnB+qlYtqh938fkD+sg6pVkNH5k7pYdQ2ge3MpZoOj3PO98rHSVzDMhTi6acB9SPGbmKDXNOOfmPu1/AZZ6PD8TLcoP09tZ144RHMs+ruVBefbPC6jBnt9BbFgopv486GClWkRncSvL3oJ0J4AL8TQI1v/VjUgiVvktG6WFbpxbwttfCpm9t/J/UPur0amR1ckS3ieilSXF1VbJunOqYce5t2xMB9oDWbzts1lms8wJCPUJ4Blyq+9FAwahXpLkuXr2I5Lz8sYQoTxEoQA2jXPP+UBCZAC9hj7WsHSpENHoYHkftnSc4c74qHtjavgW03ZZ5qgfdlvuZrvajAsm/HR7M5lBwdCRqIA8N+AXZ8GAwVaKT6vw80itOrhDiy05Nr74FsPrzCfO68OQRSvu1yfgShj9qSLXC1u6dtudsD8wNiQetGlztWMPBddfeMiccTp/y/+nB0ECsbp88ybfhe3LxON20HQdEU67rp4EU0D8/hLktlqK2qSEtDw9mC+ISGvkgl1JyCcvZvaqywTlclQ0nItI3ndUl4vmZpkGhdZCva50Q63EorkclzlVlqkgmx5ZHOy+rrNlgotZBNdZy87QE6cqUXc1v4996ECGsC8PNpMx3RhpRQJs5AySo9RaaSYmyQxDwrsSGTY4z+7O2pW5hqAxGw/4YnTgRrVMJIfQgTUG0g4rZtTHTzA4Lzw9mRF8L1ZB8iOKksTvBdW4fY2qCf8CTaG/tCBJtCxY8dKc9lv8FG3YdgBcLr47GaHoMmm8/E9+eiAo56qzCBrpv/g8Hx01QKLwbhurzI8diI7uw6zbEEESxGhMWGload6L+YlazH9pq9wrmEdley8ElAMMsVPjQYwRPjj+CP67+KqmRh3wx1u0NXHNH4sjDkH4nUn3WuZ9HCP7nDakTRboOYkXUzmeAUgab7tsaGXUitPNrusTtvM+HrWNWFOcbMbptAO+Jqmn6NI6xUJHuMu75fnLCGsAjQaXTlZUsdcr+IzPjU1e1+pgtITZcPw9+aJF5V5Zc94oJnw1lJuTmUF0r1tkeKsTW56b7T351ZK3CJ5LwK6/+vo9OzhXIh44XpUXnSSokqkIZRwOBOzLpn7BH3fsJKMw3Zf8EoHESjbKVL9ovJvk5oTHfrC3y6GqmK6GMbMkn+mJWSqS65TQ/SY79Hhkq1odkSKcKslcEhF089BrZuRdvPSXUmZAygSNf5Vfmcf3CP8kUoG74KdramI+p0TkJCu7aaGXjDViWsytP4SOKABVgGVzopxepFCsn77QQ2Ke0vt7Vm0wSg1L5somkhMbpmeDQueyMEd5kRi9jB4j2dkRDn4JXNn0OjyuySXQMjwubFX2MHLP7riCgwDker7zMoPYlIaTDcS06gS3bal6hNZpCGUPILfUpv57fbbaZf+CiIEy8Or40mloicREyXm1qFabyyXJG20EM+c/A0cmoyBqYg+zCJ9lBdfe31oL3FnTztFj1hsCYaPQZKGm6CyIicyFl1OHiVKOpZSNfsnBNI1h6Zcp6/RmzjB2rpJGwBlPImeC6nfEHZJe2gECmOKl6FUu+bWlOGEmGUB2JuVAV5R4XPKqRmpZ9sGW1R4nTI+XkP/K6FffWDK+fFMbQEnYqyzLDvF4snSI8mRhRNGrQw8+ummU74P/dMKYbbxhmbVfX6JYd7kLk7PiWu2xUPjEE6Ryv+YlOEe6UiNinToMgnOohcnQofjAkhG+A3fnymKhXChXVaauWFt0rzSwe1u2uJn36eLTwIAnVAMyv/hZMCXdNTlyqXzQuvnjl6jHg4RUJzB3W+geOpK80zqvlz+ottRuCyHiEm22uTKcsRxiC1+9vp2PqeHOJec+rrzNFSBstFSUHNo4fJVCOjvu/thADVf9H/gCGblsFuE2bs3Ysq3TYrZKgr/jtvLJSyRjtZlP5V6YDLt9n/jAI1m/KCEXck5FM72W+0ADYe4sltDgYefOx/bXXR8cnEonNJffpP3R/fmzBeQ4PcU+ri7KJCgnKhxU1rgmKVHQ934ul/7R6rJL02dlo86OV3cMbQjR6h+REXU2/yVLPjnlTxIb0DzvN6o7tnbblyAfizyJ/Ecv9Pg1IaNrffHk532";

                    FileInfo fi = new FileInfo(Application.StartupPath + "\\" + "Aspose.Email.dll");
                    string keyvalue = fi.LastWriteTimeUtc.Year.ToString() + fi.LastWriteTimeUtc.Month.ToString() + fi.LastWriteTimeUtc.Day.ToString() + fi.LastWriteTimeUtc.Hour.ToString() + fi.LastWriteTimeUtc.Minute.ToString() + fi.LastWriteTimeUtc.Second.ToString();
                    keyvalue = keyvalue.Replace(":", "").Replace(" ", "").Replace("-", "");
                    Aspose.Email.License apLicese = new Aspose.Email.License();

                    // Decrypt must run before DecompressString, since the stored text is the
                    // encrypted form of the compressed data.
                    license = Decrypt(license);
                    string licensevlaue = DecompressString(license);
                    Stream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(licensevlaue));
                    // Rewinds to the start so that SetLicense reads the whole content.
                    stream.Seek(0, SeekOrigin.Begin);
                    apLicese.SetLicense(stream);
                    stream.Close();
                }
                catch
                {

                }
            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region File Scanning
        /// <summary>
        /// Adds one source file to treeView1 as a root node and builds its folder tree and
        /// FolderList from the store. A missing file, or no progress callback set, does nothing.
        /// Tree changes go through Invoke when this runs off the UI thread.
        /// </summary>
        void StartOSTPSTScaningProcess(sourceFileList soFileList)
        {

            int imageIndex;
            TreeNode Node = null;
            if (File.Exists(soFileList.FilePath))
            {
                if (callback!=null)
                {
                    imageIndex = 0;
                    try
                    {
                        if (MailFrom.InvokeRequired)
                        {
                            // Invoke waits for the delegate to finish, so Node is set before the
                            // folder loop below reads it.
                            MailFrom.Invoke((MethodInvoker)delegate
                            {
                                this.callback.SetText("Scanning File : " + soFileList.FilePath);
                                Node = treeView1.Nodes.Add(soFileList.FilePath, soFileList.FilePath, imageIndex, imageIndex);
                                soFileList.RootNode = Node;
                            });
                        }
                        else
                        {
                            this.callback.SetText("Scanning File : " + soFileList.FilePath); ;
                            Node = treeView1.Nodes.Add(soFileList.FilePath);
                            soFileList.RootNode = Node;
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        //Set License for Aspose Email
                        LoadLInformation();
                        //Open PST File using Aspose.PST Library
                        using (personalStorage = PersonalStorage.FromFile(soFileList.FilePath))
                        {
                            //Generate PST Folder List
                            this.FolderList = new List<clsFolderList>();

                            // Only top-level folders are walked here; GetSubFolderData adds the
                            // deeper levels to the same FolderList.
                            try
                            {
                                //Extract Folder Information
                                foreach (FolderInfo folderInfo in personalStorage.RootFolder.GetSubFolders())
                                {
                                    //Check Process is Not Aborting
                                    if (!this.callback.IsAborting)
                                    {
                                        try
                                        {
                                            TreeNode tempNode = null;
                                            // The count is read before the UI delegate runs. A
                                            // count of 0 leaves the text bare, while 12 items turn
                                            // "Inbox" into "Inbox(12)".
                                            int countmessage = folderInfo.ContentCount;
                                            if (treeView1.InvokeRequired)
                                            {
                                                treeView1.Invoke((MethodInvoker)delegate
                                                {
                                                    imageIndex = this.GetImageIndex(folderInfo.DisplayName, folderInfo.ContainerClass);
                                                    tempNode = Node.Nodes.Add(folderInfo.DisplayName, folderInfo.DisplayName, imageIndex, imageIndex);
                                                    if (countmessage != 0)
                                                    {
                                                        tempNode.Text = tempNode.Text + "(" + countmessage.ToString() + ")";
                                                    }
                                                    this.callback.SetText("Folder : " + tempNode.Text);
                                                });
                                            }
                                            else
                                            {
                                                imageIndex = this.GetImageIndex(folderInfo.DisplayName, folderInfo.ContainerClass);
                                                tempNode = Node.Nodes.Add(folderInfo.DisplayName, folderInfo.DisplayName, imageIndex, imageIndex);
                                                if (countmessage != 0)
                                                {
                                                    tempNode.Text = tempNode.Text + "(" + countmessage.ToString() + ")";
                                                }
                                                this.callback.SetText("Folder : " + tempNode.Text);
                                            }
                                            try
                                            {
                                                clsFolderList folderlist = new clsFolderList();
                                                folderlist.folderInfo = folderInfo;
                                                folderlist.TreeNode = tempNode;
                                                // FullPath is taken from the node text, which
                                                // already carries the "(count)" suffix.
                                                // TreeMessagePreview matches on this value, so node
                                                // text must not change after this.
                                                folderlist.FullPath = tempNode.FullPath;
                                                FolderList.Add(folderlist);
                                                //Collect SubFolder Information
                                                GetSubFolderData(personalStorage, folderInfo, tempNode);
                                            }
                                            catch
                                            {

                                            }
                                        }
                                        catch
                                        {

                                        }
                                    }
                                }
                                // Attached to the file only after every folder has been walked. An
                                // exception in the loop skips this line and leaves the file's
                                // previous FolderList in place.
                                soFileList.FolderList = this.FolderList;
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {

                    }
                }

            }

        }

        /// <summary>
        /// Picks the tree icon for a folder. Exact display names are tested first, then the
        /// container class, and the first match wins. For example, "Inbox" gives 2, and a folder
        /// named "Tasks" with class "IPF.Task" gives 13. Several names fall to 0, the same as the
        /// default.
        /// </summary>
        int GetImageIndex(string FolderName, string FolderClass)
        {
            int imageIndex = 0;
            if (FolderName == "Trash" || FolderName == "Deleted Items")
            {
                imageIndex = 5;
            }
            else if (FolderName == "Sent" || FolderName == "Sent Items")
            {
                imageIndex = 12;
            }
            else if (FolderName == "Meetings By Category")
            {
                imageIndex = 3;
            }
            else if (FolderName == "JunkMail")
            {
                imageIndex = 8;
            }
            else if (FolderName == "Inbox")
            {
                imageIndex = 2;
            }
            else if (FolderName == "Follow-Up")
            {
                imageIndex = 10;
            }
            else if (FolderName == "Drafts")
            {
                imageIndex = 6;
            }
            else if (FolderName == "Contacts" || FolderClass.Contains("IPF.Contact") || FolderClass.Contains("IPM.Contact"))
            {
                imageIndex = 4;
            }
            else if (FolderName == "Calendar" || FolderClass.Contains("IPF.Appointment") || FolderClass.Contains("IPM.Appointment"))
            {
                imageIndex = 3;
            }
            else if (FolderName == "Notes" || FolderClass.Contains("IPF.StickyNote") || FolderClass.Contains("IPM.StickyNote"))
            {
                imageIndex = 9;
            }
            else if (FolderName == "Journal" || FolderClass.Contains("IPF.Journal") || FolderClass.Contains("IPM.Journal"))
            {
                imageIndex = 7;
            }
            else if (FolderName == "All")
            {
                imageIndex = 0;
            }
            else if (FolderName == "To do's" || FolderName == "Alarms" || FolderName == "Task" || FolderClass.Contains("IPF.Task") || FolderClass.Contains("IPM.Task"))
            {
                imageIndex = 13;
            }
            else if (FolderName == "Personal")
            {
                imageIndex = 0;
            }
            else if (FolderName == "Incomplete")
            {
                imageIndex = 0;
            }
            else if (FolderName == "Completed")
            {
                imageIndex = 0;
            }
            else
            {
                imageIndex = 0;
            }
            return imageIndex;
        }

        /// <summary>
        /// Find SubFolder using recursive function
        /// </summary>
        /// <param name="personalStorage"></param>
        /// <param name="SubfolderInfo"></param>
        /// <param name="Node"></param>
        void GetSubFolderData(PersonalStorage personalStorage, FolderInfo SubfolderInfo, TreeNode Node)
        {
            try
            {
                int imageIndex = 10;
                foreach (FolderInfo folderInfo in SubfolderInfo.GetSubFolders())
                {
                    if (!this.callback.IsAborting)
                    {
                        try
                        {
                            TreeNode tempNode = null;
                            // Stays 0 when ContentCount throws, so the folder is still added, only
                            // without a count.
                            int countmessage = 0;
                            try
                            {
                                try
                                {
                                    countmessage = folderInfo.ContentCount;
                                }
                                catch
                                {

                                }
                                if (treeView1.InvokeRequired)
                                {
                                    treeView1.Invoke((MethodInvoker)delegate
                                   {
                                       try
                                       {
                                           if (Node != null)
                                           {
                                               imageIndex = this.GetImageIndex(folderInfo.DisplayName, folderInfo.ContainerClass);
                                               tempNode = Node.Nodes.Add(folderInfo.DisplayName, folderInfo.DisplayName, imageIndex, imageIndex);
                                               if (tempNode != null && countmessage != 0)
                                               {
                                                   tempNode.Text = tempNode.Text + "(" + countmessage.ToString() + ")";
                                               }
                                               this.callback.SetText("Folder : " + tempNode.Text);
                                           }
                                       }
                                       catch
                                       {

                                       }
                                   });
                                }
                                else
                                {
                                    try
                                    {
                                        if (Node != null)
                                        {
                                            imageIndex = this.GetImageIndex(folderInfo.DisplayName, folderInfo.ContainerClass);
                                            tempNode = Node.Nodes.Add(folderInfo.DisplayName, folderInfo.DisplayName, imageIndex, imageIndex);
                                            if (tempNode != null && countmessage != 0)
                                            {
                                                tempNode.Text = tempNode.Text + "(" + countmessage.ToString() + ")";
                                            }
                                            this.callback.SetText("Folder : " + tempNode.Text);
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                            catch
                            {

                            }
                            // If the node could not be created, tempNode is null and FullPath
                            // throws. The catch then skips this folder and its whole subtree.
                            try
                            {
                                clsFolderList folderlist = new clsFolderList();
                                folderlist.folderInfo = folderInfo;
                                folderlist.TreeNode = tempNode;
                                folderlist.FullPath = tempNode.FullPath;
                                FolderList.Add(folderlist);
                                //Collect SubFolder Information
                                GetSubFolderData(personalStorage, folderInfo, tempNode);
                            }
                            catch
                            {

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
        }

        #endregion

        #region "Encoding and Decoding Related Functions"



        /// <summary>
        /// Lower-case hex, two digits per byte: {0x0A, 0xFF} gives "0aff". Null input gives null.
        /// </summary>
        internal static string InitFormatBytes1(byte[] data)
        {
            if (data == null)
            {
                return null;
            }

            StringBuilder result = new StringBuilder(data.Length * 2);
            for (int i = 0;  i < data.Length; i++)
            {
                byte b = data[i];
                result.AppendFormat("{0:x2}", b);
            }

            return result.ToString();
        }

        /// <summary>
        /// Reads the first eight bytes as an Int64 in the machine's byte order and prefixes it with
        /// "bytearrays#". On a little-endian machine {1,0,0,0,0,0,0,0} gives "bytearrays#1". Fewer
        /// than eight bytes throws inside and returns "".
        /// </summary>
        internal static string FormatBytetoint64(byte[] data)
        {
            if (data == null)
            {
                return null;
            }
            try
            {
                string finalResult = "bytearrays#";
                long value = BitConverter.ToInt64(data, 0);
                finalResult = finalResult + value.ToString();
                return finalResult;
            }
            catch
            {

            }

            return "";
        }

        internal static string InitFormatBytes9(byte[] data)
        {
            if (data == null)
            {
                return null;
            }
            // Encoding.Unicode decodes the bytes as UTF-16 little-endian.
            return System.Text.Encoding.Unicode.GetString(data);
        }

        /// <summary>
        /// Initialize format bytes
        /// </summary>
        /// <param name="data">Data</param>
        /// <returns>Result</returns>
        internal static string InitFormatBytes(byte[] data)
        {
            // Null input gives null; a decoding failure gives "".
            try
            {
                if (data == null)
                {
                    return null;
                }

                return System.Text.Encoding.UTF8.GetString(data);
            }
            catch
            {
                return "";
            }

        }
        /// <summary>
        /// Parses num as hex into an Int32, then writes its bytes in machine order as upper-case
        /// hex. On a little-endian machine "1A2B" gives "2B1A0000". Invalid or out-of-range input
        /// gives "".
        /// </summary>
        private static string LittleEndian(string num)
        {
            try
            {
                int number = Convert.ToInt32(num, 16);
                byte[] b = BitConverter.GetBytes(number);
                string ret = "";
                foreach (byte b2 in b)
                {
                    ret += b2.ToString("X2");
                }
                return ret;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// An empty string counts as digits only and returns true.
        /// </summary>
        private static bool IsDigitsOnly(string str)
        {
            foreach (char c in str)
            {
                if (c < '0' || c > '9')
                    return false;
            }
            return true;
        }

        private static bool FindAlphaNumeric(string sInData)
        {
            // The pattern is not anchored, so a single letter, digit, space, '/', '+' or '-'
            // anywhere in the input is enough for true.
            Regex myreg = new Regex("([0-9a-zA-Z /+-]+)", RegexOptions.IgnoreCase);
            if ((!string.IsNullOrEmpty(sInData)) && (myreg.IsMatch(sInData)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A numeric value such as "1252" is used as a code page number, and anything else as an
        /// encoding name. Null, empty or unknown values fall back to Encoding.Default.
        /// </summary>
        private Encoding LoadEncodingPage(string CodePageValue)
        {
            Encoding oEncoding = Encoding.Default;
            try
            {
                if (!string.IsNullOrEmpty(CodePageValue))
                {
                    if (IsDigitsOnly(CodePageValue))
                    {
                        oEncoding = Encoding.GetEncoding(Convert.ToInt32(CodePageValue));
                    }
                    else
                    {
                        oEncoding = Encoding.GetEncoding(CodePageValue);
                    }
                }
                return oEncoding;
            }
            catch
            {
                return oEncoding;
            }
        }

        /// <summary>
        /// Returns the first encoding that DetectOutgoingEncodings offers, or ecode when it offers
        /// none or throws.
        /// </summary>
        private Encoding LoadEncodingPageString(string sInData, Encoding ecode)
        {
            try
            {
                Encoding[] codefind = EncodingTools.DetectOutgoingEncodings(sInData, EncodingTools.AllEncodings, true);
                int i = 0;
                if (i >= codefind.Length)
                {
                    return ecode;
                }
                return codefind[i];
            }
            catch
            {
                return ecode;
            }
        }

        /// <summary>
        /// Takes the charset and payload of the first MIME encoded word: "=?utf-8?B?QUJD?=" sets
        /// charset "utf-8" and data "QUJD". The B form is searched first, and the Q form only when
        /// no B word exists; both markers are matched case-sensitively. The return value is always
        /// "", so the result is carried by the ref parameters. With no match, they keep the
        /// caller's values.
        /// </summary>
        private static string RetrieveCharset(string sInMimeEncodeStr, ref string data, ref string charset)
        {
            string encoding = "";
            try
            {
                MatchCollection mc = Regex.Matches(sInMimeEncodeStr, @"(?:=\?)([^\?]+)(?:\?B\?)([^\?]*)(?:\?=)");
                if (mc.Count == 0)
                {
                    mc = Regex.Matches(sInMimeEncodeStr, @"(?:=\?)([^\?]+)(?:\?Q\?)([^\?]*)(?:\?=)");
                }
                if (mc.Count >= 1)
                {
                    charset = mc[0].Groups[1].Value;
                    data = mc[0].Groups[2].Value;
                }
                return encoding;
            }
            catch
            {
                return encoding;
            }
        }
        #endregion

        private void FromAddressFormatting2010(string sDataArrayFrom, ref string sFromOutAdd, ref string sToAdd, ref string sCCAdd)
        {
            try
            {
                sFromOutAdd = "";
                sToAdd = "";
                sCCAdd = "";
                if (!string.IsNullOrEmpty(sDataArrayFrom))
                {
                    string[] resdata = sDataArrayFrom.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    if (resdata.Length >= 1)
                    {
                        foreach (string dataLine in resdata)
                        {
                            if (!string.IsNullOrEmpty(dataLine))
                            {
                                if (dataLine.ToLower().Contains("from:"))
                                {
                                    if (dataLine.StartsWith("From: "))
                                    {
                                        if (string.IsNullOrEmpty(sFromOutAdd))
                                        {
                                            sFromOutAdd = dataLine.Replace("From:", "").Trim();
                                        }
                                    }
                                }
                                else if (dataLine.ToLower().Contains("to:"))
                                {
                                    if (dataLine.StartsWith("To: "))
                                    {
                                        if (string.IsNullOrEmpty(sToAdd))
                                        {
                                            sToAdd = dataLine.Replace("To:", "").Trim();
                                        }
                                    }
                                }
                                else if (dataLine.ToLower().Contains("cc:"))
                                {
                                    if (dataLine.StartsWith("CC: ", StringComparison.OrdinalIgnoreCase))
                                    {
                                        if (string.IsNullOrEmpty(sCCAdd))
                                        {
                                            // Substring(3) drops "CC:" in any letter case, while
                                            // From and To remove a case-sensitive token.
                                            sCCAdd = dataLine.Substring(3).Trim();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch
            {

            }
        }


        /// <summary>
        /// Maps a container class to an item kind. Tests run in order and the first match wins, so
        /// "IPM.TaskRequest" becomes "tasks" through "IPM.Task". Unknown classes give "mail"; str
        /// must not be null.
        /// </summary>
        private string GetMessageType(string str)
        {
            string retString = "mail";
            if (str.Contains("IPF.Appointment") || str.Contains("IPM.Appointment"))
            {
                retString = "calendar";
            }
            else if (str.Contains("IPF.Journal") || str.Contains("IPM.Journal"))
            {
                retString = "journal";
            }
            else if (str.Contains("IPF.Contact") || str.Contains("IPM.Contact"))
            {
                retString = "contacts";
            }
            else if (str.Contains("IPF.DistList") || str.Contains("IPM.DistList"))
            {
                retString = "distlist";
            }
            else if (str.Contains("IPF.Task") || str.Contains("IPM.Task") || str.Contains("IPF.TaskRequest") || str.Contains("IPM.TaskRequest"))
            {
                retString = "tasks";
            }
            else if (str.Contains("IPF.StickyNote") || str.Contains("IPM.StickyNote"))
            {
                retString = "note";
            }
            else
            {
                retString = "mail";
            }
            return retString;
        }

        private static void DeleteFile(string sInFilePath)
        {
            try
            {
                if (((!string.IsNullOrEmpty(sInFilePath)) && (File.Exists(sInFilePath))))
                {
                    File.Delete(sInFilePath);
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Text is stripped only when it contains "\rtf1\" or "\rtf\" in any case; other text is
        /// returned unchanged. Null input or a failing strip gives "".
        /// </summary>
        private static string ConvertRTF2TEXT(string rtf)
        {
            try
            {
                if ((rtf.ToLower().Contains(@"\rtf1\")) || (rtf.ToLower().Contains(@"\rtf\")))
                {
                    return RichTextStripper.StripRichTextFormat(rtf);
                }
                else
                {
                    return rtf;
                }

            }
            catch
            {
                return "";
            }
        }
        #region "Button and Other Events"

        /// <summary>
        /// This only requests cancellation. bwscanning_RunWorkerCompleted restores the UI once the
        /// worker stops.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (this.bwscanning != null)
            {
                if (this.bwscanning.WorkerSupportsCancellation == true)
                {
                    this.bwscanning.CancelAsync();
                }
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                this.abortProcess = false;
                TreeNode node = this.treeView1.SelectedNode;
                TreeMessagePreview(node);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region Path and File Related Functions
        /// <summary>
        /// Deletes files in the top level only. Subfolders, and files that cannot be deleted, are
        /// left in place.
        /// </summary>
        public void DeleteDirectoryFiles(string path)
        {
            if (Directory.Exists(path))
            {
                foreach (string file in Directory.GetFiles(path))
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch 
                    {

                    }
                  
                }
            }
        }
        #endregion

        #region "Thread Call back Related functions"
        /// <summary>
        /// Pool-thread body started by TreeMessagePreview, with the progress window passed as
        /// status. Navigation and the tree are disabled during the load and re-enabled in finally,
        /// so an exception still gives the UI back.
        /// </summary>
        private void LoadSelectFolderData(Object status)
        {
            this.callback = status as IProgressCallback;

            try
            {
                if (treeView1.InvokeRequired)
                {
                    treeView1.Invoke((MethodInvoker)delegate
                    {
                        naviBar1.Enabled = false;
                        treeView1.Enabled = false;
                        this.progressBar1.Style = ProgressBarStyle.Blocks;
                        this.progressBar1.Visible = true;
                    });
                }
                else
                {
                    naviBar1.Enabled = false;
                    treeView1.Enabled = false;
                    this.progressBar1.Visible = true;
                    this.progressBar1.Style = ProgressBarStyle.Blocks;
                }
                Thread.Sleep(100);
                if (!this.callback.IsAborting)
                {

                    //Delete files in the temp directory
                    DeleteDirectoryFiles(this.tempPath);
                    // Emptied of files and then created if missing, so ExtractMessageItems starts
                    // without files left from the previous folder.
                    if (!Directory.Exists(this.tempPath))
                    {
                        Directory.CreateDirectory(this.tempPath);
                    }
                    //loading Message
                    ExtractMessageItems(currentFolderInfo);

                }
            }
            catch
            {

            }
            finally
            {
                if (treeView1.InvokeRequired)
                {
                    treeView1.Invoke((MethodInvoker)delegate
                    {
                        naviBar1.Enabled = true;
                        treeView1.Enabled = true;
                        this.progressBar1.Visible = false;
                        this.progressBar1.Style = ProgressBarStyle.Marquee;
                    });
                }
                else
                {
                    naviBar1.Enabled = true;
                    treeView1.Enabled = true;
                    this.progressBar1.Style = ProgressBarStyle.Marquee;
                    this.progressBar1.Visible = false;
                }
            }
            // Tells the progress window the load is over; TreeMessagePreview waits in its
            // ShowDialog until then. The shared callback field is cleared afterwards so the next
            // run sets its own.
            this.callback.End();
            callback = null;
        }
        #endregion
    }
}
