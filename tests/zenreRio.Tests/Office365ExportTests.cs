using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MimeKit;
using Xunit;
using MainWindow = global::zenreRio.zenreRio;

namespace zenreRio.Tests
{
    // Export to Office 365: main window -> EWS_Office365Login -> OSTExportToOffice365 -> O365_Lib -> the EWS stand-in's mailbox
    public class Office365ExportTests : IDisposable
    {
        /// <summary>
        /// Every test gets its own mailbox folder, deleted in Dispose.
        /// </summary>
        readonly string mailboxRoot = Ui.TempDir();
        readonly string mailbox;
        // the export window's log folder (LocalSourceStore)
        readonly string logDir;
        MainWindow main;
        // dialogs that showed a MessageBox: Mono keeps it as their owned form, and finalizing them undisposed crashes
        readonly List<Form> dialogs = new List<Form>();

        public Office365ExportTests()
        {
            // Mailbox items are read from and written to files under mailboxRoot, one folder per
            // mailbox address.
            Environment.SetEnvironmentVariable("EWS_STANDIN_ROOT", mailboxRoot);
            // A closed local port makes any sign-in fail at once with a connection error. The one
            // test that signs in points this elsewhere.
            Environment.SetEnvironmentVariable("MSAL_AUTHORITY", "https://127.0.0.1:9/");
            mailbox = Path.Combine(mailboxRoot, "user@example.com");
            // Created up front because the export window is given it as LocalSourceStore.
            logDir = Directory.CreateDirectory(Path.Combine(mailboxRoot, "EXPORTLOG")).FullName;
        }

        public void Dispose()
        {
            dialogs.ForEach(f => f.Dispose());
            Ui.DisposeDialogs();
            // main is still null if a test fails before opening a file.
            main?.Dispose();
            Directory.Delete(mailboxRoot, true);
        }

        static Task<string> ExpectBasicLogin(string user, string password = "secret")
        {
            return Ui.Expect<EWS_Office365Login>(f =>
            {
                Ui.Get<TextBox>(f, "textBoxUser").Text = user;
                Ui.Get<TextBox>(f, "textBoxPassword").Text = password;
                Ui.Click(f, "buttonLogin_Click");
            });
        }

        // Export to Office 365, signed in by login (default: a basic login as user@example.com); act runs in the export
        // window, which logs to logDir
        void Export(Action<OSTExportToOffice365> act, Action<EWS_Office365Login> login = null)
        {
            // Both handlers are registered before the click. Wait(0) only checks, without
            // blocking, that both modal dialogs ran during it.
            var signedIn = login == null ? ExpectBasicLogin("user@example.com") : Ui.Expect(login);
            var export = Ui.Expect<OSTExportToOffice365>(f =>
            {
                // Set before act, so every run logs to logDir.
                f.LocalSourceStore = logDir;
                act(f);
                f.Close();
            });
            Ui.Click(main, "toolStripButton6_Click");
            Assert.True(signedIn.Wait(0) && export.Wait(0));
        }

        // Login with "Modern Authentication (MFA)": the text of the message it shows
        static string MfaLogin(EWS_Office365Login f)
        {
            Ui.Get<RadioButton>(f, "radioButtonMFA").Checked = true;
            Ui.Get<TextBox>(f, "textBoxClientId").Text = "00000000-0000-0000-0000-000000000001";
            Ui.Get<TextBox>(f, "textBoxTenantId").Text = "contoso.example";
            var message = Ui.ExpectMessage();
            Ui.Click(f, "buttonLogin_Click");
            // Sign-in may finish off the UI thread, so pump until its message is shown.
            Ui.Pump(message);
            return message.Result;
        }

        // Import Now, until the run has ended
        static void ImportNow(OSTExportToOffice365 f)
        {
            Ui.Click(f, "buttonMigration_Click");
            // The label starts this way whether or not the run completed, so this waits for any
            // ending.
            Ui.Pump(() => Ui.Get<Label>(f, "toolStripStatusL1").Text.StartsWith("Saving process has "));
        }

        // Import Now in the export window, after prepare: the file's status and the closing text
        (string, string) ImportNowOutcome(Action<OSTExportToOffice365> prepare = null)
        {
            string status = null, text = null;
            Export(f =>
            {
                prepare?.Invoke(f);
                ImportNow(f);
                status = Ui.Get<List<sourceFileList>>(f, "sourceFileListData").Single().Status;
                text = Ui.Get<Label>(f, "toolStripStatusL1").Text;
            });
            return (status, text);
        }

        static string[] ItemFiles(string folder, string pattern)
        {
            // A missing folder gives an empty array, so the count assertion fails rather than
            // throwing.
            return Directory.Exists(folder) ? Directory.GetFiles(folder, pattern) : new string[0];
        }

        [Fact]
        public void BasicLoginAndImportNowPutTheCheckedFoldersIntoTheMailbox()
        {
            main = Ui.OpenPst("Inbox", "Calendar", "Contacts");
            Export(ImportNow);

            // Subjects are sorted because the file order is not fixed.
            var subjects = ItemFiles(Path.Combine(mailbox, "Inbox"), "*.eml").Select(f => MimeMessage.Load(f).Subject).OrderBy(s => s);
            Assert.Equal(new[] { "check sent date of this message", "HTML body", "message 1", "message 2", "Microsoft Office Outlook Test Message",
                "Microsoft Outlook Test Message", "Multiple attachments", "this message contains embedded MSG" }.OrderBy(s => s), subjects);
            string appointment = File.ReadAllText(ItemFiles(Path.Combine(mailbox, "Calendar"), "*.txt").Single());
            // The trailing \n makes the whole value match, not just a prefix of it.
            Assert.Contains("Subject=Weekly meeting\n", appointment);
            Assert.Contains("Location=Room 5\n", appointment);
            string contact = File.ReadAllText(ItemFiles(Path.Combine(mailbox, "Contacts"), "*.txt").Single());
            Assert.Contains("DisplayName=Saqib Razzaq\n", contact);
            Assert.Contains("GivenName=Saqib\n", contact);
            Assert.Contains("EmailAddresses.EmailAddress1=Saqib Razzaq <saqib.razzaq@xp.local>\n", contact);
        }

        [Fact]
        public void ImportNowSkipsTheItemsTheExportLogHoldsUntilCleanLogData()
        {
            main = Ui.OpenPst("Inbox", "Contacts");
            var counts = new List<int>();
            int logged = 0;
            // Counts every file in the mailbox, across all folders.
            void CountItems() { counts.Add(Directory.GetFiles(mailbox, "*", SearchOption.AllDirectories).Length); }
            Export(f =>
            {
                ImportNow(f);
                CountItems();
                logged = Directory.GetFiles(logDir, "Success_*.txt").Length;
                ImportNow(f);
                CountItems();
                Ui.Get<CheckBox>(f, "checkBoxCleenLog").Checked = true;
                ImportNow(f);
                CountItems();
            });
            // 9 items: 8 in Inbox plus 1 contact. The second run skips all 9 because the log holds
            // them. After the log is cleaned they go up again, giving 18.
            Assert.Equal(new[] { 9, 9, 18 }, counts);
            // One Success_ file per uploaded item.
            Assert.Equal(9, logged);
        }

        [Fact]
        public void ClickHereAndOpenFolderHandTheHelpAddressAndTheLogFolderToTheOpener()
        {
            main = Ui.OpenPst("Inbox");
            string log = Path.Combine(mailboxRoot, "opened.log");
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
            bool keptOpen = false;
            Export(f =>
            {
                Ui.Click(f, "button2_Click_1");
                Ui.Click(f, "button1_Click_1");
                // Both openers must have written their lines. They run separately, so the lines
                // are compared without regard to order.
                Ui.Pump(() => File.Exists(log) && File.ReadAllLines(log).Length == 2, 30);
                // Neither button may close the export window.
                keptOpen = f.Visible;
            });
            Assert.True(keptOpen);
            Assert.Equal(new[] { "https://www.mailtools.example/setting/disable-ews-throttling-in-exchange-online.html", logDir }.OrderBy(l => l),
                File.ReadAllLines(log).OrderBy(l => l));
        }

        [Fact]
        public void MfaLoginFailsWithTheSignInMessageAndOpensNoExport()
        {
            main = Ui.OpenPst("Inbox");
            string failure = null;
            bool keptOpen = false;
            var login = Ui.Expect<EWS_Office365Login>(f =>
            {
                failure = MfaLogin(f);
                keptOpen = f.Visible;
                dialogs.Add(f);
                f.Close();
            });
            Ui.Click(main, "toolStripButton6_Click");
            // A failed sign-in must leave no service and no connecting flag on the main window.
            Assert.True(login.IsCompleted && keptOpen);
            Assert.StartsWith("Login failed: ", failure);
            Assert.Null(Ui.Get<object>(main, "exservices"));
            Assert.False(Ui.Get<bool>(main, "connecting_thread"));
        }

        // the sign-in stand-in that tests/run.sh started (stubs/SignInService)
        [Fact]
        public void MfaSignInThroughTheSignInServiceImportsAndRefreshesTheToken()
        {
            // The user and port are set in the environment by the test script.
            string user = Environment.GetEnvironmentVariable("ZR_SIGNIN_USER");
            Environment.SetEnvironmentVariable("MSAL_AUTHORITY", "https://localhost:" + Environment.GetEnvironmentVariable("ZR_SIGNIN_PORT") + "/");
            main = Ui.OpenPst("Inbox");
            string target = null, expiry = null, shownExpiry = null, tokenBefore = null, tokenAfter = null;
            var labels = new List<string>();
            Export(f =>
            {
                target = Ui.Get<List<sourceFileList>>(f, "sourceFileListData").Single().Mailbox;
                ImportNow(f);
                var label = Ui.Get<Label>(f, "labelTokan");
                var access = Ui.Get<AccessParameters>(f, "_access_paramiter");
                // Built from the token's expiry in local time. Only this prefix is compared, since
                // the label goes on after it.
                expiry = user + " Tokan Expire Time : " + access.authResult.ExpiresOn.LocalDateTime + " (Minute :59.";
                shownExpiry = label.Text;
                tokenBefore = access.authResult.AccessToken;
                // Attached after Import Now, so only the texts shown while refreshing are
                // recorded.
                label.TextChanged += (s, e) => labels.Add(label.Text);
                Ui.Click(f, "buttonRefresh_Click");
                tokenAfter = access.authResult.AccessToken;
            },
            // a failed sign-in keeps the login open: failing here closes it
            f => Assert.Contains(user + " is signed in", MfaLogin(f)));
            Assert.Equal(user, target);
            Assert.StartsWith(expiry, shownExpiry);
            Assert.Equal(8, ItemFiles(Path.Combine(mailboxRoot, user, "Inbox"), "*.eml").Length);
            Assert.Contains("Refresh tokan Successfully: " + user, labels);
            // A refresh must leave a different access token in place.
            Assert.NotEqual(tokenBefore, tokenAfter);
        }

        [Fact]
        public void ASignInThatFailsAtImportNowEndsTheRunInsteadOfWaitingForIt()
        {
            main = Ui.OpenPst("Inbox");
            Export(f =>
            {
                // an export window without a connection signs in at Import Now; MSAL_AUTHORITY is a closed port here
                f.exservices = null;
                f._access_paramiter = new AccessParameters { _login_type = "MFA", enterprise_client_id = "00000000-0000-0000-0000-000000000001", enterprise_tenant_id = "contoso.example" };
                ImportNow(f);
            });
            // No mail is uploaded. Reaching this point at all shows that Import Now ended the run.
            Assert.Empty(ItemFiles(Path.Combine(mailbox, "Inbox"), "*.eml"));
        }

        [Fact]
        public void ASourceFileThatCannotBeOpenedIsNotShownAsCompleted()
        {
            string pst = Path.Combine(mailboxRoot, "Outlook_1.pst");
            // A copy is opened so it can be deleted afterwards, which leaves the source unreadable
            // at Import Now.
            File.Copy(Ui.Data("Outlook_1.pst"), pst);
            main = Ui.OpenFiles(new[] { pst }, "Inbox");
            File.Delete(pst);
            var (status, text) = ImportNowOutcome();
            Assert.StartsWith("Error -- ", status);
            Assert.Equal("Saving process has not been completed", text);
        }

        [Fact]
        public void ACancelledImportIsNotShownAsCompleted()
        {
            main = Ui.OpenPst("Inbox");
            var (status, text) = ImportNowOutcome(f =>
            {
                // Cancel as soon as the button offers it, before the first item goes up
                var cancel = Ui.Get<Button>(f, "buttonCancel");
                // The button shows "Cancel" once the run has started. Clicking it then cancels
                // before any item is saved.
                cancel.TextChanged += (_, e) => { if (cancel.Text == "Cancel") Ui.Click(f, "buttonCancel_Click"); };
            });
            Assert.Equal("Cancelled", status);
            Assert.Equal("Saving process has not been completed", text);
        }

        [Fact]
        public void EmptyFieldsAreRefusedAndKeepTheLoginOpen()
        {
            main = Ui.OpenPst("Inbox");
            string refused = null;
            bool keptOpen = false;
            var login = Ui.Expect<EWS_Office365Login>(f =>
            {
                // Nothing is typed, so both fields are empty.
                var message = Ui.ExpectMessage();
                Ui.Click(f, "buttonLogin_Click");
                Ui.Pump(message);
                refused = message.Result;
                keptOpen = f.Visible;
                dialogs.Add(f);
                f.Close();
            });
            Ui.Click(main, "toolStripButton6_Click");
            Assert.Equal("Please enter the User Name and the Password", refused);
            Assert.True(keptOpen);
        }

        [Fact]
        public void MappingAFileToAnotherMailboxChangesItsTarget()
        {
            main = Ui.OpenPst("Inbox");
            // The result is not awaited. The handler only has to be in place before the click.
            ExpectBasicLogin("user@example.com");
            string target = null;
            var export = Ui.Expect<OSTExportToOffice365>(f =>
            {
                // Registered before button1 is clicked, since that click opens the mapping dialog
                // modally.
                Ui.Expect<EWS_Mapping>(m =>
                {
                    Ui.Get<ComboBox>(m, "comboBoxMailbox").Text = "archive@example.com";
                    Ui.Click(m, "buttonOK_Click");
                });
                Ui.Click(f, "button1_Click");
                target = Ui.Get<List<sourceFileList>>(f, "sourceFileListData").Single().Mailbox;
                f.Close();
            });
            Ui.Click(main, "toolStripButton6_Click");
            Assert.True(export.IsCompleted);
            Assert.Equal("archive@example.com", target);
        }

        [Fact]
        public void AFailedSaveReturnsAnErrorStatusWithTheServersMessage()
        {
            var service = new Microsoft.Exchange.WebServices.Data.ExchangeService { Credentials = new Microsoft.Exchange.WebServices.Data.WebCredentials("user@example.com", "secret") };
            // The library is used directly, with no window involved.
            var lib = new O365_Lib(service, new AccessParameters(), "user@example.com");
            lib.EWS_CurrentFolder = lib.InitFolderPathID("Inbox", "");
            string inbox = Path.Combine(mailboxRoot, "user@example.com", "Inbox");
            // Replacing Inbox with a file makes saving into it fail. The status must return the
            // error, including that path, instead of throwing.
            Directory.Delete(inbox);
            File.WriteAllText(inbox, "not a folder");
            using (var pst = Aspose.Email.Storage.Pst.PersonalStorage.FromFile(Ui.Data("Outlook_1.pst")))
            {
                var folder = pst.RootFolder.GetSubFolders().Single(f => f.DisplayName == "Inbox");
                var message = pst.ExtractMessage(folder.GetContents(true).First());
                string status = lib.ImportOffice365Server(message.MessageClass, message);
                Assert.StartsWith("Error -- ", status);
                Assert.Contains(inbox, status);
            }
        }
    }
}
