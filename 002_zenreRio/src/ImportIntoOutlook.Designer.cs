namespace zenreRio
{
    partial class ImportIntoOutlook
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportIntoOutlook));
this.fastObjectListView1 = new BrightIdeasSoftware.FastObjectListView();
this.olvColumn3 = new BrightIdeasSoftware.OLVColumn();
this.olvColumn1 = new BrightIdeasSoftware.OLVColumn();
this.olvColumn4 = new BrightIdeasSoftware.OLVColumn();
this.statusStrip1 = new System.Windows.Forms.StatusStrip();
this.button3 = new System.Windows.Forms.Button();
this.buttonImportProcess = new System.Windows.Forms.Button();
this.progressBar1 = new System.Windows.Forms.ProgressBar();
this.label7 = new System.Windows.Forms.Label();
this.labellctype = new System.Windows.Forms.Label();
this.prStatus = new System.Windows.Forms.Label();
this.loadingCircle1 = new MRG.Controls.UI.LoadingCircle();
this.checkBoxMappingFolder = new System.Windows.Forms.CheckBox();
this.label5 = new System.Windows.Forms.Label();
this.comboBoxConversionType = new System.Windows.Forms.ComboBox();
this.textBox1 = new System.Windows.Forms.TextBox();
this.buttonBrowse = new System.Windows.Forms.Button();
this.label3 = new System.Windows.Forms.Label();
((System.ComponentModel.ISupportInitialize)(this.fastObjectListView1)).BeginInit();
this.SuspendLayout();
this.fastObjectListView1.AllColumns.Add(this.olvColumn3);
this.fastObjectListView1.AllColumns.Add(this.olvColumn1);
this.fastObjectListView1.AllColumns.Add(this.olvColumn4);
this.fastObjectListView1.AllowColumnReorder = true;
this.fastObjectListView1.AllowDrop = true;
this.fastObjectListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.fastObjectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
this.olvColumn3,
this.olvColumn1,
this.olvColumn4});
this.fastObjectListView1.Cursor = System.Windows.Forms.Cursors.Default;
this.fastObjectListView1.FullRowSelect = true;
this.fastObjectListView1.GridLines = true;
this.fastObjectListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
this.fastObjectListView1.HeaderWordWrap = true;
this.fastObjectListView1.HideSelection = false;
this.fastObjectListView1.IncludeColumnHeadersInCopy = true;
this.fastObjectListView1.Location = new System.Drawing.Point(10, 254);
this.fastObjectListView1.Name = "fastObjectListView1";
this.fastObjectListView1.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.Submenu;
this.fastObjectListView1.ShowGroups = false;
this.fastObjectListView1.ShowImagesOnSubItems = true;
this.fastObjectListView1.Size = new System.Drawing.Size(599, 200);
this.fastObjectListView1.TabIndex = 6;
this.fastObjectListView1.UseCompatibleStateImageBehavior = false;
this.fastObjectListView1.UseExplorerTheme = true;
this.fastObjectListView1.UseFiltering = true;
this.fastObjectListView1.View = System.Windows.Forms.View.Details;
this.fastObjectListView1.VirtualMode = true;
this.olvColumn3.AspectName = "folder_path";
this.olvColumn3.CellPadding = null;
this.olvColumn3.FillsFreeSpace = true;
this.olvColumn3.Text = "Folder Path";
this.olvColumn3.Width = 181;
this.olvColumn1.AspectName = "loaded_message_count";
this.olvColumn1.CellPadding = null;
this.olvColumn1.Text = "Folders Item";
this.olvColumn1.Width = 120;
this.olvColumn4.AspectName = "saved_message_count";
this.olvColumn4.CellPadding = null;
this.olvColumn4.Text = "Saved Item";
this.olvColumn4.Width = 120;
this.statusStrip1.Location = new System.Drawing.Point(0, 556);
this.statusStrip1.Name = "statusStrip1";
this.statusStrip1.Size = new System.Drawing.Size(621, 22);
this.statusStrip1.TabIndex = 12;
this.statusStrip1.Text = "statusStrip1";
this.button3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(92)))), ((int)(((byte)(115)))));
this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.button3.ForeColor = System.Drawing.Color.White;
this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.button3.Location = new System.Drawing.Point(313, 510);
this.button3.Name = "button3";
this.button3.Size = new System.Drawing.Size(103, 33);
this.button3.TabIndex = 11;
this.button3.Text = "Exit";
this.button3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
this.button3.UseVisualStyleBackColor = false;
this.button3.Click += new System.EventHandler(this.button3_Click);
this.buttonImportProcess.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(181)))), ((int)(((byte)(73)))));
this.buttonImportProcess.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.buttonImportProcess.ForeColor = System.Drawing.Color.White;
this.buttonImportProcess.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.buttonImportProcess.Location = new System.Drawing.Point(137, 510);
this.buttonImportProcess.Name = "buttonImportProcess";
this.buttonImportProcess.Size = new System.Drawing.Size(170, 34);
this.buttonImportProcess.TabIndex = 10;
this.buttonImportProcess.Text = "Convert Now";
this.buttonImportProcess.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
this.buttonImportProcess.UseVisualStyleBackColor = false;
this.buttonImportProcess.Click += new System.EventHandler(this.buttonImportProcess_Click);
this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
this.progressBar1.Location = new System.Drawing.Point(0, 549);
this.progressBar1.Name = "progressBar1";
this.progressBar1.Size = new System.Drawing.Size(621, 7);
this.progressBar1.TabIndex = 16;
this.label7.AutoSize = true;
this.label7.BackColor = System.Drawing.Color.Transparent;
this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label7.Location = new System.Drawing.Point(7, 457);
this.label7.Name = "label7";
this.label7.Size = new System.Drawing.Size(133, 13);
this.label7.TabIndex = 19;
this.label7.Text = "Conversion Process : ";
this.labellctype.AutoSize = true;
this.labellctype.BackColor = System.Drawing.Color.Transparent;
this.labellctype.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
this.labellctype.ForeColor = System.Drawing.Color.Teal;
this.labellctype.Location = new System.Drawing.Point(394, 205);
this.labellctype.Name = "labellctype";
this.labellctype.Size = new System.Drawing.Size(74, 13);
this.labellctype.TabIndex = 29;
this.labellctype.Text = "License Type:";
this.prStatus.AutoSize = true;
this.prStatus.Location = new System.Drawing.Point(12, 480);
this.prStatus.Name = "prStatus";
this.prStatus.Size = new System.Drawing.Size(28, 13);
this.prStatus.TabIndex = 30;
this.prStatus.Text = "-------";
this.loadingCircle1.Active = true;
this.loadingCircle1.Color = System.Drawing.SystemColors.MenuHighlight;
this.loadingCircle1.InnerCircleRadius = 5;
this.loadingCircle1.Location = new System.Drawing.Point(10, 509);
this.loadingCircle1.Name = "loadingCircle1";
this.loadingCircle1.NumberSpoke = 12;
this.loadingCircle1.OuterCircleRadius = 11;
this.loadingCircle1.RotationSpeed = 100;
this.loadingCircle1.Size = new System.Drawing.Size(39, 34);
this.loadingCircle1.SpokeThickness = 2;
this.loadingCircle1.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
this.loadingCircle1.TabIndex = 31;
this.loadingCircle1.Text = "Loading Message";
this.loadingCircle1.Visible = false;
this.checkBoxMappingFolder.AutoSize = true;
this.checkBoxMappingFolder.Location = new System.Drawing.Point(28, 206);
this.checkBoxMappingFolder.Name = "checkBoxMappingFolder";
this.checkBoxMappingFolder.Size = new System.Drawing.Size(223, 17);
this.checkBoxMappingFolder.TabIndex = 47;
this.checkBoxMappingFolder.Text = "When do you want to Upload Root Folder";
this.checkBoxMappingFolder.UseVisualStyleBackColor = true;
this.checkBoxMappingFolder.CheckedChanged += new System.EventHandler(this.checkBoxMappingFolder_CheckedChanged);
this.label5.AutoSize = true;
this.label5.Enabled = false;
this.label5.Location = new System.Drawing.Point(12, 33);
this.label5.Name = "label5";
this.label5.Size = new System.Drawing.Size(96, 13);
this.label5.TabIndex = 76;
this.label5.Text = "Conversion Type : ";
this.comboBoxConversionType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
this.comboBoxConversionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.comboBoxConversionType.FlatStyle = System.Windows.Forms.FlatStyle.System;
this.comboBoxConversionType.FormattingEnabled = true;
this.comboBoxConversionType.Items.AddRange(new object[] {
"CONVERT TO EML (*.eml) - olRFC822_Redemption",
"CONVERT TO EML (*.eml) - olRFC822",
"CONVERT TO EML (*.eml) - olRFC822_Outlook",
"CONVERT TO MSG (*.msg) - olMSG",
"CONVERT TO MSG (*.msg) - olMSGUnicode",
"CONVERT TO Calendar (*.ics) - olVCal",
"CONVERT TO Contact (*.vcf) - olVCard"});
this.comboBoxConversionType.Location = new System.Drawing.Point(14, 53);
this.comboBoxConversionType.Name = "comboBoxConversionType";
this.comboBoxConversionType.Size = new System.Drawing.Size(595, 21);
this.comboBoxConversionType.TabIndex = 75;
this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.textBox1.Enabled = false;
this.textBox1.Location = new System.Drawing.Point(15, 118);
this.textBox1.Name = "textBox1";
this.textBox1.Size = new System.Drawing.Size(481, 20);
this.textBox1.TabIndex = 72;
this.buttonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
this.buttonBrowse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(93)))), ((int)(((byte)(115)))));
this.buttonBrowse.FlatAppearance.BorderColor = System.Drawing.Color.Red;
this.buttonBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.buttonBrowse.ForeColor = System.Drawing.Color.White;
this.buttonBrowse.Location = new System.Drawing.Point(502, 112);
this.buttonBrowse.Name = "buttonBrowse";
this.buttonBrowse.Size = new System.Drawing.Size(107, 29);
this.buttonBrowse.TabIndex = 73;
this.buttonBrowse.Text = "Browse";
this.buttonBrowse.UseVisualStyleBackColor = false;
this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
this.label3.AutoSize = true;
this.label3.Enabled = false;
this.label3.Location = new System.Drawing.Point(12, 97);
this.label3.Name = "label3";
this.label3.Size = new System.Drawing.Size(124, 13);
this.label3.TabIndex = 74;
this.label3.Text = "Select Destination Path :";
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.BackColor = System.Drawing.Color.White;
this.ClientSize = new System.Drawing.Size(621, 578);
this.Controls.Add(this.label5);
this.Controls.Add(this.comboBoxConversionType);
this.Controls.Add(this.textBox1);
this.Controls.Add(this.buttonBrowse);
this.Controls.Add(this.label3);
this.Controls.Add(this.checkBoxMappingFolder);
this.Controls.Add(this.loadingCircle1);
this.Controls.Add(this.prStatus);
this.Controls.Add(this.labellctype);
this.Controls.Add(this.label7);
this.Controls.Add(this.progressBar1);
this.Controls.Add(this.statusStrip1);
this.Controls.Add(this.button3);
this.Controls.Add(this.buttonImportProcess);
this.Controls.Add(this.fastObjectListView1);
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
this.MaximizeBox = false;
this.MinimizeBox = false;
this.Name = "ImportIntoOutlook";
this.ShowInTaskbar = false;
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
this.Text = "Outlook PST to EML Conversion Option";
this.Load += new System.EventHandler(this.ImportIntoOutlook_Load);
(((System.ComponentModel.ISupportInitialize)(this.fastObjectListView1))).EndInit();
this.ResumeLayout(false);
this.PerformLayout();
}

        #endregion
        private BrightIdeasSoftware.FastObjectListView fastObjectListView1;
        private BrightIdeasSoftware.OLVColumn olvColumn3;
        private BrightIdeasSoftware.OLVColumn olvColumn4;
        private System.Windows.Forms.Button buttonImportProcess;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label7;
        private BrightIdeasSoftware.OLVColumn olvColumn1;
        private System.Windows.Forms.Label labellctype;
        private System.Windows.Forms.Label prStatus;
        private MRG.Controls.UI.LoadingCircle loadingCircle1;
        private System.Windows.Forms.CheckBox checkBoxMappingFolder;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxConversionType;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.Label label3;

    }
}
