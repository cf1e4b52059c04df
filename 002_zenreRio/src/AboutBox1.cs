/*
 * Shows the product title, the running assembly's version and the mode the software runs in. The
 * caller must set pd before the form is shown, because the Load handler reads pd.pd_title.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using vPreviewLicenseedProduct;
using vsoftware_comman_api;

namespace zenreRio
{
    public partial class AboutBox1 : Form
    {
        public Product pd { get; set; }
        public LicenseInfo lc { get; set; }
        public string SoftwareAs { get; set; }

        public AboutBox1()
        {
            InitializeComponent();
        }

        private void AboutBox1_Load(object sender, EventArgs e)
        {
            this.Text = "About " + pd.pd_title;
            labelProductName.Text = pd.pd_title;
            labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
            // lc is optional: when it is null, only SoftwareAs is shown and no licence plan is
            // added in brackets.
            labelLicense.Text = "Running as: " + SoftwareAs + (lc != null ? " (" + lc.Plan + " licence)" : "");
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
