using System;
using System.Drawing;

namespace PhotoSlim.OutputFormat
{
	public interface IOutputFormat
	{
		/// <summary>
		/// The extension of the written files, with its dot, such as ".jpg".
		/// </summary>
		string GetFileExtension();
		
		void SaveBitmap(Bitmap bitmap, string path);
	}
}
