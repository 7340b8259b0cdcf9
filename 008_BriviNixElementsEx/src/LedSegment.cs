using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace BriviNix.ElementsEx
{
	/// <summary>
	/// The segments of a LedLabel: their style (by name, see LedLabel.SegmentStyles) and size.
	/// </summary>
	public class LedSegment
	{
		private const string defaultStyleName = "Fourteen Segment";
		private int _size = 1;
		private LedSegmentStyle _style = LedLabel.FindSegmentStyle(defaultStyleName);

		public event EventHandler SizeChanged;
		public event EventHandler StyleChanged;

		/// <summary>
		/// Segment size, 1 or more; a character is 17 x 30 pixels times the size.
		/// </summary>
		[DefaultValue(1)]
		public int Size
		{
			get { return _size; }
			set
			{
				int size = value < 1 ? 1 : value;
				if (_size != size)
				{
					_size = size;
					if (SizeChanged != null)
						SizeChanged(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Name of a registered LedSegmentStyle; an unknown name throws.
		/// </summary>
		[DefaultValue(defaultStyleName)]
		public string Style
		{
			get { return _style.StyleName; }
			set
			{
				if (_style.StyleName != value)
				{
					_style = LedLabel.FindSegmentStyle(value);
					if (StyleChanged != null)
						StyleChanged(this, EventArgs.Empty);
				}
			}
		}

		[Browsable(false)]
		public int CharacterHeight
		{
			get { return _style.CharacterHeight(_size); }
		}

		[Browsable(false)]
		public int CharacterWidth
		{
			get { return _style.CharacterWidth(_size); }
		}

		public bool RenderChar(char ch, char punctuation, LedRenderingArgs args)
		{
			return _style.RenderChar(ch, punctuation, args);
		}

		public override string ToString()
		{
			return Style + ", " + _size;
		}
	}

	/// <summary>
	/// A segment style drawn from a table of characters. Segments are named by the letters of
	/// cSegmentNames, whose index is the bit in LedCharacterSegments: a top, b upper right,
	/// c lower right, d bottom, e lower left, f upper left, g/G middle left/right, h i j upper
	/// diagonal/vertical/diagonal, k l m lower diagonal/vertical/diagonal, '.' point, ',' comma
	/// tail, ':' ';' colon dots, '\'' apostrophe.
	/// </summary>
	public abstract class LedTableSegmentStyle : LedSegmentStyle
	{
		private const string cSegmentNames = "abcdefgGhijklm.,:;'";
		private Hashtable _characters = new Hashtable();
		private string _segments;

		/// <param name="segments">The segments this style has, drawn dark when off.</param>
		/// <param name="table">Pairs of a character and the segments lit for it.</param>
		protected LedTableSegmentStyle(string segments, string[] table)
		{
			_segments = segments;
			for (int i = 0; i < table.Length; i += 2)
				_characters[table[i][0]] = Segments(table[i][0], table[i + 1]);
		}

		private static LedCharacterSegments Segments(char ch, string lit)
		{
			bool[] bits = new bool[cSegmentNames.Length];
			foreach (char segment in lit)
				bits[cSegmentNames.IndexOf(segment)] = true;
			return new LedCharacterSegments(ch, bits);
		}

		public override int CharacterHeight(int segmentSize)
		{
			return 30 * segmentSize;
		}

		public override int CharacterWidth(int segmentSize)
		{
			return 17 * segmentSize;
		}

		public override bool IsCharacterSupported(char ch)
		{
			return _characters.ContainsKey(ch);
		}

		/// <summary>
		/// The segments lit for a character, or null when the style cannot show it.
		/// </summary>
		public LedCharacterSegments GetSegments(char ch)
		{
			return (LedCharacterSegments)_characters[ch];
		}

		/// <summary>
		/// Draws the character's segments (its '.' or ',' punctuation included) in OnColor and the
		/// style's other segments in OffColor. Returns false, drawing nothing, for an unsupported
		/// character.
		/// </summary>
		public override bool RenderChar(char ch, char punctuation, LedRenderingArgs args)
		{
			LedCharacterSegments lit = GetSegments(ch);
			if (lit == null)
				return false;
			int s = args.SegmentSize;
			int x0 = args.X + 3 * s, x1 = args.X + CharacterWidth(s) - 5 * s, xc = (x0 + x1) / 2;
			int y0 = args.Y + 3 * s, y2 = args.Y + CharacterHeight(s) - 4 * s, y1 = (y0 + y2) / 2;
			Point[][] lines = new Point[][] {
				new Point[] { new Point(x0, y0), new Point(x1, y0) }, new Point[] { new Point(x1, y0), new Point(x1, y1) },
				new Point[] { new Point(x1, y1), new Point(x1, y2) }, new Point[] { new Point(x0, y2), new Point(x1, y2) },
				new Point[] { new Point(x0, y1), new Point(x0, y2) }, new Point[] { new Point(x0, y0), new Point(x0, y1) },
				new Point[] { new Point(x0, y1), new Point(xc, y1) }, new Point[] { new Point(xc, y1), new Point(x1, y1) },
				new Point[] { new Point(x0, y0), new Point(xc, y1) }, new Point[] { new Point(xc, y0), new Point(xc, y1) },
				new Point[] { new Point(x1, y0), new Point(xc, y1) }, new Point[] { new Point(xc, y1), new Point(x0, y2) },
				new Point[] { new Point(xc, y1), new Point(xc, y2) }, new Point[] { new Point(xc, y1), new Point(x1, y2) },
				new Point[] { new Point(x1 + 2 * s, y2), new Point(x1 + 3 * s, y2) }, new Point[] { new Point(x1 + 3 * s, y2), new Point(x1 + s, y2 + 3 * s) },
				new Point[] { new Point(xc, (y0 + y1) / 2), new Point(xc + 1, (y0 + y1) / 2) }, new Point[] { new Point(xc, (y1 + y2) / 2), new Point(xc + 1, (y1 + y2) / 2) },
				new Point[] { new Point(x1 + 2 * s, y0), new Point(x1 + s, y0 + 3 * s) } };
			using (Pen on = new Pen(args.OnColor, s + 1))
			using (Pen off = new Pen(args.OffColor, s + 1))
			{
				for (int bit = 0; bit < cSegmentNames.Length; bit++)
				{
					char name = cSegmentNames[bit];
					bool isOn = lit[bit] || (name == '.' && (punctuation == '.' || punctuation == ',')) || (name == ',' && punctuation == ',');
					if (isOn)
						args.Graphics.DrawLine(on, lines[bit][0], lines[bit][1]);
					else if (_segments.IndexOf(name) >= 0)
						args.Graphics.DrawLine(off, lines[bit][0], lines[bit][1]);
				}
			}
			return true;
		}
	}

	/// <summary>
	/// Seven segments (a to g, with g as one bar) and a point: digits, a few letters, '-' and ':'.
	/// It cannot show '/'.
	/// </summary>
	public class SevenSegmentStyle : LedTableSegmentStyle
	{
		public SevenSegmentStyle() : base("abcdefgG.", new string[] {
			" ", "", "0", "abcdef", "1", "bc", "2", "abdegG", "3", "abcdgG", "4", "bcfgG", "5", "acdfgG",
			"6", "acdefgG", "7", "abc", "8", "abcdefgG", "9", "abcdfgG", "A", "abcefgG", "B", "cdefgG",
			"C", "adef", "D", "bcdegG", "E", "adefgG", "F", "aefgG", "H", "bcefgG", "L", "def",
			"O", "abcdef", "P", "abefgG", "U", "bcdef", "-", "gG", "_", "d", "=", "dgG", ":", ":;" })
		{
		}

		public override string StyleName
		{
			get { return "Seven Segment"; }
		}
	}

	/// <summary>
	/// Fourteen segments and a point: digits, the letters A to Z and some signs.
	/// </summary>
	public class FourteenSegmentStyle : LedTableSegmentStyle
	{
		public FourteenSegmentStyle() : base("abcdefgGhijklm.", new string[] {
			" ", "", "0", "abcdefjk", "1", "bcj", "2", "abdegG", "3", "abcdG", "4", "bcfgG", "5", "acdfgG",
			"6", "acdefgG", "7", "abc", "8", "abcdefgG", "9", "abcdfgG", "A", "abcefgG", "B", "abcdGil",
			"C", "adef", "D", "abcdil", "E", "adefg", "F", "aefg", "G", "acdefG", "H", "bcefgG", "I", "adil",
			"J", "bcde", "K", "efgjm", "L", "def", "M", "bcefhj", "N", "bcefhm", "O", "abcdef", "P", "abefgG",
			"Q", "abcdefm", "R", "abefgGm", "S", "acdfgG", "T", "ail", "U", "bcdef", "V", "efjk", "W", "bcefkm",
			"X", "hjkm", "Y", "hjl", "Z", "adjk", "-", "gG", "+", "gGil", "/", "jk", "\\", "hm", "*", "gGhijklm",
			"_", "d", "=", "dgG", ":", ":;", "'", "'" })
		{
		}

		public override string StyleName
		{
			get { return "Fourteen Segment"; }
		}
	}

	/// <summary>
	/// Shows the label's Text.
	/// </summary>
	public class LedNormalMode : LedDisplayMode
	{
		public override string ModeName { get { return "Normal"; } }

		public override int RefreshRate { get { return 0; } }

		public override string DisplayText(LedLabel ledLabel)
		{
			return ledLabel._upperCaseText == null ? "" : ledLabel._upperCaseText;
		}
	}

	/// <summary>
	/// Shows the time on a 12 hour clock, updated every second.
	/// </summary>
	public class LedClockMode : LedDisplayMode
	{
		public override string ModeName { get { return "Clock"; } }

		public override int RefreshRate { get { return 1000; } }

		public override string DisplayText(LedLabel ledLabel)
		{
			return DateTime.Now.ToString("h:mm tt", CultureInfo.InvariantCulture);
		}
	}

	/// <summary>
	/// Shows the time on a 24 hour clock, updated every second.
	/// </summary>
	public class Led24HourClockMode : LedDisplayMode
	{
		public override string ModeName { get { return "24-Hour Clock"; } }

		public override int RefreshRate { get { return 1000; } }

		public override string DisplayText(LedLabel ledLabel)
		{
			return DateTime.Now.ToString("HH:mm", CultureInfo.InvariantCulture);
		}
	}
}
