using System;
using System.Windows.Forms;
using PhotoSlim.OutputFormat;

namespace PhotoSlim
{
	/// <summary>
	/// Edits the settings that MainForm reads. OK saves them, Cancel drops them, Reset restores the
	/// defaults.
	/// </summary>
	public partial class SettingsEditor : Form
	{
		private License license;
		private ServerConnector serverConnector;
		
		public SettingsEditor(License license, ServerConnector serverConnector)
		{
			InitializeComponent();
			this.license = license;
			this.serverConnector = serverConnector;
			
			outputFormatComboBox.Items.AddRange(OutputFormatFactory.FORMAT_NAMES);
			maxWidthUpDown.Value = UserSettings.Default.MaxWidth;
			maxHeightUpDown.Value = UserSettings.Default.MaxHeight;
			// Mono saves a setting left at its default as empty, which the factory reads as JPEG, the first.
			outputFormatComboBox.SelectedIndex = Math.Max(0, Array.IndexOf(OutputFormatFactory.FORMAT_NAMES, UserSettings.Default.OutputFormat));
			jpegQualityUpDown.Value = UserSettings.Default.JpegQuality;
			floatOnTopCheckBox.Checked = UserSettings.Default.FloatOnTop;
			checkForUpdatesCheckBox.Checked = UserSettings.Default.CheckForUpdates;
		}
		
		/// <summary>
		/// Whether the defaults were restored, so that MainForm reloads its position and size.
		/// </summary>
		public bool HadReset { get; private set; }
		
		void OkButtonClick(object sender, EventArgs e)
		{
			UserSettings.Default.MaxWidth = (int)maxWidthUpDown.Value;
			UserSettings.Default.MaxHeight = (int)maxHeightUpDown.Value;
			UserSettings.Default.OutputFormat = (string)outputFormatComboBox.SelectedItem;
			UserSettings.Default.JpegQuality = (int)jpegQualityUpDown.Value;
			UserSettings.Default.FloatOnTop = floatOnTopCheckBox.Checked;
			UserSettings.Default.CheckForUpdates = checkForUpdatesCheckBox.Checked;
			UserSettings.Default.Save();
		}
		
		void ResetButtonClick(object sender, EventArgs e)
		{
			// The licence key and the first start are kept in LicenseSettings, which this leaves alone.
			UserSettings.Default.Reset();
			UserSettings.Default.Save();
			HadReset = true;
		}
		
		void LicenseButtonClick(object sender, EventArgs e)
		{
			license.ShowPurchaseDialog();
		}
		
		void UpdateCheckButtonClick(object sender, EventArgs e)
		{
			UpdateCheckResult ucr = serverConnector.MakeUpdateCheck();
			if (ucr.CouldNotCheck) {
				MessageBox.Show(this, Properties.Resources.UpdateCheckFailed, Properties.Resources.Error,
				                MessageBoxButtons.OK, MessageBoxIcon.Error);
			} else {
				MessageBox.Show(this, ucr.MustShowMessage ? ucr.Message : Properties.Resources.NoUpdateMessage,
				                Properties.Resources.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
	}
}
