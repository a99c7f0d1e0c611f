namespace PhotoSlim {
	partial class ServerMessageBox {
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
			this.messageLabel = new System.Windows.Forms.Label();
			this.dontShowAgainCheckBox = new System.Windows.Forms.CheckBox();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(12, 12);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(360, 100);
			// 
			// dontShowAgainCheckBox
			// 
			this.dontShowAgainCheckBox.Location = new System.Drawing.Point(12, 122);
			this.dontShowAgainCheckBox.Name = "dontShowAgainCheckBox";
			this.dontShowAgainCheckBox.Size = new System.Drawing.Size(270, 20);
			this.dontShowAgainCheckBox.TabIndex = 1;
			this.dontShowAgainCheckBox.Text = global::PhotoSlim.Properties.Resources.DontShowAgain;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(297, 120);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 24);
			this.okButton.TabIndex = 0;
			this.okButton.Text = global::PhotoSlim.Properties.Resources.OK;
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// ServerMessageBox
			// 
			this.AcceptButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(384, 156);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.dontShowAgainCheckBox);
			this.Controls.Add(this.messageLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ServerMessageBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = global::PhotoSlim.Properties.Resources.ProductName;
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.CheckBox dontShowAgainCheckBox;
		private System.Windows.Forms.Button okButton;
	}
}
