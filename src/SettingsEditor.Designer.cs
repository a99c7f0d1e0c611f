namespace PhotoSlim {
	partial class SettingsEditor {
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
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
		/// </summary>
		private void InitializeComponent() {
			this.maxWidthLabel = new System.Windows.Forms.Label();
			this.maxWidthUpDown = new System.Windows.Forms.NumericUpDown();
			this.maxHeightLabel = new System.Windows.Forms.Label();
			this.maxHeightUpDown = new System.Windows.Forms.NumericUpDown();
			this.outputFormatLabel = new System.Windows.Forms.Label();
			this.outputFormatComboBox = new System.Windows.Forms.ComboBox();
			this.jpegQualityLabel = new System.Windows.Forms.Label();
			this.jpegQualityUpDown = new System.Windows.Forms.NumericUpDown();
			this.floatOnTopCheckBox = new System.Windows.Forms.CheckBox();
			this.checkForUpdatesCheckBox = new System.Windows.Forms.CheckBox();
			this.licenseButton = new System.Windows.Forms.Button();
			this.updateCheckButton = new System.Windows.Forms.Button();
			this.resetButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.maxWidthUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.maxHeightUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.jpegQualityUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// maxWidthLabel
			// 
			this.maxWidthLabel.Location = new System.Drawing.Point(12, 15);
			this.maxWidthLabel.Name = "maxWidthLabel";
			this.maxWidthLabel.Size = new System.Drawing.Size(128, 16);
			this.maxWidthLabel.Text = global::PhotoSlim.Properties.Resources.MaxWidth;
			// 
			// maxWidthUpDown
			// 
			this.maxWidthUpDown.Location = new System.Drawing.Point(150, 12);
			this.maxWidthUpDown.Maximum = new decimal(new int[] {20000, 0, 0, 0});
			this.maxWidthUpDown.Minimum = new decimal(new int[] {16, 0, 0, 0});
			this.maxWidthUpDown.Name = "maxWidthUpDown";
			this.maxWidthUpDown.Size = new System.Drawing.Size(80, 20);
			this.maxWidthUpDown.TabIndex = 0;
			// 
			// maxHeightLabel
			// 
			this.maxHeightLabel.Location = new System.Drawing.Point(12, 41);
			this.maxHeightLabel.Name = "maxHeightLabel";
			this.maxHeightLabel.Size = new System.Drawing.Size(128, 16);
			this.maxHeightLabel.Text = global::PhotoSlim.Properties.Resources.MaxHeight;
			// 
			// maxHeightUpDown
			// 
			this.maxHeightUpDown.Location = new System.Drawing.Point(150, 38);
			this.maxHeightUpDown.Maximum = new decimal(new int[] {20000, 0, 0, 0});
			this.maxHeightUpDown.Minimum = new decimal(new int[] {16, 0, 0, 0});
			this.maxHeightUpDown.Name = "maxHeightUpDown";
			this.maxHeightUpDown.Size = new System.Drawing.Size(80, 20);
			this.maxHeightUpDown.TabIndex = 1;
			// 
			// outputFormatLabel
			// 
			this.outputFormatLabel.Location = new System.Drawing.Point(12, 67);
			this.outputFormatLabel.Name = "outputFormatLabel";
			this.outputFormatLabel.Size = new System.Drawing.Size(128, 16);
			this.outputFormatLabel.Text = global::PhotoSlim.Properties.Resources.OutputFormat;
			// 
			// outputFormatComboBox
			// 
			this.outputFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.outputFormatComboBox.Location = new System.Drawing.Point(150, 64);
			this.outputFormatComboBox.Name = "outputFormatComboBox";
			this.outputFormatComboBox.Size = new System.Drawing.Size(80, 21);
			this.outputFormatComboBox.TabIndex = 2;
			// 
			// jpegQualityLabel
			// 
			this.jpegQualityLabel.Location = new System.Drawing.Point(12, 93);
			this.jpegQualityLabel.Name = "jpegQualityLabel";
			this.jpegQualityLabel.Size = new System.Drawing.Size(128, 16);
			this.jpegQualityLabel.Text = global::PhotoSlim.Properties.Resources.JpegQuality;
			// 
			// jpegQualityUpDown
			// 
			this.jpegQualityUpDown.Location = new System.Drawing.Point(150, 90);
			this.jpegQualityUpDown.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.jpegQualityUpDown.Name = "jpegQualityUpDown";
			this.jpegQualityUpDown.Size = new System.Drawing.Size(80, 20);
			this.jpegQualityUpDown.TabIndex = 3;
			// 
			// floatOnTopCheckBox
			// 
			this.floatOnTopCheckBox.Location = new System.Drawing.Point(12, 120);
			this.floatOnTopCheckBox.Name = "floatOnTopCheckBox";
			this.floatOnTopCheckBox.Size = new System.Drawing.Size(296, 20);
			this.floatOnTopCheckBox.TabIndex = 4;
			this.floatOnTopCheckBox.Text = global::PhotoSlim.Properties.Resources.FloatOnTop;
			// 
			// checkForUpdatesCheckBox
			// 
			this.checkForUpdatesCheckBox.Location = new System.Drawing.Point(12, 144);
			this.checkForUpdatesCheckBox.Name = "checkForUpdatesCheckBox";
			this.checkForUpdatesCheckBox.Size = new System.Drawing.Size(296, 20);
			this.checkForUpdatesCheckBox.TabIndex = 5;
			this.checkForUpdatesCheckBox.Text = global::PhotoSlim.Properties.Resources.CheckForUpdatesAtStart;
			// 
			// licenseButton
			// 
			this.licenseButton.Location = new System.Drawing.Point(12, 176);
			this.licenseButton.Name = "licenseButton";
			this.licenseButton.Size = new System.Drawing.Size(140, 24);
			this.licenseButton.TabIndex = 6;
			this.licenseButton.Text = global::PhotoSlim.Properties.Resources.License;
			this.licenseButton.UseVisualStyleBackColor = true;
			this.licenseButton.Click += new System.EventHandler(this.LicenseButtonClick);
			// 
			// updateCheckButton
			// 
			this.updateCheckButton.Location = new System.Drawing.Point(158, 176);
			this.updateCheckButton.Name = "updateCheckButton";
			this.updateCheckButton.Size = new System.Drawing.Size(150, 24);
			this.updateCheckButton.TabIndex = 7;
			this.updateCheckButton.Text = global::PhotoSlim.Properties.Resources.CheckForUpdatesNow;
			this.updateCheckButton.UseVisualStyleBackColor = true;
			this.updateCheckButton.Click += new System.EventHandler(this.UpdateCheckButtonClick);
			// 
			// resetButton
			// 
			this.resetButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.resetButton.Location = new System.Drawing.Point(12, 214);
			this.resetButton.Name = "resetButton";
			this.resetButton.Size = new System.Drawing.Size(75, 24);
			this.resetButton.TabIndex = 10;
			this.resetButton.Text = global::PhotoSlim.Properties.Resources.Reset;
			this.resetButton.UseVisualStyleBackColor = true;
			this.resetButton.Click += new System.EventHandler(this.ResetButtonClick);
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(152, 214);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 24);
			this.okButton.TabIndex = 8;
			this.okButton.Text = global::PhotoSlim.Properties.Resources.OK;
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.OkButtonClick);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(233, 214);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 24);
			this.cancelButton.TabIndex = 9;
			this.cancelButton.Text = global::PhotoSlim.Properties.Resources.Cancel;
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// SettingsEditor
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(320, 250);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.resetButton);
			this.Controls.Add(this.updateCheckButton);
			this.Controls.Add(this.licenseButton);
			this.Controls.Add(this.checkForUpdatesCheckBox);
			this.Controls.Add(this.floatOnTopCheckBox);
			this.Controls.Add(this.jpegQualityUpDown);
			this.Controls.Add(this.jpegQualityLabel);
			this.Controls.Add(this.outputFormatComboBox);
			this.Controls.Add(this.outputFormatLabel);
			this.Controls.Add(this.maxHeightUpDown);
			this.Controls.Add(this.maxHeightLabel);
			this.Controls.Add(this.maxWidthUpDown);
			this.Controls.Add(this.maxWidthLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingsEditor";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = global::PhotoSlim.Properties.Resources.Settings;
			((System.ComponentModel.ISupportInitialize)(this.maxWidthUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.maxHeightUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.jpegQualityUpDown)).EndInit();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.Label maxWidthLabel;
		private System.Windows.Forms.NumericUpDown maxWidthUpDown;
		private System.Windows.Forms.Label maxHeightLabel;
		private System.Windows.Forms.NumericUpDown maxHeightUpDown;
		private System.Windows.Forms.Label outputFormatLabel;
		private System.Windows.Forms.ComboBox outputFormatComboBox;
		private System.Windows.Forms.Label jpegQualityLabel;
		private System.Windows.Forms.NumericUpDown jpegQualityUpDown;
		private System.Windows.Forms.CheckBox floatOnTopCheckBox;
		private System.Windows.Forms.CheckBox checkForUpdatesCheckBox;
		private System.Windows.Forms.Button licenseButton;
		private System.Windows.Forms.Button updateCheckButton;
		private System.Windows.Forms.Button resetButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
	}
}
