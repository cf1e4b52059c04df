using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using MimeKit;
using vsoftware_comman_api;
using Xunit;
using MainWindow = global::zenreRio.zenreRio;

namespace zenreRio.Tests
{
    // Import into Outlook: main window -> ImportIntoOutlook -> <destination>/<folder>/<n>.eml|.msg|.vcf|.ics,
    // through the Redemption stand-in's profile when REDEMPTION_PROFILE names one
    public class ImportIntoOutlookTests : IDisposable
    {
        readonly string destination = Ui.TempDir();
        /// <summary>
        /// Kept so Dispose can restore it; the mapping tests point LOCALAPPDATA at the temp folder
        /// so FolderMapping.ini is written there.
        /// </summary>
        readonly string localAppData = Environment.GetEnvironmentVariable("LOCALAPPDATA");
        MainWindow main;
        string[] offered;

        public void Dispose()
        {
            Ui.DisposeDialogs();
            main?.Dispose();
            // Cleared so later tests see the case without a profile, where only EML is offered.
            Environment.SetEnvironmentVariable("REDEMPTION_PROFILE", null);
            Environment.SetEnvironmentVariable("LOCALAPPDATA", localAppData);
            Directory.Delete(destination, true);
        }

        // opens Outlook_1.pst, checks the folders, picks the conversion type (null: the first) and Saves to dest;
        // setUp acts on the loaded dialog first. Returns the message shown on Save.
        string Import(string dest, string type, string[] folders, Action<ImportIntoOutlook> setUp = null)
        {
            main = Ui.OpenPst(folders);
            var message = Ui.ExpectMessage();
            ImportIntoOutlook shown = null;
            var dialog = Ui.Expect<ImportIntoOutlook>(f =>
            {
                shown = f;
                var combo = Ui.Get<ComboBox>(f, "comboBoxConversionType");
                // Waits until the combo is filled and on its first item before the offered list is
                // read.
                Ui.Pump(() => combo.SelectedIndex == 0);
                offered = combo.Items.Cast<string>().ToArray();
                combo.SelectedItem = type ?? offered[0];
                // This runs before the destination is set and Save is clicked, so a mapping chosen
                // here applies to the import.
                setUp?.Invoke(f);
                Ui.Set(f, "destinationPath", dest); // as the Browse button sets it
                Ui.Click(f, "buttonImportProcess_Click");
                if (dest != "")
                    Ui.Pump(() => Ui.Get<Label>(f, "prStatus").Text.EndsWith("conversion process has been completed"));
                f.Close();
            });
            Ui.Click(main, "toolStripButtonImportOutlok_Click");
            shown.Dispose();
            Assert.True(dialog.IsCompleted && message.IsCompleted);
            return message.Result;
        }

        string[] Files(string folder, string pattern)
        {
            return Directory.GetFiles(Path.Combine(destination, folder), pattern);
        }

        [Fact]
        public void WithoutAProfileOnlyEmlIsOfferedAndCheckedFoldersBecomeEmlFiles()
        {
            string message = Import(destination, null, new[] { "Inbox", "Sent Items" });

            Assert.StartsWith("This is trail version of software", message);
            Assert.Equal(new[] { "CONVERT TO EML(*.eml)" }, offered);
            Assert.Equal(new[] { "Inbox", "Sent Items" }, Directory.GetDirectories(destination).Select(Path.GetFileName).OrderBy(s => s));
            Assert.Equal(new[] { "check sent date of this message", "HTML body", "message 1", "message 2", "Microsoft Office Outlook Test Message",
                "Microsoft Outlook Test Message", "Multiple attachments", "this message contains embedded MSG" }.OrderBy(s => s),
                Files("Inbox", "*.eml").Select(f => MimeMessage.Load(f).Subject).OrderBy(s => s));
            // Sent Items holds 6 messages.
            Assert.Equal(6, Files("Sent Items", "*.eml").Length);
        }

        [Fact]
        public void ImportingAgainToTheSameDestinationKeepsTheFilesOfTheFirstImport()
        {
            Import(destination, null, new[] { "Sent Items" });
            main.Dispose();
            Import(destination, null, new[] { "Sent Items" });

            // The second import continues the numbering: 6 + 6 = 12 files.
            Assert.Equal(Enumerable.Range(1, 12).Select(n => n + ".eml").OrderBy(s => s), Files("Sent Items", "*").Select(Path.GetFileName).OrderBy(s => s));
        }

        [Fact]
        public void WithTheProfileTheChosenMsgTypeGivesMsgFiles()
        {
            Environment.SetEnvironmentVariable("REDEMPTION_PROFILE", "Outlook");
            Import(destination, "CONVERT TO MSG(*.msg) - olMSG", new[] { "Sent Items" });

            // With a profile, 7 conversion types are offered instead of EML alone.
            Assert.Equal(7, offered.Length);
            Assert.Equal(new[] { "check sent date of this message", "HTML body", "message 1", "message 2", "Multiple attachments", "this message contains embedded MSG" }.OrderBy(s => s),
                Files("Sent Items", "*").Select(f => MapiMessage.FromFile(f).Subject).OrderBy(s => s));
        }

        [Fact]
        public void WithTheProfileContactTypeOnContactsGivesAVCardOfTheContact()
        {
            Environment.SetEnvironmentVariable("REDEMPTION_PROFILE", "Outlook");
            Import(destination, "CONVERT TO Contact(*.vcf) - olVCard", new[] { "Contacts" });

            string vcf = File.ReadAllText(Files("Contacts", "*").Single());
            Assert.StartsWith("BEGIN:VCARD\r\nVERSION:3.0\r\nFN:Saqib Razzaq\r\nN:Razzaq;Saqib;", vcf);
            Assert.Contains("ORG:Aspose\r\n", vcf);
            Assert.Contains("TEL;TYPE=CELL:3334443333\r\n", vcf);
        }

        [Fact]
        public void WithoutADestinationAMessageAndNothingIsWritten()
        {
            Assert.Equal("Please select destination path", Import("", null, new[] { "Inbox" }));
            // Not even a folder may be created.
            Assert.Empty(Directory.GetFileSystemEntries(destination));
        }

        [Fact]
        public void FolderMappingIsSavedToTheMappingFileAndNamesTheDestinationFolder()
        {
            string out1 = Path.Combine(destination, "out");
            // FolderMapping.ini is written under LOCALAPPDATA, so here it lands in the test's own
            // folder.
            Environment.SetEnvironmentVariable("LOCALAPPDATA", destination);
            Import(out1, null, new[] { "Inbox" }, f =>
            {
                // Checking the box opens the mapping dialog, so the handler is registered first
                // and has to be done once Checked is set.
                var mapping = Ui.Expect<FolderMappingReplace>(m =>
                {
                    var grid = Ui.Get<DataGridView>(m, "dataGridViewMapping");
                    grid.Rows.Cast<DataGridViewRow>().Single(r => "Inbox".Equals(r.Cells[0].Value)).Cells[1].Value = "Posteingang";
                    Ui.Click(m, "buttonSave_Click");
                });
                Ui.Get<CheckBox>(f, "checkBoxMappingFolder").Checked = true;
                Assert.True(mapping.IsCompleted);
            });

            // The mapping file stores one "source=target" line for each folder.
            Assert.Contains("Inbox=Posteingang", File.ReadAllLines(Path.Combine(destination, "FolderMapping.ini")));
            Assert.Equal(new[] { "Posteingang" }, Directory.GetDirectories(out1).Select(Path.GetFileName));
            // All 8 Inbox messages go into the folder under its mapped name.
            Assert.Equal(8, Directory.GetFiles(Path.Combine(out1, "Posteingang")).Length);
        }

        [Fact]
        public void AMappingFileThatCannotBeWrittenIsReportedAndTheMappingDialogStaysOpen()
        {
            string missing = Path.Combine(destination, "missing");
            // A LOCALAPPDATA folder that does not exist makes the mapping file fail to write; the
            // message shown must name that path.
            Environment.SetEnvironmentVariable("LOCALAPPDATA", missing);
            bool stillOpen = false;
            Import(Path.Combine(destination, "out"), null, new[] { "Inbox" }, f =>
            {
                var mapping = Ui.Expect<FolderMappingReplace>(m =>
                {
                    Ui.Click(m, "buttonSave_Click");
                    stillOpen = m.Visible;
                    Ui.Click(m, "buttonCancel_Click");
                });
                Ui.Get<CheckBox>(f, "checkBoxMappingFolder").Checked = true;
                Assert.True(mapping.IsCompleted);
            });

            lock (Ui.Messages)
                Assert.Contains(Ui.Messages, t => t.Contains(missing));
            Assert.True(stillOpen);
        }

        [Fact]
        public void TheMappingDialogReadsBackTheMappingFileAndCancelKeepsIt()
        {
            string out1 = Path.Combine(destination, "out");
            Environment.SetEnvironmentVariable("LOCALAPPDATA", destination);
            // A mapping saved earlier, which the dialog has to show.
            File.WriteAllLines(Path.Combine(destination, "FolderMapping.ini"), new[] { "Sent Items=Sent" });
            string shown = null;
            Import(out1, null, new[] { "Sent Items" }, f =>
            {
                var mapping = Ui.Expect<FolderMappingReplace>(m =>
                {
                    var row = Ui.Get<DataGridView>(m, "dataGridViewMapping").Rows.Cast<DataGridViewRow>().Single(r => "Sent Items".Equals(r.Cells[0].Value));
                    shown = (string)row.Cells[1].Value;
                    Ui.Click(m, "buttonCancel_Click");
                });
                Ui.Get<CheckBox>(f, "checkBoxMappingFolder").Checked = true;
                Assert.True(mapping.IsCompleted);
            });

            Assert.Equal("Sent", shown);
            // Cancel keeps the mapping from the file, so the output folder takes the mapped name.
            Assert.Equal(new[] { "Sent" }, Directory.GetDirectories(out1).Select(Path.GetFileName));
        }
    }
}
