namespace PhotoSlim
{
    partial class LicenseForm
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseForm));
            this.headLabel = new System.Windows.Forms.Label();
            this.infoLabel = new System.Windows.Forms.Label();
            this.licenseKeyLabel = new System.Windows.Forms.Label();
            this.licenseTextBox = new System.Windows.Forms.TextBox();
            this.infoLabel2 = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.infoLabel3 = new System.Windows.Forms.Label();
            this.purchaseButton = new System.Windows.Forms.Button();
            this.priceLabel = new System.Windows.Forms.Label();
            this.purchaseDetectTimer = new System.Windows.Forms.Timer(this.components);
            this.paypalPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.paypalPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // headLabel
            // 
            this.headLabel.AccessibleDescription = null;
            this.headLabel.AccessibleName = null;
            resources.ApplyResources(this.headLabel, "headLabel");
            this.headLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.headLabel.Name = "headLabel";
            // 
            // infoLabel
            // 
            this.infoLabel.AccessibleDescription = null;
            this.infoLabel.AccessibleName = null;
            resources.ApplyResources(this.infoLabel, "infoLabel");
            this.infoLabel.Font = null;
            this.infoLabel.Name = "infoLabel";
            // 
            // licenseKeyLabel
            // 
            this.licenseKeyLabel.AccessibleDescription = null;
            this.licenseKeyLabel.AccessibleName = null;
            resources.ApplyResources(this.licenseKeyLabel, "licenseKeyLabel");
            this.licenseKeyLabel.Name = "licenseKeyLabel";
            // 
            // licenseTextBox
            // 
            this.licenseTextBox.AccessibleDescription = null;
            this.licenseTextBox.AccessibleName = null;
            resources.ApplyResources(this.licenseTextBox, "licenseTextBox");
            this.licenseTextBox.BackgroundImage = null;
            this.licenseTextBox.Font = null;
            this.licenseTextBox.Name = "licenseTextBox";
            // 
            // infoLabel2
            // 
            this.infoLabel2.AccessibleDescription = null;
            this.infoLabel2.AccessibleName = null;
            resources.ApplyResources(this.infoLabel2, "infoLabel2");
            this.infoLabel2.Font = null;
            this.infoLabel2.Name = "infoLabel2";
            // 
            // okButton
            // 
            this.okButton.AccessibleDescription = null;
            this.okButton.AccessibleName = null;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.BackgroundImage = null;
            this.okButton.Font = null;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleDescription = null;
            this.cancelButton.AccessibleName = null;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.BackgroundImage = null;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Font = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // infoLabel3
            // 
            this.infoLabel3.AccessibleDescription = null;
            this.infoLabel3.AccessibleName = null;
            resources.ApplyResources(this.infoLabel3, "infoLabel3");
            this.infoLabel3.Font = null;
            this.infoLabel3.Name = "infoLabel3";
            // 
            // purchaseButton
            // 
            this.purchaseButton.AccessibleDescription = null;
            this.purchaseButton.AccessibleName = null;
            resources.ApplyResources(this.purchaseButton, "purchaseButton");
            this.purchaseButton.BackgroundImage = null;
            this.purchaseButton.Font = null;
            this.purchaseButton.Name = "purchaseButton";
            this.purchaseButton.UseVisualStyleBackColor = true;
            this.purchaseButton.Click += new System.EventHandler(this.purchaseButton_Click);
            // 
            // priceLabel
            // 
            this.priceLabel.AccessibleDescription = null;
            this.priceLabel.AccessibleName = null;
            resources.ApplyResources(this.priceLabel, "priceLabel");
            this.priceLabel.Font = null;
            this.priceLabel.Name = "priceLabel";
            // 
            // purchaseDetectTimer
            // 
            this.purchaseDetectTimer.Interval = 2000;
            this.purchaseDetectTimer.Tick += new System.EventHandler(this.purchaseDetectTimer_Tick);
            // 
            // paypalPictureBox
            // 
            this.paypalPictureBox.AccessibleDescription = null;
            this.paypalPictureBox.AccessibleName = null;
            resources.ApplyResources(this.paypalPictureBox, "paypalPictureBox");
            this.paypalPictureBox.BackgroundImage = null;
            this.paypalPictureBox.Font = null;
            this.paypalPictureBox.Image = global::PhotoSlim.Properties.Resources.paypal_logo;
            this.paypalPictureBox.ImageLocation = null;
            this.paypalPictureBox.Name = "paypalPictureBox";
            this.paypalPictureBox.TabStop = false;
            this.paypalPictureBox.Click += new System.EventHandler(this.PaypalPictureBoxClick);
            // 
            // LicenseForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.paypalPictureBox);
            this.Controls.Add(this.priceLabel);
            this.Controls.Add(this.purchaseButton);
            this.Controls.Add(this.infoLabel3);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.infoLabel2);
            this.Controls.Add(this.licenseTextBox);
            this.Controls.Add(this.licenseKeyLabel);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.headLabel);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseForm";
            this.Load += new System.EventHandler(this.LicenseForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.paypalPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
