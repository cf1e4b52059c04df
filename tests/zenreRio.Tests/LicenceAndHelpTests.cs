using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using vPreviewLicenseedProduct;
using vsoftware_comman_api;
using Xunit;
using MainWindow = global::zenreRio.zenreRio;

namespace zenreRio.Tests
{
    // Activate now, About, Submit review and Buy now, as the main window's menus and toolbar run them
    public class LicenceAndHelpTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets a fresh temporary folder
        /// and a fresh main window.
        /// </summary>
        readonly string dir = Ui.TempDir();
        readonly MainWindow main = new MainWindow();

        public LicenceAndHelpTests()
        {
            main.Show();
        }

        public void Dispose()
        {
            // Dialogs opened during the test are disposed first, then the window, then the folder.
            Ui.DisposeDialogs();
            main.Dispose();
            Directory.Delete(dir, true);
        }

        void Press(string item)
        {
            Ui.Get<ToolStripItem>(main, item).PerformClick();
        }

        /// <summary>
        /// Read from the window's product data, so the assertions follow whatever title is
        /// configured.
        /// </summary>
        string Title { get { return Ui.Get<Product>(main, "pd").pd_title; } }

        [Fact]
        public void ActivationWithAnyKeyIsRefusedAndTheProgramStaysDemo()
        {
            // Armed before the button is pressed, because the handlers run while the modal dialog
            // is open.
            var message = Ui.ExpectMessage();
            Ui.Expect<ActivationForm>(f =>
            {
                Ui.Get<TextBox>(f, "textBoxKey").Text = "ZNR-4F7A-91C2-77E0";
                Ui.Click(f, "buttonActivate_Click");
                f.Close();
            });
            Press("toolStripButtonActivateNow");

            // A refused key must leave every trace of demo state in place: the library status,
            // SoftwareAs, the caption, and no LicenseInfo.
            Assert.Contains("refused", message.Result);
            Assert.False(Ui.Get<LicenseLib>(main, "_licenseLib").software_status);
            Assert.Equal("Demo", Ui.Get<string>(main, "SoftwareAs"));
            Assert.Contains("Demo", main.Text);
            Assert.Null(Ui.Get<LicenseInfo>(main, "lc"));

            main.OpenSourceFiles(new[] { Ui.Data("Outlook_1.pst") });
            string exportAs = null;
            // The export options must receive Demo too, so the refusal reaches exporting as well.
            Ui.Expect<global::zenreRio.SaveostpstOptions>(f => { exportAs = f.SoftwareAs; f.Close(); });
            Press("toolStripButton2");
            Assert.Equal("Demo", exportAs);
        }

        [Fact]
        public void AnEmptyKeyIsNotSentToTheLicenceServer()
        {
            var message = Ui.ExpectMessage();
            // With no key typed, the form answers with a prompt and contacts no server.
            Ui.Expect<ActivationForm>(f => { Ui.Click(f, "buttonActivate_Click"); f.Close(); });
            Press("toolStripButtonActivateNow");
            Assert.Equal("Please enter your licence key.", message.Result);
        }

        [Fact]
        public void TheAboutBoxShowsTheTitleVersionAndDemo()
        {
            string[] texts = null;
            var box = Ui.Expect<global::zenreRio.AboutBox1>(f =>
            {
                // Captured while the box is open, before OK closes it.
                texts = f.Controls.Cast<Control>().Select(c => c.Text).ToArray();
                Ui.Click(f, "okButton_Click");
            });
            Press("aboutUsToolStripMenuItem");

            Assert.Equal("About " + Title, box.Result);
            Assert.Contains(Title, texts);
            Assert.Contains("Version " + typeof(global::zenreRio.AboutBox1).Assembly.GetName().Version, texts);
            Assert.Contains("Running as: Demo", texts);
        }

        [Fact]
        public void AReviewIsRecordedByTheReviewService()
        {
            // Points the review service's log at this test's folder, so reviews.log starts absent
            // and is deleted in Dispose.
            Environment.SetEnvironmentVariable("REVIEW_SERVICE_DIR", dir);
            var message = Ui.ExpectMessage();
            Ui.Expect<global::zenreRio.ReviewForm>(f =>
            {
                // The fourth entry is recorded as rating 4, so index 0 stands for rating 1.
                Ui.Get<ComboBox>(f, "comboBoxRating").SelectedIndex = 3;
                Ui.Get<TextBox>(f, "textBoxReview").Text = "Opens my PST files fine.\r\nExport is quick.";
                Ui.Click(f, "buttonSend_Click");
            });
            Press("submitReviewToolStripMenuItem");

            Assert.Equal("Thank you, your review has been sent.", message.Result);
            string line = File.ReadAllLines(Path.Combine(dir, "reviews.log")).Single();
            // Fields are tab-separated and the CRLF is logged as a literal \n, which keeps the
            // entry on one line. The leading fields are not checked.
            Assert.EndsWith("\t" + Title + "\tDemo\t4\tOpens my PST files fine.\\nExport is quick.", line);
        }

        [Fact]
        public void AnEmptyReviewIsRefused()
        {
            Environment.SetEnvironmentVariable("REVIEW_SERVICE_DIR", dir);
            var message = Ui.ExpectMessage();
            Ui.Expect<global::zenreRio.ReviewForm>(f =>
            {
                // A review made only of whitespace counts as empty.
                Ui.Get<TextBox>(f, "textBoxReview").Text = "  ";
                Ui.Click(f, "buttonSend_Click");
                f.Close();
            });
            Press("submitReviewToolStripMenuItem");

            Assert.Equal("Please write your review before sending it.", message.Result);
            Assert.False(File.Exists(Path.Combine(dir, "reviews.log")));
        }

        [Fact]
        public void BuyNowHandsTheShopAddressToTheOpener()
        {
            string opener = Path.Combine(Ui.RepoDir(), "stubs", "xdg-open");
            // The stub opener comes first on PATH, so it is found before any system xdg-open. It
            // writes the address it gets to XDG_OPEN_LOG.
            Environment.SetEnvironmentVariable("PATH", opener + ":" + Environment.GetEnvironmentVariable("PATH"));
            string log = Path.Combine(dir, "opened.log");
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);

            Press("toolStripButtonBuyNow");

            // The opener runs in its own process, so the test waits for its log to appear.
            Ui.Pump(() => File.Exists(log), 30);
            // TrimEnd drops the newline the opener writes after the address.
            Assert.Equal(Ui.Get<Product>(main, "pd").pd_buyurl, File.ReadAllText(log).TrimEnd('\n'));
        }
    }
}
