/*
 * Shrinks image files dropped onto the form into the selected destination folder. A drop is
 * expanded to a list of files, including every file under a dropped directory. A worker thread
 * then filters that list and handles each file in turn: it copies or converts the file when it
 * fits within MaxWidth/MaxHeight, and otherwise scales it down to fit. Each result is saved in the
 * configured output format, and a 40 px thumbnail is added to a locked shared list that
 * DropBox2Paint draws. The worker changes controls only through Invoke. The running, cancelRequest
 * and closeRequest flags tie the Cancel button and window closing to the batch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using PhotoSlim.DestinationFolder;
using PhotoSlim.OutputFormat;
using PhotoSlim.Loader;

namespace PhotoSlim
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Thumbnail width in pixels; each thumbnail's height comes from its aspect ratio, while
		/// the paint layout steps in fixed 42 px cells.
		/// </summary>
		private const int THUMBNAIL_WIDTH = 40;
		/// <summary>
		/// Written by the worker and read by DropBox2Paint, both under a lock on the list itself;
		/// the bitmaps are disposed in MainForm_FormClosed.
		/// </summary>
		private List<Bitmap> thumbnailList = new List<Bitmap>();
		/// <summary>
		/// Assigned only in destinationComboBox_SelectedIndexChanged and read by ProcessFile for
		/// every file.
		/// </summary>
		private IDestinationFolder destinationFolder;
		private BitmapLoader bitmapLoader = new BitmapLoader();
		private FreeFileNameFinder destFileNameFinder = new FreeFileNameFinder();
		private ImageFileFilter imageFileFilter = new ImageFileFilter();
				
		/// <summary>
		/// True from ProcessFiles until the worker's final Invoke; while set, drag-enter and drop
		/// are refused.
		/// </summary>
		private bool running;
		/// <summary>
		/// Volatile because the UI thread writes it and the worker reads it between files.
		/// </summary>
		private volatile bool cancelRequest;
		/// <summary>
		/// Set when the window is closed during a batch, so the worker's final step calls Close.
		/// </summary>
		private bool closeRequest;
		private ServerConnector serverConnector;
		private License license;
		private OutputFormatFactory outputFormatFactory = new OutputFormatFactory();
		private IOutputFormat outputFormat;
		
		public MainForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			Text = Properties.Resources.ProductName;
			
			serverConnector = new ServerConnector();
			license = new License(serverConnector);
		}

		/// <summary>
		/// Runs on the UI thread through Invoke; ticking DontShowAgain persists the suppression
		/// that MakeUpdateCheckThreadStart checks for the same message.
		/// </summary>
		void ShowUpdateCheckMessage(UpdateCheckResult ucr) {
			ServerMessageBox messageBox = new ServerMessageBox();
			messageBox.Owner = this;
			messageBox.Message = ucr.Message;
			messageBox.ShowDialog();
			if (messageBox.DontShowAgain) {
				UserSettings.Default.SuppressLastUpdateCheckMessage = true;
				UserSettings.Default.Save();
			}
		}
		
		/// <summary>
		/// Builds the outline clockwise from the top edge, with corner arcs of diameter 2*radius at
		/// 270, 0, 90 and 180 degrees; GraphicsPath joins each segment to the next.
		/// </summary>
		private void DrawRoundRect(Graphics g, Pen p, float x, float y, float width, float height, float radius)
		{
		  GraphicsPath gp = new GraphicsPath();
		  gp.AddLine(x + radius, y, x + width - (radius * 2), y);
		  gp.AddArc(x + width - (radius * 2), y, radius * 2, radius * 2, 270, 90);
		  gp.AddLine(x + width, y + radius, x + width, y + height - (radius * 2));
		  gp.AddArc(x + width - (radius * 2), y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
		  gp.AddLine(x + width - (radius * 2), y + height, x + radius, y + height);
		  gp.AddArc(x, y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
		  gp.AddLine(x, y + height - (radius * 2), x, y + radius);
		  gp.AddArc(x, y, radius * 2, radius * 2, 180, 90);
		  gp.CloseFigure();
		  g.DrawPath(p, gp);
		  gp.Dispose();
		}
		
		void DropBoxPaint(object sender, PaintEventArgs e)
		{
			Control c = (Control)sender;
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			Pen pen = new Pen(Brushes.Black, 4);
			pen.DashStyle = DashStyle.Dash;
			DrawRoundRect(e.Graphics, pen, 3, 3, c.Width-6, c.Height-6, 15);
			pen.Dispose();
		}
		
		/// <summary>
		/// Painting depends on the control's size, so the whole control is repainted rather than
		/// only the newly exposed area.
		/// </summary>
		void DropBoxResize(object sender, EventArgs e)
		{
			Control c = (Control)sender;
			c.Invalidate();			
		}
		
		void DropBox2Resize(object sender, EventArgs e)
		{
			Control c = (Control)sender;
			c.Invalidate();
		}
		
		/// <summary>
		/// One centered format is shared across paints instead of being created on each one.
		/// </summary>
		readonly StringFormat STRING_FORMAT_CENTER_MIDDLE = new StringFormat(StringFormat.GenericDefault) { Alignment=StringAlignment.Center, LineAlignment=StringAlignment.Center };
		/// <summary>
		/// Tiles the thumbnails in rows from the top-left, each with a 2 px white frame and a
		/// 150-alpha white wash to fade it. A blue dashed border and the centered hint are then
		/// drawn over them. The loop wraps once the next offset passes width - 40: at width 200 the
		/// offsets are 2, 44, 86 and 128, then 170 &gt; 160 wraps, giving four per row.
		/// </summary>
		void DropBox2Paint(object sender, PaintEventArgs e)
		{
			Control c = (Control)sender;
			SolidBrush whiteOpacityBrush = new SolidBrush( Color.FromArgb(150, Color.White) );
			SolidBrush whiteBrush = new SolidBrush( Color.White );
			
			int offset_x = 2;
			int offset_y = 2;
			// The worker thread adds to the list meanwhile, so the loop runs over a copy.
			Bitmap[] thumbnails;
			lock (thumbnailList) {
				thumbnails = thumbnailList.ToArray();
			}
			foreach (Bitmap thumb in thumbnails) {
				e.Graphics.FillRectangle(whiteBrush, offset_x - 2, offset_y - 2, thumb.Width + 4, thumb.Height + 4);
				e.Graphics.DrawImageUnscaled(thumb, new Point(offset_x, offset_y));
				e.Graphics.FillRectangle(whiteOpacityBrush, offset_x, offset_y, thumb.Width, thumb.Height);
				offset_x += THUMBNAIL_WIDTH + 2; // thumb width: 40 + 2 px spacing
				if (offset_x > c.Width - THUMBNAIL_WIDTH) {
					offset_x = 2;
					offset_y += 42; // thumb height: 40 + 2 px spacing
				}
			}
			
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			SolidBrush brush = new SolidBrush( Color.FromArgb(255, 0, 102, 204) );
			Pen pen = new Pen(brush, 3);
			pen.DashStyle = DashStyle.Dash;
			DrawRoundRect(e.Graphics, pen, 10, 10, c.Width-20, c.Height-20, 15);
			
			Font font = new Font("Arial",14,FontStyle.Bold);
			e.Graphics.DrawString(Properties.Resources.DragPictureHere,
			                      font, brush,
			                      new RectangleF(5, 5, c.Width-10, c.Height-10),
			                      STRING_FORMAT_CENTER_MIDDLE);
			font.Dispose();
			pen.Dispose();
			brush.Dispose();
			whiteBrush.Dispose();
			whiteOpacityBrush.Dispose();
		}
		
		/// <summary>
		/// Settings are upgraded only once, because the flag is cleared and saved. The combo box is
		/// filled before any drop can happen, since selecting its index sets destinationFolder
		/// through SelectedIndexChanged.
		/// </summary>
		void MainForm_Load(object sender, EventArgs e)
		{
			if (UserSettings.Default.UpgradeSettings) {
				UserSettings.Default.Upgrade();
				UserSettings.Default.UpgradeSettings = false;
				UserSettings.Default.Save();
			}
			
			filenameLabel.Text = "";
			statusLabel.Visible = false;
			
			progressImage.Visible = false;
			LoadDestinationFolderComboBox();
			LoadSettings();
			LoadPositionAndSize();
			
			// The purchase dialog appears only while unlicensed with fewer than 6 demo days left.
			if (!license.IsLicensed () && license.DemoDaysLeft < 6) {
				license.ShowPurchaseDialog();
			}
			
			MakeUpdateCheck ();
		}

		/// <summary>
		/// Width and height are restored independently. The saved position is used only if both
		/// coordinates are set and the saved rectangle passes Util.IsOnScreen; otherwise the window
		/// goes to the primary screen's right edge, centered vertically. For example, on a
		/// 1920x1080 screen a 300x400 window gets Left 1620 and Top 340.
		/// </summary>
		void LoadPositionAndSize ()
		{
			if (UserSettings.Default.WindowWidth != UserSettings.UNDEFINED_INT) {
				Width = UserSettings.Default.WindowWidth;
			}
			
			if (UserSettings.Default.WindowHeight != UserSettings.UNDEFINED_INT) {
				Height = UserSettings.Default.WindowHeight;
			}
				
			if (UserSettings.Default.WindowPosX == UserSettings.UNDEFINED_INT ||
			    UserSettings.Default.WindowPosY == UserSettings.UNDEFINED_INT ||				    	
				!Util.IsOnScreen(new Rectangle(UserSettings.Default.WindowPosX,
				                               UserSettings.Default.WindowPosY,
				                               UserSettings.Default.WindowWidth,
				                               UserSettings.Default.WindowHeight), 10)) {
				Left =Screen.PrimaryScreen.Bounds.Width - Size.Width;
				Top = Screen.PrimaryScreen.Bounds.Height / 2 - Height / 2;
			} else {
				Left = UserSettings.Default.WindowPosX;
				Top = UserSettings.Default.WindowPosY;				
			}
		}

		/// <summary>
		/// Called at load and after the settings dialog returns OK; the factory is refreshed before
		/// the format is fetched from it.
		/// </summary>
		private void LoadSettings ()
		{
			TopMost = UserSettings.Default.FloatOnTop;
			outputFormatFactory.RefreshSettings();
			outputFormat = outputFormatFactory.GetOutputFormat(UserSettings.Default.OutputFormat);
		}

		private void MakeUpdateCheck()
		{
			if (UserSettings.Default.CheckForUpdates) {
				// A separate thread keeps the network check off the UI thread;
				// MakeUpdateCheckThreadStart sleeps first.
				Thread updateCheckThread = new Thread(new ThreadStart(MakeUpdateCheckThreadStart));
				updateCheckThread.Start();				
			}
		}

		private void MakeUpdateCheckThreadStart ()
		{
			Thread.Sleep(1000); // give license process time to run and user time to interpret results ;)

			UpdateCheckResult ucr = serverConnector.MakeUpdateCheck();
			string lastUpdateCheckMessage = UserSettings.Default.LastUpdateCheckMessage;
			// The old message is kept in a local so the check below still compares against the
			// previous value after the setting is overwritten. A new message also clears the
			// earlier suppression; a failed check changes neither.
			if (!ucr.CouldNotCheck && lastUpdateCheckMessage != ucr.Message) {
				UserSettings.Default.LastUpdateCheckMessage = ucr.Message;
				UserSettings.Default.SuppressLastUpdateCheckMessage = false;
				UserSettings.Default.Save();
			}
			// Example: with "A" stored and suppressed, a new "A" stays hidden. A new "B" is stored
			// with suppression cleared, so it is shown.
			if (ucr.MustShowMessage) {
				// Show message, if
				if (lastUpdateCheckMessage != ucr.Message ||  // a different message is to be displayed
				    !UserSettings.Default.SuppressLastUpdateCheckMessage) {	// OR show it again to user because he has NOT chosen to suppress the message anymore
					try {
						// Invoke blocks this thread until the dialog is closed.
						this.Invoke(new ShowUpdateCheckMessageAction(ShowUpdateCheckMessage), ucr);
					} catch (InvalidOperationException) {} // the window was closed meanwhile; the message comes at the next start
				}
			}
		}

		/// <summary>
		/// Items are added in FolderList order, so a combo index maps straight to a folder. A saved
		/// index out of range makes SelectedIndex throw, and the selection falls back to 0.
		/// </summary>
		void LoadDestinationFolderComboBox() {
			destinationComboBox.Items.Clear();
			foreach (IDestinationFolder destFolder in DestinationFolderSource.Instance.FolderList) {
				destinationComboBox.Items.Add(destFolder.DisplayName);
			}
			try {
				destinationComboBox.SelectedIndex = UserSettings.Default.DestinationFolderIndex;
			} catch (Exception) {
				destinationComboBox.SelectedIndex = 0;
			}			
		}
		
		/// <summary>
		/// Relies on the combo items and FolderList sharing one order.
		/// </summary>
		private IDestinationFolder GetDestinationFolder () {
			return DestinationFolderSource.Instance.FolderList[destinationComboBox.SelectedIndex];
		}
		
		void openFolderLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OpenDestinationFolder ();
		}
		
		/// <summary>
		/// The folder is created first, so opening it also works before any file has been saved.
		/// </summary>
		private void OpenDestinationFolder() {
			IDestinationFolder destFolder = DestinationFolderSource.Instance.FolderList[destinationComboBox.SelectedIndex];
			destFolder.AssureExists();
			Util.Open(destFolder.FullPath);
		}
		
		/// <summary>
		/// Only file drops get the Copy effect; other data keeps the default effect, so they cannot
		/// be dropped.
		/// </summary>
		void dropBox2_DragEnter(object sender, DragEventArgs e)
		{
			if (running) {
				e.Effect = DragDropEffects.None;
				return;
			}
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
		}
		
		void dropBox2_DragDrop(object sender, DragEventArgs e)
		{
			if (running) {
				return;
			}

			// Errors while collecting files are reported here; errors in the worker are not,
			// because ProcessFiles returns as soon as the thread starts.
			try {
				string[] droppedFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
				string[] imageFiles = GetFilesRecursively(droppedFiles);
				ProcessFiles(imageFiles);
				
			} catch (Exception) {
				MessageBox.Show(Properties.Resources.ErrorProcessingFiles, Properties.Resources.Error, 
					                MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Directories expand to all files in all subdirectories. Since IsSupportedFileType returns
		/// true, every entry is kept, and the image check happens in ProcessFilesWorker through
		/// imageFileFilter.
		/// </summary>
		string[] GetFilesRecursively (string[] droppedObjects) {
			List<string> imageFileList = new List<string>();			
			foreach (string fileOrDir in droppedObjects) {
				if (Directory.Exists(fileOrDir)) { // dir
					string[] files = Directory.GetFiles(fileOrDir, "*", SearchOption.AllDirectories);
					foreach (string file in files) {
						if (IsSupportedFileType(file)) {
							imageFileList.Add(file);
						}
					}
				} else if (IsSupportedFileType(fileOrDir)) { // file
					imageFileList.Add(fileOrDir);
				}
			}
			return imageFileList.ToArray();
		}
		
		bool IsSupportedFileType (string filename) {
			return true;
		}

		/// <summary>
		/// State is set on the UI thread before the worker starts, so a second drop is refused at
		/// once.
		/// </summary>
		private void ProcessFiles (string[] filenames) {
			running = true;
			cancelRequest = false;
			progressBar.Value = 0;

			ConfigureProgressUi(true);
			
			Thread thread = new Thread(new ParameterizedThreadStart(ProcessFilesWorker));
			thread.Start(filenames);
		}

		/// <summary>
		/// While running, the bar ends 5 px before the cancel button; when idle, it reaches the
		/// button's right edge. For example, with the bar at left 10 and the button at left 200,
		/// width 75, the widths are 185 and 265.
		/// </summary>
		void ConfigureProgressUi(bool running)
		{
			if (running) {
				statusLabel.Visible = false;
				progressImage.Visible = true;
				cancelButton.Visible = true;
				cancelButton.Enabled = true;
				progressBar.Width = cancelButton.Left - progressBar.Left - 5;	
			} else {
				statusLabel.Visible = true;
				progressImage.Visible = false;
				cancelButton.Visible = false;
				progressBar.Width = cancelButton.Left + cancelButton.Width - progressBar.Left;	
			}
		}

		/// <summary>
		/// Runs on the worker thread. A failing file only adds its name to errorList, and the batch
		/// goes on. cancelRequest is checked after each file, so the current file always finishes.
		/// With no files the loop is skipped, so count 0 is never divided by.
		/// </summary>
		private void ProcessFilesWorker (object filenames) {
			string[] imageFiles = imageFileFilter.FilterImageFiles((string[])filenames);
			
			int count = imageFiles.Length, counter = 0;
			List<string> errorList = new List<string>();
			// one thread is enough to process all images in a given time on a computer. ok, would be a challenge not to do that ;)
			foreach (string filename in imageFiles) {
				FileInfo fileInfo = new FileInfo(filename);
				this.Invoke(new Action(() => {
				    filenameLabel.Text = fileInfo.Name;
				}));
				try {
					ProcessFile(filename);
				} catch (Exception) {
	              	errorList.Add(filename);
				}
				
				++counter;
				this.Invoke(new Action(() => {
			           	// Example: after 3 of 8 files, 3/8*100 = 37.5 truncates to 37. The refresh
			           	// paints the thumbnail just added.
			           	progressBar.Value = (int) (((float)counter / count) * 100);
			           	dropBox2.Refresh();
			    }));
				
				if (cancelRequest)
					break;
			}
			
			// The final UI step clears running before it reports errors and closes any pending
			// window.
			this.Invoke(new Action(() => {
            		running = false;
            		ConfigureProgressUi(false);
            		filenameLabel.Text = Properties.Resources.Done;
            		
            		if (errorList.Count > 0) {
	               		string txt =  Properties.Resources.ErrorCouldNotProcessTheFollowingFiles + ":\n\n";
	               		txt += string.Join("\n", errorList.ToArray());
	               		MessageBox.Show(txt, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            		}
            		if (closeRequest) {
            			Close();
            		}
            	}));
		}
		
		/// <summary>
		/// The destination keeps the input name with the format's extension: "photo.png" with
		/// ".jpg" becomes "photo.jpg" in the destination folder, and destFileNameFinder then
		/// adjusts that name.
		/// </summary>
		private void ProcessFile (string filename) {
			destinationFolder.AssureExists();
			FileInfo inputFile = new FileInfo(filename);
			FileInfo destFile = new FileInfo(Path.ChangeExtension(Path.Combine(destinationFolder.FullPath, inputFile.Name), outputFormat.GetFileExtension()));
			destFile = destFileNameFinder.DetermineDestinationFile(destFile);
			
			using (Bitmap origBitmap = bitmapLoader.LoadBitmap(inputFile)) {
				Bitmap thumbBitmap;
				if (origBitmap.Width <= UserSettings.Default.MaxWidth && origBitmap.Height <= UserSettings.Default.MaxHeight) {
					// copy unchanged
					if (outputFormat.GetFileExtension().Equals(inputFile.Extension)) {
						// With overwrite false, File.Copy throws if the target exists, and the
						// worker records the file as an error.
						File.Copy(inputFile.FullName, destFile.FullName, false);
					} else { // convert file to new format
						outputFormat.SaveBitmap(origBitmap, destFile.FullName);
					}
					thumbBitmap = ResizeBitmap(origBitmap, THUMBNAIL_WIDTH, (int) (THUMBNAIL_WIDTH / ((float)origBitmap.Width / origBitmap.Height)));
				} else {	// resize
					Bitmap resizedBitmap = null;
					// Fits the image into MaxWidth x MaxHeight. With a 1024x1024 limit, 4000x3000
					// gives height 768 at width 1024, so it becomes 1024x768. For 3000x4000 that
					// height would be 1365 > 1024, so the width is computed for height 1024,
					// giving 768x1024.
					if (GetAspectRatioHeightForBitmap(origBitmap, UserSettings.Default.MaxWidth) > UserSettings.Default.MaxHeight) {
						resizedBitmap = ResizeBitmap(origBitmap, GetAspectRatioWidthForBitmap(origBitmap, UserSettings.Default.MaxHeight), UserSettings.Default.MaxHeight);
					} else {
						resizedBitmap = ResizeBitmap(origBitmap, UserSettings.Default.MaxWidth, GetAspectRatioHeightForBitmap(origBitmap, UserSettings.Default.MaxWidth));
					}

					outputFormat.SaveBitmap(resizedBitmap, destFile.FullName);
					thumbBitmap = ResizeBitmap(resizedBitmap, THUMBNAIL_WIDTH, (int) (THUMBNAIL_WIDTH / ((float)resizedBitmap.Width / resizedBitmap.Height)));
					resizedBitmap.Dispose();
				}
				// The list takes ownership of the thumbnail; ResizeBitmap returned a new bitmap.
				lock (thumbnailList) {
					thumbnailList.Add(thumbBitmap);
				}
			}
		}
		
		/// <summary>
		/// Calculates a height and keeps aspect ratio.
		/// </summary>
		private int GetAspectRatioHeightForBitmap(Bitmap b, int width) {
			// The cast truncates toward zero: 1024 / (4000/3000) = 768.0 gives 768.
			return (int) (width / ((float)b.Width / b.Height));
		}
		
		/// <summary>
		/// Calculates a width and keeps aspect ratio.
		/// </summary>
		private int GetAspectRatioWidthForBitmap(Bitmap b, int height) {
			return (int) (height / ((float)b.Height / b.Width));
		}
		
		private Bitmap ResizeBitmap(Bitmap b, int nWidth, int nHeight)
		{
		    // Stretches the whole source onto a new bitmap of exactly the requested size; the
		    // caller owns the result.
		    Bitmap result = new Bitmap(nWidth,nHeight);
		    using (Graphics g = Graphics.FromImage(result)) {
		        g.DrawImage(b,0,0,nWidth,nHeight);
		    }
		    return result;
		}
		
		void destinationComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			destinationFolder = GetDestinationFolder();
		}
		
		/// <summary>
		/// Reached only when no batch runs, because closing during a run is cancelled and deferred
		/// to the worker.
		/// </summary>
		void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			foreach (Bitmap b in thumbnailList) {
				b.Dispose();
			}
		}
		
		void settingsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// On OK the settings are applied again; the window is repositioned only when the
			// dialog reset the settings.
			using (SettingsEditor se = new SettingsEditor(license, serverConnector)) {
                if (se.ShowDialog() == DialogResult.OK) {
			   		LoadSettings();
			   		if (se.HadReset) {
			   			LoadPositionAndSize();
			   		}
                }
            }
		}
		
		void MainForm_Shown(object sender, EventArgs e)
		{
			// The license check runs once the form is visible, so it can use the form as owner;
			// when running is not allowed, the window closes.
			license.MakeLicenseCheck(this);
			if (!license.IsAllowedToRun) {
				Close();
			}
		}

		void DropBox2Click(object sender, EventArgs e)
		{
			OpenDestinationFolder();
		}
		
		/// <summary>
		/// When idle, this saves position, size and the destination index; any failure while saving
		/// is ignored so closing is never blocked.
		/// </summary>
		void MainFormFormClosing(object sender, FormClosingEventArgs e)
		{
			// The worker still updates this window, so a running batch stops after the current
			// file and closes the window then.
			if (running) {
				cancelRequest = true;
				closeRequest = true;
				e.Cancel = true;
				return;
			}
			try {
				UserSettings.Default.WindowPosX = Location.X;
				UserSettings.Default.WindowPosY = Location.Y;
				UserSettings.Default.WindowWidth = Size.Width;
				UserSettings.Default.WindowHeight = Size.Height;
				UserSettings.Default.DestinationFolderIndex = destinationComboBox.SelectedIndex;
				UserSettings.Default.Save();
			} catch (Exception) {} // ignore, eg when user changes the handled dirs and one is missing because he has changed the source dir ;)
		}
		
		void CancelButtonClick(object sender, EventArgs e)
		{
			// The worker stops after its current file. Disabling the button prevents repeated
			// clicks until ConfigureProgressUi hides it.
			cancelRequest = true;
			cancelButton.Enabled = false;
		}
	}
}
