using System.Drawing;

namespace BriviNix.ElementsEx.Bitmaps
{
	/// <summary>
	/// Bitmaps of the Elements controls. The library's art is missing, so each one is a blank
	/// 16 x 16 placeholder.
	/// </summary>
	public class Utilities
	{
		public static Bitmap LoadBitmap(string name)
		{
			return new Bitmap(16, 16);
		}
	}
}
