/*
 * Writes a bitmap as a JPEG file at the quality in Quality, which
 * OutputFormatFactory.RefreshSettings copies from the user's settings.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace PhotoSlim.OutputFormat
{
	public class JpegOutputFormat : IOutputFormat
	{
		/// <summary>
		/// The JPEG quality, from 0 to 100.
		/// </summary>
		public int Quality { get; set; }
		
		public string GetFileExtension() {
			return ".jpg";
		}
		
		public void SaveBitmap(Bitmap bitmap, string path) {
			// Looks up the JPEG encoder by format id, because only the codec overload of Save
			// takes the quality parameter.
			ImageCodecInfo jpegCodec = Array.Find(ImageCodecInfo.GetImageEncoders(), codec => codec.FormatID == ImageFormat.Jpeg.Guid);
			using (EncoderParameters parameters = new EncoderParameters(1)) {
				parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)Quality);
				bitmap.Save(path, jpegCodec, parameters);
			}
		}
	}
}
