using System;
using System.Collections.Generic;
using System.IO;

namespace PhotoSlim.Loader
{
	public class ImageFileFilter
	{
		private static readonly HashSet<string> IMAGE_EXTENSIONS = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
			".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff"
		};
		
		/// <summary>
		/// Keeps the files whose extension is that of an image, in any case, and drops the rest.
		/// </summary>
		public string[] FilterImageFiles(string[] filenames) {
			List<string> imageFiles = new List<string>();
			foreach (string filename in filenames) {
				if (IMAGE_EXTENSIONS.Contains(Path.GetExtension(filename))) {
					imageFiles.Add(filename);
				}
			}
			return imageFiles.ToArray();
		}
	}
}
