/*
 * Exercises the trial and licence rules through License, LicenseForm and MainForm. Each test
 * starts from reset settings and sets the trial's first start in LicenseSettings when it needs an
 * older trial. It starts the local update server only where the server's answers matter.
 * AnswerDialogs answers the dialogs from a timer, and Field and Call reach private controls and
 * handlers by reflection, so renaming those members breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PhotoSlim.Tests.TestEnvironment;

namespace PhotoSlim.Tests
{
	public class LicenseTests
	{
		public LicenseTests() {
			Reset();
		}
		
		static void TrialStartedDaysAgo(int days) {
			LicenseSettings.Default.FirstStart = DateTime.Today.AddDays(-days);
			LicenseSettings.Default.Save();
		}
		
		/// <summary>
		/// Puts the product name in front of the arguments, so the resource's {0} gets the name and
		/// later placeholders get args; Format(TestXForYMoreDays, 4) formats with the name and 4.
		/// </summary>
		static string Format(string resource, params object[] args) {
			return string.Format(resource, new object[] { Properties.Resources.ProductName }.Concat(args).ToArray());
		}
		
		[Fact]
		public void FirstStartGivesThirtyDaysAndNoDialog() {
			MainForm form = null;
			Assert.Empty(AnswerDialogs(() => form = StartMainForm(), CloseAny));
			Assert.Equal(30, Field<License>(form, "license").DemoDaysLeft);
			Assert.True(form.Visible);
			form.Close();
		}
		
		[Fact]
		public void FiveDaysBeforeTheEndTheDialogOpensByItselfWithTheDaysLeftAndThePrice() {
			// A trial started 26 days ago has 30 − 26 = 4 days left, the number asserted below.
			TrialStartedDaysAgo(26);
			using (StartServer("1.0")) {
				List<string> dialogs = AnswerDialogs(() => StartMainForm().Close(),
					dialog => Field<Label>(dialog, "priceLabel").Visible && CloseAny(dialog));
				Assert.Contains(Format(Properties.Resources.TestXForYMoreDays, 4), dialogs.Single());
				Assert.Contains("19.90 EUR", dialogs.Single());
			}
		}
		
		[Fact]
		public void KeysAreCheckedByTheServerAndAnEmptyKeyJustClosesTheDialogDuringTheTrial() {
			using (StartServer("1.0")) {
				LicenseForm dialog = new LicenseForm(new License(new ServerConnector()));
				dialog.Show();
				Field<TextBox>(dialog, "licenseTextBox").Text = "ABCD-1234";
				List<string> errors = AnswerDialogs(() => Field<Button>(dialog, "okButton").PerformClick(), CloseAny);
				Assert.Contains(Properties.Resources.InvalidLicenseKey, errors.Single());
				Assert.Equal("", LicenseSettings.Default.LicenseCode);
				// A refused key leaves the dialog open for another try.
				Assert.False(dialog.IsDisposed);
				
				Field<TextBox>(dialog, "licenseTextBox").Text = " ";
				Field<Button>(dialog, "okButton").PerformClick();
				// A blank key counts as no key and closes the dialog while trial days remain.
				Assert.True(dialog.IsDisposed);
			}
		}
		
		[Fact]
		public void AfterTheTrialAnEmptyKeyIsRefusedAndTheProgramEnds() {
			TrialStartedDaysAgo(31);
			License license = new License(new ServerConnector());
			Assert.Equal(0, license.DemoDaysLeft);
			LicenseForm dialog = new LicenseForm(license);
			dialog.Show();
			Assert.Equal(Format(Properties.Resources.ThanksForUsingX), Field<Label>(dialog, "headLabel").Text);
			Assert.Contains(Properties.Resources.InvalidLicenseKey, AnswerDialogs(() => Field<Button>(dialog, "okButton").PerformClick(), CloseAny).Single());
			dialog.Close();
			
			MainForm form = null;
			List<string> dialogs = AnswerDialogs(() => {
				form = StartMainForm();
				WaitFor(() => form.IsDisposed);
			}, CloseAny);
			// Starting the program after the trial answers two dialogs before the window disposes
			// itself; the second says that a key is required.
			Assert.Equal(2, dialogs.Count);
			Assert.Contains(Format(Properties.Resources.UsingXRequiresLicenseKey), dialogs[1]);
		}
		
		[Fact]
		public void PurchaseOpensTheWebShopAndThenPollsForThePurchase() {
			using (StartServer("1.0")) {
				License license = new License(new ServerConnector());
				Assert.False(license.HasPurchasedKeyInThisSession());
				LicenseForm dialog = new LicenseForm(license);
				dialog.Show();
				Call(dialog, "PaypalPictureBoxClick", dialog, EventArgs.Empty);
				// The xdg-open script writes the URL to OpenedFile; waiting for non-empty text
				// avoids reading the file between its creation and the write.
				WaitFor(() => File.Exists(OpenedFile) && File.ReadAllText(OpenedFile).Length > 0);
				Assert.StartsWith("http://updates.example/shop?purchase=", File.ReadAllText(OpenedFile));
				Assert.True(Field<Timer>(dialog, "purchaseDetectTimer").Enabled);
				Assert.False(license.HasPurchasedKeyInThisSession());
				dialog.Close();
			}
		}
		
		[Fact]
		public void WithoutTheServerNoKeyIsValidAndThereIsNoPrice() {
			License license = new License(new ServerConnector());
			Assert.False(license.IsValidLicenseCode("ABCD-1234"));
			Assert.Null(license.RequestPrice());
			Assert.False(license.IsLicensed());
		}
	}
}
