using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Aspose.Email.Storage.Pst;
using BrightIdeasSoftware;
using Microsoft.Exchange.WebServices.Data;
using MRG.Controls.UI;

using Aspose.Email;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using vsoftware_comman_api;
using System.Globalization;
using Guifreaks.NavigationBar;
using Aspose.Email.Clients.Imap;
using DataTable = System.Data.DataTable;

namespace zenreRio
{
    public partial class zenreRio : Form
    {
        /// <summary>
        /// Exports the loaded source files to an Office 365 mailbox over EWS. Nothing happens while
        /// treeView1 has no nodes. When no EWS service is held yet, a modal login dialog runs first
        /// and hands its results back when it closes. The export dialog opens only if that leaves a
        /// service, a connected flag and at least one source file.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            if (treeView1.Nodes.Count == 0)
                return;
            if (exservices == null)
            {
                EWS_Office365Login ewsLoginFrm = null;
                if (ewsLoginFrm == null)
                {
                    ewsLoginFrm = new EWS_Office365Login();
                    ewsLoginFrm.isOffice365 = true;
                    ewsLoginFrm._access_paramiter = _access_paramiter;
                    ewsLoginFrm.StartPosition = FormStartPosition.CenterScreen;
                    // Runs when the modal login dialog closes, before ShowDialog returns, so the
                    // check after this block already sees the values copied here.
                    ewsLoginFrm.FormClosed += (_, arg) =>
                    {
                        if (ewsLoginFrm != null)
                        {
                            exservices = ewsLoginFrm.exservices;
                            MailBoxList = ewsLoginFrm.MailBoxList;
                            usertype = ewsLoginFrm.usertype;
                            _access_paramiter = ewsLoginFrm._access_paramiter;
                            defaultusername = ewsLoginFrm.username;
                            connecting_thread = ewsLoginFrm.connecting_thread;
                            LocalSourceStore = ewsLoginFrm.LocalSourceStore;
                            // A service with no live connection is dropped, so the next click
                            // shows the login dialog again instead of reusing it.
                            if (!connecting_thread)
                            {
                                exservices = null;
                            }
                        }
                        ewsLoginFrm = null;
                    };
                    ewsLoginFrm.ShowDialog();
                }
            }
            // Also reached after a cancelled or failed login; in those cases exservices or
            // connecting_thread fails the test and no export opens.
            if ((sourceFileListData.Count > 0) && (connecting_thread == true) && (exservices != null))
            {
                OSTExportToOffice365 ostExportToOffice365 = new OSTExportToOffice365();
                // With a "Personal" plan the export still opens, after a notice, but runs as
                // "Demo". Any other plan, or no license object, keeps the current SoftwareAs.
                if (lc != null)
                {
                    if (lc.Plan == "Personal")
                    {
                        MessageBox.Show("This Feature available into Business License and Site License; Other License works as demo version", pd.pd_title);
                        ostExportToOffice365.SoftwareAs = "Demo";
                    }
                    else
                    {
                        ostExportToOffice365.SoftwareAs = SoftwareAs;
                    }
                }
                else
                {
                    ostExportToOffice365.SoftwareAs = SoftwareAs;
                }
                ostExportToOffice365.StartPosition = FormStartPosition.CenterParent;
                ostExportToOffice365.tempPath = tempPath;
                // Defaults only: the band switch below replaces both treeView and FolderList, so
                // these stay for the "Folder" band and unknown names.
                ostExportToOffice365.treeView = this.treeView1;
                ostExportToOffice365.pd = pd;
                ostExportToOffice365.sourceFileListData = sourceFileListData;
                ostExportToOffice365.exservices = exservices;
                ostExportToOffice365._access_paramiter = _access_paramiter;
                ostExportToOffice365.MailBoxList = MailBoxList;
                ostExportToOffice365.usertype = usertype;
                ostExportToOffice365.defaultusername = defaultusername;
                ostExportToOffice365.connecting_thread = connecting_thread;
                ostExportToOffice365.FolderList = FolderList;
                ostExportToOffice365.LocalSourceStore = LocalSourceStore;
                // The export works on the tree and folder list of the active navigation band.
                // These names must match the ones set in naviBar1_ActiveBandChanging.
                if (CurrentNavBar == "Mail")
                {
                    ostExportToOffice365.treeView = this.treeViewMails;
                    ostExportToOffice365.FolderList = FolderListMail;
                }
                else if (CurrentNavBar == "Contact")
                {
                    ostExportToOffice365.treeView = this.treeViewContact;
                    ostExportToOffice365.FolderList = FolderListContact;
                }
                else if (CurrentNavBar == "Calendar")
                {
                    ostExportToOffice365.treeView = this.treeViewCalendar;
                    ostExportToOffice365.FolderList = FolderListCalendar;
                }
                else if (CurrentNavBar == "Task")
                {
                    ostExportToOffice365.treeView = this.treeViewTask;
                    ostExportToOffice365.FolderList = FolderListTask;
                }
                else if (CurrentNavBar == "Notes")
                {
                    ostExportToOffice365.treeView = this.treeViewNotes;
                    ostExportToOffice365.FolderList = FolderListNotes;
                }
                else if (CurrentNavBar == "Journal")
                {
                    ostExportToOffice365.treeView = this.treeViewJournal;
                    ostExportToOffice365.FolderList = FolderListJournal;
                }
                else
                {
                    ostExportToOffice365.treeView = this.treeView1;
                    ostExportToOffice365.FolderList = FolderList;
                }
                ostExportToOffice365.FormClosed += (_, arg) =>
                {
                };
                ostExportToOffice365.ShowDialog();
            }
        }

        /// <summary>
        /// Exports the single OST or PST file that is open to Office 365, with no login step. Any
        /// other FileRecoveryType does nothing.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            if ((FileRecoveryType == "OST") || (FileRecoveryType == "PST"))
            {
                OSTExportToOffice365 ostExportToOffice365 = new OSTExportToOffice365();
                if (lc != null)
                {
                    if (lc.Plan == "Personal")
                    {
                        MessageBox.Show("This Feature available into Business License and Site License; Other License works as demo version", pd.pd_title);
                        ostExportToOffice365.SoftwareAs = "Demo";
                    }
                    else
                    {
                        ostExportToOffice365.SoftwareAs = SoftwareAs;
                    }
                }
                else
                {
                    ostExportToOffice365.SoftwareAs = SoftwareAs;
                }
                ostExportToOffice365.StartPosition = FormStartPosition.CenterParent;
                ostExportToOffice365.tempPath = tempPath;
                ostExportToOffice365.treeView = this.treeView1;
                ostExportToOffice365.pd = pd;
                if (FileRecoveryType == "OST")
                {
                    ostExportToOffice365.SourceOSTPath = OSTFilePath;
                    // The destination store takes the source file name without its extension, e.g.
                    // "C:\data\archive.pst" gives "archive".
                    ostExportToOffice365.DestinationStoreName = Path.GetFileNameWithoutExtension(OSTFilePath);
                    ostExportToOffice365.SoftwareAs = SoftwareAs;
                }
                else
                {
                    ostExportToOffice365.SourceOSTPath = PSTFilePath;
                    ostExportToOffice365.DestinationStoreName = Path.GetFileNameWithoutExtension(PSTFilePath);
                    ostExportToOffice365.SoftwareAs = SoftwareAs;
                }
                ostExportToOffice365.SERVER = "LIVE";
                ostExportToOffice365.FolderList = FolderList;
                ostExportToOffice365.FormClosed += (_, arg) =>
                {
                };
                ostExportToOffice365.ShowDialog();
            }
        }

        /// <summary>
        /// Re-enables the form and the list after the background scan, whether it finished, failed
        /// or was cancelled.
        /// </summary>
        private void bwscanning_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.Enabled = true;
                this.Cursor = Cursors.Default;
                this.fastObjectListView1.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Maps the band about to become active to the name that the export and import handlers
        /// switch on. Any band not listed counts as "Folder".
        /// </summary>
        private void naviBar1_ActiveBandChanging(object sender, NaviBandEventArgs e)
        {
            if (e.NewActiveBand == naviBandFolder)
                CurrentNavBar = "Folder";
            else if (e.NewActiveBand == naviBandMail)
                CurrentNavBar = "Mail";
            else if (e.NewActiveBand == naviBandContact)
                CurrentNavBar = "Contact";
            else if (e.NewActiveBand == naviBandCalendar)
                CurrentNavBar = "Calendar";
            else if (e.NewActiveBand == naviBandTask)
                CurrentNavBar = "Task";
            else if (e.NewActiveBand == naviBandNotes)
                CurrentNavBar = "Notes";
            else if (e.NewActiveBand == naviBandJournal)
                CurrentNavBar = "Journal";
            else
                CurrentNavBar = "Folder";
        }

        private void naviBandContact_Click(object sender, EventArgs e)
        {
        }

        private void MainHelp_Click(object sender, EventArgs e)
        {
            // The URL is quoted so that a value with spaces reaches xdg-open as one argument.
            System.Diagnostics.Process.Start("xdg-open", "\"" + pd.pd_helpurl + "\"");
        }

        private void zenreRio_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void submitReviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReviewForm ReviewFrm = new ReviewForm();
            ReviewFrm.StartPosition = FormStartPosition.CenterParent;
            ReviewFrm.pd = pd;
            ReviewFrm.lc = lc;
            ReviewFrm.SoftwareAs = SoftwareAs;
            ReviewFrm.FormClosed += (_, arg) =>
            {
            };
            ReviewFrm.ShowDialog();
        }

        /// <summary>
        /// IMAP counterpart of the Office 365 export: it logs in through IMAPLogin when no client
        /// is held. The export opens only with a connected client and at least one source file.
        /// </summary>
        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            if (treeView1.Nodes.Count == 0)
                return;

            if (imap_client == null)
            {
                IMAPLogin IMAPLoginFrm = null;
                if (IMAPLoginFrm == null)
                {
                    IMAPLoginFrm = new IMAPLogin();
                    IMAPLoginFrm.Owner = this;
                    IMAPLoginFrm.box_title = "Login Gmail or IMAP Account";
                    IMAPLoginFrm.StartPosition = FormStartPosition.CenterScreen;
                    // Copies the login results back before ShowDialog returns. Unlike the EWS
                    // login, a client whose connecting_thread is false is kept here; the check
                    // below still keeps the export closed.
                    IMAPLoginFrm.FormClosed += (_, arg) =>
                    {
                        if (IMAPLoginFrm != null)
                        {
                            imap_client = IMAPLoginFrm.imap_client;
                            MailBoxList = IMAPLoginFrm.MailBoxList;
                            usertype = IMAPLoginFrm.usertype;
                            defaultusername = IMAPLoginFrm.email_address;
                            connecting_thread = IMAPLoginFrm.connecting_thread;
                        }
                        IMAPLoginFrm = null;
                    };
                    IMAPLoginFrm.ShowDialog();
                }
            }
            if ((connecting_thread == true) && (imap_client != null) && (sourceFileListData.Count > 0))
            {
                ExportToIMAPSERVER exportToImap = new ExportToIMAPSERVER();
                exportToImap.StartPosition = FormStartPosition.CenterParent;
                exportToImap.tempPath = tempPath;
                exportToImap.treeView = this.treeView1;
                exportToImap.pd = pd;
                exportToImap.SoftwareAs = SoftwareAs;
                exportToImap.sourceFileListData = sourceFileListData;
                exportToImap.imapclientservices = imap_client;
                exportToImap.MailBoxList = MailBoxList;
                exportToImap.usertype = usertype;
                exportToImap.defaultusername = defaultusername;
                exportToImap.connecting_thread = connecting_thread;
                // Default only; the band switch below replaces it.
                exportToImap.FolderList = this.FolderList;
                if (CurrentNavBar == "Mail")
                {
                    exportToImap.treeView = this.treeViewMails;
                    exportToImap.FolderList = FolderListMail;
                }
                else if (CurrentNavBar == "Contact")
                {
                    exportToImap.treeView = this.treeViewContact;
                    exportToImap.FolderList = FolderListContact;
                }
                else if (CurrentNavBar == "Calendar")
                {
                    exportToImap.treeView = this.treeViewCalendar;
                    exportToImap.FolderList = FolderListCalendar;
                }
                else if (CurrentNavBar == "Task")
                {
                    exportToImap.treeView = this.treeViewTask;
                    exportToImap.FolderList = FolderListTask;
                }
                else if (CurrentNavBar == "Notes")
                {
                    exportToImap.treeView = this.treeViewNotes;
                    exportToImap.FolderList = FolderListNotes;
                }
                else if (CurrentNavBar == "Journal")
                {
                    exportToImap.treeView = this.treeViewJournal;
                    exportToImap.FolderList = FolderListJournal;
                }
                else
                {
                    exportToImap.treeView = this.treeView1;
                    exportToImap.FolderList = FolderList;
                }
                exportToImap.FormClosed += (_, arg) =>
                {
                };
                exportToImap.ShowDialog();
            }
        }

        /// <summary>
        /// Opens every saved attachment whose path contains the selected item's text. The match is
        /// a substring, so one name can open several files. With nothing selected, SelectedItems[0]
        /// throws and the empty catch ignores the click.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string filename = listView1.SelectedItems[0].Text;
                if (attachmentList != null)
                    foreach (string str in attachmentList)
                    {
                        if (str.Contains(filename))
                        {
                            if (File.Exists(str))
                                System.Diagnostics.Process.Start("xdg-open", "\"" + str + "\"");
                        }
                    }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens the Outlook import for the loaded source files. No login or connection is needed,
        /// unlike the exports.
        /// </summary>
        private void toolStripButtonImportOutlok_Click(object sender, EventArgs e)
        {
            if (treeView1.Nodes.Count == 0)
                return;
            if (sourceFileListData.Count > 0)
            {
                ImportIntoOutlook ImportOutlook = new ImportIntoOutlook();
                ImportOutlook.StartPosition = FormStartPosition.CenterParent;
                ImportOutlook.tempPath = tempPath;
                ImportOutlook.treeView = this.treeView1;
                ImportOutlook.pd = pd;
                ImportOutlook.SoftwareAs = SoftwareAs;
                ImportOutlook.sourceFileListData = sourceFileListData;
                if (CurrentNavBar == "Mail")
                {
                    ImportOutlook.treeView = this.treeViewMails;
                    ImportOutlook.FolderList = FolderListMail;
                }
                else if (CurrentNavBar == "Contact")
                {
                    ImportOutlook.treeView = this.treeViewContact;
                    ImportOutlook.FolderList = FolderListContact;
                }
                else if (CurrentNavBar == "Calendar")
                {
                    ImportOutlook.treeView = this.treeViewCalendar;
                    ImportOutlook.FolderList = FolderListCalendar;
                }
                else if (CurrentNavBar == "Task")
                {
                    ImportOutlook.treeView = this.treeViewTask;
                    ImportOutlook.FolderList = FolderListTask;
                }
                else if (CurrentNavBar == "Notes")
                {
                    ImportOutlook.treeView = this.treeViewNotes;
                    ImportOutlook.FolderList = FolderListNotes;
                }
                else if (CurrentNavBar == "Journal")
                {
                    ImportOutlook.treeView = this.treeViewJournal;
                    ImportOutlook.FolderList = FolderListJournal;
                }
                else
                {
                    ImportOutlook.treeView = this.treeView1;
                    ImportOutlook.FolderList = FolderList;
                }
                ImportOutlook.FormClosed += (_, arg) =>
                {
                };
                ImportOutlook.ShowDialog();
            }
        }

        /// <summary>
        /// Releases the component container only when called with disposing true, not from the
        /// finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
