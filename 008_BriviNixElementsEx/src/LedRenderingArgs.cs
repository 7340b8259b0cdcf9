/*
 * Carries drawing settings for LED segments: on/off colors and segment size are fixed by the
 * constructor, while the Graphics target and X/Y position stay settable afterwards.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BriviNix.ElementsEx
{
	public class LedRenderingArgs
	{
		/// <summary>
		/// Null until the Graphics setter is called, because the constructor does not take a
		/// Graphics.
		/// </summary>
		private Graphics _graphics;
		private Color _onColor;
		private Color _offColor;
		private int _segmentSize;
		/// <summary>
		/// X and Y start at 0 until set.
		/// </summary>
		private int _x;
		private int _y;

		public LedRenderingArgs(Color onColor, Color offColor, int segmentSize)
		{
            _onColor = onColor;
            _offColor = offColor;
            _segmentSize = segmentSize;
		}
	
		public Graphics Graphics
		{
			get {return _graphics;}
			set	{_graphics = value;}
		}

		public Color OnColor
		{
			get {return _onColor;}
		}

		public Color OffColor
		{
			get {return _offColor;}
		}

		public int SegmentSize
		{
			get {return _segmentSize;}
		}

		public int X
		{
			get {return _x;}
			set	{_x = value;}
		}

		public int Y
		{
			get {return _y;}
			set	{_y = value;}
		}
	}
}
