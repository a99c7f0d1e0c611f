/*
 * Shows a license dialog whose texts depend on the License passed in, with three cases: licensed,
 * demo expired, or demo still running. The user can enter a key, which okButton_Click validates
 * and stores, or start a purchase, which opens the web shop and starts a timer that polls whether
 * a key was bought in this session. On load, an unlicensed user also gets a price fetched on a
 * background thread and written to the label on the UI thread through Invoke. Every handler reads
 * the same License instance, so it must be set before any event fires.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace PhotoSlim
{
    public partial class LicenseForm : Form
    {
        private string productName = Properties.Resources.ProductName;
        private Label headLabel;
        private Label infoLabel;
        private Label licenseKeyLabel;
        private TextBox licenseTextBox;
        private Label infoLabel2;
        private Button okButton;
        private Button cancelButton;
        private Label infoLabel3;
        private Button purchaseButton;
        private Label priceLabel;
        private System.Windows.Forms.Timer purchaseDetectTimer;
        private System.ComponentModel.IContainer components;
        private PictureBox paypalPictureBox;

        /// <summary>
        /// The license is dereferenced right away, so it must not be null; the checks run in order,
        /// so a licensed copy never shows demo texts.
        /// </summary>
        public LicenseForm(License license)
        {
            InitializeComponent();
            this.License = license;

            if (this.License.IsLicensed())
            {
                this.headLabel.Text = string.Format(Properties.Resources.XIsPropertyLicensed, productName);
                this.infoLabel.Text = Properties.Resources.ThanksForYourSupport;
                // Only the licensed case hides the key entry, leaving just the head texts and a
                // Close button.
                this.SetLicenseKeyFormVisible(false);
            }
            else if (this.License.IsDemoExpired())
            {
                this.headLabel.Text = string.Format(Properties.Resources.ThanksForUsingX, productName);
                this.infoLabel.Text = string.Format(Properties.Resources.UsingXRequiresLicenseKey, productName);
                this.infoLabel2.Text = Properties.Resources.IfYouDontHaveALicenseKey;
            }
            else
            {
                this.headLabel.Text = string.Format(Properties.Resources.TestXForYMoreDays, productName, this.License.DemoDaysLeft);
                this.infoLabel.Text = string.Format(Properties.Resources.IfYouHaveLicenseEnterItBelow, productName);
                this.infoLabel2.Text = Properties.Resources.IfYouDontHaveALicenseKey;
            }
        }

        public License License
        {
            get;
            set;
        }

        private void SetLicenseKeyFormVisible(bool visible)
        {
            // cancelButton is left out of this list, so the dialog can always be closed.
            Control[] toDisable = new Control[] { this.infoLabel2, this.infoLabel3, this.purchaseButton, this.paypalPictureBox, this.licenseKeyLabel, this.licenseTextBox, this.okButton };
            foreach(Control control in toDisable)
            {
                control.Visible = visible;
            }
            this.cancelButton.Text = Properties.Resources.Close;
        }

        private void purchaseButton_Click(object sender, EventArgs e)
        {
            this.License.OpenWebShop();
            // The timer ticks every 2000 ms until a purchase is detected or the form closes.
            this.purchaseDetectTimer.Start();
        }

        private void purchaseDetectTimer_Tick(object sender, EventArgs e)
        {
            if (this.License.HasPurchasedKeyInThisSession())
            {
                SayThankYou();
                this.Close();
            }
        }

        private static void SayThankYou()
        {
            // This method is static, so it reads the product name from resources instead of the
            // productName field.
            MessageBox.Show(string.Format(Properties.Resources.ThanksForPurchasingX, Properties.Resources.ProductName), Properties.Resources.ThankYou, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only key closes the dialog like Cancel while the demo is still
            // running, for example with 5 days left. After expiry, a blank key falls through to
            // validation and gets the error instead.
            if (this.licenseTextBox.Text.Trim().Equals(string.Empty) && !this.License.IsDemoExpired())
            { 
                this.Close();
            }
            else if (this.License.IsValidLicenseCode(this.licenseTextBox.Text))
            {
                // The text is stored as entered, untrimmed, the same string that was validated.
                this.License.SetLicenseCode(this.licenseTextBox.Text);
                SayThankYou();
                this.Close();
            }
            else
            {
                MessageBox.Show(Properties.Resources.InvalidLicenseKey, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void LicenseForm_Load(object sender, EventArgs e)
        {
            if (!this.License.IsLicensed())
            {
                this.ShowPriceInfoAsync();
            }
        }

        private void ShowPriceInfoAsync()
        {
            // RequestPrice runs off the UI thread so a slow request cannot freeze the dialog;
            // IsBackground keeps the thread from holding the process open.
            new Thread(() =>
                { 
                    Price price = this.License.RequestPrice();
                    if (price != null)
                    {
                        try
                        {
                            // Invoke marshals the label update onto the UI thread. Errors are
                            // ignored, for example when the form has already closed before the
                            // price arrives.
                            this.Invoke((Action) delegate() {
                                // The price is appended to the label's resource text, so it is
                                // shown once for each load.
                                this.priceLabel.Text = this.priceLabel.Text + price.ToString();
                                this.priceLabel.Visible = true;
                            });
                        }
                        catch (Exception)
                        {
                            // IGNORE
                        }
                    }
                }) { IsBackground = true }.Start();
        }

        private void PaypalPictureBoxClick(object sender, EventArgs e)
        {
            // Clicking the logo starts the same purchase flow; the handler ignores its arguments,
            // so nulls are passed.
            this.purchaseButton_Click(null, null);
        }
    }
}
