using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace zenreRio.Tests
{
    /// <summary>
    /// A new window for every test, so opened files and checked nodes never carry over.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        readonly global::zenreRio.zenreRio main = new global::zenreRio.zenreRio();

        public MainWindowTests()
        {
            main.Show();
        }

        public void Dispose()
        {
            Ui.DisposeDialogs();
            main.Dispose();
        }

        TreeView Tree(string name) { return Ui.Get<TreeView>(main, name); }

        static TreeNode Node(TreeView tree, string text)
        {
            // Single means a text that appears twice anywhere in the tree fails the lookup instead
            // of picking one.
            return Ui.Nodes(tree.Nodes).Single(n => n.Text == text);
        }

        List<global::zenreRio.ExMailHeaderClass> Rows()
        {
            // Each row's Tag holds the header object the list was filled from.
            return Ui.Get<ListView>(main, "fastObjectListView1").Items.Cast<ListViewItem>().Select(i => (global::zenreRio.ExMailHeaderClass)i.Tag).ToList();
        }

        void Preview(string subject)
        {
            var list = Ui.Get<ListView>(main, "fastObjectListView1");
            // Selecting the row triggers its preview. The subject must be unique in the list.
            list.Items.Cast<ListViewItem>().Single(i => ((global::zenreRio.ExMailHeaderClass)i.Tag).szSubject == subject).Selected = true;
        }

        string Text(string box) { return Ui.Get<TextBox>(main, box).Text; }

        [Fact]
        public void OpeningAPstShowsItsFoldersWithCountsAndFillsTheCategoryTrees()
        {
            string pst = Ui.Data("Outlook_1.pst");
            main.OpenSourceFiles(new[] { pst });

            TreeNode file = Tree("treeView1").Nodes.Cast<TreeNode>().Single();
            Assert.Equal(pst, file.Text);
            var folders = file.Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
            // Subset lets the file hold more folders. Only folders with items carry a count, e.g.
            // "Inbox(8)", while empty ones show a bare name.
            Assert.Subset(new HashSet<string>(folders), new HashSet<string> { "Inbox(8)", "Sent Items(6)", "Calendar(1)", "Contacts(1)", "Deleted Items", "Journal", "Notes", "Tasks", "Drafts" });
            Assert.Equal("SubInbox", Node(Tree("treeView1"), "Inbox(8)").Nodes[0].Text);
            Assert.Equal("PST", Ui.Get<string>(main, "FileRecoveryType"));

            // Equal FullPath values show that the category trees copy the main tree's node paths.
            Assert.Equal(Node(Tree("treeView1"), "Contacts(1)").FullPath, Node(Tree("treeViewContact"), "Contacts(1)").FullPath);
            Assert.Equal(Node(Tree("treeView1"), "Calendar(1)").FullPath, Node(Tree("treeViewCalendar"), "Calendar(1)").FullPath);
            Assert.Equal(Node(Tree("treeView1"), "SubInbox").FullPath, Node(Tree("treeViewMails"), "SubInbox").FullPath);
            // The mail tree leaves contact folders out; they appear only in the contact tree.
            Assert.DoesNotContain(Ui.Nodes(Tree("treeViewMails").Nodes), n => n.Text == "Contacts(1)");
            Assert.Single(Ui.Get<List<global::zenreRio.clsFolderList>>(main, "FolderListContact"));
            Assert.Equal("Tasks", Ui.Get<List<global::zenreRio.clsFolderList>>(main, "FolderListTask").Single().folderInfo.DisplayName);
        }

        [Fact]
        public void SelectingInboxListsItsItemsAndPreviewShowsAMailWithItsAttachments()
        {
            main.OpenSourceFiles(new[] { Ui.Data("Outlook_1.pst") });
            Tree("treeView1").SelectedNode = Node(Tree("treeView1"), "Inbox(8)");

            var rows = Rows();
            Assert.Equal(8, rows.Count);
            Assert.Contains(rows, r => r.szSubject == "HTML body" && r.szFrom.Contains("saqib.razzaq@xp.local"));
            // Every listed item must have been extracted to a file at cPath.
            Assert.All(rows, r => Assert.True(File.Exists(r.cPath)));

            Preview("HTML body");
            Assert.Equal("HTML body", Text("textBoxszSubject"));
            Assert.Contains("Saqib Razzaq", Text("textBoxszFrom"));
            Assert.Contains("saqib.razzaq@xp.local", Text("textBoxszTo"));
            // The date is only checked for being non-empty.
            Assert.NotEqual("", Text("textBoxszDate"));

            Preview("Multiple attachments");
            var attachments = Ui.Get<ListView>(main, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
            Assert.Equal(new[] { "text file.txt", "Sunset.jpg", "Blue hills.jpg" }, attachments);
        }

        [Fact]
        public void AfterImportingAnotherFolderThePreviewStillShowsTheListedMail()
        {
            string destination = Ui.TempDir();
            // Cleared in finally so later tests do not inherit the profile.
            Environment.SetEnvironmentVariable("REDEMPTION_PROFILE", "Outlook");
            try
            {
                main.OpenSourceFiles(new[] { Ui.Data("Outlook_1.pst") });
                Tree("treeView1").SelectedNode = Node(Tree("treeView1"), "Inbox(8)");
                Node(Tree("treeView1"), "Sent Items(6)").Checked = true;
                var dialog = Ui.Expect<global::zenreRio.ImportIntoOutlook>(f =>
                {
                    var combo = Ui.Get<ComboBox>(f, "comboBoxConversionType");
                    // Waits until the combo has its first entry selected before changing it, so
                    // the test does not race the form's own setup.
                    Ui.Pump(() => combo.SelectedIndex == 0);
                    combo.SelectedItem = "CONVERT TO MSG(*.msg) - olMSG";
                    Ui.Set(f, "destinationPath", destination);
                    Ui.Click(f, "buttonImportProcess_Click");
                    // Closing before the completion text appears would cut the conversion short.
                    Ui.Pump(() => Ui.Get<Label>(f, "prStatus").Text.EndsWith("conversion process has been completed"));
                    f.Close();
                });
                Ui.Click(main, "toolStripButtonImportOutlok_Click");
                Assert.True(dialog.IsCompleted);

                // The list still belongs to Inbox, so the preview must show the Inbox item with
                // its three attachments even after Sent Items was converted.
                Preview("Multiple attachments");
                var attachments = Ui.Get<ListView>(main, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
                Assert.Equal(new[] { "text file.txt", "Sunset.jpg", "Blue hills.jpg" }, attachments);
            }
            finally
            {
                Environment.SetEnvironmentVariable("REDEMPTION_PROFILE", null);
                Directory.Delete(destination, true);
            }
        }

        [Fact]
        public void WhenLoadingAFolderFailsTheTreeIsEnabledAgain()
        {
            main.OpenSourceFiles(new[] { Ui.Data("Outlook_1.pst") });
            // the temporary folder the items are loaded into cannot be made again
            string temp = Ui.Get<string>(main, "tempPath");
            Directory.Delete(temp, true);
            File.WriteAllText(temp.TrimEnd(Path.DirectorySeparatorChar), "");
            try
            {
                Tree("treeView1").SelectedNode = Node(Tree("treeView1"), "Inbox(8)");

                // After the failed load the tree and navigation are usable again and the progress
                // bar is hidden.
                Assert.True(Tree("treeView1").Enabled);
                Assert.True(Ui.Get<Control>(main, "naviBar1").Enabled);
                Assert.False(Ui.Get<ProgressBar>(main, "progressBar1").Visible);
            }
            finally
            {
                // The blocking file is removed so it does not outlive the test.
                File.Delete(temp.TrimEnd(Path.DirectorySeparatorChar));
            }
        }

        [Fact]
        public void PreviewingAContactFromTheContactTreeShowsItsFields()
        {
            main.OpenSourceFiles(new[] { Ui.Data("Outlook_1.pst") });
            Tree("treeViewContact").SelectedNode = Node(Tree("treeViewContact"), "Contacts(1)");

            Preview(Rows().Single().szSubject);
            // The contact preview is written as left.html into the temporary folder.
            string details = File.ReadAllText(Ui.Get<string>(main, "tempPath") + "left.html");
            Assert.Contains("<b>DisplayName : </b>Saqib Razzaq", details);
            Assert.Contains("<b>CompanyName : </b>Aspose", details);
            Assert.Contains("<b>MobileTelephoneNumber : </b>3334443333", details);
        }

        [Fact]
        public void OpeningTwoFilesAtOnceShowsBothAndAnOstIsMarkedAsOst()
        {
            main.OpenSourceFiles(new[] { Ui.Data("Outlook_1.pst"), Ui.Data("test.ost") });

            Assert.Equal(2, Tree("treeView1").Nodes.Count);
            Assert.Equal(2, Ui.Get<List<global::zenreRio.sourceFileList>>(main, "sourceFileListData").Count);
            // With two files, the type and OSTFilePath come from the last one opened, the OST.
            Assert.Equal("OST", Ui.Get<string>(main, "FileRecoveryType"));
            Assert.Equal(Ui.Data("test.ost"), Ui.Get<string>(main, "OSTFilePath"));
            Assert.Equal(Node(Tree("treeView1"), "myInbox(18)").FullPath, Node(Tree("treeViewMails"), "myInbox(18)").FullPath);
        }

        [Fact]
        public void AFileThatIsNotAPstIsRefusedWithAMessage()
        {
            string bad = Path.Combine(Ui.TempDir(), "notes.pst");
            // Any content without an Outlook file header will do.
            File.WriteAllText(bad, "this is not an Outlook data file");
            var message = Ui.ExpectMessage();

            main.OpenSourceFiles(new[] { bad });

            // The message must be shown during OpenSourceFiles itself, and the refused file must
            // not be added anywhere.
            Assert.True(message.IsCompleted);
            Assert.Contains("not a valid PST or OST file", message.Result);
            Assert.Empty(Tree("treeView1").Nodes);
            Assert.Empty(Ui.Get<List<global::zenreRio.sourceFileList>>(main, "sourceFileListData"));
        }

        [Fact]
        public void CheckingAFolderChecksItsSubfolders()
        {
            main.OpenSourceFiles(new[] { Ui.Data("Outlook_1.pst") });

            // Checking a node must also check its subfolders, in both the mail tree and the main
            // tree.
            Node(Tree("treeViewMails"), "Inbox(8)").Checked = true;
            Assert.True(Node(Tree("treeViewMails"), "SubInbox").Checked);
            Tree("treeView1").Nodes[0].Checked = true;
            Assert.True(Node(Tree("treeView1"), "SubInbox").Checked);
        }
    }
}
