/*
 * Asks for a licence key, passes the trimmed key to LicenseServer.Activate and shows the message
 * it returns. The form closes itself only on success. activated stays false after Cancel or a
 * refused key, and LicenseLib reads it once the dialog has closed.
 */
using System;
using System.Windows.Forms;
using vsSecurity;

namespace vPreviewLicenseedProduct
{
    public partial class ActivationForm : Form
    {
        public bool activated { get; private set; }

        public ActivationForm()
        {
            InitializeComponent();
        }

        private void buttonActivate_Click(object sender, EventArgs e)
        {
            string key = textBoxKey.Text.Trim();
            if (key == "")
            {
                MessageBox.Show("Please enter your licence key.", this.Text);
                return;
            }
            string message;
            activated = LicenseServer.Activate(key, out message);
            MessageBox.Show(message, this.Text);
            if (activated)
            {
                this.Close();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
