using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using MimeKit;
using Xunit;
using MainWindow = global::zenreRio.zenreRio;

namespace zenreRio.Tests
{
    // Export Mailbox: main window -> SaveostpstOptions -> <destination>/<folder>/<n>.eml|.msg
    public class ExportMailboxTests : IDisposable
    {
        /// <summary>
        /// The asserts sort both sides, so the order here does not matter; the eight Inbox messages
        /// of Outlook_1.pst.
        /// </summary>
        static readonly string[] InboxSubjects = { "check sent date of this message", "HTML body", "message 1", "message 2", "Microsoft Office Outlook Test Message",
            "Microsoft Outlook Test Message", "Multiple attachments", "this message contains embedded MSG" };
        static readonly string[] SentSubjects = { "check sent date of this message", "HTML body", "message 1", "message 2", "Multiple attachments", "this message contains embedded MSG" };
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own folder and Dispose
        /// deletes only that test's output.
        /// </summary>
        readonly string destination = Ui.TempDir();
        MainWindow main;
        List<savingLogProgress> rows;

        public void Dispose()
        {
            Ui.DisposeDialogs();
            main?.Dispose();
            Directory.Delete(destination, true);
        }

        // opens Outlook_1.pst, checks the folders, saves through Export Mailbox; returns the first message shown
        string Export(string dest, int format, params string[] checkedFolders)
        {
            main = Ui.OpenPst(checkedFolders);
            var message = Ui.ExpectMessage();
            // Both expectations are registered before the click that opens the dialog; the assert
            // after the click requires that both ran before it returned.
            var dialog = Ui.Expect<SaveostpstOptions>(f =>
            {
                Ui.Get<TextBox>(f, "textBox1").Text = dest;
                Ui.Get<ComboBox>(f, "comboBoxConversionType").SelectedIndex = format;
                Ui.Click(f, "buttonSave_Click");
                // With an empty destination no save runs and the status never reaches "Saving
                // process has been", so it is not waited for.
                if (dest != "")
                    Ui.Pump(() => Ui.Get<Label>(f, "toolStripStatusL1").Text.StartsWith("Saving process has been"));
                // The log rows are read while the form is still open; each row's Tag holds its
                // savingLogProgress.
                rows = Ui.Get<ListView>(f, "fastObjectListView1").Items.Cast<ListViewItem>().Select(i => (savingLogProgress)i.Tag).ToList();
                f.Close();
            });
            Ui.Click(main, "toolStripButton2_Click");
            Assert.True(dialog.IsCompleted && message.IsCompleted);
            return message.Result;
        }

        string[] Files(string folder, string pattern)
        {
            return Directory.GetFiles(Path.Combine(destination, folder), pattern);
        }

        [Fact]
        public void CheckedFoldersAreSavedAsEmlFilesThatParseAsTheirMails()
        {
            string message = Export(destination, 0, "Inbox", "Sent Items");

            Assert.StartsWith("This is trial version of software", message);
            Assert.Equal(new[] { "Inbox", "Sent Items" }, Directory.GetDirectories(destination).Select(Path.GetFileName).OrderBy(s => s));
            Assert.Equal(InboxSubjects.OrderBy(s => s), Files("Inbox", "*.eml").Select(f => MimeMessage.Load(f).Subject).OrderBy(s => s));
            Assert.Equal(SentSubjects.OrderBy(s => s), Files("Sent Items", "*.eml").Select(f => MimeMessage.Load(f).Subject).OrderBy(s => s));
            // Each entry is "folder loaded saved": 8 of 8 Inbox messages and 6 of 6 Sent Items
            // messages.
            Assert.Equal(new[] { "Inbox 8 8", "Sent Items 6 6" }, rows.Select(r => r.folder_path + " " + r.loaded_message_count + " " + r.saved_message_count));
            // Files are numbered from 1 per folder, and nothing else is written beside them.
            Assert.Equal(Enumerable.Range(1, 8).Select(n => n + ".eml").OrderBy(s => s), Files("Inbox", "*").Select(Path.GetFileName).OrderBy(s => s));
        }

        [Fact]
        public void SavingAgainToTheSameDestinationKeepsTheFilesOfTheFirstSave()
        {
            Export(destination, 0, "Inbox");
            // Export replaces main with a new window, and Dispose only closes the last one, so the
            // first window is disposed here.
            main.Dispose();
            Export(destination, 0, "Inbox");

            // The second save continues the numbering instead of overwriting: 8 + 8 = 16 files,
            // 1.eml to 16.eml.
            Assert.Equal(Enumerable.Range(1, 16).Select(n => n + ".eml").OrderBy(s => s), Files("Inbox", "*").Select(Path.GetFileName).OrderBy(s => s));
            Assert.Equal(InboxSubjects.Concat(InboxSubjects).OrderBy(s => s), Files("Inbox", "*.eml").Select(f => MimeMessage.Load(f).Subject).OrderBy(s => s));
        }

        [Fact]
        public void ASourceFileThatCannotBeOpenedIsReported()
        {
            string pst = Path.Combine(destination, "Outlook_1.pst");
            File.Copy(Ui.Data("Outlook_1.pst"), pst);
            main = Ui.OpenFiles(new[] { pst }, "Inbox");
            // The copy is deleted after it is opened, so only the export itself meets the missing
            // file.
            File.Delete(pst);
            // The first message is the trial notice and the second is the open error, in that
            // order.
            var trial = Ui.ExpectMessage();
            var error = Ui.ExpectMessage();
            var dialog = Ui.Expect<SaveostpstOptions>(f =>
            {
                Ui.Get<TextBox>(f, "textBox1").Text = destination;
                Ui.Click(f, "buttonSave_Click");
                Ui.Pump(() => Ui.Get<Label>(f, "toolStripStatusL1").Text.StartsWith("Saving process has been"));
                f.Close();
            });
            Ui.Click(main, "toolStripButton2_Click");
            Assert.True(dialog.IsCompleted && trial.IsCompleted);
            Assert.True(error.IsCompleted);
            Assert.Equal("File not found", error.Result);
        }

        [Fact]
        public void MsgFormatGivesMsgFilesThatReadBack()
        {
            Export(destination, 1, "Sent Items");

            Assert.Equal(new[] { "Sent Items" }, Directory.GetDirectories(destination).Select(Path.GetFileName));
            Assert.Equal(SentSubjects.OrderBy(s => s), Files("Sent Items", "*.msg").Select(f => MapiMessage.FromFile(f).Subject).OrderBy(s => s));
        }

        [Fact]
        public void WithoutADestinationNothingIsSaved()
        {
            // An empty destination must stop the save before any folder or log row is made.
            string message = Export("", 0, "Inbox");

            Assert.Equal("Please select destination path", message);
            Assert.Empty(rows);
            Assert.False(Directory.Exists("Inbox"));
        }
    }
}
