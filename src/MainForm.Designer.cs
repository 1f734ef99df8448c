namespace UnlockFiles_2012_04_26
{
    partial class MainForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only created when the designer adds components that need it, so it may
            // be null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. Texts set here are replaced by localized strings in the
        /// MainForm constructor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.originalFileLabel = new System.Windows.Forms.Label();
			this.origFileTextBox = new System.Windows.Forms.TextBox();
			this.lockedFileLabel = new System.Windows.Forms.Label();
			this.lockedFileTextBox = new System.Windows.Forms.TextBox();
			this.browseOriginalButton = new System.Windows.Forms.Button();
			this.browseLockedButton = new System.Windows.Forms.Button();
			this.unlockSingleFileButton = new System.Windows.Forms.Button();
			this.unlockFolderButton = new System.Windows.Forms.Button();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.decryptedFilesLabel = new System.Windows.Forms.Label();
			this.decryptedFileCountLabel = new System.Windows.Forms.Label();
			this.unlockProgressBar = new System.Windows.Forms.ProgressBar();
			this.progressLabel = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.copyrightLinkLabel = new System.Windows.Forms.LinkLabel();
			this.filesListView = new UnlockFiles_2012_04_26.DoubleBufferedListView();
			this.pathColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.recFormatColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// originalFileLabel
			// 
			this.originalFileLabel.AutoSize = true;
			this.originalFileLabel.Location = new System.Drawing.Point(9, 138);
			this.originalFileLabel.Name = "originalFileLabel";
			this.originalFileLabel.Size = new System.Drawing.Size(61, 13);
			this.originalFileLabel.TabIndex = 3;
			this.originalFileLabel.Text = "Original file:";
			// 
			// origFileTextBox
			// 
			this.origFileTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.origFileTextBox.Location = new System.Drawing.Point(122, 135);
			this.origFileTextBox.Name = "origFileTextBox";
			this.origFileTextBox.Size = new System.Drawing.Size(752, 20);
			this.origFileTextBox.TabIndex = 4;
			this.origFileTextBox.TextChanged += new System.EventHandler(this.origFileTextBox_TextChanged);
			// 
			// lockedFileLabel
			// 
			this.lockedFileLabel.AutoSize = true;
			this.lockedFileLabel.Location = new System.Drawing.Point(9, 109);
			this.lockedFileLabel.Name = "lockedFileLabel";
			this.lockedFileLabel.Size = new System.Drawing.Size(62, 13);
			this.lockedFileLabel.TabIndex = 0;
			this.lockedFileLabel.Text = "Locked file:";
			// 
			// lockedFileTextBox
			// 
			this.lockedFileTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.lockedFileTextBox.Location = new System.Drawing.Point(122, 106);
			this.lockedFileTextBox.Name = "lockedFileTextBox";
			this.lockedFileTextBox.Size = new System.Drawing.Size(752, 20);
			this.lockedFileTextBox.TabIndex = 1;
			this.lockedFileTextBox.TextChanged += new System.EventHandler(this.lockedFileTextBox_TextChanged);
			// 
			// browseOriginalButton
			// 
			this.browseOriginalButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.browseOriginalButton.Location = new System.Drawing.Point(880, 133);
			this.browseOriginalButton.Name = "browseOriginalButton";
			this.browseOriginalButton.Size = new System.Drawing.Size(100, 23);
			this.browseOriginalButton.TabIndex = 5;
			this.browseOriginalButton.Text = "Browse...";
			this.browseOriginalButton.UseVisualStyleBackColor = true;
			this.browseOriginalButton.Click += new System.EventHandler(this.browseOriginalButton_Click);
			// 
			// browseLockedButton
			// 
			this.browseLockedButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.browseLockedButton.Location = new System.Drawing.Point(880, 104);
			this.browseLockedButton.Name = "browseLockedButton";
			this.browseLockedButton.Size = new System.Drawing.Size(100, 23);
			this.browseLockedButton.TabIndex = 2;
			this.browseLockedButton.Text = "Browse...";
			this.browseLockedButton.UseVisualStyleBackColor = true;
			this.browseLockedButton.Click += new System.EventHandler(this.browseLockedButton_Click);
			// 
			// unlockSingleFileButton
			// 
			this.unlockSingleFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.unlockSingleFileButton.Enabled = false;
			this.unlockSingleFileButton.Location = new System.Drawing.Point(614, 419);
			this.unlockSingleFileButton.Name = "unlockSingleFileButton";
			this.unlockSingleFileButton.Size = new System.Drawing.Size(180, 23);
			this.unlockSingleFileButton.TabIndex = 7;
			this.unlockSingleFileButton.Text = "Unlock single file...";
			this.unlockSingleFileButton.UseVisualStyleBackColor = true;
			this.unlockSingleFileButton.Click += new System.EventHandler(this.unlockSingleFileButton_Click);
			// 
			// unlockFolderButton
			// 
			this.unlockFolderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.unlockFolderButton.Enabled = false;
			this.unlockFolderButton.Location = new System.Drawing.Point(800, 419);
			this.unlockFolderButton.Name = "unlockFolderButton";
			this.unlockFolderButton.Size = new System.Drawing.Size(180, 23);
			this.unlockFolderButton.TabIndex = 8;
			this.unlockFolderButton.Text = "Unlock folder...";
			this.unlockFolderButton.UseVisualStyleBackColor = true;
			this.unlockFolderButton.Click += new System.EventHandler(this.unlockFolderButton_Click);
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.Location = new System.Drawing.Point(9, 70);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(466, 26);
			this.descriptionLabel.TabIndex = 11;
			this.descriptionLabel.Text = "Please select a pair of a locked file and its original version.\r\nThis is required" +
				" to extract the encryption key (some known standard files are automatically test" +
				"ed).";
			// 
			// decryptedFilesLabel
			// 
			this.decryptedFilesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.decryptedFilesLabel.AutoSize = true;
			this.decryptedFilesLabel.Location = new System.Drawing.Point(9, 414);
			this.decryptedFilesLabel.Name = "decryptedFilesLabel";
			this.decryptedFilesLabel.Size = new System.Drawing.Size(80, 13);
			this.decryptedFilesLabel.TabIndex = 12;
			this.decryptedFilesLabel.Text = "Decrypted files:";
			// 
			// decryptedFileCountLabel
			// 
			this.decryptedFileCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.decryptedFileCountLabel.Location = new System.Drawing.Point(165, 414);
			this.decryptedFileCountLabel.Name = "decryptedFileCountLabel";
			this.decryptedFileCountLabel.Size = new System.Drawing.Size(49, 13);
			this.decryptedFileCountLabel.TabIndex = 13;
			this.decryptedFileCountLabel.Text = "1000000";
			this.decryptedFileCountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// unlockProgressBar
			// 
			this.unlockProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.unlockProgressBar.Location = new System.Drawing.Point(290, 414);
			this.unlockProgressBar.Name = "unlockProgressBar";
			this.unlockProgressBar.Size = new System.Drawing.Size(80, 13);
			this.unlockProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.unlockProgressBar.TabIndex = 14;
			// 
			// progressLabel
			// 
			this.progressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.progressLabel.AutoSize = true;
			this.progressLabel.Location = new System.Drawing.Point(225, 414);
			this.progressLabel.Name = "progressLabel";
			this.progressLabel.Size = new System.Drawing.Size(51, 13);
			this.progressLabel.TabIndex = 15;
			this.progressLabel.Text = "Progress:";
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(7)))));
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(992, 62);
			this.panel1.TabIndex = 16;
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
			this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panel2.Location = new System.Drawing.Point(830, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(162, 62);
			this.panel2.TabIndex = 0;
			// 
			// copyrightLinkLabel
			// 
			this.copyrightLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.copyrightLinkLabel.AutoSize = true;
			this.copyrightLinkLabel.Location = new System.Drawing.Point(9, 436);
			this.copyrightLinkLabel.Name = "copyrightLinkLabel";
			this.copyrightLinkLabel.Size = new System.Drawing.Size(206, 13);
			this.copyrightLinkLabel.TabIndex = 17;
			this.copyrightLinkLabel.TabStop = true;
			this.copyrightLinkLabel.Text = "(c) 2012 Dalrotia Operations GmbH && Co. KG";
			this.copyrightLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.copyrightLinkLabel_LinkClicked);
			// 
			// filesListView
			// 
			this.filesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			            | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.filesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.pathColumnHeader,
									this.recFormatColumnHeader});
			this.filesListView.Location = new System.Drawing.Point(12, 162);
			this.filesListView.Name = "filesListView";
			this.filesListView.Size = new System.Drawing.Size(968, 239);
			this.filesListView.TabIndex = 6;
			this.filesListView.UseCompatibleStateImageBehavior = false;
			this.filesListView.View = System.Windows.Forms.View.Details;
			// 
			// pathColumnHeader
			// 
			this.pathColumnHeader.Text = "Path";
			this.pathColumnHeader.Width = 800;
			// 
			// recFormatColumnHeader
			// 
			this.recFormatColumnHeader.Text = "Recognized format";
			this.recFormatColumnHeader.Width = 120;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(992, 460);
			this.Controls.Add(this.copyrightLinkLabel);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.progressLabel);
			this.Controls.Add(this.unlockProgressBar);
			this.Controls.Add(this.decryptedFileCountLabel);
			this.Controls.Add(this.decryptedFilesLabel);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.unlockFolderButton);
			this.Controls.Add(this.unlockSingleFileButton);
			this.Controls.Add(this.filesListView);
			this.Controls.Add(this.browseLockedButton);
			this.Controls.Add(this.browseOriginalButton);
			this.Controls.Add(this.lockedFileTextBox);
			this.Controls.Add(this.lockedFileLabel);
			this.Controls.Add(this.origFileTextBox);
			this.Controls.Add(this.originalFileLabel);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(700, 350);
			this.Name = "MainForm";
			this.Text = "Dalrotia Ransom File Unlocker";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label originalFileLabel;
		private System.Windows.Forms.TextBox origFileTextBox;
		private System.Windows.Forms.Label lockedFileLabel;
		private System.Windows.Forms.TextBox lockedFileTextBox;
		private System.Windows.Forms.Button browseOriginalButton;
		private System.Windows.Forms.Button browseLockedButton;
		/// <summary>
		/// A custom list view type, used in place of the standard ListView.
		/// </summary>
		private UnlockFiles_2012_04_26.DoubleBufferedListView filesListView;
		private System.Windows.Forms.ColumnHeader pathColumnHeader;
		private System.Windows.Forms.ColumnHeader recFormatColumnHeader;
		private System.Windows.Forms.Button unlockSingleFileButton;
		private System.Windows.Forms.Button unlockFolderButton;
		private System.Windows.Forms.Label descriptionLabel;
		private System.Windows.Forms.Label decryptedFilesLabel;
		private System.Windows.Forms.Label decryptedFileCountLabel;
		private System.Windows.Forms.ProgressBar unlockProgressBar;
		private System.Windows.Forms.Label progressLabel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.LinkLabel copyrightLinkLabel;
    }
}
