using System;
using System.IO;

namespace PhotoSlim.Loader
{
	public class FreeFileNameFinder
	{
		/// <summary>
		/// Returns the file when its name is free, else the first free "name (2).ext",
		/// "name (3).ext", ... in the same folder.
		/// </summary>
		public FileInfo DetermineDestinationFile(FileInfo file) {
			string name = Path.GetFileNameWithoutExtension(file.Name);
			string path = file.FullName;
			for (int number = 2; File.Exists(path); number++) {
				path = Path.Combine(file.DirectoryName, name + " (" + number + ")" + file.Extension);
			}
			return new FileInfo(path);
		}
	}
}
