namespace zenreRio
{
    partial class zenreRio
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMailboxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.submitReviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonGmail = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonImportOutlok = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonActivateNow = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBuyNow = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.naviBar1 = new Guifreaks.NavigationBar.NaviBar();
            this.naviBandFolder = new Guifreaks.NavigationBar.NaviBand();
            this.naviBandMail = new Guifreaks.NavigationBar.NaviBand();
            this.naviBandContact = new Guifreaks.NavigationBar.NaviBand();
            this.naviBandCalendar = new Guifreaks.NavigationBar.NaviBand();
            this.naviBandTask = new Guifreaks.NavigationBar.NaviBand();
            this.naviBandNotes = new Guifreaks.NavigationBar.NaviBand();
            this.naviBandJournal = new Guifreaks.NavigationBar.NaviBand();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.treeViewMails = new System.Windows.Forms.TreeView();
            this.treeViewContact = new System.Windows.Forms.TreeView();
            this.treeViewCalendar = new System.Windows.Forms.TreeView();
            this.treeViewTask = new System.Windows.Forms.TreeView();
            this.treeViewNotes = new System.Windows.Forms.TreeView();
            this.treeViewJournal = new System.Windows.Forms.TreeView();
            this.imageListFolders = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.fastObjectListView1 = new BrightIdeasSoftware.FastObjectListView();
            this.olvColumnFrom = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumnSubject = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.olvColumnDate = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.listView1 = new System.Windows.Forms.ListView();
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.panelHeader = new System.Windows.Forms.Panel();
            this.labelFrom = new System.Windows.Forms.Label();
            this.textBoxszFrom = new System.Windows.Forms.TextBox();
            this.labelTo = new System.Windows.Forms.Label();
            this.textBoxszTo = new System.Windows.Forms.TextBox();
            this.labelCc = new System.Windows.Forms.Label();
            this.textBoxszCc = new System.Windows.Forms.TextBox();
            this.labelSubject = new System.Windows.Forms.Label();
            this.textBoxszSubject = new System.Windows.Forms.TextBox();
            this.labelDate = new System.Windows.Forms.Label();
            this.textBoxszDate = new System.Windows.Forms.TextBox();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.bwscanning = new System.ComponentModel.BackgroundWorker();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.naviBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fastObjectListView1)).BeginInit();
            this.panelHeader.SuspendLayout();
            this.panelStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1084, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.exportMailboxToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // exportMailboxToolStripMenuItem
            // 
            this.exportMailboxToolStripMenuItem.Name = "exportMailboxToolStripMenuItem";
            this.exportMailboxToolStripMenuItem.Text = "Export Mailbox";
            this.exportMailboxToolStripMenuItem.Click += new System.EventHandler(this.exportMailboxToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainHelp,
            this.submitReviewToolStripMenuItem,
            this.aboutUsToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // MainHelp
            // 
            this.MainHelp.Name = "MainHelp";
            this.MainHelp.Text = "Software Help";
            this.MainHelp.Click += new System.EventHandler(this.MainHelp_Click);
            // 
            // submitReviewToolStripMenuItem
            // 
            this.submitReviewToolStripMenuItem.Name = "submitReviewToolStripMenuItem";
            this.submitReviewToolStripMenuItem.Text = "Submit Review";
            this.submitReviewToolStripMenuItem.Click += new System.EventHandler(this.submitReviewToolStripMenuItem_Click);
            // 
            // aboutUsToolStripMenuItem
            // 
            this.aboutUsToolStripMenuItem.Name = "aboutUsToolStripMenuItem";
            this.aboutUsToolStripMenuItem.Text = "About Us";
            this.aboutUsToolStripMenuItem.Click += new System.EventHandler(this.aboutUsToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton6,
            this.toolStripButtonGmail,
            this.toolStripButtonImportOutlok,
            this.toolStripButtonActivateNow,
            this.toolStripButtonBuyNow,
            this.toolStripButton5});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1084, 25);
            this.toolStrip1.TabIndex = 1;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "Open";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "Export Mailbox";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Text = "Export to Office 365";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButtonGmail
            // 
            this.toolStripButtonGmail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonGmail.Name = "toolStripButtonGmail";
            this.toolStripButtonGmail.Text = "Export to Gmail/IMAP";
            this.toolStripButtonGmail.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // toolStripButtonImportOutlok
            // 
            this.toolStripButtonImportOutlok.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonImportOutlok.Name = "toolStripButtonImportOutlok";
            this.toolStripButtonImportOutlok.Text = "Import into Outlook";
            this.toolStripButtonImportOutlok.Click += new System.EventHandler(this.toolStripButtonImportOutlok_Click);
            // 
            // toolStripButtonActivateNow
            // 
            this.toolStripButtonActivateNow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonActivateNow.Name = "toolStripButtonActivateNow";
            this.toolStripButtonActivateNow.Text = "Activate Now";
            this.toolStripButtonActivateNow.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButtonBuyNow
            // 
            this.toolStripButtonBuyNow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonBuyNow.Name = "toolStripButtonBuyNow";
            this.toolStripButtonBuyNow.Text = "Buy Now";
            this.toolStripButtonBuyNow.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Text = "Exit";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 49);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.naviBar1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1084, 584);
            this.splitContainer1.SplitterDistance = 280;
            this.splitContainer1.TabIndex = 2;
            // 
            // naviBar1
            // 
            this.naviBar1.Bands.Add(this.naviBandFolder);
            this.naviBar1.Bands.Add(this.naviBandMail);
            this.naviBar1.Bands.Add(this.naviBandContact);
            this.naviBar1.Bands.Add(this.naviBandCalendar);
            this.naviBar1.Bands.Add(this.naviBandTask);
            this.naviBar1.Bands.Add(this.naviBandNotes);
            this.naviBar1.Bands.Add(this.naviBandJournal);
            this.naviBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.naviBar1.Location = new System.Drawing.Point(0, 0);
            this.naviBar1.Name = "naviBar1";
            this.naviBar1.Size = new System.Drawing.Size(280, 584);
            this.naviBar1.TabIndex = 0;
            this.naviBar1.ActiveBandChanging += new Guifreaks.NavigationBar.NaviBandEventHandler(this.naviBar1_ActiveBandChanging);
            // 
            // naviBandFolder
            // 
            this.naviBandFolder.ClientArea.Controls.Add(this.treeView1);
            this.naviBandFolder.Name = "naviBandFolder";
            this.naviBandFolder.Text = "Folder List";
            // 
            // naviBandMail
            // 
            this.naviBandMail.ClientArea.Controls.Add(this.treeViewMails);
            this.naviBandMail.Name = "naviBandMail";
            this.naviBandMail.Text = "Mail";
            // 
            // naviBandContact
            // 
            this.naviBandContact.ClientArea.Controls.Add(this.treeViewContact);
            this.naviBandContact.Name = "naviBandContact";
            this.naviBandContact.Text = "Contact";
            this.naviBandContact.Click += new System.EventHandler(this.naviBandContact_Click);
            // 
            // naviBandCalendar
            // 
            this.naviBandCalendar.ClientArea.Controls.Add(this.treeViewCalendar);
            this.naviBandCalendar.Name = "naviBandCalendar";
            this.naviBandCalendar.Text = "Calendar";
            // 
            // naviBandTask
            // 
            this.naviBandTask.ClientArea.Controls.Add(this.treeViewTask);
            this.naviBandTask.Name = "naviBandTask";
            this.naviBandTask.Text = "Task";
            // 
            // naviBandNotes
            // 
            this.naviBandNotes.ClientArea.Controls.Add(this.treeViewNotes);
            this.naviBandNotes.Name = "naviBandNotes";
            this.naviBandNotes.Text = "Notes";
            // 
            // naviBandJournal
            // 
            this.naviBandJournal.ClientArea.Controls.Add(this.treeViewJournal);
            this.naviBandJournal.Name = "naviBandJournal";
            this.naviBandJournal.Text = "Journal";
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageList = this.imageListFolders;
            this.treeView1.Name = "treeView1";
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // treeViewMails
            // 
            this.treeViewMails.CheckBoxes = true;
            this.treeViewMails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewMails.HideSelection = false;
            this.treeViewMails.ImageList = this.imageListFolders;
            this.treeViewMails.Name = "treeViewMails";
            this.treeViewMails.TabIndex = 0;
            this.treeViewMails.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMails_AfterCheck);
            this.treeViewMails.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMails_AfterSelect);
            // 
            // treeViewContact
            // 
            this.treeViewContact.CheckBoxes = true;
            this.treeViewContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewContact.HideSelection = false;
            this.treeViewContact.ImageList = this.imageListFolders;
            this.treeViewContact.Name = "treeViewContact";
            this.treeViewContact.TabIndex = 0;
            this.treeViewContact.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewContact_AfterCheck);
            this.treeViewContact.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewContact_AfterSelect);
            // 
            // treeViewCalendar
            // 
            this.treeViewCalendar.CheckBoxes = true;
            this.treeViewCalendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewCalendar.HideSelection = false;
            this.treeViewCalendar.ImageList = this.imageListFolders;
            this.treeViewCalendar.Name = "treeViewCalendar";
            this.treeViewCalendar.TabIndex = 0;
            this.treeViewCalendar.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewCalendar_AfterCheck);
            this.treeViewCalendar.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewCalendar_AfterSelect);
            // 
            // treeViewTask
            // 
            this.treeViewTask.CheckBoxes = true;
            this.treeViewTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewTask.HideSelection = false;
            this.treeViewTask.ImageList = this.imageListFolders;
            this.treeViewTask.Name = "treeViewTask";
            this.treeViewTask.TabIndex = 0;
            this.treeViewTask.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTask_AfterCheck);
            this.treeViewTask.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTask_AfterSelect);
            // 
            // treeViewNotes
            // 
            this.treeViewNotes.CheckBoxes = true;
            this.treeViewNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewNotes.HideSelection = false;
            this.treeViewNotes.ImageList = this.imageListFolders;
            this.treeViewNotes.Name = "treeViewNotes";
            this.treeViewNotes.TabIndex = 0;
            this.treeViewNotes.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewNotes_AfterCheck);
            this.treeViewNotes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewNotes_AfterSelect);
            // 
            // treeViewJournal
            // 
            this.treeViewJournal.CheckBoxes = true;
            this.treeViewJournal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewJournal.HideSelection = false;
            this.treeViewJournal.ImageList = this.imageListFolders;
            this.treeViewJournal.Name = "treeViewJournal";
            this.treeViewJournal.TabIndex = 0;
            this.treeViewJournal.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewJournal_AfterCheck);
            this.treeViewJournal.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewJournal_AfterSelect);
            // 
            // imageListFolders
            // 
            this.imageListFolders.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListFolders.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.fastObjectListView1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.webBrowser1);
            this.splitContainer2.Panel2.Controls.Add(this.listView1);
            this.splitContainer2.Panel2.Controls.Add(this.panelHeader);
            this.splitContainer2.Size = new System.Drawing.Size(800, 584);
            this.splitContainer2.SplitterDistance = 220;
            this.splitContainer2.TabIndex = 0;
            // 
            // fastObjectListView1
            // 
            this.fastObjectListView1.AllColumns.Add(this.olvColumnFrom);
            this.fastObjectListView1.AllColumns.Add(this.olvColumnSubject);
            this.fastObjectListView1.AllColumns.Add(this.olvColumnDate);
            this.fastObjectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnFrom,
            this.olvColumnSubject,
            this.olvColumnDate});
            this.fastObjectListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fastObjectListView1.FullRowSelect = true;
            this.fastObjectListView1.GridLines = true;
            this.fastObjectListView1.HideSelection = false;
            this.fastObjectListView1.MultiSelect = false;
            this.fastObjectListView1.Name = "fastObjectListView1";
            this.fastObjectListView1.ShowGroups = false;
            this.fastObjectListView1.TabIndex = 0;
            this.fastObjectListView1.UseCompatibleStateImageBehavior = false;
            this.fastObjectListView1.View = System.Windows.Forms.View.Details;
            this.fastObjectListView1.VirtualMode = true;
            this.fastObjectListView1.SelectedIndexChanged += new System.EventHandler(this.fastObjectListView1_SelectedIndexChanged);
            // 
            // olvColumnFrom
            // 
            this.olvColumnFrom.AspectName = "szFrom";
            this.olvColumnFrom.Text = "From";
            this.olvColumnFrom.Width = 220;
            // 
            // olvColumnSubject
            // 
            this.olvColumnSubject.AspectName = "szSubject";
            this.olvColumnSubject.FillsFreeSpace = true;
            this.olvColumnSubject.Text = "Subject";
            this.olvColumnSubject.Width = 380;
            // 
            // olvColumnDate
            // 
            this.olvColumnDate.AspectName = "szDate";
            this.olvColumnDate.Text = "Date";
            this.olvColumnDate.Width = 160;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.TabIndex = 2;
            // 
            // listView1
            // 
            this.listView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listView1.HideSelection = false;
            this.listView1.LargeImageList = this.imageListLarge;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(800, 56);
            this.listView1.SmallImageList = this.imageListSmall;
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.List;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // imageListSmall
            // 
            this.imageListSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListSmall.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // imageListLarge
            // 
            this.imageListLarge.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListLarge.ImageSize = new System.Drawing.Size(32, 32);
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.labelFrom);
            this.panelHeader.Controls.Add(this.textBoxszFrom);
            this.panelHeader.Controls.Add(this.labelTo);
            this.panelHeader.Controls.Add(this.textBoxszTo);
            this.panelHeader.Controls.Add(this.labelCc);
            this.panelHeader.Controls.Add(this.textBoxszCc);
            this.panelHeader.Controls.Add(this.labelSubject);
            this.panelHeader.Controls.Add(this.textBoxszSubject);
            this.panelHeader.Controls.Add(this.labelDate);
            this.panelHeader.Controls.Add(this.textBoxszDate);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(800, 134);
            this.panelHeader.TabIndex = 0;
            // 
            // labelFrom
            // 
            this.labelFrom.AutoSize = true;
            this.labelFrom.Location = new System.Drawing.Point(6, 8);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Text = "From :";
            // 
            // textBoxszFrom
            // 
            this.textBoxszFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxszFrom.Location = new System.Drawing.Point(70, 5);
            this.textBoxszFrom.Name = "textBoxszFrom";
            this.textBoxszFrom.ReadOnly = true;
            this.textBoxszFrom.Size = new System.Drawing.Size(722, 20);
            this.textBoxszFrom.TabIndex = 1;
            // 
            // labelTo
            // 
            this.labelTo.AutoSize = true;
            this.labelTo.Location = new System.Drawing.Point(6, 34);
            this.labelTo.Name = "labelTo";
            this.labelTo.Text = "To :";
            // 
            // textBoxszTo
            // 
            this.textBoxszTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxszTo.Location = new System.Drawing.Point(70, 31);
            this.textBoxszTo.Name = "textBoxszTo";
            this.textBoxszTo.ReadOnly = true;
            this.textBoxszTo.Size = new System.Drawing.Size(722, 20);
            this.textBoxszTo.TabIndex = 2;
            // 
            // labelCc
            // 
            this.labelCc.AutoSize = true;
            this.labelCc.Location = new System.Drawing.Point(6, 60);
            this.labelCc.Name = "labelCc";
            this.labelCc.Text = "Cc :";
            // 
            // textBoxszCc
            // 
            this.textBoxszCc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxszCc.Location = new System.Drawing.Point(70, 57);
            this.textBoxszCc.Name = "textBoxszCc";
            this.textBoxszCc.ReadOnly = true;
            this.textBoxszCc.Size = new System.Drawing.Size(722, 20);
            this.textBoxszCc.TabIndex = 3;
            // 
            // labelSubject
            // 
            this.labelSubject.AutoSize = true;
            this.labelSubject.Location = new System.Drawing.Point(6, 86);
            this.labelSubject.Name = "labelSubject";
            this.labelSubject.Text = "Subject :";
            // 
            // textBoxszSubject
            // 
            this.textBoxszSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxszSubject.Location = new System.Drawing.Point(70, 83);
            this.textBoxszSubject.Name = "textBoxszSubject";
            this.textBoxszSubject.ReadOnly = true;
            this.textBoxszSubject.Size = new System.Drawing.Size(722, 20);
            this.textBoxszSubject.TabIndex = 4;
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(6, 112);
            this.labelDate.Name = "labelDate";
            this.labelDate.Text = "Date :";
            // 
            // textBoxszDate
            // 
            this.textBoxszDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxszDate.Location = new System.Drawing.Point(70, 109);
            this.textBoxszDate.Name = "textBoxszDate";
            this.textBoxszDate.ReadOnly = true;
            this.textBoxszDate.Size = new System.Drawing.Size(722, 20);
            this.textBoxszDate.TabIndex = 5;
            // 
            // panelStatus
            // 
            this.panelStatus.Controls.Add(this.progressBar1);
            this.panelStatus.Controls.Add(this.buttonCancel);
            this.panelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelStatus.Location = new System.Drawing.Point(0, 633);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(1084, 28);
            this.panelStatus.TabIndex = 3;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 0;
            this.progressBar1.Visible = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 28);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // bwscanning
            // 
            this.bwscanning.WorkerSupportsCancellation = true;
            this.bwscanning.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwscanning_DoWork);
            this.bwscanning.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwscanning_RunWorkerCompleted);
            // 
            // zenreRio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 661);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelStatus);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "zenreRio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.zenreRio_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.naviBar1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fastObjectListView1)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelStatus.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportMailboxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MainHelp;
        private System.Windows.Forms.ToolStripMenuItem submitReviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutUsToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButtonGmail;
        private System.Windows.Forms.ToolStripButton toolStripButtonImportOutlok;
        private System.Windows.Forms.ToolStripButton toolStripButtonActivateNow;
        private System.Windows.Forms.ToolStripButton toolStripButtonBuyNow;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Guifreaks.NavigationBar.NaviBar naviBar1;
        private Guifreaks.NavigationBar.NaviBand naviBandFolder;
        private Guifreaks.NavigationBar.NaviBand naviBandMail;
        private Guifreaks.NavigationBar.NaviBand naviBandContact;
        private Guifreaks.NavigationBar.NaviBand naviBandCalendar;
        private Guifreaks.NavigationBar.NaviBand naviBandTask;
        private Guifreaks.NavigationBar.NaviBand naviBandNotes;
        private Guifreaks.NavigationBar.NaviBand naviBandJournal;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.TreeView treeViewMails;
        private System.Windows.Forms.TreeView treeViewContact;
        private System.Windows.Forms.TreeView treeViewCalendar;
        private System.Windows.Forms.TreeView treeViewTask;
        private System.Windows.Forms.TreeView treeViewNotes;
        private System.Windows.Forms.TreeView treeViewJournal;
        private System.Windows.Forms.ImageList imageListFolders;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private BrightIdeasSoftware.FastObjectListView fastObjectListView1;
        private BrightIdeasSoftware.OLVColumn olvColumnFrom;
        private BrightIdeasSoftware.OLVColumn olvColumnSubject;
        private BrightIdeasSoftware.OLVColumn olvColumnDate;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ImageList imageListSmall;
        private System.Windows.Forms.ImageList imageListLarge;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.TextBox textBoxszFrom;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.TextBox textBoxszTo;
        private System.Windows.Forms.Label labelCc;
        private System.Windows.Forms.TextBox textBoxszCc;
        private System.Windows.Forms.Label labelSubject;
        private System.Windows.Forms.TextBox textBoxszSubject;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.TextBox textBoxszDate;
        private System.Windows.Forms.Panel panelStatus;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button buttonCancel;
        private System.ComponentModel.BackgroundWorker bwscanning;
    }
}
