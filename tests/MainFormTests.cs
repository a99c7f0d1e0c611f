/*
 * Drives MainForm the way a user would. Helpers build blank pictures of a given size and format
 * and simulate a drop by calling the private drop handler with a FileDrop DataObject. They then
 * wait on the form's private running flag until the batch ends. Output maps a
 * DestinationFolderSource index to a file path, or to the folder itself when the name is empty.
 * The tests cover window placement, how a batch shrinks, converts, renames and warns, repainting
 * during a batch, cancelling, and remembering the chosen folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PhotoSlim.DestinationFolder;
using Xunit;
using static PhotoSlim.Tests.TestEnvironment;

namespace PhotoSlim.Tests
{
	public class MainFormTests
	{
		public MainFormTests() {
			Reset();
		}
		
		public static string MakePicture(string folder, string name, int width, int height, ImageFormat format) {
			Directory.CreateDirectory(folder);
			using (Bitmap bitmap = new Bitmap(width, height)) {
				bitmap.Save(Path.Combine(folder, name), format);
			}
			return Path.Combine(folder, name);
		}
		
		public static Size SizeOf(string file) {
			using (Image image = Image.FromFile(file)) {
				return image.Size;
			}
		}
		
		/// <summary>
		/// Drops the files on the drop area and waits for the batch; returns the warnings shown.
		/// </summary>
		public static List<string> Drop(MainForm form, params string[] paths) {
			return AnswerDialogs(() => {
				StartDrop(form, paths);
				// WaitFor pumps messages, so the form's updates and any warning boxes are handled
				// until running turns false.
				WaitFor(() => !Field<bool>(form, "running"));
			}, CloseAny);
		}
		
		static void StartDrop(MainForm form, params string[] paths) {
			DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
			Call(form, "dropBox2_DragDrop", form, drop);
		}
		
		static string Output(int folderIndex, string name) {
			return Path.Combine(DestinationFolderSource.Instance.FolderList[folderIndex].FullPath, name);
		}
		
		[Fact]
		public void StartDocksAtTheRightEdgeAndThenComesBackWhereItWasClosed() {
			MainForm form = StartMainForm();
			Assert.Equal(Properties.Resources.ProductName, form.Text);
			Assert.Equal(DestinationFolderSource.Instance.FolderList.Select(f => f.DisplayName),
			             Field<ComboBox>(form, "destinationComboBox").Items.Cast<string>());
			// On a first start the window sits against the right edge of the primary screen, so
			// Left equals the screen width minus the window width.
			Assert.Equal(Screen.PrimaryScreen.Bounds.Width - form.Width, form.Left);
			form.SetBounds(100, 120, 320, 450);
			form.Close();
			
			form = StartMainForm();
			Assert.Equal(new Rectangle(100, 120, 320, 450), form.Bounds);
			form.Close();
		}
		
		[Fact]
		public void DropShrinksCopiesAndConvertsPicturesAndWarnsOfUnreadableOnes() {
			string dropped = Path.Combine(Home, "dropped");
			MakePicture(dropped, "wide.jpg", 3000, 1500, ImageFormat.Jpeg);
			MakePicture(Path.Combine(dropped, "sub"), "tall.png", 1000, 3000, ImageFormat.Png);
			MakePicture(dropped, "small.png", 100, 50, ImageFormat.Png);
			string small = MakePicture(dropped, "small.jpg", 80, 40, ImageFormat.Jpeg);
			File.WriteAllText(Path.Combine(dropped, "notes.txt"), "not a picture");
			File.WriteAllText(Path.Combine(dropped, "x.jpg"), "not a picture either");
			MainForm form = StartMainForm();
			
			List<string> warnings = Drop(form, dropped);
			Assert.Contains("x.jpg", warnings.Single());
			// Pictures are shrunk to fit 1024 wide and 768 high with their proportions kept:
			// 3000×1500 becomes 1024×512, and 1000×3000 is scaled by 768/3000 = 0.256 to 256×768.
			// The picture from the subfolder lands in the same output folder.
			Assert.Equal(new Size(1024, 512), SizeOf(Output(0, "wide.jpg")));
			Assert.Equal(new Size(256, 768), SizeOf(Output(0, "tall.jpg")));
			// The 100×50 PNG is not enlarged, and because small.jpg already holds its JPEG name it
			// gets the next free name.
			Assert.Equal(new Size(100, 50), SizeOf(Output(0, "small (2).jpg")));
			Assert.Equal(File.ReadAllBytes(small), File.ReadAllBytes(Output(0, "small.jpg")));
			// There are four outputs: the text file is skipped without a warning, and the
			// unreadable x.jpg yields only the one warning.
			Assert.Equal(4, Directory.GetFiles(Output(0, "")).Length);
			Assert.Equal(100, Field<ProgressBar>(form, "progressBar").Value);
			Assert.Equal(4, Field<List<Bitmap>>(form, "thumbnailList").Count);
			Assert.Equal(Properties.Resources.Done, Field<Label>(form, "filenameLabel").Text);
			
			// Dropping a picture whose name is already in the output folder writes it under the
			// next free name instead of overwriting.
			Drop(form, Path.Combine(dropped, "wide.jpg"));
			Assert.True(File.Exists(Output(0, "wide (2).jpg")));
			form.Close();
		}
		
		[Fact]
		public void TheDropAreaRepaintsWhileTheBatchAddsThumbnails() {
			string dropped = Path.Combine(Home, "many");
			for (int i = 0; i < 40; i++) {
				MakePicture(dropped, i + ".png", 400, 300, ImageFormat.Png);
			}
			Exception thrown = null;
			// Painting errors during the batch reach Application.ThreadException; the handler
			// keeps the exception so the loop can stop and the final assert can fail.
			System.Threading.ThreadExceptionEventHandler paintFailed = (sender, e) => thrown = e.Exception;
			Application.ThreadException += paintFailed;
			MainForm form = StartMainForm();
			for (int drop = 0; drop < 3 && thrown == null; drop++) {
				StartDrop(form, dropped);
				while (Field<bool>(form, "running")) {
					// Refresh forces an immediate paint while the batch keeps adding thumbnails.
					Field<Control>(form, "dropBox2").Refresh();
					Application.DoEvents();
				}
			}
			Application.ThreadException -= paintFailed;
			form.Close();
			Assert.Null(thrown);
		}
		
		[Fact]
		public void CancelOrClosingStopsTheBatchAfterTheCurrentFile() {
			string dropped = Path.Combine(Home, "batch");
			for (int i = 0; i < 5; i++) {
				MakePicture(dropped, i + ".png", 2000, 2000, ImageFormat.Png);
			}
			MainForm form = StartMainForm();
			StartDrop(form, dropped);
			Call(form, "CancelButtonClick", form, EventArgs.Empty);
			WaitFor(() => !Field<bool>(form, "running"));
			// Cancelling right after the start still finishes the file in progress, so exactly one
			// output exists.
			Assert.Single(Directory.GetFiles(Output(0, "")));
			
			StartDrop(form, dropped);
			form.Close();
			// Closing during a batch is put off: the form stays undisposed until the current file
			// is done, which leaves one more output.
			Assert.False(form.IsDisposed);
			WaitFor(() => form.IsDisposed);
			Assert.Equal(2, Directory.GetFiles(Output(0, "")).Length);
		}
		
		[Fact]
		public void TheChosenFolderTakesTheNextDropAndComesBackAtTheNextStart() {
			string picture = MakePicture(Path.Combine(Home, "one"), "one.jpg", 50, 50, ImageFormat.Jpeg);
			MainForm form = StartMainForm();
			Field<ComboBox>(form, "destinationComboBox").SelectedIndex = 1;
			Drop(form, picture);
			Assert.True(File.Exists(Output(1, "one.jpg")));
			form.Close();
			
			form = StartMainForm();
			Assert.Equal(1, Field<ComboBox>(form, "destinationComboBox").SelectedIndex);
			form.Close();
		}
		
		[Fact]
		public void OpenFolderCreatesTheFolderAndHandsItToTheDesktopsOpener() {
			MainForm form = StartMainForm();
			Call(form, "openFolderLinkLabel_LinkClicked", form, null);
			Assert.True(Directory.Exists(Output(0, "")));
			WaitFor(() => File.Exists(OpenedFile) && File.ReadAllText(OpenedFile).Length > 0);
			// Trim drops the newline that echo adds in the xdg-open script.
			Assert.Equal(Output(0, ""), File.ReadAllText(OpenedFile).Trim());
			form.Close();
		}
	}
}
