using System;
using System.Drawing;
using System.IO;

namespace PhotoSlim.Loader
{
	public class BitmapLoader
	{
		/// <summary>
		/// Loads the picture into memory and closes the file, so the file is not kept locked.
		/// </summary>
		public Bitmap LoadBitmap(FileInfo file) {
			using (FileStream stream = file.OpenRead()) {
				using (Image image = Image.FromStream(stream)) {
					return new Bitmap(image);
				}
			}
		}
	}
}
