namespace zenreRio
{
    partial class ReviewForm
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

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelRating = new System.Windows.Forms.Label();
            this.comboBoxRating = new System.Windows.Forms.ComboBox();
            this.labelReview = new System.Windows.Forms.Label();
            this.textBoxReview = new System.Windows.Forms.TextBox();
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(12, 12);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(400, 20);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "How do you rate the product?";
            // 
            // labelRating
            // 
            this.labelRating.Location = new System.Drawing.Point(12, 44);
            this.labelRating.Name = "labelRating";
            this.labelRating.Size = new System.Drawing.Size(110, 17);
            this.labelRating.TabIndex = 1;
            this.labelRating.Text = "Your rating:";
            // 
            // comboBoxRating
            // 
            this.comboBoxRating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRating.Items.AddRange(new object[] {
            "1 - Poor",
            "2 - Fair",
            "3 - Good",
            "4 - Very good",
            "5 - Excellent"});
            this.comboBoxRating.Location = new System.Drawing.Point(130, 41);
            this.comboBoxRating.Name = "comboBoxRating";
            this.comboBoxRating.Size = new System.Drawing.Size(120, 21);
            this.comboBoxRating.TabIndex = 2;
            // 
            // labelReview
            // 
            this.labelReview.Location = new System.Drawing.Point(12, 74);
            this.labelReview.Name = "labelReview";
            this.labelReview.Size = new System.Drawing.Size(110, 17);
            this.labelReview.TabIndex = 3;
            this.labelReview.Text = "Your review:";
            // 
            // textBoxReview
            // 
            this.textBoxReview.Location = new System.Drawing.Point(15, 92);
            this.textBoxReview.Multiline = true;
            this.textBoxReview.Name = "textBoxReview";
            this.textBoxReview.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxReview.Size = new System.Drawing.Size(397, 120);
            this.textBoxReview.TabIndex = 4;
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(256, 222);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(75, 25);
            this.buttonSend.TabIndex = 5;
            this.buttonSend.Text = "Send";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(337, 222);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // ReviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(424, 259);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.textBoxReview);
            this.Controls.Add(this.labelReview);
            this.Controls.Add(this.comboBoxRating);
            this.Controls.Add(this.labelRating);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReviewForm";
            this.ShowInTaskbar = false;
            this.Text = "Submit Review";
            this.Load += new System.EventHandler(this.ReviewForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelRating;
        private System.Windows.Forms.ComboBox comboBoxRating;
        private System.Windows.Forms.Label labelReview;
        private System.Windows.Forms.TextBox textBoxReview;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Button buttonCancel;
    }
}
