#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using BrightIdeasSoftware;
using Microsoft.Exchange.WebServices.Data;
using Microsoft.Identity.Client;
using vsoftware_comman_api;
using Folder = Microsoft.Exchange.WebServices.Data.Folder;

#endregion

namespace zenreRio
{
    /// <summary>
    /// Form that imports messages from OST files into mailboxes over EWS. There is one row per
    /// source file, and a folder is included only when its node is checked in treeView.
    /// </summary>
    public class OSTExportToOffice365 : Form
    {
        EWS_Mapping szFrmMapping;
        O365_Lib o365_Lib;
        /// <summary>
        /// True while a token refresh is running. ReportingMessage skips its own refresh while it
        /// is set, and waiting callers poll it.
        /// </summary>
        bool ews_refresh;

        private string errormessage = "";

        private string username = "";
        private string password = "";
        private string exchange_version = "";
        private string domain_name = "";
        public string SoftwareAs { get; set; }

        public Product pd { get; set; }
        public string SERVER { get; set; }
        public bool connecting_thread { get; set; }
        public string defaultusername { get; set; }
        public string usertype { get; set; }
        public List<string> MailBoxList { get; set; }
        public TreeView treeView { get; set; }
        public string tempPath { get; set; }
        public string DestinationStoreName { get; set; }
        public string SourceOSTPath { get; set; }
        public List<clsFolderList> FolderList { get; set; }
        public string LocalSourceStore { get; set; }
        public List<sourceFileList> sourceFileListData { get; set; }
        public ExchangeService exservices { get; set; }
        public string _language { get; set; }

       
        /// <summary>
        /// Flattened descendants of treeView, used by CheckFolderForSave to look up a folder's
        /// check state by its full path.
        /// </summary>
        List<TreeNode> ListTreeNode = new List<TreeNode>();
        PersonalStorage personalStorage;
        PersonalStorage pst;
        FolderInfo currentFolder;
        string pd_title;

        string LocalSourceStore2nd;
        string MessageEntryId;
        string MessageEntryIdPathSuccess;
        string MessageEntryIdPathError;
        public AccessParameters _access_paramiter { get; set; }
        bool cancel_process;
        List<savingLogProgress> MessageLog;
        savingLogProgress tempLog;

        private string MappingPath = "";
        List<MappingFolderReplace> _mappingFolders = new List<MappingFolderReplace>();

        string currentmailbox = "";

        public OSTExportToOffice365()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Appends each non-empty "\"-separated part of AppendPath to sourcePath. Example:
        /// ("Store", "\Inbox\\Sub") gives Store, Inbox and Sub joined by Path.Combine. An empty
        /// sourcePath yields just the parts. A null AppendPath returns sourcePath unchanged.
        /// </summary>
        private string PathCombine(string sourcePath, string AppendPath)
        {
            string combinedPath = sourcePath;
            try
            {
                string[] temp = AppendPath.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string part in temp)
                {
                    if (!string.IsNullOrEmpty(part)) { combinedPath = Path.Combine(combinedPath, part); }
                }
               
            }
            catch { }

            return combinedPath;
        }

        /// <summary>
        /// Best-effort delete. It returns false only when the folder does not exist. Failures on
        /// single files or subfolders are ignored, so true does not prove the folder is gone.
        /// </summary>
        public static bool EraseDirectory(string folderPath, bool recursive)
        {
            try
            {
                // Check if folder exists
                if (!Directory.Exists(folderPath))
                {
                    return false;
                }

                // Delete the files of this folder
                try
                {
                    foreach (string item in Directory.GetFiles(folderPath))
                    {
                        try { File.Delete(item); } catch { }
                    }
                }
                catch { }

                // Delete recursively any sub folder
                if (recursive)
                {
                    try
                    {
                        foreach (string item in Directory.GetDirectories(folderPath))
                        {
                            try
                            {
                                EraseDirectory(item, recursive);
                            }
                            catch { }
                        }
                    }
                    catch { }
                }

                // The current directory is empty, just delete it
                try
                {
                    Directory.Delete(folderPath);
                }
                catch { }
            }
            catch
            {
                return false;
            }
            return true;
        }      



        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Both ends are exclusive: a value equal to start or end returns false.
        /// </summary>
        private bool IsBetween(DateTime toTest, DateTime start, DateTime end)
        {
            return start < toTest && toTest < end;
        }      

        /// <summary>
        /// Turns an OST folder path into a destination path. The store-root markers are removed
        /// first. Then everything up to the first IPM_SUBTREE is dropped, the mapping replacements
        /// are applied, and the parts are rejoined. Example: "Top of Personal
        /// Folders\IPM_SUBTREE\Inbox\Sub" becomes "\IPM_SUBTREE\Inbox\Sub", then "\Inbox\Sub", then
        /// Inbox and Sub joined by Path.Combine.
        /// </summary>
        private string getFolderPath(string folderPath)
        {
            try
            {
                folderPath = folderPath.Replace("Top of Personal Folders", "");
                folderPath = folderPath.Replace("Top of Information Store", "");
                if (folderPath.Contains("IPM_SUBTREE"))
                {
                    // Only split parts after the first one are kept, each followed by "\". Any
                    // later IPM_SUBTREE occurrence is dropped as well.
                    string[] arr = folderPath.Split(new string[] { "IPM_SUBTREE" }, StringSplitOptions.RemoveEmptyEntries);
                    if (arr.Count() > 0)
                    {
                        string TempStr = "";
                        int nx = 0;
                        foreach (string Fld in arr)
                        {
                            if (nx > 0)
                            {
                                TempStr += Fld + "\\";
                            }
                            nx++;
                        }
                        folderPath = TempStr;
                        try {
                            // If TempStr is empty, Substring throws and the catch leaves
                            // folderPath as "".
                            if (folderPath.Substring(folderPath.Length - 1, 1) == "\\")
                            {
                                folderPath = folderPath.Substring(0, folderPath.Length - 1);
                            }
                        } catch { }
                    }
                }
            }
            catch { }   
            try {               
                // Mapping is plain substring replacement, applied in list order, each step working
                // on the result of the previous one. A source name that occurs inside a longer
                // folder name changes that name too.
                if (checkBoxRootUpload.Checked) {
                    if (_mappingFolders != null && _mappingFolders.Count > 0) {
                        foreach (MappingFolderReplace map in _mappingFolders) {
                            if (!string.IsNullOrEmpty(map.source_folder)) {
                                folderPath = folderPath.Replace(map.source_folder, map.destination_folder);
                            }
                        }
                    }
                }
            } catch { }
            try
            {
                // The markers are removed again after mapping, so a marker produced by a
                // destination name is stripped as well.
                folderPath = folderPath.Replace("Top of Personal Folders", "");
                folderPath = folderPath.Replace("Top of Information Store", "");
                string[] pathSplit = folderPath.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                string combinedPath = "";

                // Rejoining with Path.Combine uses the platform's directory separator, not
                // necessarily "\".
                foreach (string item in pathSplit)
                {
                    combinedPath = PathCombine(combinedPath, item);
                }
                return combinedPath;
            }
            catch
            {

            }
            return folderPath;

        }      

        private async void RefreshTokan()
        {
            // Non-MFA logins return here and leave ews_refresh unchanged, so a caller waiting on
            // it stops waiting only if it was already false.
            if (_access_paramiter._login_type != "MFA") { return; }
            string TokanStatus = "Please wait ....";
            double TokanExpireTime = 0;
            DateTime dt_end = DateTime.Now;
            if (_access_paramiter != null)
            {
                if (_access_paramiter.currentmailbox == null) { _access_paramiter.currentmailbox = currentmailbox; }
            }
            if (_access_paramiter.exservices != null)
            {
              
                    try
                    {
                        DateTime dt_start =  _access_paramiter.session_expire_time.LocalDateTime;
                        TokanStatus = _access_paramiter.currentmailbox + " Tokan Expire Time : " + _access_paramiter.session_expire_time.LocalDateTime.ToString();
                        TokanExpireTime =  _access_paramiter.session_expire_time.LocalDateTime.Subtract(dt_end).TotalMinutes;
                        TokanStatus += " (Minute :" + TokanExpireTime.ToString() + ")";
                    }
                    catch { }
                
                 try
                {
                    // Refreshes when less than 10 minutes remain. If reading the expiry time
                    // failed, TokanExpireTime stays 0, which also forces a refresh.
                    if (TokanExpireTime < 10 )
                    {
                        ews_refresh = true;
                        if (labelTokan.InvokeRequired)
                        {
                            labelTokan.Invoke(new MethodInvoker(delegate
                            {
                                labelTokan.Text = "Please wait -- refresh access token";
                            }));
                        }
                        else
                        {
                            labelTokan.Text = "Please wait -- refresh access token";
                        }
                        if (_access_paramiter != null) {
                            try
                            {
                                AuthenticationResult result = null;
                                try
                                {
                                   _access_paramiter.authResult = result = await _access_paramiter.RefreshAccessToken(result, _access_paramiter);

                                    // Apply the new credentials to the service object.
                                    if (result != null)
                                    {
                                        // The new token goes onto the shared service object, and
                                        // the same object is handed to this form and to o365_Lib.
                                        // All callers then send the refreshed token.
                                        _access_paramiter.exservices.Credentials = new OAuthCredentials(result.AccessToken);
                                        exservices = _access_paramiter.exservices;
                                        if (o365_Lib != null) { o365_Lib.exservices = exservices; }
                                    }
                                    if (labelTokan.InvokeRequired)
                                    {
                                        labelTokan.Invoke(new MethodInvoker(delegate
                                        {
                                            labelTokan.Text = "Refresh tokan Successfully: " + _access_paramiter.authResult.Account.Username;
                                        }));
                                    }
                                    else
                                    {
                                        labelTokan.Text = "Refresh tokan Successfully: " + _access_paramiter.authResult.Account.Username;
                                    }
                                    ews_refresh = false;
                                }
                                catch (MsalException msex)
                                {
                                    labelTokan.Invoke(new MethodInvoker(delegate { labelTokan.Text = "Error acquiring access token: " + msex.Message; }));
                                }
                            }
                            catch (Exception ex)
                            {
                                labelTokan.Invoke(new MethodInvoker(delegate { labelTokan.Text = ex.Message; }));
                            }                            
                        }
                    }                   
                }
                catch (Exception ex)
                {
                    labelTokan.Invoke(new MethodInvoker(delegate { labelTokan.Text = ex.Message; }));
                }
            }
            else
            {
                try
                {
                    if (labelTokan.InvokeRequired)
                    {
                        labelTokan.Invoke(new MethodInvoker(delegate
                        {
                            labelTokan.Text = "Please wait -- refresh access token";
                        }));
                    }
                    else
                    {
                        labelTokan.Text = "Please wait -- refresh access token";
                    }
                    if (_access_paramiter == null) { _access_paramiter = new AccessParameters();}
                    try
                    {
                        AuthenticationResult result = null;
                        try
                        {
                            ews_refresh = true;
                            PublicClientApplicationOptions msalOption = new PublicClientApplicationOptions()
                            {
                                ClientId = _access_paramiter.enterprise_client_id,
                                TenantId = _access_paramiter.enterprise_tenant_id
                            };
                            string authority = "common";
                            _access_paramiter.Tenant_type = authority;
                            IPublicClientApplication _msalClient = PublicClientApplicationBuilder.CreateWithApplicationOptions(msalOption).WithAuthority(AzureCloudInstance.AzurePublic, authority, true).Build();
                            // _delete_action selects GetAccessToken instead of RefreshAccessToken.
                            // .Result blocks this thread until the token call returns.
                            if ( _access_paramiter._delete_action)
                            {
                                _access_paramiter.authResult = result =  _access_paramiter.GetAccessToken(_access_paramiter).Result;
                            }
                            else
                            {
                                _access_paramiter.authResult = result =  _access_paramiter.RefreshAccessToken(result, _access_paramiter).Result;
                            }
                            var AttemptedAccount = _msalClient.GetAccountsAsync().Result;
                            ews_refresh = false;
                        }
                        catch (MsalException msex)
                        {
                            MessageBox.Show("Error acquiring access token: " + msex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        try
                        {
                            if (result != null)
                            {
                                // A new service is built only after a token was obtained.
                                // X-AnchorMailbox names the signed-in account, so EWS routes
                                // requests to that mailbox.
                                _access_paramiter.exservices = new ExchangeService();
                                _access_paramiter.exservices.Url = new Uri("https://outlook.office365.com/EWS/Exchange.asmx");
                                _access_paramiter.exservices.Credentials = new OAuthCredentials(result.AccessToken);
                                _access_paramiter.exservices.HttpHeaders.Add("X-AnchorMailbox", result.Account.Username);
                                var mailbox = new Mailbox(result.Account.Username);
                                try
                                {
                                    // Listing the root folders is a probe that the new token
                                    // works. Any failure is shown to the user, and the 15-minute
                                    // timeout (900000 ms) is set only after the probe succeeds.
                                    var rootFolderView = new FolderView(Int32.MaxValue);
                                    var rootFolders = _access_paramiter.exservices.FindFolders(WellKnownFolderName.MsgFolderRoot, rootFolderView);
                                    _access_paramiter.exservices.Timeout = 900000;
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            
                        }
                        catch (MsalException msex)
                        {
                            MessageBox.Show("Error acquiring access token: " + msex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                   
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    // The form and o365_Lib pick up the service only when one exists. After a
                    // failed sign-in they keep whatever they held before.
                    if (_access_paramiter.exservices != null)
                    {
                        exservices = _access_paramiter.exservices;
                        if (o365_Lib != null) { o365_Lib.exservices = exservices; }
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            try
            {
                DateTime dt_start = _access_paramiter.session_expire_time.LocalDateTime;
                TokanStatus = _access_paramiter.currentmailbox + " Tokan Expire Time : " + _access_paramiter.session_expire_time.LocalDateTime.ToString();
                TokanExpireTime = _access_paramiter.session_expire_time.LocalDateTime.Subtract(dt_end).TotalMinutes;
                TokanStatus += " (Minute :" + TokanExpireTime.ToString() + ")";
            }
            catch { }
            if (labelTokan.InvokeRequired)
            {
                labelTokan.Invoke(new MethodInvoker(delegate
                {
                    labelTokan.Text = TokanStatus;
                }));
            }
            else
            {
                labelTokan.Text = TokanStatus;
            }
            // Always cleared at the end, so callers polling ews_refresh are released even after a
            // failed refresh.
            ews_refresh = false;
        }

        /// <summary>
        /// Same flow as RefreshTokan(), but with an existing service it refreshes whenever
        /// forceRefresh is true, however long the token has left. With forceRefresh false only the
        /// status label is updated.
        /// </summary>
        private async void RefreshTokan(bool forceRefresh)
        {
            if (_access_paramiter._login_type != "MFA") { return; }
            // Set before any work, unlike the parameterless overload, so ReportingMessage cannot
            // start a second refresh while this one runs.
            ews_refresh = true;
            string TokanStatus = "Please wait ....";
            double TokanExpireTime = 0;
            DateTime dt_end = DateTime.Now;
            if (_access_paramiter != null)
            {
                if (_access_paramiter.currentmailbox == null) { _access_paramiter.currentmailbox = currentmailbox; }
            }
            if (_access_paramiter.exservices != null)
            {
                try
                {
                    DateTime dt_start = _access_paramiter.session_expire_time.LocalDateTime;
                    TokanStatus = _access_paramiter.currentmailbox + " Tokan Expire Time : " + _access_paramiter.session_expire_time.LocalDateTime.ToString();
                    TokanExpireTime = _access_paramiter.session_expire_time.LocalDateTime.Subtract(dt_end).TotalMinutes;
                    TokanStatus += " (Minute :" + TokanExpireTime.ToString() + ")";
                }
                catch { }
                try
                {
                    if ( forceRefresh)
                    {
                        ews_refresh = true;
                        if (labelTokan.InvokeRequired)
                        {
                            labelTokan.Invoke(new MethodInvoker(delegate
                            {
                                labelTokan.Text = "Please wait -- refresh access token";
                            }));
                        }
                        else
                        {
                            labelTokan.Text = "Please wait -- refresh access token";
                        }
                        if (_access_paramiter != null)
                        {
                            try
                            {
                                AuthenticationResult result = null;
                                try
                                {
                                    _access_paramiter.authResult = result = await _access_paramiter.RefreshAccessToken(result, _access_paramiter);

                                    // Apply the new credentials to the service object.
                                    if (result != null)
                                    {
                                        _access_paramiter.exservices.Credentials = new OAuthCredentials(result.AccessToken);
                                        exservices = _access_paramiter.exservices;
                                        if (o365_Lib != null) { o365_Lib.exservices = exservices; }
                                    }
                                    if (labelTokan.InvokeRequired)
                                    {
                                        labelTokan.Invoke(new MethodInvoker(delegate
                                        {
                                            labelTokan.Text = "Refresh tokan Successfully: " + _access_paramiter.authResult.Account.Username;
                                        }));
                                    }
                                    else
                                    {
                                        labelTokan.Text = "Refresh tokan Successfully: " + _access_paramiter.authResult.Account.Username;
                                    }
                                    ews_refresh = false;
                                }
                                catch (MsalException msex)
                                {
                                    labelTokan.Text = "Error acquiring access token: " + msex.Message;
                                }
                            }
                            catch (Exception ex)
                            {
                                labelTokan.Text = ex.Message;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    labelTokan.Text = ex.Message;
                }
            }
            else
            {
                try
                {
                    if (labelTokan.InvokeRequired)
                    {
                        labelTokan.Invoke(new MethodInvoker(delegate
                        {
                            labelTokan.Text = "Please wait -- refresh access token";
                        }));
                    }
                    else
                    {
                        labelTokan.Text = "Please wait -- refresh access token";
                    }
                    if (_access_paramiter == null) { _access_paramiter = new AccessParameters(); }
                    try
                    {
                        AuthenticationResult result = null;
                        try
                        {
                            ews_refresh = true;
                            PublicClientApplicationOptions msalOption = new PublicClientApplicationOptions()
                            {
                                ClientId = _access_paramiter.enterprise_client_id,
                                TenantId = _access_paramiter.enterprise_tenant_id
                            };
                            string authority = "common";
                            _access_paramiter.Tenant_type = authority;
                            IPublicClientApplication _msalClient = PublicClientApplicationBuilder.CreateWithApplicationOptions(msalOption).WithAuthority(AzureCloudInstance.AzurePublic, authority, true).Build();
                            if (_access_paramiter._delete_action)
                            {
                                _access_paramiter.authResult = result = _access_paramiter.GetAccessToken(_access_paramiter).Result;
                            }
                            else
                            {
                                _access_paramiter.authResult = result = _access_paramiter.RefreshAccessToken(result, _access_paramiter).Result;
                            }
                            var AttemptedAccount = _msalClient.GetAccountsAsync().Result;
                            ews_refresh = false;
                        }
                        catch (MsalException msex)
                        {
                            MessageBox.Show("Error acquiring access token: " + msex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        try
                        {
                            if (result != null)
                            {
                                _access_paramiter.exservices = new ExchangeService();
                                _access_paramiter.exservices.Url = new Uri("https://outlook.office365.com/EWS/Exchange.asmx");
                                _access_paramiter.exservices.Credentials = new OAuthCredentials(result.AccessToken);
                                _access_paramiter.exservices.HttpHeaders.Add("X-AnchorMailbox", result.Account.Username);
                                var mailbox = new Mailbox(result.Account.Username);
                                try
                                {
                                    var rootFolderView = new FolderView(Int32.MaxValue);
                                    var rootFolders = _access_paramiter.exservices.FindFolders(WellKnownFolderName.MsgFolderRoot, rootFolderView);
                                    _access_paramiter.exservices.Timeout = 900000;
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }

                        }
                        catch (MsalException msex)
                        {
                            MessageBox.Show("Error acquiring access token: " + msex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    if (_access_paramiter.exservices != null)
                    {
                        exservices = _access_paramiter.exservices;
                        if (o365_Lib != null) { o365_Lib.exservices = exservices; }
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            try
            {
                DateTime dt_start = _access_paramiter.session_expire_time.LocalDateTime;
                TokanStatus = _access_paramiter.currentmailbox + " Tokan Expire Time : " + _access_paramiter.session_expire_time.LocalDateTime.ToString();
                TokanExpireTime = _access_paramiter.session_expire_time.LocalDateTime.Subtract(dt_end).TotalMinutes;
                TokanStatus += " (Minute :" + TokanExpireTime.ToString() + ")";
            }
            catch { }
            if (labelTokan.InvokeRequired)
            {
                labelTokan.Invoke(new MethodInvoker(delegate
                {
                    labelTokan.Text = TokanStatus;
                }));
            }
            else
            {
                labelTokan.Text = TokanStatus;
            }
            ews_refresh = false;
        }

        #region=== Report Message ===

        private void ReportingMessage(string message, int index, savingLogProgress tempLog)
        {
            try
            {
                // Every progress report also checks the token, unless a refresh is already
                // running. This keeps long uploads from outliving the access token. RefreshTokan
                // returns at once for non-MFA logins.
                if (!ews_refresh) { RefreshTokan(); }
                if (toolStripStatusL1.InvokeRequired)
                {
                    toolStripStatusL1.Invoke(new MethodInvoker(delegate
                    {
                        if (message != null)
                        {
                            toolStripStatusL1.Text = message;
                            toolStripStatusL1.Refresh();
                        }

                        // Index 0 never moves the bar. An index at or above Maximum is ignored, so
                        // setting Value cannot go out of range.
                        if ((index > 0) && (progressBar1.Maximum > index))
                        {
                            progressBar1.Value = index;
                        }

                        if (tempLog != null)
                        {
                            fastObjectListView1.RefreshObject(tempLog);
                        }
                    }));
                }
                else
                {
                    if (message != null)
                    {
                        toolStripStatusL1.Text = message;
                        toolStripStatusL1.Refresh();
                    }

                    if ((index > 0) && (progressBar1.Maximum > index))
                    {
                        progressBar1.Value = index;
                    }

                    if (tempLog != null)
                    {
                        fastObjectListView1.RefreshObject(tempLog);
                    }
                }
            }
            catch
            {
            }
        }

        #endregion
               

        #region=== Loading logData ===
        private async void LoadData(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            // If no service is set, the one held in _access_paramiter is reused. Otherwise a
            // refresh is started and this worker thread polls ews_refresh once a second until it
            // clears.
            if (exservices == null)
            {
                if (_access_paramiter.exservices != null)
                {
                    exservices = _access_paramiter.exservices;
                }
                else
                {
                    RefreshTokan();
                    while (ews_refresh)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1000);
                    }
                    
                }
            }
            try
            {
                // Clean Log Data erases the whole LocalSourceStore before the run, including every
                // Success_ file. All selected messages are then imported again, even those
                // uploaded by an earlier run.
                if (checkBoxCleenLog.Checked)
                {
                    EraseDirectory(LocalSourceStore, true); 
                }
                if (!Directory.Exists(LocalSourceStore))
                {
                    Directory.CreateDirectory(LocalSourceStore);
                }
            }
            catch { }
            // The flag is cleared at the start of every run, so a cancel from the previous run
            // does not stop this one.
            cancel_process = false;
            if (sourceFileListData.Count > 0)
            {

                try
                {
                    foreach (sourceFileList sofList in sourceFileListData)
                    {
                        // Each source file gets a new log list and a new O365_Lib bound to its own
                        // mapped mailbox. Settings from the previous file do not carry over.
                        MessageLog = new List<savingLogProgress>();                      
                        SourceOSTPath = sofList.FilePath;
                        FolderList = sofList.FolderList;
                        currentmailbox  = sofList.Mailbox;
                        o365_Lib = new O365_Lib(exservices, _access_paramiter, currentmailbox);                      
                        DestinationStoreName = Path.GetFileNameWithoutExtension(SourceOSTPath);

                        sofList.Status = "In Progress";                      
                       
                        if (FolderList != null)
                        {
                            if (buttonMigration.InvokeRequired)
                            {
                                buttonMigration.Invoke(new MethodInvoker(delegate
                                {

                                    buttonRefresh.Enabled = true;
                                    objectListView1.RefreshObject(sofList);

                                    fastObjectListView1.ClearObjects();
                                    buttonCancel.Text = "Cancel";

                                    buttonMigration.Enabled = false;
                                    objectListView1.Enabled = false;
                                    
                                    checkBoxRootUpload.Enabled = false;
                                    buttonMapping.Enabled = false;
                                }));
                            }
                            else
                            {
                                buttonRefresh.Enabled = true;
                                objectListView1.RefreshObject(sofList);

                                fastObjectListView1.ClearObjects();
                                buttonCancel.Text = "Cancel";

                                buttonMigration.Enabled = false;
                                objectListView1.Enabled = false;

                                checkBoxRootUpload.Enabled = false;
                                buttonMapping.Enabled = false;
                            }
                            try
                            {
                                // Each source file is opened once and disposed when its folders
                                // are done. An exception while opening or iterating marks only
                                // that file "Error -- …". The continue skips the status line
                                // below, so the error text is kept.
                                using (personalStorage = PersonalStorage.FromFile(SourceOSTPath))
                                {
                                foreach (clsFolderList fItem in FolderList)
                                {
                                    if (cancel_process)
                                    {
                                        break;
                                    }
                                    // Only folders whose node is checked in treeView are migrated,
                                    // matched by TreeNode.FullPath. cancel_process is tested again
                                    // here so a cancel stops before the next folder starts.
                                    if (CheckFolderForSave(fItem.TreeNode.FullPath) && cancel_process == false)
                                    {
                                        FolderInfo folder = personalStorage.GetFolderById(fItem.folderInfo.EntryId);
                                        string FolderPath = folder.RetrieveFullPath();
                                        // By default the destination is "<OST file name>\<folder
                                        // path>". With root upload on, the path is rebuilt from
                                        // the store root instead. If the result is empty, as for
                                        // the root folder itself, it becomes "Inbox".
                                        FolderPath = PathCombine(DestinationStoreName, FolderPath);                                       
                                        try
                                        {
                                            if (checkBoxRootUpload.Checked)
                                            {
                                                FolderPath = folder.RetrieveFullPath();
                                                FolderPath = getFolderPath(FolderPath);
                                                if (string.IsNullOrEmpty(FolderPath))
                                                {
                                                    FolderPath = "Inbox";
                                                }
                                            }
                                        }
                                        catch { }
                                        int counter = folder.ContentCount;
                                        // Folders with no items are skipped entirely, and an empty
                                        // FolderPath is skipped too.
                                        if ((!String.IsNullOrEmpty(FolderPath)) && (counter > 0) && (cancel_process == false))
                                        {
                                            // A folder gets up to 6 lookups (folderTries 0 to 5),
                                            // about 10 s apart. If EWS_CurrentFolder is still null
                                            // after that, the folder is skipped by the check below
                                            // and the run moves on to the next folder.
                                            int folderTries = 0;
                                            do
                                            {
                                                if (exservices != null)
                                                {
                                                    // FolderPath goes through getFolderPath on every
                                                    // attempt, also when checkBoxRootUpload is off.
                                                    // Store-root markers and the IPM_SUBTREE prefix are
                                                    // therefore stripped before the lookup.
                                                    FolderPath = getFolderPath(FolderPath);
                                                    o365_Lib.EWS_CurrentFolder = o365_Lib.InitFolderPathID(FolderPath, "");                                                 
                                                }
                                                if (o365_Lib.EWS_CurrentFolder != null)
                                                {

                                                    break;
                                                }
                                                else
                                                {
                                                    if (folderTries >= 5)
                                                    {
                                                        break;
                                                    }
                                                    folderTries++;
                                                    // 800000 ms is about 13 minutes. It is raised only
                                                    // on a failed lookup; RefreshTokan sets 900000 ms
                                                    // (15 minutes) on a newly built service.
                                                    exservices.Timeout = 800000;
                                                    ReportingMessage("Please wait - Creating Folders", 0, null);
                                                    System.Threading.Thread.Sleep(9999);
                                                }
                                            } while (true);

                                            if (o365_Lib.EWS_CurrentFolder != null)
                                            {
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
                                                                toolStripStatusL1.Text = "お待ちください...フォルダを読み込み中";
                                                            }
                                                            else                                                            
                                                            {
                                                                toolStripStatusL1.Text = "Please wait... loading folder";
                                                            }
                                                            // Maximum is counter + 1 because ReportingMessage
                                                            // sets Value only while Maximum > index. For
                                                            // example, with counter = 10, Maximum = 11 and the
                                                            // last message's index of 10 is still accepted.
                                                            progressBar1.Maximum = counter + 1;

                                                            #region ## create report list ##
                                                            if (tempLog != null)
                                                            {                                                              
                                                                fastObjectListView1.AddObject(tempLog);
                                                                fastObjectListView1.RefreshObject(tempLog);
                                                                fastObjectListView1.EnsureVisible(fastObjectListView1.GetItemCount() - 1);
                                                            }
                                                            #endregion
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
                                                            toolStripStatusL1.Text = "お待ちください...フォルダを読み込み中";
                                                        }
                                                        else
                                                        {
                                                            toolStripStatusL1.Text = "Please wait... loading folder";
                                                        }
                                                        progressBar1.Maximum = counter + 1;

                                                        #region ## create report list ##
                                                        if (tempLog != null)
                                                        {
                                                            fastObjectListView1.AddObject(tempLog);
                                                            fastObjectListView1.RefreshObject(tempLog);
                                                            fastObjectListView1.EnsureVisible(fastObjectListView1.GetItemCount() - 1);
                                                        }
                                                        #endregion
                                                    }
                                                    #region === Upload Messages ==
                                                    if (exservices != null)
                                                    {
                                                        IEnumerable<MessageInfo> messages = folder.GetContents(true);
                                                        if (counter > 0 && cancel_process == false)
                                                        {
                                                            int cd = 0;
                                                            foreach (MessageInfo mi in messages)
                                                            {
                                                                if (cancel_process)
                                                                {
                                                                    break;
                                                                }
                                                                if (cancel_process == false)
                                                                {                                                                    
                                                                    if (SoftwareAs == "Demo")
                                                                    {
                                                                        // In Demo mode the loop breaks once cd exceeds 30.
                                                                        // That leaves at most 31 counted messages per
                                                                        // folder.
                                                                        if (cd > 30)
                                                                        {
                                                                            break;
                                                                        }
                                                                    }
                                                                   
                                                                    try
                                                                    {
                                                                        MapiMessage msg = personalStorage.ExtractMessage(mi);
                                                                        String FilePath = "";
                                                                        int uploadTries = 0;
                                                                        do
                                                                        {
                                                                            // Log File Entry --- 
                                                                            MessageEntryId = ReplaceInvalidChars(mi.EntryIdString);
                                                                            MessageEntryIdPathError = PathCombine(LocalSourceStore, "Error_" + MessageEntryId + ".txt");
                                                                            MessageEntryIdPathSuccess = PathCombine(LocalSourceStore, "Success_" + MessageEntryId + ".txt");
                                                                            o365_Lib.MessageEntryIdPathSuccess = MessageEntryIdPathSuccess;
                                                                            o365_Lib.MessageEntryIdPathError = MessageEntryIdPathError;
                                                                            // A message whose Success_ file already exists under
                                                                            // LocalSourceStore is not imported again. FilePath
                                                                            // then stays empty, so the retry test below fails
                                                                            // and the loop exits at once. This is what lets a
                                                                            // rerun resume where it stopped.
                                                                            if (!File.Exists(MessageEntryIdPathSuccess))
                                                                            {
                                                                                if (o365_Lib.exservices != null && o365_Lib.EWS_CurrentFolder != null)
                                                                                {
                                                                                    FilePath = o365_Lib.ImportOffice365Server(msg.MessageClass, msg);
                                                                                }
                                                                            }

                                                                            // Only the throttling reply is retried: the result
                                                                            // must contain both "error" and "the server cannot
                                                                            // service this request right now", compared in lower
                                                                            // case. With uploadTries capped at 5 there are at
                                                                            // most 6 attempts, 10 s apart. Any other result,
                                                                            // including other errors, ends the loop.
                                                                            if ((FilePath.ToLower().Contains("error")&& FilePath.ToLower().Contains("the server cannot service this request right now")) && uploadTries < 5 && cancel_process == false){
                                                                                uploadTries++;
                                                                                string ReportText = "Please wait - uploading again - Attept - " + uploadTries.ToString() + Environment.NewLine;
                                                                                // "--" in the result is shown as a line break in the
                                                                                // status text.
                                                                                ReportText += FilePath.Replace("--", Environment.NewLine);
                                                                                ReportingMessage(ReportText, cd, tempLog);
                                                                                System.Threading.Thread.Sleep(10000);
                                                                            }
                                                                            else
                                                                            {
                                                                                break;
                                                                            }
                                                                        } while (true);                                                                        
                                                                        // cd counts every message that got past extraction
                                                                        // without an exception: imported now, skipped by its
                                                                        // Success_ file, or answered with an error string.
                                                                        // saved_message_count therefore includes all three.
                                                                        cd = cd + 1;
                                                                        tempLog.saved_message_count = cd;
                                                                        if (msg.Subject != null)
                                                                        {
                                                                            string ReportText = FilePath + " -- Saving Message " + cd.ToString() + "/" + counter.ToString() + ": ( " + msg.Subject + " )";
                                                                            ReportingMessage(ReportText, cd, tempLog);
                                                                            
                                                                        }                                                                       
                                                                    }
                                                                    catch (Exception ex)
                                                                    {
                                                                        ReportingMessage("Error -- " + ex.Message, cd, tempLog);
                                                                    }
                                                                }
                                                            }                                                            
                                                        }
                                                    }
                                                    #endregion
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                                }
                                }

                            }
                            catch (Exception ex)
                            {
                                sofList.Status = "Error -- " + ex.Message;
                                continue;
                            }
                        }


                        // "Completed" is set even when single folders or messages failed. Only an
                        // exception escaping to the catch above marks a file as an error. A file
                        // with no FolderList also ends as "Completed".
                        sofList.Status = cancel_process ? "Cancelled" : "Completed";

                    }
                    // Success is reported only when every row's Status is exactly "Completed". A
                    // single Cancelled or Error row gives the not-completed text.
                    bool completed = sourceFileListData.All(s => s.Status == "Completed");

                    if (buttonMigration.InvokeRequired)
                    {
                        buttonMigration.Invoke(new MethodInvoker(delegate
                        {

                            buttonRefresh.Enabled = false;
                            buttonMigration.Enabled = true;
                            objectListView1.Enabled = true;
                            
                            checkBoxRootUpload.Enabled = true;
                            progressBar1.Value = 0;
                            buttonMapping.Enabled = true;
                            objectListView1.RefreshObjects(sourceFileListData);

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
                        buttonRefresh.Enabled = false;
                        objectListView1.RefreshObjects(sourceFileListData);
                        buttonMigration.Enabled = true;
                        objectListView1.Enabled = true;
                        checkBoxRootUpload.Enabled = true;
                        progressBar1.Value = 0;
                        buttonMapping.Enabled = true;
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
        #endregion

        public string ReplaceInvalidChars(string filename)
        {
            // Each invalid file-name character becomes one "_", e.g. "ab/cd" → "ab_cd". The set of
            // invalid characters depends on the platform. A null filename throws.
            return string.Join("_", filename.Split(Path.GetInvalidFileNameChars()));
        }      

        #region---Helpers------------
        private bool IsValidEmail(string email)
        {
            try
            {
                var addr = new System.Net.Mail.MailAddress(email);
                return addr.Address == email;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Adds all descendants of Node in depth-first pre-order, but not Node itself. Root nodes
        /// therefore never appear in ListTreeNode.
        /// </summary>
        public void BuildTreeNodeList(List<TreeNode> Nodes, TreeNode Node)
        {
            foreach (TreeNode TN in Node.Nodes)
            {
                Nodes.Add(TN);
                BuildTreeNodeList(Nodes,TN);
            }
        }

        /// <summary>
        /// The first node with an equal FullPath decides the result. An unchecked node or no
        /// matching node gives false, and later duplicates of the same path are never consulted.
        /// </summary>
        private bool CheckFolderForSave(string fullpath)
        {
            bool result = false;
            foreach (TreeNode TN in ListTreeNode)
            {
                if (TN.FullPath == fullpath)
                {
                    if (TN.Checked)
                    {
                        result = true;
                        break;
                    }
                    result = false;
                    break;
                }
            }
            return result;
        }

        private void OSTExportToOffice365_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (sourceFileList sourceFile in sourceFileListData)
                {
                    // Every mailbox is reset and matched again on load. The part of the file name
                    // before its first '@' is compared, case-insensitively, with the part before
                    // '@' of each MailBoxList entry. The first match wins; with no match,
                    // defaultusername is used.
                    sourceFile.Mailbox = "";
                    if (String.IsNullOrEmpty(sourceFile.Mailbox))
                    {
                        try
                        {
                            sourceFile.Status = "Pending";
                            bool RecordVerified = false;
                            var filename = sourceFile.FileName;
                            //Split based on @ from email id
                            string[] SplitEmailAddress = filename.Split('@');
                            string Username = "";
                            if (SplitEmailAddress.Count() > 1)
                            {
                                // Get Username
                                Username = SplitEmailAddress[0];
                            }
                            else
                            {
                                // Get Username
                                Username = filename;
                            }

                            foreach (string Email in MailBoxList)
                            {                               
                                try
                                {
                                    string IUsername = "";
                                    string[] iSplitEmailAddress = Email.Split('@');
                                    // An entry without '@' keeps an empty local part. It can only
                                    // match a file name that has nothing before its '@'.
                                    if (iSplitEmailAddress.Count() > 1)
                                    {
                                        // Get Username
                                        IUsername = iSplitEmailAddress[0];
                                    }

                                    if (Username.ToLower() == IUsername.ToLower())
                                    {                                        
                                        RecordVerified = true;
                                        sourceFile.Mailbox = Email;
                                        break;
                                    }
                                }
                                catch { }
                            }
                            if (RecordVerified == false)
                            {
                                sourceFile.Mailbox = defaultusername;
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
          
            this.objectListView1.AddObjects(this.sourceFileListData);
            // ListTreeNode is a snapshot taken once on load. Nodes added to treeView later are not
            // seen by CheckFolderForSave.
            foreach (TreeNode node in treeView.Nodes)
            {
                BuildTreeNodeList(ListTreeNode, node);
            }
            if (String.IsNullOrEmpty(LocalSourceStore))
            {
                // The default log store is EXPORTLOG under the roaming application-data folder,
                // created if missing.
                LocalSourceStore = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                LocalSourceStore = PathCombine(LocalSourceStore, "EXPORTLOG");               
                if (!Directory.Exists(LocalSourceStore))
                {
                    Directory.CreateDirectory(LocalSourceStore);
                }
            }
        }

        /// <summary>
        /// Returns the first row with this FilePath. If no row matches, it returns a new empty
        /// sourceFileList, never null.
        /// </summary>
        public sourceFileList getSourceFileNode(string filepath)
        {
            sourceFileList FolderObj = new sourceFileList();
            foreach (sourceFileList ObjData in sourceFileListData)
            {
                try
                {
                    if (ObjData.FilePath == filepath)
                    {
                        FolderObj = ObjData;
                        break;
                    }
                }
                catch
                {

                }
            }
            return FolderObj;
        }
        public void ChangeMappingField(string source, string destination)
        {
            // Does nothing while MailBoxList is empty. Otherwise every row with that FilePath is
            // updated.
            if (MailBoxList.Count > 0)
            {
                foreach (sourceFileList ObjData in sourceFileListData)
                {
                    if (ObjData.FilePath == source)
                    {
                        ObjData.Mailbox = destination;
                        objectListView1.RefreshObject(ObjData);
                    }
                }
            }
        }

      
        public void ColumnMapping()
        {
            // If nothing is selected, the first row is selected. The source is the row's first
            // column (FilePath) and the destination its second column (Mailbox).
            if (objectListView1.Items.Count > 0)
            {
                // Select First Row
                if (objectListView1.SelectedItem == null)
                {
                    objectListView1.Items[0].Selected = true;
                    objectListView1.Select();
                }
                if (objectListView1.SelectedItem != null)
                {
                    string source = objectListView1.SelectedItem.Text;
                    string destinatiion = objectListView1.SelectedItem.SubItems[1].Text;

                    // The szFrmMapping check keeps a second mapping dialog from opening while one
                    // is shown. FormClosed resets it to null.
                    if ((source != "") && (MailBoxList.Count > 0) && (szFrmMapping == null))
                    {
                        sourceFileList node = getSourceFileNode(source);
                        szFrmMapping = new EWS_Mapping();
                        szFrmMapping.Owner = this;
                        szFrmMapping.CurrentPSTFile = source;
                        szFrmMapping.OutlookMappingText = destinatiion;
                        szFrmMapping.MailBoxList = MailBoxList;                        
                        szFrmMapping.exservices = exservices;
                        szFrmMapping.StartPosition = FormStartPosition.CenterParent;
                        szFrmMapping.FormClosed += (_, arg) =>
                        {
                            // The mapped mailbox is written back only when the dialog reports a
                            // change.
                            if ((szFrmMapping != null) && szFrmMapping.changeAction)
                            {
                                 ChangeMappingField(szFrmMapping.CurrentPSTFile, szFrmMapping.OutlookMappingText);
                            }
                            szFrmMapping = null;
                            this.Enabled = true;
                        };
                        szFrmMapping.ShowDialog();
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ColumnMapping();
        }

        /// <summary>
        /// Any click in the file list opens the mapping dialog for the selected row, as does the
        /// Enter key below.
        /// </summary>
        private void objectListView1_Click(object sender, EventArgs e)
        {
            ColumnMapping();
        }

        private void objectListView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                ColumnMapping();
            }
        }

        private void buttonMigration_Click(object sender, EventArgs e)
        {
            // The migration runs on a BackgroundWorker, which is why LoadData updates controls
            // through Invoke. While connecting_thread is false the button does nothing.
            if (connecting_thread)
            {
                toolStripStatusL1.Text = "Please wait... Saving process in progress";          
                var MigrationThread = new BackgroundWorker();
                MigrationThread.DoWork += LoadData;
                MigrationThread.RunWorkerAsync();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The button text doubles as the run state. "Cancel" sets a flag that is checked
            // between folders and between messages, so the current message finishes first. "Exit"
            // closes the form.
            if (buttonCancel.Text == "Cancel")
            {
                cancel_process = true;
            }
            else
            {
                this.Close();
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            if (Directory.Exists(LocalSourceStore))
            {
                // The path is quoted so a folder name containing spaces stays one argument.
                System.Diagnostics.Process.Start("xdg-open", "\"" + LocalSourceStore + "\"");
            }
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // A manual refresh runs only when a service already exists. This handler runs on
                // the UI thread, so Application.DoEvents keeps pumping messages while it waits.
                // That lets the code after the await in RefreshTokan run and clear ews_refresh.
                if (_access_paramiter.exservices != null)
                {                   
                    RefreshTokan(true);
                    while (ews_refresh)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1000);
                    }
                }
            }catch { }
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("xdg-open", "https://www.mailtools.example/setting/disable-ews-throttling-in-exchange-online.html");
        }

        /// <summary>
        /// Matching on source_folder is exact and case-sensitive. The first entry for a source is
        /// kept and later ones are dropped.
        /// </summary>
        private void _addMappingFolder(MappingFolderReplace items)
        {
            if (_mappingFolders == null) { _mappingFolders = new List<MappingFolderReplace>(); }
            bool IsExist = false;
            foreach (MappingFolderReplace map in _mappingFolders)
            {
                if (map.source_folder == items.source_folder)
                {
                    IsExist = true;
                    break;
                }
            }
            if (IsExist == false)
            {
                _mappingFolders.Add(items);
            }
        }

        private void checkBoxRootUpload_CheckedChanged(object sender, EventArgs e)
        {
            // The designer sets Checked before this handler is attached. The mapping list
            // therefore stays empty until the box is toggled and rechecked.
            if (checkBoxRootUpload.Checked)
            {
                if (_mappingFolders == null) { _mappingFolders = new List<MappingFolderReplace>(); }
                // The mapping file path lies under the local application-data folder and is passed
                // to the dialog.
                MappingPath = Environment.ExpandEnvironmentVariables("%LOCALAPPDATA%");
                MappingPath = PathCombine(MappingPath, "FolderMapping.ini");

                if (_mappingFolders == null) { _mappingFolders = new List<MappingFolderReplace>(); }

                try
                {
                    if (sourceFileListData != null)
                    {                        
                        
                        foreach (sourceFileList sofList in sourceFileListData)
                        {
                            if (sofList.FolderList != null)
                            {
                                foreach (clsFolderList fItem in sofList.FolderList)
                                {
                                    if (fItem.TreeNode != null && fItem.FullPath != null && fItem.FullPath != null)
                                    {
                                        // Each "\"-separated part of a selected folder's name
                                        // becomes a mapping candidate, with "$", "{", "}", "(" and
                                        // ")" removed from its destination name.
                                        foreach (string splitItems in fItem.folderInfo.DisplayName.Split(new char[] { '\\' }))
                                        {
                                            string nFname = splitItems;
                                            nFname = nFname.Replace("$", "");
                                            nFname = nFname.Replace("{", "");
                                            nFname = nFname.Replace("}", "");
                                            nFname = nFname.Replace("(", "");
                                            nFname = nFname.Replace(")", "");

                                            MappingFolderReplace folderMapping = new MappingFolderReplace();
                                            folderMapping.source_folder = splitItems;
                                            folderMapping.destination_folder = nFname;   
                                            _addMappingFolder(folderMapping);
                                        }
                                    }
                                }
                            }
                        }                        
                    }
                }
                catch { }                
                
                FolderMappingReplace folderMappingForm = new FolderMappingReplace();                
                folderMappingForm._mappingFolders = _mappingFolders;
                folderMappingForm.MappingPath = MappingPath;
                folderMappingForm.StartPosition = FormStartPosition.CenterParent;
                // After the dialog closes, the form takes the dialog's list, including any edits
                // made there.
                folderMappingForm.FormClosed += (_, arg) =>
                {
                    try { _mappingFolders = folderMappingForm._mappingFolders; } catch { }
                };
                folderMappingForm.ShowDialog();
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelDesktop;
        private System.Windows.Forms.Button buttonMapping;
        private BrightIdeasSoftware.FastObjectListView objectListView1;
        private BrightIdeasSoftware.OLVColumn FilePath;
        private BrightIdeasSoftware.OLVColumn olvColumn2;
        private BrightIdeasSoftware.OLVColumn olvColumn1;
        private BrightIdeasSoftware.FastObjectListView fastObjectListView1;
        private BrightIdeasSoftware.OLVColumn olvColumn3;
        private BrightIdeasSoftware.OLVColumn olvColumn4;
        private BrightIdeasSoftware.OLVColumn olvColumn5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonMigration;
        private System.Windows.Forms.Label materialLabel1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label toolStripStatusL1;
        private System.Windows.Forms.CheckBox checkBoxRootUpload;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox checkBoxCleenLog;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelTokan;
        private System.Windows.Forms.Button buttonRefresh;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OSTExportToOffice365));
            this.panelDesktop = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.labelTokan = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.checkBoxCleenLog = new System.Windows.Forms.CheckBox();
            this.checkBoxRootUpload = new System.Windows.Forms.CheckBox();
            this.objectListView1 = new BrightIdeasSoftware.FastObjectListView();
            this.FilePath = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn2 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn1 = new BrightIdeasSoftware.OLVColumn();
            this.fastObjectListView1 = new BrightIdeasSoftware.FastObjectListView();
            this.olvColumn3 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn4 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn5 = new BrightIdeasSoftware.OLVColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonMigration = new System.Windows.Forms.Button();
            this.buttonMapping = new System.Windows.Forms.Button();
            this.materialLabel1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.toolStripStatusL1 = new System.Windows.Forms.Label();
            this.panelDesktop.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fastObjectListView1)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDesktop
            // 
            this.panelDesktop.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDesktop.BackColor = System.Drawing.Color.White;
            this.panelDesktop.Controls.Add(this.groupBox1);
            this.panelDesktop.Controls.Add(this.button1);
            this.panelDesktop.Controls.Add(this.checkBoxCleenLog);
            this.panelDesktop.Controls.Add(this.checkBoxRootUpload);
            this.panelDesktop.Controls.Add(this.objectListView1);
            this.panelDesktop.Controls.Add(this.fastObjectListView1);
            this.panelDesktop.Controls.Add(this.panel3);
            this.panelDesktop.Location = new System.Drawing.Point(12, 35);
            this.panelDesktop.Name = "panelDesktop";
            this.panelDesktop.Size = new System.Drawing.Size(624, 443);
            this.panelDesktop.TabIndex = 78;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.labelTokan);
            this.groupBox1.Location = new System.Drawing.Point(4, 339);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(617, 62);
            this.groupBox1.TabIndex = 88;
            this.groupBox1.TabStop = false;
            // 
            // button2
            // 
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2.Location = new System.Drawing.Point(538, 13);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(74, 24);
            this.button2.TabIndex = 84;
            this.button2.Text = "Click Here";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.label8.ForeColor = System.Drawing.Color.IndianRed;
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(6, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(528, 16);
            this.label8.TabIndex = 83;
            this.label8.Text = "If Error Message Found : The server cannot service this request right now. Try again later";
            // 
            // labelTokan
            // 
            this.labelTokan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTokan.AutoSize = true;
            this.labelTokan.BackColor = System.Drawing.Color.Transparent;
            this.labelTokan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.labelTokan.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.labelTokan.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTokan.Location = new System.Drawing.Point(8, 41);
            this.labelTokan.Name = "labelTokan";
            this.labelTokan.Size = new System.Drawing.Size(111, 16);
            this.labelTokan.TabIndex = 82;
            this.labelTokan.Text = "--------------------------";
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.button1.Location = new System.Drawing.Point(539, 138);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 23);
            this.button1.TabIndex = 35;
            this.button1.Text = "Open Folder";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // checkBoxCleenLog
            // 
            this.checkBoxCleenLog.AutoSize = true;
            this.checkBoxCleenLog.Location = new System.Drawing.Point(420, 141);
            this.checkBoxCleenLog.Name = "checkBoxCleenLog";
            this.checkBoxCleenLog.Size = new System.Drawing.Size(100, 17);
            this.checkBoxCleenLog.TabIndex = 34;
            this.checkBoxCleenLog.Text = "Clean Log Data";
            this.checkBoxCleenLog.UseVisualStyleBackColor = true;
            // 
            // checkBoxRootUpload
            // 
            this.checkBoxRootUpload.AutoSize = true;
            this.checkBoxRootUpload.Checked = true;
            this.checkBoxRootUpload.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRootUpload.Location = new System.Drawing.Point(6, 142);
            this.checkBoxRootUpload.Name = "checkBoxRootUpload";
            this.checkBoxRootUpload.Size = new System.Drawing.Size(223, 17);
            this.checkBoxRootUpload.TabIndex = 33;
            this.checkBoxRootUpload.Text = "When do you want to Upload Root Folder";
            this.checkBoxRootUpload.UseVisualStyleBackColor = true;
            this.checkBoxRootUpload.CheckedChanged += new System.EventHandler(this.checkBoxRootUpload_CheckedChanged);
            // 
            // objectListView1
            // 
            this.objectListView1.AllColumns.Add(this.FilePath);
            this.objectListView1.AllColumns.Add(this.olvColumn2);
            this.objectListView1.AllColumns.Add(this.olvColumn1);
            this.objectListView1.AllowColumnReorder = true;
            this.objectListView1.AllowDrop = true;
            this.objectListView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objectListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FilePath,
            this.olvColumn2,
            this.olvColumn1});
            this.objectListView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListView1.FullRowSelect = true;
            this.objectListView1.GridLines = true;
            this.objectListView1.HeaderWordWrap = true;
            this.objectListView1.HideSelection = false;
            this.objectListView1.IncludeColumnHeadersInCopy = true;
            this.objectListView1.Location = new System.Drawing.Point(7, 3);
            this.objectListView1.Name = "objectListView1";
            this.objectListView1.RowHeight = 20;
            this.objectListView1.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.Submenu;
            this.objectListView1.ShowGroups = false;
            this.objectListView1.ShowImagesOnSubItems = true;
            this.objectListView1.Size = new System.Drawing.Size(609, 129);
            this.objectListView1.TabIndex = 4;
            this.objectListView1.UseCompatibleStateImageBehavior = false;
            this.objectListView1.UseSubItemCheckBoxes = true;
            this.objectListView1.View = System.Windows.Forms.View.Details;
            this.objectListView1.VirtualMode = true;
            this.objectListView1.Click += new System.EventHandler(this.objectListView1_Click);
            this.objectListView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.objectListView1_KeyPress);
            // 
            // FilePath
            // 
            this.FilePath.AspectName = "FilePath";
            this.FilePath.CellPadding = null;
            this.FilePath.Text = "File Path";
            this.FilePath.Width = 215;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "Mailbox";
            this.olvColumn2.CellPadding = null;
            this.olvColumn2.Text = "User Mailbox";
            this.olvColumn2.Width = 189;
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "Status";
            this.olvColumn1.CellPadding = null;
            this.olvColumn1.Text = "Status";
            this.olvColumn1.Width = 64;
            // 
            // fastObjectListView1
            // 
            this.fastObjectListView1.AllColumns.Add(this.olvColumn3);
            this.fastObjectListView1.AllColumns.Add(this.olvColumn4);
            this.fastObjectListView1.AllColumns.Add(this.olvColumn5);
            this.fastObjectListView1.AllowColumnReorder = true;
            this.fastObjectListView1.AllowDrop = true;
            this.fastObjectListView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fastObjectListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fastObjectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn3,
            this.olvColumn4,
            this.olvColumn5});
            this.fastObjectListView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.fastObjectListView1.FullRowSelect = true;
            this.fastObjectListView1.GridLines = true;
            this.fastObjectListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.fastObjectListView1.HeaderWordWrap = true;
            this.fastObjectListView1.HideSelection = false;
            this.fastObjectListView1.IncludeColumnHeadersInCopy = true;
            this.fastObjectListView1.Location = new System.Drawing.Point(7, 176);
            this.fastObjectListView1.Name = "fastObjectListView1";
            this.fastObjectListView1.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.Submenu;
            this.fastObjectListView1.ShowGroups = false;
            this.fastObjectListView1.ShowImagesOnSubItems = true;
            this.fastObjectListView1.Size = new System.Drawing.Size(609, 156);
            this.fastObjectListView1.TabIndex = 7;
            this.fastObjectListView1.UseCompatibleStateImageBehavior = false;
            this.fastObjectListView1.UseExplorerTheme = true;
            this.fastObjectListView1.UseFiltering = true;
            this.fastObjectListView1.View = System.Windows.Forms.View.Details;
            this.fastObjectListView1.VirtualMode = true;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = "folder_path";
            this.olvColumn3.CellPadding = null;
            this.olvColumn3.FillsFreeSpace = true;
            this.olvColumn3.Text = "Folder Path";
            this.olvColumn3.Width = 181;
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = "loaded_message_count";
            this.olvColumn4.CellPadding = null;
            this.olvColumn4.Text = "Folders Item";
            this.olvColumn4.Width = 120;
            // 
            // olvColumn5
            // 
            this.olvColumn5.AspectName = "saved_message_count";
            this.olvColumn5.CellPadding = null;
            this.olvColumn5.Text = "Saved Item";
            this.olvColumn5.Width = 120;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel3.Controls.Add(this.buttonRefresh);
            this.panel3.Controls.Add(this.buttonCancel);
            this.panel3.Controls.Add(this.buttonMigration);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 398);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(624, 45);
            this.panel3.TabIndex = 1;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Enabled = false;
            this.buttonRefresh.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.buttonRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.buttonRefresh.ForeColor = System.Drawing.Color.Red;
            this.buttonRefresh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonRefresh.Location = new System.Drawing.Point(512, 5);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(109, 33);
            this.buttonRefresh.TabIndex = 87;
            this.buttonRefresh.Text = "Refresh Token";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.Gray;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Location = new System.Drawing.Point(198, 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(96, 37);
            this.buttonCancel.TabIndex = 74;
            this.buttonCancel.Text = "Exit";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonMigration
            // 
            this.buttonMigration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(140)))), ((int)(((byte)(186)))));
            this.buttonMigration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMigration.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMigration.ForeColor = System.Drawing.Color.White;
            this.buttonMigration.Location = new System.Drawing.Point(7, 5);
            this.buttonMigration.Name = "buttonMigration";
            this.buttonMigration.Size = new System.Drawing.Size(185, 37);
            this.buttonMigration.TabIndex = 73;
            this.buttonMigration.Text = "Import Now";
            this.buttonMigration.UseVisualStyleBackColor = false;
            this.buttonMigration.Click += new System.EventHandler(this.buttonMigration_Click);
            // 
            // buttonMapping
            // 
            this.buttonMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMapping.FlatAppearance.BorderColor = System.Drawing.Color.IndianRed;
            this.buttonMapping.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMapping.Location = new System.Drawing.Point(435, 4);
            this.buttonMapping.Name = "buttonMapping";
            this.buttonMapping.Size = new System.Drawing.Size(191, 28);
            this.buttonMapping.TabIndex = 1;
            this.buttonMapping.Text = "Click Here - Mapping Mailbox";
            this.buttonMapping.UseVisualStyleBackColor = true;
            this.buttonMapping.Click += new System.EventHandler(this.button1_Click);
            // 
            // materialLabel1
            // 
            this.materialLabel1.AutoSize = true;
            this.materialLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.materialLabel1.Location = new System.Drawing.Point(12, 6);
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Size = new System.Drawing.Size(327, 17);
            this.materialLabel1.TabIndex = 76;
            this.materialLabel1.Text = "Click on Import Now Button Start Migration Process";
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 483);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(2);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(643, 5);
            this.progressBar1.TabIndex = 79;
            // 
            // toolStripStatusL1
            // 
            this.toolStripStatusL1.BackColor = System.Drawing.Color.White;
            this.toolStripStatusL1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripStatusL1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toolStripStatusL1.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusL1.Location = new System.Drawing.Point(0, 488);
            this.toolStripStatusL1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.toolStripStatusL1.Name = "toolStripStatusL1";
            this.toolStripStatusL1.Size = new System.Drawing.Size(643, 30);
            this.toolStripStatusL1.TabIndex = 80;
            this.toolStripStatusL1.Text = "-------";
            this.toolStripStatusL1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OSTExportToOffice365
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(643, 518);
            this.Controls.Add(this.materialLabel1);
            this.Controls.Add(this.buttonMapping);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.toolStripStatusL1);
            this.Controls.Add(this.panelDesktop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OSTExportToOffice365";
            this.Text = "Migrate OST to Office 365 Migration";
            this.Load += new System.EventHandler(this.OSTExportToOffice365_Load);
            this.panelDesktop.ResumeLayout(false);
            this.panelDesktop.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fastObjectListView1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
