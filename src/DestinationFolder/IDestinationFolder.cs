using System;

namespace PhotoSlim.DestinationFolder
{
	/// <summary>
	/// A folder that the smaller pictures can be written into.
	/// </summary>
	public interface IDestinationFolder
	{
		string DisplayName { get; }
		string FullPath { get; }
		
		/// <summary>
		/// Creates the folder when it does not exist yet.
		/// </summary>
		void AssureExists();
	}
}
