using System;
using System.IO;

namespace PhotoSlim.DestinationFolder
{
	/// <summary>
	/// A folder named after the product inside one of the user's special folders.
	/// </summary>
	public class ProductFolder : IDestinationFolder
	{
		public ProductFolder(string displayNameFormat, Environment.SpecialFolder parent) {
			DisplayName = string.Format(displayNameFormat, Properties.Resources.ProductName);
			FullPath = Path.Combine(Environment.GetFolderPath(parent), Properties.Resources.ProductName);
		}
		
		public string DisplayName { get; private set; }
		public string FullPath { get; private set; }
		
		public void AssureExists() {
			Directory.CreateDirectory(FullPath);
		}
	}
}
