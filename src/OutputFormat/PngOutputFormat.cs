/*
 * Writes a bitmap as a PNG file; it has no settings of its own.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace PhotoSlim.OutputFormat
{
	public class PngOutputFormat : IOutputFormat
	{
		public string GetFileExtension() {
			return ".png";
		}
		
		public void SaveBitmap(Bitmap bitmap, string path) {
			bitmap.Save(path, ImageFormat.Png);
		}
	}
}
