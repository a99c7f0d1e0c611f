/*
 * Tests the settings dialog, reached through MainForm's private link handler. EditSettings hands
 * the opened SettingsEditor to a callback that presses its buttons. Results are checked both on
 * the next drop and after reloading the saved settings. Further tests cover resetting and the two
 * ways of checking for updates against the local server.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PhotoSlim.DestinationFolder;
using Xunit;
using static PhotoSlim.Tests.TestEnvironment;

namespace PhotoSlim.Tests
{
	public class SettingsTests
	{
		public SettingsTests() {
			Reset();
		}
		
		/// <summary>
		/// Opens the settings dialog by its link and lets edit work in it before it closes.
		/// </summary>
		static void EditSettings(MainForm form, Action<SettingsEditor> edit) {
			AnswerDialogs(() => Call(form, "settingsLink_LinkClicked", form, null), dialog => {
				// The callback has to close the modal dialog through one of its buttons, or the
				// link handler would not return.
				edit((SettingsEditor)dialog);
				return true;
			});
		}
		
		[Fact]
		public void OkAppliesTheSettingsAtOnceAndKeepsThemWhileCancelDropsThem() {
			string picture = MainFormTests.MakePicture(Path.Combine(Home, "in"), "big.jpg", 1000, 500, ImageFormat.Jpeg);
			MainForm form = StartMainForm();
			bool zeroRefused = false;
			EditSettings(form, editor => {
				try {
					// A width of 0 is below the control's minimum and throws, which the test
					// records instead of failing.
					Field<NumericUpDown>(editor, "maxWidthUpDown").Value = 0;
				} catch (ArgumentOutOfRangeException) {
					zeroRefused = true;
				}
				Field<NumericUpDown>(editor, "maxWidthUpDown").Value = 200;
				Field<ComboBox>(editor, "outputFormatComboBox").SelectedItem = "PNG";
				Field<Button>(editor, "okButton").PerformClick();
			});
			EditSettings(form, editor => {
				Field<NumericUpDown>(editor, "maxWidthUpDown").Value = 300;
				Field<Button>(editor, "cancelButton").PerformClick();
			});
			Assert.True(zeroRefused);
			
			MainFormTests.Drop(form, picture);
			string output = Path.Combine(DestinationFolderSource.Instance.FolderList[0].FullPath, "big.png");
			// The second edit's 300 was cancelled, so the 1000×500 picture is shrunk to the 200
			// width confirmed with OK, giving 200×100, and written as PNG.
			Assert.Equal(new Size(200, 100), MainFormTests.SizeOf(output));
			// Reload reads back what was saved, which shows that OK also stored the values.
			UserSettings.Default.Reload();
			Assert.Equal(200, UserSettings.Default.MaxWidth);
			Assert.Equal("PNG", UserSettings.Default.OutputFormat);
			form.Close();
		}
		
		[Fact]
		public void ResetRestoresTheDefaultsButNotTheTrialAndDocksTheWindowAgain() {
			LicenseSettings.Default.FirstStart = DateTime.Today.AddDays(-3);
			LicenseSettings.Default.Save();
			UserSettings.Default.MaxWidth = 300;
			UserSettings.Default.WindowPosX = 10;
			UserSettings.Default.WindowPosY = 10;
			UserSettings.Default.WindowWidth = 300;
			UserSettings.Default.WindowHeight = 400;
			UserSettings.Default.Save();
			MainForm form = StartMainForm();
			Assert.Equal(10, form.Left);
			
			EditSettings(form, editor => Field<Button>(editor, "resetButton").PerformClick());
			UserSettings.Default.Reload();
			LicenseSettings.Default.Reload();
			Assert.Equal(1024, UserSettings.Default.MaxWidth);
			// Reset brings MaxWidth back to 1024 but leaves the trial's first start, kept in
			// LicenseSettings, as it was.
			Assert.Equal(DateTime.Today.AddDays(-3), LicenseSettings.Default.FirstStart);
			Assert.Equal(Screen.PrimaryScreen.Bounds.Width - form.Width, form.Left);
			form.Close();
		}
		
		[Fact]
		public void UpdateMessageComesBackUntilDontShowAgainIsTickedAndThenOnlyWhenItChanges() {
			MainForm form = StartMainForm();
			// Runs the update check directly, and ticks or clears the don't-show-again box on each
			// message before closing it.
			Func<bool, List<string>> check = tick => AnswerDialogs(() => Call(form, "MakeUpdateCheckThreadStart"), dialog => {
				Field<CheckBox>(dialog, "dontShowAgainCheckBox").Checked = tick;
				return CloseAny(dialog);
			});
			using (StartServer("2.0")) {
				Assert.Contains("Version 2.0 is available.", check(false).Single());
				// Ticking the box on the second showing stops that message afterwards. Without a
				// server, or with the same version again, nothing appears, but a new version
				// brings a message back.
				Assert.Single(check(true));
				Assert.Empty(check(false));
			}
			Assert.Empty(check(false));
			using (StartServer("2.0")) {
				Assert.Empty(check(false));
			}
			using (StartServer("3.0")) {
				Assert.Contains("Version 3.0 is available.", check(false).Single());
				form.Close();
				Exception thrown = null;
				// After the form is closed, a check from another thread must not throw.
				Thread thread = new Thread(() => { try { Call(form, "MakeUpdateCheckThreadStart"); } catch (Exception e) { thrown = e; } });
				thread.Start();
				thread.Join();
				Assert.Null(thrown);
			}
		}
		
		[Fact]
		public void CheckForUpdatesButtonShowsTheMessageOrThatTheCheckFailed() {
			MainForm form = StartMainForm();
			SettingsEditor editor = new SettingsEditor(Field<License>(form, "license"), Field<ServerConnector>(form, "serverConnector"));
			using (StartServer("2.0")) {
				Assert.Contains("Version 2.0 is available.", AnswerDialogs(() => Call(editor, "UpdateCheckButtonClick", editor, EventArgs.Empty), CloseAny).Single());
			}
			Assert.Contains(Properties.Resources.UpdateCheckFailed, AnswerDialogs(() => Call(editor, "UpdateCheckButtonClick", editor, EventArgs.Empty), CloseAny).Single());
			form.Close();
		}
	}
}
