using System;
using System.Collections.Generic;

namespace PhotoSlim.DestinationFolder
{
	/// <summary>
	/// The folders that the destination list offers, in the order of the list.
	/// </summary>
	public class DestinationFolderSource
	{
		public static readonly DestinationFolderSource Instance = new DestinationFolderSource();
		
		private DestinationFolderSource() {
			FolderList = new List<IDestinationFolder> {
				new ProductFolder(Properties.Resources.FolderInPictures, Environment.SpecialFolder.MyPictures),
				new ProductFolder(Properties.Resources.FolderOnDesktop, Environment.SpecialFolder.DesktopDirectory),
				new ProductFolder(Properties.Resources.FolderInDocuments, Environment.SpecialFolder.MyDocuments)
			};
		}
		
		public List<IDestinationFolder> FolderList { get; private set; }
	}
}
