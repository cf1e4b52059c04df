using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Exchange.WebServices.Data;
using Microsoft.Identity.Client;

namespace zenreRio
{
    public partial class EWS_Office365Login : Form
    {
        public bool isOffice365 { get; set; }
        public AccessParameters _access_paramiter { get; set; }
        public ExchangeService exservices { get; set; }
        public List<string> MailBoxList { get; set; }
        public string usertype { get; set; }
        public string username { get; set; }
        public bool connecting_thread { get; set; }
        public string LocalSourceStore { get; set; }

        public EWS_Office365Login()
        {
            InitializeComponent();
        }

        private void EWS_Office365Login_Load(object sender, EventArgs e)
        {
            if (_access_paramiter != null)
            {
                textBoxClientId.Text = _access_paramiter.enterprise_client_id;
                textBoxTenantId.Text = _access_paramiter.enterprise_tenant_id;
            }
            radioButton_CheckedChanged(null, EventArgs.Empty);
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            textBoxUser.Enabled = textBoxPassword.Enabled = radioButtonBasic.Checked;
            textBoxClientId.Enabled = textBoxTenantId.Enabled = radioButtonMFA.Checked;
        }

        private async void buttonLogin_Click(object sender, EventArgs e)
        {
            bool mfa = radioButtonMFA.Checked;
            if (mfa ? (textBoxClientId.Text.Trim() == "" || textBoxTenantId.Text.Trim() == "") : (textBoxUser.Text.Trim() == "" || textBoxPassword.Text == ""))
            {
                MessageBox.Show(mfa ? "Please enter the Client ID and the Tenant ID" : "Please enter the User Name and the Password", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            buttonLogin.Enabled = false;
            try
            {
                AccessParameters access = new AccessParameters { _login_type = mfa ? "MFA" : "Basic", enterprise_client_id = textBoxClientId.Text.Trim(), enterprise_tenant_id = textBoxTenantId.Text.Trim() };
                ExchangeService service = new ExchangeService { Url = new Uri("https://outlook.office365.com/EWS/Exchange.asmx") };
                string user = textBoxUser.Text.Trim();
                if (mfa)
                {
                    AuthenticationResult result = await access.GetAccessToken(access);
                    user = result.Account.Username;
                    service.Credentials = new OAuthCredentials(result.AccessToken);
                    service.HttpHeaders.Add("X-AnchorMailbox", user);
                }
                else
                {
                    service.Credentials = new WebCredentials(user, textBoxPassword.Text);
                }
                Folder.Bind(service, WellKnownFolderName.MsgFolderRoot);
                access.exservices = service;
                access.currentmailbox = user;
                _access_paramiter = access;
                exservices = service;
                username = user;
                usertype = access._login_type;
                MailBoxList = new List<string> { user };
                connecting_thread = true;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Login failed: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            buttonLogin.Enabled = true;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
