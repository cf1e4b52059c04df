/*
 * Collects an IMAP server, port, security mode, email address and password, and checks them in
 * that order, stopping at the first missing or unreadable value. When all are present it builds an
 * Aspose.Email ImapClient. If that succeeds, it stores the client, the address, a one-item mailbox
 * list and the user type in public properties, sets connecting_thread to true, and closes. The
 * caller reads these properties after the dialog closes, and connecting_thread is what tells a
 * completed login apart from Cancel or a closed window. If creating the client throws, the dialog
 * stays open and shows the exception message in the status bar and in a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Aspose.Email.Clients;
using Aspose.Email.Clients.Imap;

namespace zenreRio
{
    public partial class IMAPLogin : Form
    {
        public string box_title { get; set; }
        public ImapClient imap_client { get; set; }
        public List<string> MailBoxList { get; set; }
        public string usertype { get; set; }
        public string email_address { get; set; }
        public bool connecting_thread { get; set; }

        public IMAPLogin()
        {
            InitializeComponent();
        }

        private void IMAPLogin_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(box_title))
            {
                this.Text = box_title;
            }
            // Preselects index 0, which the login handler maps to implicit SSL.
            comboBoxSecurity.SelectedIndex = 0;
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            int port;
            string server = textBoxServer.Text.Trim();
            string email = textBoxEmail.Text.Trim();
            if (string.IsNullOrEmpty(server))
            {
                MessageBox.Show("Please enter the IMAP server name", this.Text);
                return;
            }
            // The port must parse as an integer; text such as "993 " is accepted after trimming,
            // but an empty box or "abc" stops the login here.
            if (!int.TryParse(textBoxPort.Text.Trim(), out port))
            {
                MessageBox.Show("Please enter the IMAP port", this.Text);
                return;
            }
            if (string.IsNullOrEmpty(email))
            {
                MessageBox.Show("Please enter the email address", this.Text);
                return;
            }
            if (string.IsNullOrEmpty(textBoxPassword.Text))
            {
                MessageBox.Show("Please enter the password", this.Text);
                return;
            }
            // Index 1 gives explicit SSL and index 2 gives no security; every other index,
            // including 0 and -1 when nothing is selected, gives implicit SSL.
            SecurityOptions security = comboBoxSecurity.SelectedIndex == 1 ? SecurityOptions.SSLExplicit
                : comboBoxSecurity.SelectedIndex == 2 ? SecurityOptions.None : SecurityOptions.SSLImplicit;
            toolStripStatusL1.Text = "Please wait... connecting to " + server;
            // Refresh repaints the status text at once, because the client is created
            // synchronously on the UI thread just below and no repaint happens until it returns.
            toolStripStatusL1.Refresh();
            try
            {
                imap_client = new ImapClient(server, port, email, textBoxPassword.Text, security);
                // These are assigned only after the client has been created, so a failed attempt
                // leaves the earlier values and connecting_thread unchanged.
                email_address = email;
                MailBoxList = new List<string> { email };
                usertype = "IMAP";
                connecting_thread = true;
                this.Close();
            }
            catch (Exception ex)
            {
                toolStripStatusL1.Text = ex.Message;
                MessageBox.Show(ex.Message, this.Text);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
