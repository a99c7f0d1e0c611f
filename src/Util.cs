using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace PhotoSlim
{
	public static class Util
	{
		/// <summary>
		/// Whether at least minVisible pixels of the rectangle, in width and in height, lie on one
		/// of the screens.
		/// </summary>
		public static bool IsOnScreen(Rectangle rectangle, int minVisible) {
			foreach (Screen screen in Screen.AllScreens) {
				Rectangle visible = Rectangle.Intersect(screen.Bounds, rectangle);
				if (visible.Width >= minVisible && visible.Height >= minVisible) {
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Hands a folder or a web page to the desktop's opener. Mono's Process.Start is to pass
		/// what it can't run to xdg-open, but Mono 6.8 gives up with a Win32Exception instead.
		/// </summary>
		public static void Open(string pathOrUrl) {
			try {
				Process.Start(pathOrUrl);
			} catch (Win32Exception) when (Environment.OSVersion.Platform == PlatformID.Unix) {
				Process.Start("xdg-open", "\"" + pathOrUrl + "\"");
			}
		}
	}
}
