using System;
using System.Configuration;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace PhotoSlim
{
	/// <summary>
	/// The 30-day trial and the licence key, which the vendor's server checks.
	/// </summary>
	public class License
	{
		private const int DEMO_DAYS = 30;
		
		private ServerConnector serverConnector;
		private LicenseSettings settings = LicenseSettings.Default;
		// The server's answer for the stored key, asked once a run.
		private bool? licensed;
		// Made when the web shop is first opened in this run; the purchase check asks for it.
		private string purchaseId;
		
		public License(ServerConnector serverConnector) {
			this.serverConnector = serverConnector;
			if (settings.FirstStart == DateTime.MinValue) {
				settings.FirstStart = DateTime.Today;
				settings.Save();
			}
		}
		
		public bool IsAllowedToRun { get; private set; }
		
		/// <summary>
		/// The whole days left of the trial, from 30 at the first start down to 0.
		/// </summary>
		public int DemoDaysLeft {
			get {
				int daysUsed = (int)(DateTime.Today - settings.FirstStart.Date).TotalDays;
				return Math.Max(0, Math.Min(DEMO_DAYS, DEMO_DAYS - daysUsed));
			}
		}
		
		public bool IsDemoExpired() {
			return DemoDaysLeft == 0;
		}
		
		public bool IsLicensed() {
			if (licensed == null) {
				licensed = IsValidLicenseCode(settings.LicenseCode);
			}
			return licensed.Value;
		}
		
		/// <summary>
		/// Asks the licence server; an empty key or a server that can't be reached makes the key
		/// invalid.
		/// </summary>
		public bool IsValidLicenseCode(string code) {
			if (code == null || code.Trim().Length == 0) {
				return false;
			}
			XmlDocument doc = RequestXml("/license_check?code=" + Uri.EscapeDataString(code.Trim()));
			return doc != null && GetText(doc, "/Response/Valid") == "true";
		}
		
		/// <summary>
		/// Stores a key that IsValidLicenseCode has passed; IsLicensed asks the server about it anew.
		/// </summary>
		public void SetLicenseCode(string code) {
			settings.LicenseCode = code.Trim();
			settings.Save();
			licensed = null;
		}
		
		public void ShowPurchaseDialog() {
			using (LicenseForm licenseForm = new LicenseForm(this)) {
				licenseForm.ShowDialog();
			}
		}
		
		/// <summary>
		/// Sets IsAllowedToRun: licensed or still in the trial. When not, the user is told.
		/// </summary>
		public void MakeLicenseCheck(IWin32Window owner) {
			IsAllowedToRun = IsLicensed() || !IsDemoExpired();
			if (!IsAllowedToRun) {
				MessageBox.Show(owner, string.Format(Properties.Resources.UsingXRequiresLicenseKey, Properties.Resources.ProductName),
				                Properties.Resources.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		
		/// <summary>
		/// The price from the server, or null when it can't be had.
		/// </summary>
		public Price RequestPrice() {
			XmlDocument doc = RequestXml("/price?lang=" + CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
			string amount = doc == null ? null : GetText(doc, "/Response/Amount");
			if (amount == null) {
				return null;
			}
			return new Price(amount, GetText(doc, "/Response/Currency"));
		}
		
		public void OpenWebShop() {
			if (purchaseId == null) {
				purchaseId = Guid.NewGuid().ToString("N");
			}
			Util.Open(serverConnector.BuildUrl("/shop?purchase=" + purchaseId));
		}
		
		/// <summary>
		/// Whether the purchase begun in the web shop in this run has a key by now; a valid one is
		/// stored.
		/// </summary>
		public bool HasPurchasedKeyInThisSession() {
			if (purchaseId == null) {
				return false;
			}
			XmlDocument doc = RequestXml("/purchase_check?purchase=" + purchaseId);
			string code = doc == null ? null : GetText(doc, "/Response/LicenseCode");
			if (!IsValidLicenseCode(code)) {
				return false;
			}
			SetLicenseCode(code);
			return true;
		}
		
		/// <summary>
		/// The server's reply, read as ServerConnector reads its own, or null when it can't be had.
		/// </summary>
		private XmlDocument RequestXml(string path) {
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			try {
				XmlReaderSettings readerSettings = new XmlReaderSettings();
				readerSettings.DtdProcessing = DtdProcessing.Prohibit;
				using (XmlReader reader = XmlReader.Create(serverConnector.BuildUrl(path), readerSettings)) {
					doc.Load(reader);
				}
				return doc;
			} catch (Exception) {
				return null;
			}
		}
		
		private static string GetText(XmlDocument doc, string xpath) {
			XmlNode node = doc.SelectSingleNode(xpath);
			return node == null ? null : node.InnerText;
		}
	}
	
	/// <summary>
	/// Where License keeps the first start and the licence key: apart from UserSettings, so that
	/// the settings dialog's reset leaves them alone.
	/// </summary>
	public sealed class LicenseSettings : ApplicationSettingsBase
	{
		public static readonly LicenseSettings Default = (LicenseSettings)Synchronized(new LicenseSettings());
		
		[UserScopedSetting, DefaultSettingValue("")]
		public string LicenseCode {
			get { return (string)this["LicenseCode"]; }
			set { this["LicenseCode"] = value; }
		}
		
		[UserScopedSetting, DefaultSettingValue("0001-01-01")]
		public DateTime FirstStart {
			get { return (DateTime)this["FirstStart"]; }
			set { this["FirstStart"] = value; }
		}
	}
}
