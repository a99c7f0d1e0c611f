namespace PhotoSlim {
	partial class MainForm {
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.dropBox2 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.filenameLabel = new System.Windows.Forms.Label();
			this.destinationComboBox = new System.Windows.Forms.ComboBox();
			this.openFolderLinkLabel = new System.Windows.Forms.LinkLabel();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.statusLabel = new System.Windows.Forms.Label();
			this.settingsLink = new System.Windows.Forms.LinkLabel();
			this.progressImage = new System.Windows.Forms.PictureBox();
			this.cancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.progressImage)).BeginInit();
			this.SuspendLayout();
			// 
			// dropBox2
			// 
			this.dropBox2.AllowDrop = true;
			resources.ApplyResources(this.dropBox2, "dropBox2");
			this.dropBox2.BackColor = System.Drawing.Color.White;
			this.dropBox2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.dropBox2.Name = "dropBox2";
			this.dropBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.DropBox2Paint);
			this.dropBox2.Click += new System.EventHandler(this.DropBox2Click);
			this.dropBox2.DragDrop += new System.Windows.Forms.DragEventHandler(this.dropBox2_DragDrop);
			this.dropBox2.Resize += new System.EventHandler(this.DropBox2Resize);
			this.dropBox2.DragEnter += new System.Windows.Forms.DragEventHandler(this.dropBox2_DragEnter);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// filenameLabel
			// 
			resources.ApplyResources(this.filenameLabel, "filenameLabel");
			this.filenameLabel.Name = "filenameLabel";
			// 
			// destinationComboBox
			// 
			resources.ApplyResources(this.destinationComboBox, "destinationComboBox");
			this.destinationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.destinationComboBox.FormattingEnabled = true;
			this.destinationComboBox.Items.AddRange(new object[] {
			resources.GetString("destinationComboBox.Items"),
			resources.GetString("destinationComboBox.Items1"),
			resources.GetString("destinationComboBox.Items2")});
			this.destinationComboBox.Name = "destinationComboBox";
			this.destinationComboBox.SelectedIndexChanged += new System.EventHandler(this.destinationComboBox_SelectedIndexChanged);
			// 
			// openFolderLinkLabel
			// 
			resources.ApplyResources(this.openFolderLinkLabel, "openFolderLinkLabel");
			this.openFolderLinkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
			this.openFolderLinkLabel.Name = "openFolderLinkLabel";
			this.openFolderLinkLabel.TabStop = true;
			this.openFolderLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.openFolderLinkLabel_LinkClicked);
			// 
			// progressBar
			// 
			resources.ApplyResources(this.progressBar, "progressBar");
			this.progressBar.Name = "progressBar";
			// 
			// statusLabel
			// 
			resources.ApplyResources(this.statusLabel, "statusLabel");
			this.statusLabel.ForeColor = System.Drawing.Color.Green;
			this.statusLabel.Name = "statusLabel";
			// 
			// settingsLink
			// 
			resources.ApplyResources(this.settingsLink, "settingsLink");
			this.settingsLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
			this.settingsLink.Name = "settingsLink";
			this.settingsLink.TabStop = true;
			this.settingsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.settingsLink_LinkClicked);
			// 
			// progressImage
			// 
			resources.ApplyResources(this.progressImage, "progressImage");
			this.progressImage.Name = "progressImage";
			this.progressImage.TabStop = false;
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.CancelButtonClick);
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.progressImage);
			this.Controls.Add(this.settingsLink);
			this.Controls.Add(this.dropBox2);
			this.Controls.Add(this.statusLabel);
			this.Controls.Add(this.openFolderLinkLabel);
			this.Controls.Add(this.destinationComboBox);
			this.Controls.Add(this.filenameLabel);
			this.Controls.Add(this.label2);
			this.Icon = global::PhotoSlim.Properties.Resources.logo;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
			((System.ComponentModel.ISupportInitialize)(this.progressImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.PictureBox progressImage;
		private System.Windows.Forms.LinkLabel openFolderLinkLabel;
		private System.Windows.Forms.ComboBox destinationComboBox;
		private System.Windows.Forms.Label filenameLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label dropBox2;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.LinkLabel settingsLink;
	}
}
