/*
 * Keeps each per-user setting as a typed property over the string-keyed store of
 * ApplicationSettingsBase, with its default given in the attribute. The settings dialog reads and
 * writes them through Default, stores them with Save and puts the defaults back with Reset, while
 * the licence data lives apart in LicenseSettings.
 */
using System;
using System.Configuration;

namespace PhotoSlim
{
	/// <summary>
	/// The settings that MainForm and the settings dialog use, saved per user.
	/// </summary>
	public sealed class UserSettings : ApplicationSettingsBase
	{
		/// <summary>
		/// Stands for a window size or position not stored yet: the Window settings default to
		/// -2147483648, which is int.MinValue.
		/// </summary>
		public const int UNDEFINED_INT = int.MinValue;
		
		/// <summary>
		/// Synchronized wraps the one shared instance so that its properties can be read and set
		/// from more than one thread.
		/// </summary>
		private static UserSettings defaultInstance = (UserSettings)Synchronized(new UserSettings());
		
		public static UserSettings Default {
			get { return defaultInstance; }
		}
		
		[UserScopedSetting, DefaultSettingValue("True")]
		public bool UpgradeSettings {
			get { return (bool)this["UpgradeSettings"]; }
			set { this["UpgradeSettings"] = value; }
		}
		
		[UserScopedSetting, DefaultSettingValue("-2147483648")]
		public int WindowWidth {
			get { return (int)this["WindowWidth"]; }
			set { this["WindowWidth"] = value; }
		}
		
		[UserScopedSetting, DefaultSettingValue("-2147483648")]
		public int WindowHeight {
			get { return (int)this["WindowHeight"]; }
			set { this["WindowHeight"] = value; }
		}
		
		[UserScopedSetting, DefaultSettingValue("-2147483648")]
		public int WindowPosX {
			get { return (int)this["WindowPosX"]; }
			set { this["WindowPosX"] = value; }
		}
		
		[UserScopedSetting, DefaultSettingValue("-2147483648")]
		public int WindowPosY {
			get { return (int)this["WindowPosY"]; }
			set { this["WindowPosY"] = value; }
		}
		
		[UserScopedSetting, DefaultSettingValue("True")]
		public bool FloatOnTop {
			get { return (bool)this["FloatOnTop"]; }
			set { this["FloatOnTop"] = value; }
		}
		
		/// <summary>
		/// One of OutputFormatFactory.FORMAT_NAMES; the factory turns any other value, an empty one
		/// included, into JPEG.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("JPEG")]
		public string OutputFormat {
			get { return (string)this["OutputFormat"]; }
			set { this["OutputFormat"] = value; }
		}
		
		/// <summary>
		/// Copied into JpegOutputFormat.Quality by RefreshSettings; the dialog's field allows 1 to
		/// 100.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("85")]
		public int JpegQuality {
			get { return (int)this["JpegQuality"]; }
			set { this["JpegQuality"] = value; }
		}
		
		[UserScopedSetting, DefaultSettingValue("True")]
		public bool CheckForUpdates {
			get { return (bool)this["CheckForUpdates"]; }
			set { this["CheckForUpdates"] = value; }
		}
		
		[UserScopedSetting, DefaultSettingValue("")]
		public string LastUpdateCheckMessage {
			get { return (string)this["LastUpdateCheckMessage"]; }
			set { this["LastUpdateCheckMessage"] = value; }
		}
		
		[UserScopedSetting, DefaultSettingValue("False")]
		public bool SuppressLastUpdateCheckMessage {
			get { return (bool)this["SuppressLastUpdateCheckMessage"]; }
			set { this["SuppressLastUpdateCheckMessage"] = value; }
		}
		
		/// <summary>
		/// Position in DestinationFolderSource.FolderList, where 0 is the folder in the user's
		/// pictures.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("0")]
		public int DestinationFolderIndex {
			get { return (int)this["DestinationFolderIndex"]; }
			set { this["DestinationFolderIndex"] = value; }
		}
		
		/// <summary>
		/// Largest width and height in pixels, both kept from 16 to 20000 by the dialog; the
		/// defaults are 1024 by 768.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("1024")]
		public int MaxWidth {
			get { return (int)this["MaxWidth"]; }
			set { this["MaxWidth"] = value; }
		}
		
		[UserScopedSetting, DefaultSettingValue("768")]
		public int MaxHeight {
			get { return (int)this["MaxHeight"]; }
			set { this["MaxHeight"] = value; }
		}
	}
}
