using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MailKit;
using MailKit.Security;
using Xunit;
using MainWindow = global::zenreRio.zenreRio;

namespace zenreRio.Tests
{
    // the dovecot of tests/imap-server.sh: the one in ZR_IMAP_* if set, else one started for these tests
    public class ImapServer : IDisposable
    {
        /// <summary>
        /// Holds the variables printed by the script's "start". It stays empty when ZR_IMAP_PORT is
        /// set, so Dispose then leaves that server running.
        /// </summary>
        readonly Dictionary<string, string> started = new Dictionary<string, string>();

        public ImapServer()
        {
            // Only ZR_IMAP_PORT decides this; the other ZR_IMAP_* values then come from the
            // environment through the indexer.
            if (Environment.GetEnvironmentVariable("ZR_IMAP_PORT") != null)
                return;
            // The process id keeps the server folders of two concurrent test runs apart.
            string dir = Path.Combine(Path.GetTempPath(), "zr-imap-test-" + Process.GetCurrentProcess().Id);
            string output = Script("start", dir);
            // Only the first '=' splits a pair, so "export A=x=y B=z" gives A = "x=y" and B = "z".
            // A value containing a space would be cut at the space.
            foreach (string pair in output.Trim().Replace("export ", "").Split(' '))
                started[pair.Split('=')[0]] = pair.Substring(pair.IndexOf('=') + 1);
        }

        static string Script(string command, string dir)
        {
            // The script path is quoted for a repository folder with spaces. Only standard output
            // is redirected and read.
            var psi = new ProcessStartInfo("bash", "\"" + Path.Combine(Ui.RepoDir(), "tests", "imap-server.sh") + "\" " + command) { UseShellExecute = false, RedirectStandardOutput = true };
            psi.EnvironmentVariables["ZR_IMAP_DIR"] = dir;
            using (var p = Process.Start(psi))
            {
                // Output is read to the end before waiting, so a full pipe cannot block the
                // script.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// Values from a started server win; otherwise the environment is used, and null comes back
        /// when neither has the name.
        /// </summary>
        public string this[string name] => started.ContainsKey(name) ? started[name] : Environment.GetEnvironmentVariable(name);

        public MailKit.Net.Imap.ImapClient Connect()
        {
            var client = new MailKit.Net.Imap.ImapClient();
            // A plain connection without TLS.
            client.Connect(this["ZR_IMAP_HOST"], int.Parse(this["ZR_IMAP_PORT"]), SecureSocketOptions.None);
            client.Authenticate(this["ZR_IMAP_USER"], this["ZR_IMAP_PASSWORD"]);
            return client;
        }

        public void Dispose()
        {
            // Stops only a server this fixture started itself.
            if (started.Count > 0)
                Script("stop", started["ZR_IMAP_DIR"]);
        }
    }

    // Export to Gmail/IMAP: main window -> IMAPLogin -> ExportToIMAPSERVER -> ImapClient stand-in -> dovecot
    public class ImapExportTests : IClassFixture<ImapServer>, IDisposable
    {
        static readonly string[] InboxSubjects = { "check sent date of this message", "HTML body", "message 1", "message 2", "Microsoft Office Outlook Test Message",
            "Microsoft Outlook Test Message", "Multiple attachments", "this message contains embedded MSG" };
        readonly ImapServer server;
        MainWindow main;

        /// <summary>
        /// The fixture is shared by the class, but this constructor runs before every test and
        /// leaves the account with an empty Inbox and no other folders.
        /// </summary>
        public ImapExportTests(ImapServer server)
        {
            this.server = server;
            using (var client = server.Connect())
            {
                // Longer names go first, so subfolders are deleted before their parents. The Inbox
                // itself is kept.
                foreach (var folder in client.GetFolders(client.PersonalNamespaces[0]).Where(f => f != client.Inbox).OrderByDescending(f => f.FullName.Length))
                    folder.Delete();
                client.Inbox.Open(FolderAccess.ReadWrite);
                // With an empty Inbox there is nothing to flag, so the flag and expunge are
                // skipped.
                if (client.Inbox.Count > 0)
                {
                    client.Inbox.AddFlags(Enumerable.Range(0, client.Inbox.Count).ToList(), MessageFlags.Deleted, true);
                    client.Inbox.Expunge();
                }
                client.Disconnect(true);
            }
        }

        public void Dispose()
        {
            Ui.DisposeDialogs();
            main?.Dispose();
        }

        void Login(IMAPLogin f, string password)
        {
            Ui.Get<TextBox>(f, "textBoxServer").Text = server["ZR_IMAP_HOST"];
            Ui.Get<TextBox>(f, "textBoxPort").Text = server["ZR_IMAP_PORT"];
            Ui.Get<ComboBox>(f, "comboBoxSecurity").SelectedIndex = 2;
            Ui.Get<TextBox>(f, "textBoxEmail").Text = server["ZR_IMAP_USER"];
            Ui.Get<TextBox>(f, "textBoxPassword").Text = password;
            Ui.Click(f, "buttonLogin_Click");
        }

        // logs in, runs Import Now with the root-upload box as given; returns the file rows' status and the log rows
        List<savingLogProgress> ImportNow(bool rootUpload)
        {
            var rows = new List<savingLogProgress>();
            // The expectations are set before the toolbar click that opens the login.
            var login = Ui.Expect<IMAPLogin>(f => Login(f, server["ZR_IMAP_PASSWORD"]));
            var export = Ui.Expect<ExportToIMAPSERVER>(f =>
            {
                Ui.Get<CheckBox>(f, "checkBoxRootUpload").Checked = rootUpload;
                var files = Ui.Get<List<sourceFileList>>(f, "sourceFileListData");
                Assert.Equal("Pending", files.Single().Status);
                Ui.Click(f, "buttonMigration_Click");
                // Both the Completed status and the re-enabled button are awaited, so the run has
                // fully ended before the rows are read.
                Ui.Pump(() => files.Single().Status == "Completed" && Ui.Get<Button>(f, "buttonMigration").Enabled);
                rows.AddRange(Ui.Get<ListView>(f, "fastObjectListView1").Items.Cast<ListViewItem>().Select(i => (savingLogProgress)i.Tag));
                f.Close();
            });
            Ui.Click(main, "toolStripButton1_Click_1");
            Assert.True(login.IsCompleted && export.IsCompleted);
            return rows;
        }

        // logs in and opens the export; act drives it, the form is closed after it
        void Export(Action<ExportToIMAPSERVER, List<sourceFileList>> act)
        {
            var login = Ui.Expect<IMAPLogin>(f => Login(f, server["ZR_IMAP_PASSWORD"]));
            var export = Ui.Expect<ExportToIMAPSERVER>(f =>
            {
                act(f, Ui.Get<List<sourceFileList>>(f, "sourceFileListData"));
                f.Close();
            });
            Ui.Click(main, "toolStripButton1_Click_1");
            Assert.True(login.IsCompleted);
            // GetResult rethrows a failure inside act, such as a failed assert, where IsCompleted
            // alone would hide it.
            export.GetAwaiter().GetResult();
        }

        // Import Now until every file has its final status; returns the log rows
        static List<savingLogProgress> Run(ExportToIMAPSERVER f, List<sourceFileList> files)
        {
            Ui.Click(f, "buttonMigration_Click");
            // Any final status ends the wait, so Failed and Cancelled files end it too.
            Ui.Pump(() => files.All(s => s.Status != "Pending" && s.Status != "In Progress") && Ui.Get<Button>(f, "buttonMigration").Enabled);
            return Ui.Get<ListView>(f, "fastObjectListView1").Items.Cast<ListViewItem>().Select(i => (savingLogProgress)i.Tag).ToList();
        }

        // a link to Outlook_1.pst under another name, in a folder of its own
        static string LinkPst(string name)
        {
            // A temp folder of its own lets the link share the data file's name. Deleting the link
            // leaves Outlook_1.pst in place.
            string link = Path.Combine(Ui.TempDir(), name);
            using (var p = Process.Start(new ProcessStartInfo("ln", "-s \"" + Ui.Data("Outlook_1.pst") + "\" \"" + link + "\"") { UseShellExecute = false }))
                p.WaitForExit();
            return link;
        }

        List<string> FolderNames()
        {
            using (var client = server.Connect())
                return client.GetFolders(client.PersonalNamespaces[0]).Select(f => f.FullName).OrderBy(n => n).ToList();
        }

        List<string> Subjects(string folderName)
        {
            using (var client = server.Connect())
            {
                var folder = client.GetFolder(folderName);
                folder.Open(FolderAccess.ReadOnly);
                // A last index of -1 fetches through to the last message.
                return folder.Fetch(0, -1, MessageSummaryItems.Envelope).Select(m => m.Envelope.Subject).OrderBy(s => s).ToList();
            }
        }

        [Fact]
        public void ImportNowUploadsTheCheckedInboxToTheServer()
        {
            main = Ui.OpenPst("Inbox");
            var rows = ImportNow(true);

            var row = rows.Single();
            Assert.Equal("Inbox", row.folder_path);
            Assert.Equal(8, Convert.ToInt32(row.loaded_message_count));
            Assert.Equal(8, Convert.ToInt32(row.saved_message_count));
            Assert.Equal(InboxSubjects.OrderBy(s => s), Subjects("INBOX"));
        }

        [Fact]
        public void WithoutRootUploadTheFoldersSitUnderTheFileName()
        {
            main = Ui.OpenPst("Inbox");
            // The log row joins levels with '\' while the server name below uses '/'.
            Assert.Equal("Outlook_1\\Top of Personal Folders\\Inbox", ImportNow(false).Single().folder_path);

            Assert.Equal(InboxSubjects.OrderBy(s => s), Subjects("Outlook_1/Top of Personal Folders/Inbox"));
            // Nothing may land in INBOX when root upload is off.
            Assert.Empty(Subjects("INBOX"));
        }

        [Fact]
        public void AWrongPasswordFailsTheLoginWithTheServersMessageAndOpensNoExport()
        {
            main = Ui.OpenPst("Inbox");
            string failure = null;
            bool keptOpen = false;
            var login = Ui.Expect<IMAPLogin>(f =>
            {
                var message = Ui.ExpectMessage();
                Login(f, "wrong-password");
                Ui.Pump(message);
                failure = message.Result;
                keptOpen = f.Visible;
                f.Close();
            });
            Ui.Click(main, "toolStripButton1_Click_1");

            Assert.True(login.IsCompleted && keptOpen);
            Assert.Equal("Authentication failed.", failure);
            // A failed login must leave no client and no connecting flag on the main window.
            Assert.Null(Ui.Get<object>(main, "imap_client"));
            Assert.False(Ui.Get<bool>(main, "connecting_thread"));
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is ExportToIMAPSERVER);
        }

        [Fact]
        public void AnEmptyFieldIsRefusedAndKeepsTheLoginOpen()
        {
            main = Ui.OpenPst("Inbox");
            string refused = null;
            bool keptOpen = false;
            var login = Ui.Expect<IMAPLogin>(f =>
            {
                var message = Ui.ExpectMessage();
                Login(f, "");
                Ui.Pump(message);
                refused = message.Result;
                keptOpen = f.Visible;
                f.Close();
            });
            Ui.Click(main, "toolStripButton1_Click_1");

            Assert.Equal("Please enter the password", refused);
            Assert.True(login.IsCompleted && keptOpen);
            Assert.Null(Ui.Get<object>(main, "imap_client"));
        }

        [Fact]
        public void AFolderTheServerRefusesIsNotRetriedUnderNestedInboxesNorMovesTheNextFilesFolders()
        {
            // dovecot's Maildir++ refuses a '.' in a folder name, so "john.doe" cannot be made
            main = Ui.OpenFiles(new[] { LinkPst("john.doe.pst"), Ui.Data("Outlook_1.pst") }, "Inbox");
            Export((f, files) => Run(f, files));

            // Nothing from john.doe exists, and Outlook_1's folders sit at their own path rather
            // than under another.
            Assert.Equal(new[] { "INBOX", "Outlook_1", "Outlook_1/Top of Personal Folders", "Outlook_1/Top of Personal Folders/Inbox" }, FolderNames());
            Assert.Equal(InboxSubjects.OrderBy(s => s), Subjects("Outlook_1/Top of Personal Folders/Inbox"));
        }

        [Fact]
        public void ACancelledMigrationIsNotShownAsCompletedAndALaterOneRunsAgain()
        {
            main = Ui.OpenPst("Inbox");
            string cancelledStatus = null, cancelledText = null, status = null, text = null;
            Export((f, files) =>
            {
                Ui.Get<CheckBox>(f, "checkBoxRootUpload").Checked = true;
                // Cancel as soon as the button offers it, before the first message goes up
                var cancel = Ui.Get<Button>(f, "buttonCancel");
                // Fires on the text change to "Cancel", so the cancel lands as soon as the run
                // starts.
                EventHandler click = (_, e) => { if (cancel.Text == "Cancel") Ui.Click(f, "buttonCancel_Click"); };
                cancel.TextChanged += click;
                Run(f, files);
                // The handler is removed so the second run below is not cancelled too.
                cancel.TextChanged -= click;
                cancelledStatus = files.Single().Status;
                cancelledText = Ui.Get<Label>(f, "toolStripStatusL1").Text;
                // The second run uses the same form, so it has to start again after the cancel.
                Ui.Click(f, "buttonMigration_Click");
                Ui.Pump(() => files.Single().Status == "Completed" && Ui.Get<Button>(f, "buttonMigration").Enabled);
                status = files.Single().Status;
                text = Ui.Get<Label>(f, "toolStripStatusL1").Text;
            });

            Assert.Equal("Cancelled", cancelledStatus);
            Assert.Equal("Saving process has not been completed", cancelledText);
            Assert.Equal("Completed", status);
            Assert.Equal("Saving process has been completed successfully", text);
            Assert.Equal(InboxSubjects.OrderBy(s => s), Subjects("INBOX"));
        }

        [Fact]
        public void AFileThatCannotBeOpenedIsShownAsFailed()
        {
            string link = LinkPst("Outlook_1.pst");
            main = Ui.OpenFiles(new[] { link }, "Inbox");
            File.Delete(link);
            string status = null, text = null;
            Export((f, files) =>
            {
                Run(f, files);
                status = files.Single().Status;
                text = Ui.Get<Label>(f, "toolStripStatusL1").Text;
            });

            Assert.Equal("Failed", status);
            Assert.Equal("Saving process has not been completed", text);
        }

        [Fact]
        public void AMessageTheServerDoesNotTakeIsNotCountedAsSavedAndLeavesNoTemporaryFile()
        {
            main = Ui.OpenPst("Inbox");
            List<savingLogProgress> rows = null;
            Export((f, files) =>
            {
                // the destination folder is deleted on the server (as by another mail program) once it is selected, before the messages go up
                var status = Ui.Get<Label>(f, "toolStripStatusL1");
                status.TextChanged += (_, e) =>
                {
                    // The status text marks the moment between selecting the folder and uploading.
                    if (status.Text == "Please wait... loading folder")
                        using (var client = server.Connect())
                            client.GetFolder("Outlook_1/Top of Personal Folders/Inbox").Delete();
                };
                rows = Run(f, files);
            });

            Assert.Equal(0, Convert.ToInt32(rows.Single().saved_message_count));
            // The main window's tempPath must hold no .eml left from the upload that the server
            // refused.
            Assert.Empty(Directory.GetFiles(Ui.Get<string>(main, "tempPath"), "*.eml"));
        }

        [Fact]
        public void MessagesOfAFolderThatCannotBeSelectedDoNotGoToThePreviousFolder()
        {
            // "Sent Items" deleted while it has a subfolder: the server still lists it but cannot select it
            using (var client = server.Connect())
            {
                var sent = client.GetFolder(client.PersonalNamespaces[0]).Create("Sent Items", true);
                sent.Create("Old", true);
                sent.Delete();
            }
            try
            {
                main = Ui.OpenPst("Inbox", "Sent Items");
                // Both folders are logged, yet INBOX must hold exactly the Inbox subjects and none
                // of the Sent Items messages.
                Assert.Equal(new[] { "Inbox", "Sent Items" }, ImportNow(true).Select(r => r.folder_path));

                Assert.Equal(InboxSubjects.OrderBy(s => s), Subjects("INBOX"));
            }
            finally
            {
                // This runs even when an assert fails, so the next test does not start with this
                // subfolder still there.
                using (var client = server.Connect())
                    client.GetFolder("Sent Items/Old").Delete();
            }
        }
    }
}
