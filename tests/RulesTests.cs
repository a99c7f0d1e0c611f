/*
 * Checks three rules on their own, with no form or settings: which names count as pictures, how a
 * free output name is picked, and when a window counts as on screen.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PhotoSlim.Loader;
using Xunit;

namespace PhotoSlim.Tests
{
	public class RulesTests
	{
		[Fact]
		public void ImageFilterKeepsImagesInAnyCaseAndDropsTheRest() {
			// Extensions match in any letter case; a bare "jpg" with no dot is dropped, and so is
			// notes.txt.
			Assert.Equal(new[] { "a.JPG", "b.jpeg", "c.Png", "d.gif" },
			             new ImageFileFilter().FilterImageFiles(new[] { "a.JPG", "b.jpeg", "notes.txt", "c.Png", "jpg", "d.gif" }));
		}
		
		[Fact]
		public void FreeNameIsTheFirstNumberNotTaken() {
			string folder = Directory.CreateDirectory(Path.Combine(TestEnvironment.Home, "names")).FullName;
			FileInfo file = new FileInfo(Path.Combine(folder, "a.jpg"));
			Assert.Equal(file.FullName, new FreeFileNameFinder().DetermineDestinationFile(file).FullName);
			File.WriteAllText(file.FullName, "");
			File.WriteAllText(Path.Combine(folder, "a (2).jpg"), "");
			// Numbering starts at 2: with a.jpg and a (2).jpg taken, a (3).jpg is chosen.
			Assert.Equal(Path.Combine(folder, "a (3).jpg"), new FreeFileNameFinder().DetermineDestinationFile(file).FullName);
		}
		
		[Fact]
		public void OnScreenWhenEnoughOfTheWindowIsOnAScreen() {
			Rectangle screen = Screen.PrimaryScreen.Bounds;
			// With a minimum of 10 pixels, a window starting 10 pixels before the right edge shows
			// exactly 10 and counts; one starting 9 before shows only 9 and does not.
			Assert.True(Util.IsOnScreen(new Rectangle(screen.Right - 10, 0, 300, 400), 10));
			Assert.False(Util.IsOnScreen(new Rectangle(screen.Right - 9, 0, 300, 400), 10));
			Assert.False(Util.IsOnScreen(new Rectangle(0, screen.Bottom + 50, 300, 400), 10));
		}
	}
}
