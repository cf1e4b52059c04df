/*
 * Lets the user pick a rating and write a review, then sends the product title, a plan name, the
 * rating and the trimmed text through ReviewClient.Send. The caller sets pd, and either lc or
 * SoftwareAs, before showing the form.
 */
using System;
using System.Windows.Forms;
using ReviewService;
using vPreviewLicenseedProduct;
using vsoftware_comman_api;

namespace zenreRio
{
    public partial class ReviewForm : Form
    {
        public Product pd { get; set; }
        public LicenseInfo lc { get; set; }
        public string SoftwareAs { get; set; }

        public ReviewForm()
        {
            InitializeComponent();
        }

        private void ReviewForm_Load(object sender, EventArgs e)
        {
            labelTitle.Text = "How do you rate " + pd.pd_title + "?";
            // Index 4 is sent as rating 5, since the value passed to Send is the selected index
            // plus one.
            comboBoxRating.SelectedIndex = 4;
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            string review = textBoxReview.Text.Trim();
            if (review == "")
            {
                MessageBox.Show("Please write your review before sending it.", pd.pd_title);
                return;
            }
            try
            {
                // The licence plan is sent when lc is set, otherwise SoftwareAs. Any exception
                // from sending keeps the form open and shows its message, so the user can retry.
                ReviewClient.Send(pd.pd_title, lc != null ? lc.Plan : SoftwareAs, comboBoxRating.SelectedIndex + 1, review);
                MessageBox.Show("Thank you, your review has been sent.", pd.pd_title);
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, pd.pd_title);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
