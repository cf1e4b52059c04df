using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml;
using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Mime;
using Aspose.Email.Storage.Pst;
using BrightIdeasSoftware;
using Microsoft.Win32;
using Redemption;

namespace zenreRio
{
    public partial class ImportIntoOutlook : Form
    {
        #region Public Parameters
        public TreeView treeView { get; set; }
        /// <summary>
        /// "Full" lifts the 30-message limit; every other value runs as trial.
        /// </summary>
        public string SoftwareAs { get; set; }
        public string DestinationStoreName { get; set; }
        public string SourceOSTPath { get; set; }
        public List<clsFolderList> FolderList { get; set; }
        public vsoftware_comman_api.Product pd { get; set; }
        public List<string> LstSpecialCharaters { get; set; }
        /// <summary>
        /// Folder for the temporary MSG files, one per message index, reused for every folder.
        /// </summary>
        public string tempPath { get; set; }
        public List<ExMailBoxDetailsClass> AllMailBoxDetails { get; set; }
        public List<ExMailBoxFolderTreeClass> AllMailboxFolderTreeList { get; set; }
        public List<ExMailBoxTableList> AllTableList { get; set; }
        public object ExVeddbSession { get; set; }
        public System.Collections.Hashtable HashListOfTables { get; set; }        
        public zenreRio MailBoxRecovery { get; set; }
        public bool ispubdb { get; set; }
        public List<sourceFileList> sourceFileListData { get; set; }
        public string _language { get; set; }
        #endregion

        #region Local Parameters
        private string destinationPath = "";
        private List<ExMailHeaderClass> AllMessageHeaderList = new List<ExMailHeaderClass>();
        private FolderInfo currentFolder;
        private PersonalStorage pst;
        private string[] headerColumn2013 =
                { "DateReceived", "DateCreated", "DateSent", "FolderId", "HasAttachments", "Importance", "IsRead", "MessageClass", "MessageDocumentId", "OffPagePropertyBlob", "PropertyBlob", "RecipientList", "Size", "SubobjectsBlob" };
        private string export_mode = "pst";
        private string GlobalGuid = string.Empty;
        private string sCharSet = string.Empty;
        private string sCharSet2 = string.Empty;
        private string CodePageValue = string.Empty;
        private string CodePageValue2 = string.Empty;
        private string HTMLCharSet = string.Empty;
        private PersonalStorage personalStorage;
        private TreeView szTreeView;
        private long splitsize;
        private long SEQEX_MAILSAUTONO;
        /// <summary>
        /// Filled once when the form loads with the descendants of each root node of treeView.
        /// </summary>
        private System.Collections.Generic.List<TreeNode> ListTreeNode = new System.Collections.Generic.List<TreeNode>();
        private Hashtable ContentType_HashTable = new Hashtable();
        private string MappingPath = "";
        private List<vsoftware_comman_api.MappingFolderReplace> _mappingFolders = new List<vsoftware_comman_api.MappingFolderReplace>();
        private string pd_title = "";
        private string storename = "";
        private string pstpath = "";
        /// <summary>
        /// Set by the Cancel button on the UI thread and polled by the worker.
        /// </summary>
        private bool cancel_process = false;
        private List<ExMailBoxDetailsClass> savingMailBox;
        private List<ExSetColumnNameWithIndex> LinkSetColumn;
        private List<savingLogProgress> MessageLog;
        private savingLogProgress tempLog;
        private Aspose.Email.Storage.Mbox.MboxStorageWriter sw;
        private int pstindex = 0;
        private bool about_process = false;
        private List<RDOStore> storeList = new List<RDOStore>();
        private string lastCreatedStoreName = "";
        private string StoreName = "";
        private string OutlookBitness = "x86";
        /// <summary>
        /// Chooses between logging on to the profile and opening destinationPstFile, and between
        /// finding the store by StoreName or using the default store.
        /// </summary>
        private bool importUsingProfile = true;

        /// <summary>
        /// Returns false after showing a message when there is no profile or logon fails. With
        /// importUsingProfile false, destinationPstFile is opened as a store instead of a profile.
        /// </summary>
        private bool DestinationSessionLogon()
        {
            destinationOutlookSession = RedemptionLoader.new_RDOSession();
            if (destinationOutlookSession.LoggedOn)
            {
                destinationOutlookSession.Logoff();
            }
            if (destinationOutlookSession.Profiles.Count == 0)
            {
                MessageBox.Show("No Profile found");
                return false;
            }
            if (!importUsingProfile)
            {
                try
                {
                    _tempPSTStore = destinationOutlookSession.LogonPstStore(destinationPstFile, null, false, null, false);
                    // A store whose name reads "False" or "True" is renamed to the PST file name.
                    // create_destination_folder builds its "\\Name" root from _tempPSTStore.Name.
                    if (_tempPSTStore != null && _tempPSTStore.Name != null &&
                        (_tempPSTStore.Name == "False" || _tempPSTStore.Name == "True"))
                    {
                        _tempPSTStore.Name = Path.GetFileNameWithoutExtension(destinationPstFile);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return false;
                }
            }
            else
            {
                try
                {
                    // An empty ProfileName is passed as null rather than as "".
                    if (!string.IsNullOrEmpty(ProfileName))
                        destinationOutlookSession.Logon(ProfileName, null, false, true, null, false);
                    else
                        destinationOutlookSession.Logon(null, null, false, true, null, false);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return false;
                }
            }
            return true;
        }
        private string destinationPstFile;

        private string ProfileName;
        private RDOSession sourceOutlookSession;
        private RDOSession destinationOutlookSession;
        private RDOFolder sourcerootfolder;
        private RDOStore sourceStore;
        private RDOPstStore _tempPSTStore;
        #endregion

        public ImportIntoOutlook()
        {
            InitializeComponent();
        }
        private void ImportIntoOutlook_Load(object sender, EventArgs e)
        {
            cancel_process = false;
            labellctype.Text = labellctype.Text + " " + SoftwareAs + " Version";
            // treeView must be set before the form loads; a null here throws. Its checked nodes
            // decide which folders are exported.
            foreach (TreeNode child in treeView.Nodes)
            {
                BuildTreeNodeList(ListTreeNode, child);
            }
            // A static switch that affects every control in the process. It only turns off the
            // debugger's cross-thread check, so worker code that sets controls directly in the
            // non-Invoke branches is not reported.
            CheckForIllegalCrossThreadCalls = false;
            BackgroundWorker firstLoadData = new BackgroundWorker();
            firstLoadData.DoWork += new DoWorkEventHandler(this.LoadProfileAndStore);
            firstLoadData.RunWorkerAsync();
        }
      
        public void LoadProfileAndStore(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            // Both loader paths are redirected to the executable's folder when the 32-bit DLL is
            // missing. This must happen before the first new_RDOSession call below.
            if (!File.Exists(RedemptionLoader.DllLocation32Bit))
            {
                var exePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                exePath = Path.GetDirectoryName(exePath);
                if (exePath != null) 
                {
                    RedemptionLoader.DllLocation64Bit = System.IO.Path.Combine(exePath, "Redemption64.dll");
                    RedemptionLoader.DllLocation32Bit = System.IO.Path.Combine(exePath, "Redemption.dll");
                }
            }

            try
            {
                sourceOutlookSession = RedemptionLoader.new_RDOSession();
                List<string> sourceProfileNAmes = new List<string>();
                // Profiles is a COM collection indexed from 1 to Count inclusive.
                for (int index = 1; index <= sourceOutlookSession.Profiles.Count; index++)
                {
                    string profileName = sourceOutlookSession.Profiles.Item(index);
                    sourceProfileNAmes.Add(profileName);
                }
                if (sourceProfileNAmes.Count > 0)
                {
                    // Only the first profile is used. ProfileName is reused later by
                    // DestinationSessionLogon and LoadStore.
                    ProfileName = sourceProfileNAmes[0];
                    if (!string.IsNullOrEmpty(ProfileName))
                    {
                        sourceOutlookSession.Logon(ProfileName, null, false, true, null, false);
                        if (sourceOutlookSession.LoggedOn)
                        {
                            // StoreName is what create_destination_folder(string) matches store
                            // names against, ignoring case.
                            StoreName = sourceOutlookSession.Stores.DefaultStore.Name;
                        }
                    }
                }
                Invoke(new MethodInvoker(delegate ()
                {
                    // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, so this reports
                    // the bitness of this process.
                    if (IntPtr.Size == 8)
                    {
                        prStatus.Text = "----------This Application Supported Outlook Bitness 64 Bits  ------";
                    }
                    else
                    {
                        prStatus.Text = "----------This Application Supported Outlook Bitness 32 Bits  ------";
                    }
                    prStatus.ForeColor = System.Drawing.Color.Green;
                }));
            }
            catch (Exception ex)
            {
                // Any failure while loading profiles ends up here, not only a missing Outlook.
                Invoke(new MethodInvoker(delegate ()
                {
                    prStatus.Text = "Outlook is not install on your machine";
                }));
            }

            Invoke(new MethodInvoker(delegate ()
            {
                comboBoxConversionType.Items.Clear();
                if (!string.IsNullOrEmpty(ProfileName))
                {
                    comboBoxConversionType.Items.Add("CONVERT TO EML(*.eml) - olRFC822_Redemption");
                    comboBoxConversionType.Items.Add("CONVERT TO EML(*.eml) - olRFC822");
                    comboBoxConversionType.Items.Add("CONVERT TO EML(*.eml) - olRFC822_Outlook");
                    comboBoxConversionType.Items.Add("CONVERT TO MSG(*.msg) - olMSG");
                    comboBoxConversionType.Items.Add("CONVERT TO MSG(*.msg) - olMSGUnicode");
                    comboBoxConversionType.Items.Add("CONVERT TO Calendar(*.ics) - olVCal");
                    comboBoxConversionType.Items.Add("CONVERT TO Contact(*.vcf) - olVCard");
                }
                else
                {
                    comboBoxConversionType.Items.Add("CONVERT TO EML(*.eml)");
                }

                // Index 0 always exists, since at least one item was added above.
                comboBoxConversionType.SelectedIndex = 0;
                export_mode = comboBoxConversionType.Text;
            }));
        }
        private void button3_Click(object sender, EventArgs e)
        {
            // While the worker runs, this button reads "Cancel" and only sets the flag. The worker
            // checks it between folders and between messages, so the current message still
            // completes before the form closes.
            if (button3.Text == "Cancel")
            {
                cancel_process = true;
            }
            else
            {
                this.Close();
            }
        }
        /// <summary>
        /// Counts checked leaves only. A parent with children adds its children's count and is not
        /// counted itself.
        /// </summary>
        private int TreeviewCountCheckedNodes(TreeNodeCollection treeNodeCollection)
        {
            int checkedCount = 0;
            if (treeNodeCollection != null)
            {
                foreach (TreeNode treeNode in treeNodeCollection)
                {
                    if (treeNode.Nodes.Count == 0 && treeNode.Checked)
                    {
                        checkedCount++;
                    }
                    else if (treeNode.Nodes.Count > 0)
                    {
                        checkedCount += TreeviewCountCheckedNodes(treeNode.Nodes);
                    }
                }
            }

            return checkedCount;
        }
        /// <summary>
        /// Two lower-case hex digits per byte: {0x0A, 0xFF} gives "0aff". A null array gives null.
        /// </summary>
        internal static string InitFormatBytes1(byte[] data)
        {
            if (data == null)
                return null;
            var formatted = new StringBuilder(data.Length * 2);
            for (var i = 0; i < data.Length; i++)
            {
                var b = data[i];
                formatted.AppendFormat("{0:x2}", b);
            }
            return formatted.ToString();
        }
        /// <summary>
        /// BitConverter reads the first 8 bytes in machine byte order, so on x86 bytes 01 00 00 00
        /// 00 00 00 00 give "bytearrays#1". Fewer than 8 bytes throws, and the catch returns "".
        /// </summary>
        internal static string FormatBytetoint64(byte[] data)
        {
            if (data == null)
                return null;
            try
            {
                var before = "bytearrays#";
                var int64 = BitConverter.ToInt64(data, 0);
                return before + int64;
            }
            catch
            {
            }
            return "";
        }
        /// <summary>
        /// Decodes the bytes as UTF-16 little-endian; an odd trailing byte becomes U+FFFD.
        /// </summary>
        internal static string InitFormatBytes9(byte[] data)
        {
            if (data == null)
                return null;
            var formatted = Encoding.Unicode.GetString(data);
            return formatted;
        }
        internal static string InitFormatBytes(byte[] data)
        {
            try
            {
                if (data == null)
                    return null;
                // Invalid UTF-8 sequences become U+FFFD rather than throwing.
                var formatted = Encoding.UTF8.GetString(data);
                return formatted;

            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// The first needle in array order wins. sPresentChar is left as it was when nothing
        /// matches, and an empty needle matches any haystack.
        /// </summary>
        private static bool ContainsAny(string haystack, string[] needles, ref string sPresentChar)
        {
            foreach (string needle in needles)
            {
                if (haystack.Contains(needle))
                {
                    sPresentChar = needle;
                    return true;
                }
            }
            return false;
        }
        private void buttonImportProcess_Click(object sender, EventArgs e)
        {
            // destinationPath is set only through the Browse dialog.
            if (string.IsNullOrEmpty(destinationPath))
            {
                MessageBox.Show("Please select destination path");
                return;
            }
            // Any value other than "Full", including null, runs as trial and exports at most 30
            // messages per folder. pd must be set for the caption.
            if (SoftwareAs != "Full")
            {
                MessageBox.Show("This is trail version of software, trail version export the only 30 emails from each folders", pd.pd_title);
            }
            prStatus.Text = "Please wait... Saving process in progress";
            // export_mode is read here on the UI thread before the worker starts. The worker
            // compares it character for character with the items added in LoadProfileAndStore,
            // which have no space before "(". Those items replace the designer's list at load
            // time.
            export_mode = comboBoxConversionType.Text;
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(this.bw_DoWorkSaveMailbox);
            bw.RunWorkerAsync();
        }
        /// <summary>
        /// Returns emlpath on success, or "" when building or writing fails. emlto must not be
        /// null, because its Trim fails outside the inner try and the whole call returns "".
        /// </summary>
        private string createeml(string emlpath, string mimeheader, string bodypath, string bodytype, string attchments, string emlfrom, string emlto, string emlcc, string emlbcc, string emldate, string subject)
        {
            string attachname = "";
            try
            {
                Mime mime = new Mime();
                MimeEntity mainEntity = mime.MainEntity;
                mainEntity.To = new AddressList();
                emlto = emlto.Trim();
                if (emlto != "")
                {
                    try
                    {
                        string[] to = System.Text.RegularExpressions.Regex.Split(emlto, ",");
                        foreach (string tosp in to)
                        {
                            if (tosp != "")
                            {
                                string[] topr = System.Text.RegularExpressions.Regex.Split(tosp, "<");
                                int ctp = 0;
                                string dnametp = "";
                                string emladdrtp = "";
                                ctp = topr.Length;
                                if (ctp == 1)
                                {
                                    mainEntity.To.Add(new MailboxAddress(tosp));
                                }
                                else
                                {
                                    if (ctp > 1)
                                    {
                                        dnametp = topr[0];
                                        emladdrtp = topr[1];
                                        emladdrtp = emladdrtp.Replace(">", " ");
                                    }
                                    if (dnametp == emladdrtp)
                                    {
                                        mainEntity.To.Add(new MailboxAddress(dnametp));
                                    }
                                    else
                                    {
                                        mainEntity.To.Add(new MailboxAddress(dnametp, emladdrtp));
                                    }
                                }
                            }
                        }

                    }
                    catch
                    {
                    }

                }
                if (emlfrom != "")
                {
                    try
                    {
                        mainEntity.From = new AddressList();
                        emlfrom = emlfrom.Trim();
                        string[] froms = System.Text.RegularExpressions.Regex.Split(emlfrom, ",");
                        foreach (string from in froms)
                        {
                            if (from != "")
                            {
                                string[] frompr = System.Text.RegularExpressions.Regex.Split(from, "<");
                                int fctp = 0;
                                string dnamefrom = "";
                                string emladdrfrom = "";
                                fctp = frompr.Length;
                                if (fctp == 1)
                                {
                                    mainEntity.From.Add(new MailboxAddress(from));
                                }
                                else
                                {
                                    if (fctp > 1)
                                    {
                                        dnamefrom = frompr[0];
                                        emladdrfrom = frompr[1];
                                        emladdrfrom = emladdrfrom.Replace(">", " ");
                                    }
                                    if (dnamefrom == emladdrfrom)
                                    {
                                        mainEntity.From.Add(new MailboxAddress(dnamefrom));
                                    }
                                    else
                                    {
                                        mainEntity.From.Add(new MailboxAddress(dnamefrom, emladdrfrom));
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                if (emlcc != "")
                {
                    try
                    {
                        mainEntity.Cc = new AddressList();
                        emlcc = emlcc.Trim();
                        string[] ccs = System.Text.RegularExpressions.Regex.Split(emlcc, ",");
                        foreach (string cc in ccs)
                        {
                            if (cc != "")
                            {
                                string[] ccpr = System.Text.RegularExpressions.Regex.Split(cc, "<");
                                int ccctp = 0;
                                ccctp = ccpr.Length;
                                if (ccctp == 1)
                                {
                                    mainEntity.Cc.Add(new MailboxAddress(cc));
                                }
                                else
                                {
                                    string dnamecc = "";
                                    string emladdrcc = "";
                                    if (ccctp > 1)
                                    {
                                        dnamecc = ccpr[0];
                                        emladdrcc = ccpr[1];
                                        emladdrcc = emladdrcc.Replace(">", " ");
                                    }
                                    if (dnamecc == emladdrcc)
                                    {
                                        mainEntity.Cc.Add(new MailboxAddress(dnamecc));
                                    }
                                    else
                                    {
                                        mainEntity.Cc.Add(new MailboxAddress(dnamecc, emladdrcc));
                                    }
                                }
                            }
                        }

                    }
                    catch
                    {
                    }
                }
                if (emlbcc != "")
                {
                    try
                    {
                        mainEntity.Bcc = new AddressList();
                        emlbcc = emlbcc.Trim();
                        string[] bccs = System.Text.RegularExpressions.Regex.Split(emlbcc, ",");
                        foreach (string bcc in bccs)
                        {
                            if (bcc != "")
                            {
                                string[] bccpr = System.Text.RegularExpressions.Regex.Split(bcc, "<");
                                int bccctp = 0;
                                bccctp = bccpr.Length;
                                if (bccctp == 1)
                                {
                                    mainEntity.Bcc.Add(new MailboxAddress(bcc));
                                }
                                else
                                {
                                    string dnamebcc = "";
                                    string emladdrbcc = "";
                                    if (bccctp > 1)
                                    {
                                        dnamebcc = bccpr[0];
                                        emladdrbcc = bccpr[1];
                                        emladdrbcc = emladdrbcc.Replace(">", " ");
                                    }
                                    if (dnamebcc == emladdrbcc)
                                    {

                                        mainEntity.Bcc.Add(new MailboxAddress(dnamebcc));

                                    }
                                    else
                                    {

                                        mainEntity.Bcc.Add(new MailboxAddress(dnamebcc, emladdrbcc));

                                    }
                                }
                            }
                        }

                    }
                    catch
                    {
                    }
                }
                if (emldate != null)
                {
                    if (emldate != "")
                    {
                        try
                        {
                            // A date that does not parse is left unset.
                            mainEntity.Date = DateTime.Parse(emldate);
                        }
                        catch
                        {
                        }
                    }
                }

                if (subject != null)
                {
                    mainEntity.Subject = subject;
                }

                try
                {
                    // Attachments are added before the body, so in the multipart/mixed message the
                    // body part comes after them. A failure on one attachment skips all remaining
                    // attachments.
                    mainEntity.ContentType = MediaType_enum.Multipart_mixed;
                    if (attchments != "")
                    {
                        // attchments is a ";"-separated list of file paths, each read from disk.
                        string[] att = System.Text.RegularExpressions.Regex.Split(attchments, ";");
                        foreach (string attach in att)
                        {
                            if (attach != "")
                            {
                                attachname = Path.GetFileName(attach);
                                MimeEntity attachment = mainEntity.ChildEntities.Add();
                                attachment.ContentType = MediaType_enum.Application_octet_stream;
                                attachment.ContentDisposition = ContentDisposition_enum.Attachment;
                                attachment.ContentTransferEncoding = ContentTransferEncoding_enum.Base64;
                                attachment.ContentDisposition_FileName = attachname;
                                attachment.DataFromFile(attach);
                            }
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    MimeEntity child = mainEntity.ChildEntities.Add();
                    if (bodytype == "txt")
                    {
                        child.ContentType = MediaType_enum.Text_plain;
                        child.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                        child.ContentDisposition = ContentDisposition_enum.Inline;
                        // bodypath is stored as the body text itself; it is not opened as a file.
                        // A bodytype other than "txt" or "html" leaves an empty part.
                        child.DataText = bodypath;
                    }
                    else if (bodytype == "html")
                    {
                        child.ContentType = MediaType_enum.Text_html;
                        child.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                        child.ContentDisposition = ContentDisposition_enum.Inline;
                        child.DataText = bodypath;
                    }
                }
                catch
                {
                }
                mime.ToFile(emlpath);
            }
            catch
            {
                return "";
            }
            return emlpath;
        }
        private string removeChar(string str)
        {
            str = str.Replace("\"", "");
            str = str.Replace("'", "");
            return str;
        }
        /// <summary>
        /// Goes through every MIME entity, not just the main one. Sender and subject are
        /// overwritten each time, so the last entity that has them wins. Recipients accumulate
        /// across entities, so headers repeated in nested parts add repeated recipients.
        /// </summary>
        private void GetMessageHeader(Mime tempmime, MapiMessage msg)
        {

            MimeEntity[] AllEntity = tempmime.MimeEntities;
            int entityCount = 0;
            if (AllEntity != null)
            {
                entityCount = AllEntity.Length;
                for (int rec = 0; rec < entityCount; rec++)
                {
                    if (AllEntity[rec].From != null)
                    {
                        try
                        {
                            AddressList senders = AllEntity[rec].From;
                            for (int num = 0; num < senders.Count; num++)
                            {
                                if (senders[num] != null)
                                {
                                    try
                                    {
                                        // An address that is not a MailboxAddress fails the cast
                                        // and is skipped.
                                        MailboxAddress sender = (MailboxAddress)senders[num];
                                        if (sender != null)
                                        {
                                            msg.SenderName = removeChar(sender.DisplayName);
                                            msg.SenderEmailAddress = removeChar(sender.EmailAddress);

                                            msg.SenderSmtpAddress = removeChar(sender.EmailAddress);
                                            msg.SentRepresentingName = removeChar(sender.DisplayName);
                                            msg.SentRepresentingEmailAddress =
                                            removeChar(sender.EmailAddress);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    if (AllEntity[rec].Cc != null)
                    {
                        try
                        {
                            AddressList ccs = AllEntity[rec].Cc;
                            for (int num = 0; num < ccs.Count; num++)
                            {
                                if (ccs[num] != null)
                                {
                                    try
                                    {
                                        MailboxAddress cc = (MailboxAddress)ccs[num];
                                        if (cc != null)
                                        {
                                            msg.Recipients.Add(removeChar(cc.EmailAddress), removeChar(cc.DisplayName),
                                            MapiRecipientType.MAPI_CC);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    if (AllEntity[rec].Bcc != null)
                    {
                        try
                        {
                            AddressList bccs = AllEntity[rec].Bcc;
                            for (int num = 0; num < bccs.Count; num++)
                            {
                                if (bccs[num] != null)
                                {
                                    try
                                    {
                                        MailboxAddress bcc = (MailboxAddress)bccs[num];
                                        if (bcc != null)
                                        {
                                            msg.Recipients.Add(removeChar(bcc.EmailAddress), removeChar(bcc.DisplayName),
                                            MapiRecipientType.MAPI_BCC);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    if (AllEntity[rec].To != null)
                    {
                        try
                        {
                            AddressList to = AllEntity[rec].To;
                            for (int num = 0; num < to.Count; num++)
                            {
                                if (to[num] != null)
                                {
                                    try
                                    {
                                        MailboxAddress toa = (MailboxAddress)to[num];
                                        if (toa != null)
                                        {
                                            msg.Recipients.Add(toa.EmailAddress, removeChar(toa.DisplayName),
                                            MapiRecipientType.MAPI_TO);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    if (AllEntity[rec].Subject != null)
                    {
                        msg.Subject = AllEntity[rec].Subject;
                    }
                }

                // Both times come from the main entity and are set only when the entity list
                // exists.
                msg.DeliveryTime = tempmime.MainEntity.Date;
                msg.ClientSubmitTime = tempmime.MainEntity.Date;
            }
        }
        #region Convert Aspose To Redemption Code

        /// <summary>
        /// StreamReader defaults to UTF-8 and switches if a byte order mark is present. A null
        /// array throws.
        /// </summary>
        private static string BytesToStringConverted(byte[] bytes)
        {
            using (var stream = new MemoryStream(bytes))
            {
                using (var streamReader = new StreamReader(stream))
                {
                    return streamReader.ReadToEnd();
                }
            }
        }
        /// <summary>
        /// Does nothing without currentFolder. The message is added even when header, attachment or
        /// body extraction fails part-way.
        /// </summary>
        private void AddMail(string emlPath)
        {
            if (currentFolder != null)
            {
                var mime = Mime.Parse(emlPath);
                MimeEntity[] AllEntity = mime.MimeEntities;

                MapiMessage message = new MapiMessage();
                if (AllEntity != null)
                {
                    try
                    {
                        GetMessageHeader(mime, message);
                        message.SetMessageFlags(Aspose.Email.Mapi.MapiMessageFlags.MSGFLAG_READ);
                    }
                    catch
                    {
                    }
                    int attachmentcount = mime.Attachments.Length;
                    for (int attachment = 0; attachment < attachmentcount; attachment++)
                    {
                        if (mime.Attachments[attachment].ContentDisposition_FileName != null)
                        {
                            try
                            {
                                // When the decoded Data cannot be added, the raw DataEncoded is
                                // tried instead.
                                message.Attachments.Add(mime.Attachments[attachment].ContentDisposition_FileName,
                                    mime.Attachments[attachment].Data);
                            }
                            catch
                            {
                                try
                                {
                                    message.Attachments.Add(mime.Attachments[attachment].ContentDisposition_FileName,
                                    mime.Attachments[attachment].DataEncoded);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    try
                    {
                        // Body preference: HTML, then text (stored as RTF when it contains
                        // "{\rtf1"), then the entity data. In that last case every entity with
                        // data overwrites the previous one, so the last one becomes the body.
                        if (mime.BodyHtml != null)
                        {
                            message.SetBodyContent(mime.BodyHtml, BodyContentType.Html);
                        }
                        else if (mime.BodyText != null)
                        {
                            if (mime.BodyText.Contains("{\\rtf1"))
                            {
                                message.SetBodyContent(mime.BodyText, BodyContentType.Rtf);
                            }
                            else
                            {
                                message.SetBodyContent(mime.BodyText, BodyContentType.PlainText);
                            }
                        }
                        else
                        {
                            int ItemCount = mime.MimeEntities.Length;
                            if (ItemCount > 0)
                            {
                                for (int index = 0; index < ItemCount; index++)
                                {
                                    var entity = mime.MimeEntities[index];
                                    if (entity.Data != null)
                                    {
                                        message.SetBodyContent(BytesToStringConverted(entity.Data),
                                            BodyContentType.Rtf);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                currentFolder.AddMessage(message);
            }
        }
        /// <summary>
        /// Returns false only when parsing or saving throws; partial header or body failures still
        /// save the file. Any format other than "emlx" uses the default Save.
        /// </summary>
        private bool EMLtoMSGConverter(string emlPath, string destinationPath, string format)
        {
            try
            {
                var mime = Mime.Parse(emlPath);
                MimeEntity[] AllEntity = mime.MimeEntities;

                MapiMessage message = new MapiMessage();
                if (AllEntity != null)
                {
                    try
                    {
                        GetMessageHeader(mime, message);
                        message.SetMessageFlags(Aspose.Email.Mapi.MapiMessageFlags.MSGFLAG_READ);
                    }
                    catch
                    {
                    }
                    int attachmentcount = mime.Attachments.Length;
                    for (int attachment = 0; attachment < attachmentcount; attachment++)
                    {
                        if (mime.Attachments[attachment].ContentDisposition_FileName != null)
                        {
                            try
                            {
                                message.Attachments.Add(mime.Attachments[attachment].ContentDisposition_FileName,
                                    mime.Attachments[attachment].Data);
                            }
                            catch
                            {
                                try
                                {
                                    message.Attachments.Add(mime.Attachments[attachment].ContentDisposition_FileName,
                                    mime.Attachments[attachment].DataEncoded);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    try
                    {
                        if (mime.BodyHtml != null)
                        {
                            message.SetBodyContent(mime.BodyHtml, BodyContentType.Html);
                        }
                        else if (mime.BodyText != null)
                        {
                            if (mime.BodyText.Contains("{\\rtf1"))
                            {
                                message.SetBodyContent(mime.BodyText, BodyContentType.Rtf);
                            }
                            else
                            {
                                message.SetBodyContent(mime.BodyText, BodyContentType.PlainText);
                            }
                        }
                        else
                        {
                            int ItemCount = mime.MimeEntities.Length;
                            if (ItemCount > 0)
                            {
                                for (int index = 0; index < ItemCount; index++)
                                {
                                    var entity = mime.MimeEntities[index];
                                    if (entity.Data != null)
                                    {
                                        message.SetBodyContent(BytesToStringConverted(entity.Data),
                                            BodyContentType.Rtf);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                if (format == "msg")
                {
                    message.Save(destinationPath);
                }
                else if (format == "emlx")
                {
                    message.Save(destinationPath, SaveOptions.CreateSaveOptions(MailMessageSaveType.EmlxFormat));
                }
                else
                {
                    message.Save(destinationPath);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Support Function
        /// <summary>
        /// Removes each listed character, including ".", so extension dots disappear: "report
        /// v1.2.txt" becomes "report v12txt". Spaces and backslashes are kept.
        /// </summary>
        private static string CleanFileName(string fileName)
        {
            fileName = fileName.Replace(":", "");
            fileName = fileName.Replace("!", "");
            fileName = fileName.Replace("#", "");
            fileName = fileName.Replace("$", "");
            fileName = fileName.Replace("%", "");
            fileName = fileName.Replace("&", "");
            fileName = fileName.Replace("'", "");
            fileName = fileName.Replace("(", "");
            fileName = fileName.Replace(")", "");
            fileName = fileName.Replace("+", "");
            fileName = fileName.Replace(",", "");
            fileName = fileName.Replace(".", "");
            fileName = fileName.Replace(";", "");
            fileName = fileName.Replace("=", "");
            fileName = fileName.Replace("@", "");
            fileName = fileName.Replace("[", "");
            fileName = fileName.Replace("]", "");
            fileName = fileName.Replace("^", "");
            fileName = fileName.Replace("`", "");
            fileName = fileName.Replace("{", "");
            fileName = fileName.Replace("}", "");
            fileName = fileName.Replace("~", "");
            fileName = fileName.Replace("\"", "");
            fileName = fileName.Replace("/", "");
            fileName = fileName.Replace("*", "");
            fileName = fileName.Replace("<", "");
            fileName = fileName.Replace(">", "");
            fileName = fileName.Replace("?", "");
            fileName = fileName.Replace("*", "");
            return fileName;
        }
        private void CreateDirectoryRecursively(string path)
        {
            // Creates each backslash-separated prefix in turn, starting from the first piece of
            // the path.
            string[] pathParts = path.Split('\\');
            string fromdestination = "";
            for (int i = 0; i < pathParts.Length; i++)
            {
                fromdestination += pathParts[i] + "\\";
                if (!Directory.Exists(fromdestination))
                {
                    Directory.CreateDirectory(fromdestination);
                }
            }
        }
        /// <summary>
        /// Adds descendants depth-first in pre-order, never the node passed in. Load calls it for
        /// each root node, so root nodes themselves are never in ListTreeNode, and
        /// CheckFolderForSave returns false for them.
        /// </summary>
        public void BuildTreeNodeList(List<TreeNode> Nodes, TreeNode Node)
        {

            foreach (TreeNode tn in Node.Nodes)
            {
                Nodes.Add(tn);
                BuildTreeNodeList(Nodes, tn);
            }
        }
        /// <summary>
        /// The first node whose FullPath equals the given path decides the result. A path with no
        /// matching node returns false, so that folder is not exported. FullPath uses the tree's
        /// PathSeparator, so item.TreeNode.FullPath and these nodes must come from the same tree.
        /// </summary>
        private bool CheckFolderForSave(string fullpath)
        {
            bool functionReturnValue = false;
            foreach (TreeNode elem in ListTreeNode)
            {
                if (elem.FullPath == fullpath)
                {
                    if (elem.Checked)
                    {
                        functionReturnValue = true;
                        break;
                    }
                    else
                    {
                        functionReturnValue = false;
                        break;
                    }
                }
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Returns 0 for a missing or unreadable file, so those look the same as an empty file.
        /// </summary>
        private long GetFileSize(string filePath)
        {
            long sRet = 0;
            try
            {
                var f = new FileInfo(filePath);
                sRet = f.Length;
            }
            catch
            {
            }
            return sRet;
        }
        /// <summary>
        /// The appended text is split on backslashes and empty pieces are dropped, so
        /// "\Inbox\\Sub\" adds just Inbox and Sub. Path.Combine restarts from any rooted piece and
        /// does not resolve "..". Callers that need containment check the result with
        /// IsPathInsideFolder.
        /// </summary>
        private string PathCombine(string sourcePath, string append)
        {
            if (!string.IsNullOrEmpty(append))
            {
                var s = append.Split('\\');
                foreach (var s1 in s)
                {
                    if (!string.IsNullOrEmpty(s1))
                    {
                        sourcePath = Path.Combine(sourcePath, s1);
                    }
                }
            }
            return sourcePath;
        }
        private static bool IsPathInsideFolder(string basePath, string path)
        {
            // Both paths get exactly one trailing separator before the prefix test. That way
            // "C:\out" does not match "C:\output\x": "C:\output\x\" does not start with "C:\out\".
            // The comparison ignores case, as Windows paths do.
            string baseFull = Path.GetFullPath(basePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Turns a full store path into a relative destination path. The known root names are
        /// removed, and only the text after the first IPM_SUBTREE is kept. For example,
        /// "X\IPM_SUBTREE\Inbox\Sub" splits into "X\" and "\Inbox\Sub", the second piece is kept,
        /// and after rebuilding the result is "Inbox\Sub".
        /// </summary>
        private string getFolderPath(string folderPath)
        {
            try
            {
                folderPath = folderPath.Replace("Top of Personal Folders", "");
                folderPath = folderPath.Replace("Top of Information Store", "");
                folderPath = folderPath.Replace("Top of Outlook data file", "");
                if (folderPath.Contains("IPM_SUBTREE"))
                {
                    // RemoveEmptyEntries drops an empty leading part. So when the text begins with
                    // IPM_SUBTREE, the first real piece has index 0 and is not kept, and the
                    // result is empty. The caller then uses "Inbox".
                    string[] folders =folderPath.Split(new string[] { "IPM_SUBTREE" }, StringSplitOptions.RemoveEmptyEntries);
                    if (folders.Count() > 0)
                    {
                        var resutl = "";
                        int index = 0;
                        foreach (var folder in folders)
                        {
                            if (index > 0)
                            {
                                resutl += folder + "\\";
                            }
                            index++;
                        }
                        folderPath = resutl;
                        try
                        {
                            // When nothing was kept, folderPath is empty and Substring(-1) throws.
                            // The catch leaves the empty string in place.
                            if (folderPath.Substring(folderPath.Length - 1, 1) == @"\")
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
                    if (checkBoxMappingFolder.Checked && _mappingFolders != null && _mappingFolders.Count > 0)
                    {
                        foreach (vsoftware_comman_api.MappingFolderReplace mappingFolder in _mappingFolders)
                        {
                            if (!string.IsNullOrEmpty(mappingFolder.source_folder))
                            {
                                // Plain substring replacement, applied in list order over the
                                // whole path. A source_folder that also occurs inside another
                                // folder name changes that name too, and a later mapping sees the
                                // output of an earlier one.
                                folderPath = folderPath.Replace(mappingFolder.source_folder, mappingFolder.destination_folder);
                            }
                        }
                    }
                }
                catch
                {
                }

                // Rebuilding through PathCombine removes leading, trailing and doubled backslashes
                // left by the steps above.
                var folderNames = folderPath.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                var s = "";
                foreach (var sp in folderNames)
                {
                    s = PathCombine(s, sp);
                }
                return s;
            }
            catch
            {
            }
            return folderPath;
        }
        /// <summary>
        /// Walks the destination path one segment at a time. Existing folders are reused, and
        /// missing ones are created under the last folder resolved. When the store root cannot be
        /// resolved, creation starts under the Inbox default folder.
        /// </summary>
        private RDOFolder create_destination_folder(RDOFolder sourcefolder, string destFolder)
        {
            RDOFolder folder = null;
            RDOFolder searchedFolder = null;
            try
            {
                RDOStore store = destinationOutlookSession.Stores.DefaultStore;
                // Removes the source store's root folder name wherever it occurs in the path, not
                // only at the start.
                destFolder = destFolder.Replace(sourceStore.IPMRootFolder.Name, "");
                try
                {
                    if (destFolder.Contains("IPM_SUBTREE"))
                    {
                        string[] folders = destFolder.Split(new string[] { "IPM_SUBTREE" },
                            StringSplitOptions.RemoveEmptyEntries);
                        if (folders.Count() > 0)
                        {
                            var resutl = "";
                            int index = 0;
                            foreach (var folder1 in folders)
                            {
                                if (index > 0)
                                {
                                    resutl += folder1 + "\\";
                                }
                                index++;
                            }
                            destFolder = resutl;
                        }
                    }
                }
                catch
                {
                }
                if (!string.IsNullOrEmpty(destFolder))
                {
                    var spliittedValues = destFolder.Split('\\');
                    // The C# literal "\\\\" is two backslashes, so store "Mailbox" gives the root
                    // "\\Mailbox", and Path.Combine then adds "\\Mailbox\Inbox".
                    string combine = "\\\\" + store.Name;
                    try
                    {
                        folder = destinationOutlookSession.GetFolderFromPath(combine);
                    }
                    catch (Exception ex)
                    {
                    }
                    foreach (string spv in spliittedValues)
                    {
                        if (!string.IsNullOrEmpty(spv))
                        {
                            combine = Path.Combine(combine, spv);
                            try
                            {
                                searchedFolder = null;
                                searchedFolder = destinationOutlookSession.GetFolderFromPath(combine);
                            }
                            catch (Exception ex)
                            {
                            }
                            if (searchedFolder == null)
                            {
                                try
                                {
                                    if (folder == null)
                                    {
                                        folder = destinationOutlookSession.GetDefaultFolder(rdoDefaultFolders.olFolderInbox);
                                    }
                                    int type = 0;
                                    // The name checks are lower-case substring tests tried in this
                                    // order, and the first match wins. "Sent Mail Archive" matches
                                    // "sent mail", and a name test always beats a
                                    // DefaultMessageClass test further down.
                                    if (spv.ToLower().Contains("deleted items"))
                                    {
                                        type = 3;
                                    }
                                    else if (spv.ToLower().Contains("outbox"))
                                    {
                                        type = 4;
                                    }
                                    else if (spv.ToLower().Contains("sent mail"))
                                    {
                                        type = 5;
                                    }
                                    else if (spv.ToLower().Contains("inbox"))
                                    {
                                        type = 6;
                                    }
                                    else if (spv.ToLower().Contains("calendar"))
                                    {
                                        type = 9;
                                    }
                                    else if (sourcefolder.DefaultMessageClass.ToLower().Contains("appointment"))
                                    {
                                        type = 9;
                                    }
                                    else if (spv.ToLower().Contains("contact"))
                                    {
                                        type = 10;
                                    }
                                    else if (spv.ToLower().Contains("journal"))
                                    {
                                        type = 11;
                                    }
                                    else if (sourcefolder.DefaultMessageClass.ToLower().Contains("journal"))
                                    {
                                        type = 11;
                                    }
                                    else if (spv.ToLower().Contains("tasks"))
                                    {
                                        type = 13;
                                    }
                                    else if (sourcefolder.DefaultMessageClass.ToLower().Contains("task"))
                                    {
                                        type = 13;
                                    }
                                    else if (sourcefolder.DefaultMessageClass.ToLower().Contains("contact"))
                                    {
                                        type = 10;
                                    }
                                    folder = folder.Folders.Add(spv, type);
                                    continue;
                                }
                                catch
                                {
                                    // A failed creation leaves folder unchanged, so later segments
                                    // are created one level higher than the path asks.
                                    continue;
                                }
                            }
                            folder = searchedFolder;
                        }
                    }
                }
            }
            catch
            {
            }
            return folder;
        }
        /// <summary>
        /// Same walk as the overload above, but it picks the store by StoreName when importing
        /// through a profile. If no store matches, store stays null. Unless _tempPSTStore is set,
        /// the root lookup then throws, the error goes to prStatus, and null is returned.
        /// </summary>
        private RDOFolder create_destination_folder(string destFolder)
        {
            RDOFolder folder = null;
            RDOFolder searchedFolder = null;
            try
            {
                if (!string.IsNullOrEmpty(destFolder))
                {
                    RDOStore store = null;
                    if (importUsingProfile)
                    {
                        foreach (RDOStore st in destinationOutlookSession.Stores)
                        {
                            if (st.Name.ToLower() == StoreName.ToLower())
                            {
                                store = st;
                                break;
                            }
                        }
                    }
                    else
                    {
                        store = destinationOutlookSession.Stores.DefaultStore;
                    }
                    try
                    {
                        if (destFolder.Contains("IPM_SUBTREE"))
                        {
                            string[] folders = destFolder.Split(new string[] { "IPM_SUBTREE" },
                                StringSplitOptions.RemoveEmptyEntries);
                            if (folders.Count() > 0)
                            {
                                var resutl = "";
                                int index = 0;
                                foreach (var folder1 in folders)
                                {
                                    if (index > 0)
                                    {
                                        resutl += folder1 + "\\";
                                    }
                                    index++;
                                }
                                destFolder = resutl;
                            }
                        }

                    }
                    catch
                    {
                    }
                    if (!string.IsNullOrEmpty(destFolder))
                    {
                        var spliittedValues = destFolder.Split('\\');
                        string combine = "";
                        if (_tempPSTStore != null)
                        {
                            // An opened PST store takes precedence over the profile store as the
                            // path root.
                            combine = "\\\\" + _tempPSTStore.Name;
                        }
                        else
                        {
                            combine = "\\\\" + store.Name;
                        }
                        try
                        {
                            folder = destinationOutlookSession.GetFolderFromPath(combine);
                        }
                        catch (Exception ex)
                        {
                        }
                        foreach (string spv in spliittedValues)
                        {
                            if (!string.IsNullOrEmpty(spv))
                            {
                                combine = Path.Combine(combine, spv);
                                try
                                {
                                    searchedFolder = null;
                                    searchedFolder = destinationOutlookSession.GetFolderFromPath(combine);
                                }
                                catch (Exception ex)
                                {
                                }
                                if (searchedFolder == null)
                                {
                                    try
                                    {
                                        if (folder == null)
                                        {
                                            folder = destinationOutlookSession.GetDefaultFolder(
                                                rdoDefaultFolders.olFolderInbox);
                                        }
                                        int type = 0;
                                        if (spv.ToLower().Contains("deleted items"))
                                        {
                                            type = 3;
                                        }
                                        else if (spv.ToLower().Contains("outbox"))
                                        {
                                            type = 4;
                                        }
                                        else if (spv.ToLower().Contains("sent mail"))
                                        {
                                            type = 5;
                                        }
                                        else if (spv.ToLower().Contains("inbox"))
                                        {
                                            type = 6;
                                        }
                                        else if (spv.ToLower().Contains("calendar"))
                                        {
                                            type = 9;
                                        }
                                        else if (spv.ToLower().Contains("contact"))
                                        {
                                            type = 10;
                                        }
                                        else if (spv.ToLower().Contains("journal"))
                                        {
                                            type = 11;
                                        }
                                        else if (spv.ToLower().Contains("tasks"))
                                        {
                                            type = 13;
                                        }
                                        folder = folder.Folders.Add(spv, type);
                                        continue;
                                    }
                                    catch
                                    {
                                        continue;
                                    }
                                }
                                folder = searchedFolder;
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                if (buttonImportProcess.InvokeRequired)
                {
                    buttonImportProcess.Invoke(new MethodInvoker(delegate ()
                    {
                        prStatus.Text = ex.Message;
                        prStatus.Refresh();
                    }));
                }
                else
                {
                    prStatus.Text = ex.Message;
                    prStatus.Refresh();
                }
            }
            return folder;
        }
        #endregion
        private void bw_DoWorkSaveMailbox(object sender, DoWorkEventArgs e)
        {
            about_process = false;
            // With an empty list nothing was disabled, so the reset below is not needed. An
            // exception thrown here ends DoWork and is captured by the BackgroundWorker.
            if (sourceFileListData.Count > 0)
            {
                foreach (var sourceFile in sourceFileListData) 
                {
                    MessageLog = new List<savingLogProgress>();
                    SourceOSTPath = sourceFile.FilePath;
                    FolderList = sourceFile.FolderList;
                    DestinationStoreName = Path.GetFileNameWithoutExtension(SourceOSTPath);
                    try
                    {
                       
                        if (this.FolderList != null)
                        {
                            if (progressBar1.InvokeRequired)
                            {
                                progressBar1.Invoke(new MethodInvoker(delegate ()
                                {
                                    progressBar1.Value = 0;
                                    loadingCircle1.Visible = true;
                                    loadingCircle1.Active = true;
                                    button3.Text = @"Cancel";
                                    label7.Text = "Conversion Process : " + SourceOSTPath;
                                    buttonImportProcess.Enabled = false;
                                    checkBoxMappingFolder.Enabled = false;
                                }));
                            }
                            else
                            {
                                progressBar1.Value = 0;
                                loadingCircle1.Visible = true;
                                loadingCircle1.Active = true;
                                button3.Text = @"Cancel";
                                label7.Text = "Conversion Process : " + SourceOSTPath;
                                buttonImportProcess.Enabled = false;
                                checkBoxMappingFolder.Enabled = false;
                            }
                            // The storage is opened once per source file and disposed in the
                            // finally below, also when the loop breaks for cancel.
                            personalStorage = PersonalStorage.FromFile(SourceOSTPath);
                            try
                            {
                                foreach (clsFolderList item in this.FolderList)
                                {
                                    if (cancel_process)
                                    {
                                        break;
                                    }
                                    if (CheckFolderForSave(item.TreeNode.FullPath) == true)
                                    {
                                        try
                                        {
                                            // Folders are looked up by EntryId in the storage
                                            // opened just above, so the ids in FolderList must
                                            // come from this same file.
                                            FolderInfo folderInfo = personalStorage.GetFolderById(item.folderInfo.EntryId);
                                            var folderpath = folderInfo.RetrieveFullPath();
                                            try
                                            {
                                                folderpath = getFolderPath(folderpath);
                                                if (string.IsNullOrEmpty(folderpath))
                                                {
                                                    folderpath = "Inbox";
                                                }
                                            }
                                            catch
                                            {
                                            }
                                            long counter = folderInfo.ContentCount;
                                            RDOFolder sourcefolder = null;
                                            if (sourceOutlookSession != null && sourceOutlookSession.LoggedOn)
                                            {
                                                // Conversion items are created in the Drafts folder
                                                // of the logged-on profile's default store. Without
                                                // a logged-on session, sourcefolder stays null.
                                                sourcefolder = sourceOutlookSession.Stores.GetDefaultFolder(rdoDefaultFolders.olFolderDrafts);
                                            }
                                            // Folders with no content are skipped, so no directory
                                            // is created for them.
                                            if (!string.IsNullOrEmpty(folderpath) && counter > 0)
                                            {
                                                string folderName = PathCombine(destinationPath, folderpath);
                                                // The combined path is resolved before it is
                                                // compared, so a folder segment of ".." or a rooted
                                                // segment such as "D:" cannot place output outside
                                                // destinationPath. Such a rooted segment replaces
                                                // the base inside Path.Combine. These folders are
                                                // skipped entirely and get no directory and no log
                                                // row.
                                                if (!IsPathInsideFolder(destinationPath, folderName))
                                                {
                                                    continue;
                                                }
                                                if (!Directory.Exists(folderName))
                                                {
                                                    Directory.CreateDirectory(folderName);
                                                }
                                                tempLog = new savingLogProgress();
                                                tempLog.mailbox_name = DestinationStoreName;
                                                tempLog.folder_path = folderpath;
                                                tempLog.loaded_message_count = folderInfo.ContentCount;
                                                tempLog.saved_message_count = 0;
                                                try
                                                {
                                                    if (progressBar1.InvokeRequired)
                                                    {
                                                        progressBar1.Invoke(new MethodInvoker(delegate ()
                                                        {
                                                            progressBar1.Maximum = (int)counter + 1;
                                                            prStatus.Text = "Loading Message";
                                                            prStatus.Text = "Extracting Folder: ( " +
                                                            folderInfo.RetrieveFullPath() + " )";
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
                                                        progressBar1.Maximum = (int)counter + 1;
                                                        if (tempLog != null)
                                                        {
                                                            fastObjectListView1.AddObject(tempLog);
                                                            fastObjectListView1.RefreshObject(tempLog);
                                                            fastObjectListView1.EnsureVisible(fastObjectListView1.GetItemCount() - 1);
                                                        }
                                                        prStatus.Text = "Loading Message";
                                                        prStatus.Text = "Extracting Folder: ( " +
                                                        folderInfo.RetrieveFullPath() + " )";
                                                    }

                                                    IEnumerable<MessageInfo> enumerable =
                                                    folderInfo.GetContents(true);
                                                    if (counter > 0)
                                                    {
                                                        int index = 0;
                                                        // fileNumber keeps its value from one message to the
                                                        // next within a folder, so each search resumes after
                                                        // the last number used. With 1.eml and 2.eml already
                                                        // present, the first message becomes 3 and the next
                                                        // 4. The ".*" pattern matches any extension, so an
                                                        // existing 3.msg also blocks 3.
                                                        int fileNumber = 0;
                                                        RDOItems items = null;
                                                        if (sourceOutlookSession != null && sourceOutlookSession.LoggedOn && sourcefolder != null)
                                                        {
                                                            items = sourcefolder.Items;
                                                        }

                                                        foreach (MessageInfo msg in enumerable)
                                                        {
                                                            index++;
                                                            if (cancel_process)
                                                            {
                                                                break;
                                                            }
                                                            // index is raised before this check, so messages 1
                                                            // to 30 are processed and the loop stops at the
                                                            // 31st.
                                                            if (SoftwareAs != "Full")
                                                            {
                                                                if (index > 30)
                                                                {
                                                                    break;
                                                                }
                                                            }
                                                            try
                                                            {
                                                                // The temporary MSG is named by the message index,
                                                                // so it is overwritten on every folder pass.
                                                                // tempPath must already exist.
                                                                string tempSaveMSG = Path.Combine(tempPath, index + ".msg");
                                                                // the first number not yet taken, so what an earlier import left in the folder is kept
                                                                do
                                                                {
                                                                    fileNumber++;
                                                                } while (Directory.Exists(folderName) && Directory.GetFiles(folderName, fileNumber + ".*").Length > 0);
                                                                string destinationEmlPath = "";
                                                                if (!string.IsNullOrEmpty(folderName) && Directory.Exists(folderName))
                                                                {
                                                                    // The extension chosen here must stay in step with
                                                                    // the SaveAs branch for the same mode further down.
                                                                    // A mode matching none of these leaves
                                                                    // destinationEmlPath empty, so nothing is written
                                                                    // and nothing is counted.
                                                                    if (export_mode == "CONVERT TO EML(*.eml) - olRFC822_Redemption")
                                                                    {
                                                                        destinationEmlPath = PathCombine(folderName, fileNumber + ".eml");
                                                                    }
                                                                    else if (export_mode == "CONVERT TO EML(*.eml) - olRFC822")
                                                                    {
                                                                        destinationEmlPath = PathCombine(folderName, fileNumber + ".eml");
                                                                    }
                                                                    else if (export_mode == "CONVERT TO EML(*.eml) - olRFC822_Outlook")
                                                                    {
                                                                        destinationEmlPath =
                                                                        PathCombine(folderName, fileNumber + ".eml");
                                                                    }
                                                                    else if (export_mode ==
                                                                    "CONVERT TO MSG(*.msg) - olMSG")
                                                                    {
                                                                        destinationEmlPath = PathCombine(folderName, fileNumber + ".msg");
                                                                    }
                                                                    else if (export_mode ==
                                                                    "CONVERT TO MSG(*.msg) - olMSGUnicode")
                                                                    {
                                                                        destinationEmlPath = PathCombine(folderName, fileNumber + ".msg");
                                                                    }
                                                                    else if (export_mode ==
                                                                    "CONVERT TO Calendar(*.ics) - olVCal")
                                                                    {
                                                                        destinationEmlPath =
                                                                        PathCombine(folderName, fileNumber + ".ics");
                                                                    }
                                                                    else if (export_mode ==
                                                                    "CONVERT TO Contact(*.vcf) - olVCard")
                                                                    {
                                                                        destinationEmlPath =
                                                                        PathCombine(folderName, fileNumber + ".vcf");
                                                                    }
                                                                    else if (export_mode ==
                                                                    "CONVERT TO EML(*.eml)")
                                                                    {
                                                                        destinationEmlPath = PathCombine(folderName, fileNumber + ".eml");
                                                                    }
                                                                }
                                                                MapiMessage message =
                                                                                        personalStorage.ExtractMessage(msg);
                                                                try
                                                                {
                                                                    // Plain EML mode uses Aspose alone and needs no
                                                                    // Outlook session. It is the only mode offered when
                                                                    // no profile was found.
                                                                    if (export_mode ==
                                                                    "CONVERT TO EML(*.eml)")
                                                                    {
                                                                        destinationEmlPath =
                                                                        PathCombine(folderName, fileNumber + ".eml");
                                                                        message.Save(destinationEmlPath,
                                                                        Aspose.Email.SaveOptions.DefaultEml);
                                                                        tempLog.saved_message_count++;
                                                                    }
                                                                    else
                                                                    {
                                                                        // Every other mode goes through a Unicode MSG in
                                                                        // tempPath and then Redemption. items is set only
                                                                        // when the Drafts folder was found; otherwise
                                                                        // items.Add throws and the error is shown in
                                                                        // prStatus for that message.
                                                                        message.Save(tempSaveMSG, Aspose.Email.SaveOptions.DefaultMsgUnicode);
                                                                        if ((File.Exists(tempSaveMSG) &&
                                                                        sourceOutlookSession !=
                                                                        null && sourceOutlookSession.LoggedOn))
                                                                        {
                                                                            // The new item takes the source message's class, so
                                                                            // Import and SaveAs treat it as that kind of item.
                                                                            // This matters for the calendar and contact formats.
                                                                            RDOMail msgt = items.Add(msg.MessageClass);
                                                                            msgt.Import(tempSaveMSG, rdoSaveAsType.olMSG);
                                                                            if (!string.IsNullOrEmpty(destinationEmlPath))
                                                                            {
                                                                                if (export_mode == "CONVERT TO EML(*.eml) - olRFC822_Redemption")
                                                                                {
                                                                                    msgt.SaveAs(destinationEmlPath, rdoSaveAsType.olRFC822_Redemption);
                                                                                }
                                                                                else if (export_mode == "CONVERT TO EML(*.eml) - olRFC822")
                                                                                {
                                                                                    msgt.SaveAs(destinationEmlPath, rdoSaveAsType.olRFC822);
                                                                                }
                                                                                else if (export_mode == "CONVERT TO EML(*.eml) - olRFC822_Outlook")
                                                                                {
                                                                                    msgt.SaveAs(destinationEmlPath, rdoSaveAsType.olRFC822_Outlook);
                                                                                }
                                                                                else if (export_mode ==
                                                                                "CONVERT TO MSG(*.msg) - olMSG")
                                                                                {
                                                                                    msgt.SaveAs(destinationEmlPath, rdoSaveAsType.olMSG);
                                                                                }
                                                                                else if (export_mode ==
                                                                                "CONVERT TO MSG(*.msg) - olMSGUnicode")
                                                                                {
                                                                                    msgt.SaveAs(destinationEmlPath, rdoSaveAsType.olMSGUnicode);
                                                                                }
                                                                                else if (export_mode ==
                                                                                "CONVERT TO Calendar(*.ics) - olVCal")
                                                                                {
                                                                                    msgt.SaveAs(destinationEmlPath, rdoSaveAsType.olVCal);
                                                                                }
                                                                                else if (export_mode ==
                                                                                "CONVERT TO Contact(*.vcf) - olVCard")
                                                                                {
                                                                                    msgt.SaveAs(destinationEmlPath, rdoSaveAsType.olVCard);
                                                                                }
                                                                                // Counted only when a destination path exists and
                                                                                // SaveAs returned without throwing.
                                                                                tempLog.saved_message_count++;
                                                                            }
                                                                            msgt = null;
                                                                        }
                                                                    }

                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    if (buttonImportProcess.InvokeRequired)
                                                                    {
                                                                        buttonImportProcess.Invoke(
                                                                        new MethodInvoker(delegate ()
                                                                        {
                                                                            progressBar1.Value = index;
                                                                            prStatus.Text = "[" + index + " ] " +
                                                                            ex.Message;
                                                                            prStatus.Refresh();
                                                                        }));
                                                                    }
                                                                    else
                                                                    {
                                                                        progressBar1.Value = index;
                                                                        prStatus.Text = "[" + index + " ] " +
                                                                        ex.Message;
                                                                        prStatus.Refresh();
                                                                    }
                                                                }
                                                                // Progress advances after every message, including
                                                                // ones that failed. The status text and list row
                                                                // refresh only when the message has a subject.
                                                                if (buttonImportProcess.InvokeRequired)
                                                                {
                                                                    buttonImportProcess.Invoke(new MethodInvoker(delegate ()
                                                                    {
                                                                        progressBar1.Value = index;
                                                                        if (message.Subject != null)
                                                                        {
                                                                            prStatus.Text = "Saving Message " + index + @"/" + counter +
                                                                                            @": ( " + message.Subject + @" )";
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
                                                                        prStatus.Text = "Saving Message " + index + @"/" + counter +
                                                                        @": ( " + message.Subject + @" )";
                                                                        if (tempLog != null)
                                                                        {
                                                                            fastObjectListView1.RefreshObject(tempLog);
                                                                        }
                                                                    }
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
                                        }
                                        catch (Exception ex)
                                        {
                                            // Invoke waits until the box is dismissed, so the
                                            // worker pauses on every folder-level error.
                                            Invoke(new MethodInvoker(delegate ()
                                            {
                                                MessageBox.Show(ex.Message, pd.pd_title);
                                            }));
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                personalStorage.Dispose();
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                if (progressBar1.InvokeRequired)
                {
                    progressBar1.Invoke(new MethodInvoker(delegate ()
                    {
                        progressBar1.Value = 0;
                        button3.Text = @"Exit";
                        label7.Text = "Conversion Process : ";
                        buttonImportProcess.Enabled = true;
                        loadingCircle1.Visible = false;
                        loadingCircle1.Active = false;
                        checkBoxMappingFolder.Enabled = false;
                        checkBoxMappingFolder.Enabled = true;
                        prStatus.Text = "The outlook pst file to eml file conversion process has been completed";
                    }));
                }
                else
                {
                    progressBar1.Value = 0;
                    button3.Text = @"Exit";
                    label7.Text = "Conversion Process : ";
                    buttonImportProcess.Enabled = true;
                    loadingCircle1.Visible = false;
                    loadingCircle1.Active = false;
                    checkBoxMappingFolder.Enabled = false;
                    prStatus.Text = "The outlook pst file to eml file conversion process has been completed";
                }
            }
            // Cancel closes the form only after the buttons and progress have been reset.
            if (cancel_process)
            {
                if (progressBar1.InvokeRequired)
                {
                    progressBar1.Invoke(new MethodInvoker(delegate ()
                    {
                        Close();
                    }));
                }
                else
                {
                    Close();
                }
            }
        }
        /// <summary>
        /// Deletes files first, then subdirectories recursively, then the directory itself.
        /// </summary>
        public static void RecursiveDelete(DirectoryInfo baseDir)
        {
            baseDir.Attributes = FileAttributes.Normal;
            foreach (var file in baseDir.GetFiles())
                file.Delete();
            foreach (var childDir in baseDir.GetDirectories())
                RecursiveDelete(childDir);
            baseDir.Delete(true);
        }
        /// <summary>
        /// Writes one "emails" element holding a single "email", which is why elementCount is "1".
        /// Each attachment is written next to the XML under a name made of a timestamp plus
        /// GetFormNumber.
        /// </summary>
        private void CreateOLMMessageXML(string xmlpath, MapiMessage message,
                                                    string AttachmentLocation, string tempsetinationPath)
        {
            if (message != null)
            {
                // create Writer settings
                var settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.OmitXmlDeclaration = true;
                settings.NewLineOnAttributes = true;

                // create a writer
                using var Writer = new XmlTextWriter(xmlpath, null);

                // open the Writer for writing
                Writer.WriteStartElement("emails");
                // The "xml" prefix is bound to the XML namespace, so this produces
                // xml:space="preserve".
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                Writer.WriteAttributeString("elementCount", "1");

                Writer.WriteStartElement("email");
                Writer.WriteAttributeString("xml", "space", null, "preserve");

                Writer.WriteStartElement("ExchangeServerLastModifiedTime");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                Writer.WriteString(message.DeliveryTime.ToString("o"));
                Writer.WriteEndElement();
                //The OPFMessageCopyAttachmentList element contains a list of OPFAttachment elements. These
                //            OPFAttachment elements reference the message attachments.
                if (message.Attachments.Count > 0)
                {
                    Writer.WriteStartElement("OPFMessageCopyAttachmentList");
                    Writer.WriteAttributeString("xml", "space", null, "preserve");
                    foreach (MapiAttachment attachment in message.Attachments)
                    {
                        var attachFileName = DateTime.Now.ToString("yyyyMMddHHmmss") + GetFormNumber();
                        var dirFileName = AttachmentLocation + @"\" + attachFileName;
                        // ByteArrayToFile returns false instead of throwing. If nothing was
                        // written, FileInfo.Length below throws FileNotFoundException.
                        ByteArrayToFile(dirFileName, attachment.BinaryData);
                        var len = new FileInfo(dirFileName).Length;
                        // Gives a path relative to tempsetinationPath: "C:\t\Local\att\X" becomes
                        // "\Local\att\X" and then "Local\att\X".
                        var actionPath = dirFileName.Replace(tempsetinationPath, "");
                        actionPath = actionPath.Replace(@"\Local", "Local");
                        Writer.WriteStartElement("messageAttachment");
                        Writer.WriteAttributeString("xml", "space", null, "preserve");
                        Writer.WriteAttributeString("OPFAttachmentContentExtension", attachment.Extension);
                        Writer.WriteAttributeString("OPFAttachmentContentFileSize", len.ToString());
                        Writer.WriteAttributeString("OPFAttachmentContentType", getContentType(attachment.Extension));
                        Writer.WriteAttributeString("OPFAttachmentName", attachment.FileName);
                        Writer.WriteAttributeString("OPFAttachmentURL",
                                                actionPath);
                        Writer.WriteEndElement();
                    }
                    Writer.WriteEndElement();
                }

                Writer.WriteStartElement("OPFMessageCopyBody");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                Writer.WriteString(message.Body);
                Writer.WriteEndElement();

                Writer.WriteStartElement("OPFMessageCopyFromAddresses");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                Writer.WriteStartElement("emailAddress");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                Writer.WriteAttributeString("OPFContactEmailAddressAddress", message.SenderEmailAddress);
                Writer.WriteAttributeString("OPFContactEmailAddressName", message.SenderName);
                Writer.WriteAttributeString("OPFContactEmailAddressType", "0");
                Writer.WriteEndElement();
                Writer.WriteEndElement();

                Writer.WriteStartElement("OPFMessageCopyGetFlagStatus");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                if ((message.Flags & MapiMessageFlags.MSGFLAG_READ) == MapiMessageFlags.MSGFLAG_READ)
                {
                    Writer.WriteString("1");
                }
                else
                {
                    Writer.WriteString("0");
                }
                Writer.WriteEndElement();

                Writer.WriteStartElement("OPFMessageCopyHTMLBody");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                Writer.WriteString(message.BodyHtml);
                Writer.WriteEndElement();

                Writer.WriteStartElement("OPFMessageCopyMessageID");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                Writer.WriteString(message.InternetMessageId);
                Writer.WriteEndElement();

                Writer.WriteStartElement("OPFMessageCopyModDate");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                Writer.WriteString(message.ClientSubmitTime.ToString("o"));
                Writer.WriteEndElement();

                Writer.WriteStartElement("OPFMessageCopyReceivedTime");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                Writer.WriteString(message.DeliveryTime.ToString("o"));
                Writer.WriteEndElement();

                Writer.WriteStartElement("OPFMessageCopySentTime");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                Writer.WriteString(message.ClientSubmitTime.ToString("o"));
                Writer.WriteEndElement();
                string tempSubject = message.Subject;
                if (tempSubject == null)
                {
                    tempSubject = "";
                }
                Writer.WriteStartElement("OPFMessageCopySubject");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                Writer.WriteString(tempSubject);
                Writer.WriteEndElement();

                Writer.WriteStartElement("OPFMessageCopyThreadTopic");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                Writer.WriteString(tempSubject);
                Writer.WriteEndElement();

                Writer.WriteStartElement("OPFMessageCopyToAddresses");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                if (message.Recipients.Count > 0)
                {
                    foreach (MapiRecipient recipient in message.Recipients)
                    {
                        Writer.WriteStartElement("emailAddress");
                        Writer.WriteAttributeString("xml", "space", null, "preserve");
                        Writer.WriteAttributeString("OPFContactEmailAddressAddress", recipient.EmailAddress);
                        Writer.WriteAttributeString("OPFContactEmailAddressName", recipient.DisplayName);
                        Writer.WriteAttributeString("OPFContactEmailAddressType", "0");
                        Writer.WriteEndElement();
                    }
                }
                else
                {
                    Writer.WriteStartElement("emailAddress");
                    Writer.WriteAttributeString("xml", "space", null, "preserve");
                    Writer.WriteAttributeString("OPFContactEmailAddressAddress", "");
                    Writer.WriteAttributeString("OPFContactEmailAddressName", "");
                    Writer.WriteAttributeString("OPFContactEmailAddressType", "");
                    Writer.WriteEndElement();
                }
                Writer.WriteEndElement();

                Writer.WriteStartElement("OPFMessageGetCalendarAcceptStatus");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                Writer.WriteString("0");
                Writer.WriteEndElement();

                Writer.WriteStartElement("OPFMessageGetHasHTML");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                if (message.BodyType == BodyContentType.Html)
                {
                    Writer.WriteString("1");
                }
                else
                {
                    Writer.WriteString("0");
                }
                Writer.WriteEndElement();

                Writer.WriteStartElement("OPFMessageGetHasRichText");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                // Plain text and RTF bodies are both reported as rich text here; only HTML is
                // reported through HasHTML.
                if (message.BodyType == BodyContentType.PlainText)
                {
                    Writer.WriteString("1");
                }
                else if (message.BodyType == BodyContentType.Rtf)
                {
                    Writer.WriteString("1");
                }
                else
                {
                    Writer.WriteString("0");
                }
                Writer.WriteEndElement();

                Writer.WriteStartElement("OPFMessageGetIsRead");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                if ((message.Flags & MapiMessageFlags.MSGFLAG_READ) == MapiMessageFlags.MSGFLAG_READ)
                {
                    Writer.WriteString("1");
                }
                else
                {
                    Writer.WriteString("0");
                }
                Writer.WriteEndElement();

                Writer.WriteStartElement("OPFMessageGetOverrideEncoding");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                Writer.WriteString("0");
                Writer.WriteEndElement();

                Writer.WriteStartElement("OPFMessageGetPriority");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                Writer.WriteString("0");
                Writer.WriteEndElement();

                Writer.WriteStartElement("OPFMessageGetWasSent");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                Writer.WriteString("0");
                Writer.WriteEndElement();

                Writer.WriteStartElement("OPFMessageIsCalendarMessage");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                Writer.WriteString("0");
                Writer.WriteEndElement();

                Writer.WriteStartElement("OPFMessageIsMeeting");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                Writer.WriteString("0");
                // Returns 0 for a null string instead of throwing.
                Writer.WriteEndElement();

                Writer.WriteStartElement("OPFMessageIsOutgoing");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                Writer.WriteString("0");
                Writer.WriteEndElement();

                Writer.WriteStartElement("OPFMessageIsOutgoingMeetingResponse");
                Writer.WriteAttributeString("xml", "space", null, "preserve");
                Writer.WriteString("0");
                Writer.WriteEndElement();

                // close the email element
                Writer.WriteEndElement();

                // close the emails element
                Writer.WriteEndElement();

                // close the writer
                Writer.Close();
            }
        }
        /// <summary>
        /// The extension must match a key exactly, including case; "" is returned when none
        /// matches.
        /// </summary>
        private string getContentType(string extension)
        {
            string contentType = "";
            try
            {
                foreach (DictionaryEntry di in ContentType_HashTable)
                {
                    if (di.Key.ToString() == extension)
                    {
                        contentType = di.Value.ToString();
                    }
                }
            }
            catch
            {
            }
            return contentType;
        }
        private int CountLenght(string str)
        {
            int clen = 0;
            try
            {
                clen = str.Length;
            }
            catch
            {
            }
            return clen;
        }
        /// <summary>
        /// FileMode.Create truncates an existing file. On any failure, including a null array, the
        /// error goes to the console and false is returned.
        /// </summary>
        public bool ByteArrayToFile(string _FileName, byte[] _ByteArray)
        {
            try
            {
                // Open file for writing
                using (var _FileStream = new System.IO.FileStream(_FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                {
                    // Writes a block of bytes to this stream using data from
                    // a byte array.
                    _FileStream.Write(_ByteArray, 0, _ByteArray.Length);

                    // close file stream
                    _FileStream.Close();
                }

                return true;
            }
            catch (Exception _Exception)
            {
                // Error
                Console.WriteLine("Exception caught in process: {0}", _Exception.ToString());
            }

            // error occured, return false
            return false;
        }
        /// <summary>
        /// Removes only colons and spaces.
        /// </summary>
        private string GetValidFileName(string fileName)
        {
            fileName = fileName.Replace(":", "");
            fileName = fileName.Replace(" ", string.Empty);
            return fileName;
        }
        /// <summary>
        /// Duplicates are detected by an exact, case-sensitive source_folder match, and the first
        /// mapping for a name is kept.
        /// </summary>
        private void _addMappingFolder(vsoftware_comman_api.MappingFolderReplace mapping)
        {
            if (_mappingFolders == null)
            {
                _mappingFolders = new List<vsoftware_comman_api.MappingFolderReplace>();
            }
            bool IsContains = false;
            foreach (var existing in _mappingFolders)
            {
                if (existing.source_folder == mapping.source_folder)
                {
                    IsContains = true;
                    break;
                }
            }
            if (!IsContains)
            {
                _mappingFolders.Add(mapping);
            }
        }
        /// <summary>
        /// Runs only when the box becomes checked. Unchecking keeps the list, but getFolderPath
        /// ignores it while the box is unchecked. Each check reopens the dialog with everything
        /// gathered so far.
        /// </summary>
        private void checkBoxMappingFolder_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxMappingFolder.Checked)
            {
                if (_mappingFolders == null)
                {
                    _mappingFolders = new List<vsoftware_comman_api.MappingFolderReplace>();
                }
                MappingPath = PathCombine(Environment.ExpandEnvironmentVariables("%LOCALAPPDATA%"), "FolderMapping.ini");
                if (_mappingFolders == null)
                {
                    _mappingFolders = new List<vsoftware_comman_api.MappingFolderReplace>();
                }
                try
                {
                    if (sourceFileListData != null)
                    {
                        foreach (var sourceFile in sourceFileListData)
                        {
                            if (sourceFile.FolderList != null)
                            {
                                foreach (clsFolderList item in sourceFile.FolderList)
                                {
                                    if (item.TreeNode != null && item.FullPath != null && item.FullPath != null)
                                    {
                                        // Every backslash-separated part of a folder name becomes
                                        // a mapping whose destination has "$", "{", "}", "(" and
                                        // ")" removed: "Notes (old)" maps to "Notes old". A null
                                        // folderInfo throws, and the catch stops the gathering for
                                        // all remaining folders.
                                        var splitedfolderpath = item.folderInfo.DisplayName.Split(new char[] {'\\'});
                                        foreach (var sourcefolder in splitedfolderpath)
                                        {
                                            var destinationfolder = sourcefolder;
                                            destinationfolder = destinationfolder.Replace("$", "");
                                            destinationfolder = destinationfolder.Replace("{", "");
                                            destinationfolder = destinationfolder.Replace("}", "");
                                            destinationfolder = destinationfolder.Replace("(", "");
                                            destinationfolder = destinationfolder.Replace(")", "");
                                            vsoftware_comman_api.MappingFolderReplace mapping =
                                            new vsoftware_comman_api.MappingFolderReplace();
                                            mapping.source_folder = sourcefolder;
                                            mapping.destination_folder = destinationfolder;
                                            _addMappingFolder(mapping);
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
                vsoftware_comman_api.FolderMappingReplace mappingForm = new vsoftware_comman_api.FolderMappingReplace();
                mappingForm._mappingFolders = _mappingFolders;
                mappingForm.MappingPath = MappingPath;
                mappingForm.StartPosition = FormStartPosition.CenterParent;
                // The dialog is modal, so the edited list is taken back when it closes, before the
                // next conversion reads it.
                mappingForm.FormClosed += (_, arg) =>
                {
                    try
                    {
                        _mappingFolders = mappingForm._mappingFolders;
                    }
                    catch
                    {
                    }
                };
                mappingForm.ShowDialog();
            }
        }
        /// <summary>
        /// Folds the 128 bits of a new GUID into 32 by XOR of its four words and prints upper-case
        /// hex without padding, so the result has 1 to 8 characters. Words 0x1, 0x2, 0x4 and 0x8
        /// give "F". Two calls can collide.
        /// </summary>
        public string GetFormNumber()
        {
            var guid = Guid.NewGuid();
            var bytes = guid.ToByteArray();

            var i = BitConverter.ToUInt32(bytes, 0) ^
            BitConverter.ToUInt32(bytes, 4) ^
            BitConverter.ToUInt32(bytes, 8) ^
            BitConverter.ToUInt32(bytes, 12);

            return i.ToString("X");
        }
        /// <summary>
        /// Uses its own session and logs it off before returning. storeList is replaced only when
        /// that profile has at least one store.
        /// </summary>
        public void LoadStore(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            try
            {
                if (buttonImportProcess.InvokeRequired)
                {
                    buttonImportProcess.Invoke(new MethodInvoker(delegate ()
                    {
                        prStatus.Text = @"Please wait - Loading Outlook profile store List";
                        prStatus.Refresh();
                    }));
                }
                else
                {
                    prStatus.Text = @"Please wait - Loading Outlook profile store List";
                    prStatus.Refresh();
                }
                
                RDOSession session = RedemptionLoader.new_RDOSession();
                session.Logon(ProfileName, null, false, true, null, false);
                if (session.LoggedOn)
                {
                    if (session.Stores.Count > 0)
                    {
                        storeList = new List<RDOStore>();
                        foreach (RDOStore store in session.Stores)
                        {
                            storeList.Add(store);
                        }
                    }
                    if (session.LoggedOn)
                    {
                        session.Logoff();
                    }
                }
                if (buttonImportProcess.InvokeRequired)
                {
                    buttonImportProcess.Invoke(new MethodInvoker(delegate ()
                    {
                        prStatus.Text = "";
                        prStatus.Refresh();
                    }));
                }
                else
                {
                    prStatus.Text = "";
                    prStatus.Refresh();
                }
            }
            catch (Exception ex)
            {
                if (buttonImportProcess.InvokeRequired)
                {
                    buttonImportProcess.Invoke(new MethodInvoker(delegate ()
                    {
                        prStatus.Text = ex.Message;
                        prStatus.Refresh();
                    }));
                }
                else
                {
                    prStatus.Text = ex.Message;
                    prStatus.Refresh();
                }
            }
        }
        /// <summary>
        /// Blocks the UI thread in steps of one second until the worker finishes, so this always
        /// takes at least a second. DoEvents lets other UI events run in the meantime.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            BackgroundWorker storeLoadTask = new BackgroundWorker();
            storeLoadTask.DoWork += new DoWorkEventHandler(this.LoadStore);
            storeLoadTask.RunWorkerAsync();
            while (storeLoadTask.IsBusy)
            {
                //  Continue in the UI thread.
                System.Threading.Thread.Sleep(1000);
                System.Windows.Forms.Application.DoEvents();
            }
        }
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            // Only OK changes the path; cancelling keeps the previous selection.
            if (folder.ShowDialog() == DialogResult.OK)
            {
                destinationPath = folder.SelectedPath;
                textBox1.Text = destinationPath;
            }
        }
    }
}
