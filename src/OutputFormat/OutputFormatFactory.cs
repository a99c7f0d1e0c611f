using System;

namespace PhotoSlim.OutputFormat
{
	public class OutputFormatFactory
	{
		/// <summary>
		/// The names of the formats offered, as UserSettings.OutputFormat stores them.
		/// </summary>
		public static readonly string[] FORMAT_NAMES = { "JPEG", "PNG" };
		
		private JpegOutputFormat jpegOutputFormat = new JpegOutputFormat();
		private PngOutputFormat pngOutputFormat = new PngOutputFormat();
		
		/// <summary>
		/// Returns the format of that name; an unknown name gives JPEG, the default.
		/// </summary>
		public IOutputFormat GetOutputFormat(string name) {
			if (name == "PNG") {
				return pngOutputFormat;
			}
			return jpegOutputFormat;
		}
		
		/// <summary>
		/// Rereads the formats' own settings.
		/// </summary>
		public void RefreshSettings() {
			jpegOutputFormat.Quality = UserSettings.Default.JpegQuality;
		}
	}
}
