using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace BriviNix.ElementsEx
{
	/// <summary>
	/// An emulator of the LED displays found on clocks, calculators, VCRs, etc.  It can also function as
	/// a digital clock readout.
	/// </summary>
	[ToolboxItem(true), 
	ToolboxBitmap(typeof(Bitmaps.Utilities), "LedLabel.bmp")]
	public class LedLabel : ExBaseControl
	{
		private const BorderStyle defaultBorderStyle = BorderStyle.Flat;
		private const int defaultColumns = 10;
		private const string defaultModeName = "Normal";
		private const int defaultRows = 1;
		private const int nullCharAsInt = '\0';
		private static HybridDictionary _modes;
		private static HybridDictionary _styles;

		internal bool _changingSegmentSize;
		private int _charHt;
		private int _charWt;
		private BorderStyle _borderStyle = defaultBorderStyle;
		private int _columns;
		private Color _darkColor;
		private Color _defaultDarkColor = Color.FromArgb(9, 62, 2);
		private LedRenderingArgs _ledRenderingArgs;
		private LedDisplayMode _mode;
		private char _nullChar;
		private LedResizeMode _resizeMode;
		private int _rows;
		private LedSegment _segment;
		private bool _segmentEventHandlersSet;
		private Timer _timer;
		internal string _upperCaseText;

		/// <summary>
		/// Static constructor.
		/// </summary>
		static LedLabel()
		{
			// Mode names are looked up case-insensitively, so "clock" and "Clock" find the same
			// mode and cannot both be registered.
			_modes = new HybridDictionary(true);

			// 'Normal' mode:  Display the Text property.
			RegisterDisplayMode(new LedNormalMode());

			// 'Clock' mode:  Display a 12 hour clock (based on System.DateTime.Now.ToShortTimeString()).
			RegisterDisplayMode(new LedClockMode());

			// '24-Hour Clock' mode:  Display a 24 hour clock (based on System.DateTime.Now.ToShortTimeString()).
			RegisterDisplayMode(new Led24HourClockMode());

			_styles = new HybridDictionary(true);

			// Fourteen segment style.
			RegisterSegmentStyle(new FourteenSegmentStyle());

			// Seven segment style.
			RegisterSegmentStyle(new SevenSegmentStyle());
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public LedLabel()
		{
			// Instance variables initialization.
			_changingSegmentSize = false;
			_columns = defaultColumns;
			_darkColor = _defaultDarkColor;
			// Requires the static constructor to have registered "Normal"; otherwise
			// FindDisplayMode throws and no LedLabel can be built.
			_mode = FindDisplayMode(defaultModeName);
			_nullChar = '\0';
			_rows = defaultRows;
			_resizeMode = LedResizeMode.RetainSegmentSize;
			_timer = new Timer();
			// The timer stays disabled until DisplayMode is set to a mode whose RefreshRate is
			// above zero.
			_timer.Tick += new EventHandler(TimerTick);

			// Control colors.
			BackColor = Color.Black;
			ForeColor = Color.GreenYellow;

			// Calculate the size of one character (and size ourself accordingly).
			CalcSize();
 
			// Event handlers.
			DockChanged += new EventHandler(DockChangeHandler);
			// ForeColor is baked into the cached rendering args, so a colour change must drop them
			// to take effect.
			ForeColorChanged += new EventHandler(ForeColorChangeHandler);
			Paint += new PaintEventHandler(PaintHandler);
			Resize += new EventHandler(ResizeHandler);
			TextChanged += new EventHandler(TextChangeHandler);
		}

		/// <summary>
		/// Returns the LedDisplayMode instance associated with the given name.
		/// </summary>
		/// <param name="modeName">Name of the desired display mode.</param>
		public static LedDisplayMode FindDisplayMode(string modeName)
		{
			// An unknown name throws instead of returning null, so callers never get a null mode.
			if (_modes.Contains(modeName))
				return (LedDisplayMode)_modes[modeName];
			else
				throw new ArgumentException(string.Format("LedDisplayMode '{0}' has not been registered.", modeName));
		}

		/// <summary>
		/// Returns the LedSegmentStyle instance associated with the given name.
		/// </summary>
		/// <param name="styleName">Name of the desired segment style.</param>
		public static LedSegmentStyle FindSegmentStyle(string styleName)
		{
			if (_styles.Contains(styleName))
				return (LedSegmentStyle)_styles[styleName];
			else
				throw new ArgumentException(string.Format("LedSegmentStyle '{0}' has not been registered.", styleName));
		}

		/// <summary>
		/// Registers the display mode.
		/// </summary>
		/// <param name="mode">Mode instance.</param>
		public static void RegisterDisplayMode(LedDisplayMode mode)
		{
			// A duplicate name throws rather than replacing the existing entry; the first
			// registration stays.
			if (_modes.Contains(mode.ModeName))
				throw new ArgumentException(string.Format("LedDisplayMode '{0}' has already been registered.", mode.ModeName));

			_modes.Add(mode.ModeName, mode);
		}

		/// <summary>
		/// Registers the segment style.
		/// </summary>
		/// <param name="style">Segment style instance.</param>
		public static void RegisterSegmentStyle(LedSegmentStyle style)
		{
			if (_styles.Contains(style.StyleName))
				throw new ArgumentException(string.Format("LedSegmentStyle '{0}' has already been registered.", style.StyleName));

			_styles.Add(style.StyleName, style);
		}

		/// <summary>
		/// Returns a hashtable of all registered display modes.
		/// </summary>
		public static HybridDictionary DisplayModes
		{
			get { return _modes; }
		}

		/// <summary>
		/// Returns a hashtable of all registered segment styles.
		/// </summary>
		public static HybridDictionary SegmentStyles
		{
			get { return _styles; }
		}

		#region Design-time properties.
		/// <summary>
		/// Image that is displayed as the control's background.
		/// </summary>
		[Browsable(false)]
		public override Image BackgroundImage
		{
			get { return base.BackgroundImage; }
			set { base.BackgroundImage = value; }
		}

		/// <summary>
		/// Determines the style of the border surrounding the LedLabel.
		/// </summary>
		[Category("Appearance"), 
		DefaultValue(BorderStyle.Flat), 
		Description("Determines the style of the border surrounding the LedLabel.")] 
		public BorderStyle BorderStyle
		{
			get { return _borderStyle; }
			set 
			{ 
				if (_borderStyle != value)
				{
					_borderStyle = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// The number of character columns in the LedLabel.
		/// </summary>
		[Category("Appearance"), 
		DefaultValue(defaultColumns), 
		Description("The number of character columns in the LedLabel.")] 
		public int Columns
		{
			get { return _columns; }
			set 
			{ 
				if (_columns != value)
				{
					// Values below 1 are clamped to 1 so the size and position arithmetic never
					// multiplies or divides by zero.
					if (value < 1)
						_columns = 1;
					else
						_columns = value;

					CalcSize();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Background color of unused (darkened) LED segments.
		/// </summary>
		[Category("Appearance"), 
		Description("Background color of unused (darkened) LED segments.")]
		public Color DarkSegmentColor
		{
			get { return _darkColor; }
			set
			{
				if (_darkColor != value)
				{
					_darkColor = value;
					// Dropping the cached args makes the next paint rebuild them with the new dark
					// colour.
					_ledRenderingArgs = null;
					Invalidate();
				}
			}
		}
		protected void ResetDarkSegmentColor() { DarkSegmentColor = _defaultDarkColor; }
		protected bool ShouldSerializeDarkSegmentColor() { return this.DarkSegmentColor != _defaultDarkColor; }

		/// <summary>
		/// The manner in which the LedLabel's Text property is displayed.
		/// </summary>
		[Category("Appearance"), 
		TypeConverter(typeof(Design.LedDisplayModeConverter)),
		Description("The manner in which the LedLabel's Text property is displayed.")] 
		public string DisplayMode 
		{
			get { return _mode.ModeName; }
			set 
			{ 
				if (_mode.ModeName != value)
				{
					// An unregistered name throws here, before the timer state changes, so the
					// previous mode stays active.
					_mode = FindDisplayMode(value);
					Invalidate();

					// Enable timer for modes that update themselves.
					_timer.Enabled = false;
					if (_mode.RefreshRate > 0)
					{
						_timer.Interval = _mode.RefreshRate;
						_timer.Enabled = true;
					}
				}
			}
		}
		protected void ResetDisplayMode() { DisplayMode = defaultModeName; }
		protected bool ShouldSerializeDisplayMode() { return !DisplayMode.Equals(defaultModeName); }

		/// <summary>
		/// Not used.
		/// </summary>
		[Browsable(false)]
		public override Font Font
		{
			get { return base.Font;	}
			set 
			{
				base.Font = value; 
			}
		}

		/// <summary>
		/// The resizing behavior of the LedLabel.
		/// </summary>
		[Category("Behavior"),
		DefaultValue(LedResizeMode.RetainSegmentSize), 
		Description("The resizing behavior of the LedLabel.")]
		public LedResizeMode ResizeMode
		{
			get { return _resizeMode; }
			set 
			{ 
				// Changing the mode only affects later resizes; the current layout is not
				// recalculated.
				if (_resizeMode != value)
					_resizeMode = value;
			}
		}

		/// <summary>
		/// The number of rows in the LedLabel.
		/// </summary>
		[Category("Appearance"), 
		DefaultValue(defaultRows), 
		Description("The number of rows in the LedLabel.")] 
		public int Rows
		{
			get { return _rows; }
			set 
			{ 
				if (_rows != value)
				{
					// Same clamp as Columns: at least one row.
					if (value < 1)
						_rows = 1;
					else
						_rows = value;

					CalcSize();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Properties governing display of the LedLabel's segments.
		/// </summary>
		[Category("Appearance"), 
		DefaultValue(null),
		Description("Properties governing display of the LedLabel's segments."), 
		TypeConverter(typeof(Design.LedSegmentConverter)), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] 
		public LedSegment Segment
		{
			get 
			{
				// Make sure we get an object back (assumes the Segment property is browsable).
				if (_segment == null)
					_segment = new LedSegment();

				// Handle events.
				if (!_segmentEventHandlersSet)
				{
					// The getter may create the segment lazily, so handlers are attached here
					// once; the flag prevents attaching them twice on later reads.
					_segment.StyleChanged += new EventHandler(SegmentStyleChangeHandler);
					_segment.SizeChanged += new EventHandler(SegmentSizeChangeHandler);
					_segmentEventHandlersSet = true;
				}

				return _segment; 
			}
			set
			{
				if (!Object.ReferenceEquals(_segment, value))
				{
					// Unhandle current segment's events and handle new segment's events.
					if (_segment != null)
					{
						// Removing a new delegate instance works because delegates compare by
						// target and method.
						_segment.StyleChanged -= new EventHandler(SegmentStyleChangeHandler);
						_segment.SizeChanged -= new EventHandler(SegmentSizeChangeHandler);
						_segmentEventHandlersSet = false;
					}

					_segment = value;

					if (_segment != null)
					{
						_segment.StyleChanged += new EventHandler(SegmentStyleChangeHandler);
						_segment.SizeChanged += new EventHandler(SegmentSizeChangeHandler);
						_segmentEventHandlersSet = true;
					}

					// Resize, repaint.
					CalcSize();
					Invalidate();
				}
			}
		}
		#endregion

		/// <summary>
		/// Renders a single character at the given position.
		/// </summary>
		/// <param name="character">Character to render.</param>
		/// <param name="punctuation">Punctuation character to accompany 'character'.</param>
		/// <param name="pos">Display position to render.</param>
		/// <returns>True if the parameter 'character' is a valid character for the current segment style.</returns>
		protected bool RenderCharacter(char character, char punctuation, int pos) 
		{
			int row;
			if (_rows == 1)
				row = 0;
			else
				row = (int)Math.Ceiling((double)(pos / _columns));

			int column;
			if (_rows == 1 || row == 0)
				column = pos;
			else
				column = pos - (row * _columns);

			int x = column * _charWt;
			int y = row * _charHt;

			// The shared args object is reused and moved for each cell, so it must exist before
			// this is called; PaintHandler creates it.
			_ledRenderingArgs.X = x;
			_ledRenderingArgs.Y = y;

			return Segment.RenderChar(character, punctuation, _ledRenderingArgs);
		}

		/// <summary>
		/// Calculates the size of the LedLabel.
		/// </summary>
		protected internal void CalcSize()
		{
			// Calculate the character size.
            LedSegment seg = Segment;
			_charHt = seg.CharacterHeight;
			_charWt = seg.CharacterWidth;
			// Size ourself to display the given row and column size, including a small margin.
			if (seg.Size == 1)
			{
				// Size 1 uses a margin of 3 by 2 pixels; larger sizes use 4 by 4.
				// RecalculateRowsAndColumns subtracts the same margins.
				Width = (_columns * _charWt) + 3;
				Height = (_rows * _charHt) + 2;
			}
			else
			{
				Width = (_columns * _charWt) + 4;
				
				Height = (_rows * _charHt) + 4;
			}
			// Setting Width and Height raises Resize. SegmentSizeChangeHandler sets
			// _changingSegmentSize beforehand so ResizeHandler skips that call.
			SetBounds(Left, Top, Width, Height);

		}

		/// <summary>
		/// Recalculates segment size based on available space within the current
		/// control size.  Called when the LedLabel is resized and in one of its
		/// resize modes that retains the number of rows/columns.
		/// </summary>
		protected void RecalculateSegmentSize()
		{
			int sizeW = 1;
			int sizeH = 1;
			
			// Width makes sense to calculate first because it is the smallest.
			_charWt = (Width - 4) / _columns;
			// Size grows by one for each full 17 pixels of cell width. A 40-pixel cell gives 40/17
			// + 1 = 3.
			if (_charWt >= 17)
				sizeW = (_charWt / 17) + 1;			

			// Height.
			_charHt = (Height - 4) / _rows;
			// Size grows by one for each full 30 pixels of cell height. A 65-pixel cell gives
			// 65/30 + 1 = 3.
			if (_charHt >= 30)
				sizeH = (_charHt / 30) + 1;

			// Reset segment character size.
			LedSegment seg = Segment;
			// If both axes disagree with the current size, the larger one wins. Otherwise the axis
			// that differs is applied.
			if ((sizeW != seg.Size) && (sizeH != seg.Size))
				seg.Size = Math.Max(sizeW, sizeH);
			else if (sizeW != seg.Size)
				Segment.Size = sizeW;
			else if (sizeH != seg.Size)
				seg.Size = sizeH;

			// Reset rendering args.
			_ledRenderingArgs = null;
		}

		/// <summary>
		/// Recalculates the rows/columns based on the new size.  Called when the LedLabel
		/// is resized, in one of its resize modes that retains segment size.
		/// </summary>
		protected void RecalculateRowsAndColumns()
		{
			// Determine character height/width.
            LedSegment seg = Segment;
			_charHt = seg.CharacterHeight;
			_charWt = seg.CharacterWidth;

			// Set columns and rows within new size.
			if (seg.Size == 1)
			{
				// Dividing by the character size means leftover pixels smaller than a character
				// are left unused.
				_columns = (Width - 3) / _charWt;
				_rows = (Height - 2) / _charHt;
			}
			else
			{
				_columns = (Width - 4) / _charWt;
				_rows = (Height - 4) / _charHt;
			}

			// Clamping keeps at least one cell even when the control is smaller than a single
			// character.
			if (_columns < 1)
				_columns = 1;

			if (_rows < 1)
				_rows = 1;
		}

		/// <summary>
		/// Called when our docking property is changed.
		/// </summary>
		private void DockChangeHandler(object sender, EventArgs e)
		{
			// A docked control's size is set by its parent, so it is switched to keeping its
			// segment size and recomputing rows and columns.
			if (Dock != DockStyle.None)
				ResizeMode = LedResizeMode.RetainSegmentSize;
		}

		/// <summary>
		/// Called when our foreground color is changed (to reset the LED rendering args).
		/// </summary>
		private void ForeColorChangeHandler(object sender, EventArgs e)
		{
			// Setting to null forces PaintHandler to rebuild the args with the new ForeColor.
			_ledRenderingArgs = null;	// Re-assigned in the paint handler.
		}

		/// <summary>
		/// Event handler for paint method.
		/// </summary>
		private void PaintHandler(object sender, PaintEventArgs e)
		{
			// We need to recalculate the size in case we have not been resized,
			// and we're no being docked, and the LedResizeMode is 'AutoSizeControl'.
			// This can happen if the control is in a console app or a Panel/GroupBox
			// that does its own layout (ie, not a FlowLayoutPanel).
			if (Dock == DockStyle.None && _resizeMode == LedResizeMode.AutoSizeControl)
				CalcSize();

			// A docked LedLabel must retain its segment size.
			if (Dock != DockStyle.None)
				ResizeMode = LedResizeMode.RetainSegmentSize;

			// Reset the rendering args (which contains the graphics object) every time or the segments
			// will get painted outside of the visible region.  Defer the creation of the arguments object
			// to this method because until now we don't know our size (and therefore the segment rendering
			// size which is also stored in the arguments object).
			if (_ledRenderingArgs == null)
				_ledRenderingArgs = new LedRenderingArgs(ForeColor, _darkColor, Segment.Size);

			// The Graphics object lives only for this paint event, so it is reassigned on every
			// paint.
			_ledRenderingArgs.Graphics = e.Graphics;

			// Draw border and derive client rectangle for subsequent drawing operations.
			Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
			if (_borderStyle != BorderStyle.None)
			{
				if (_borderStyle == BorderStyle.Ridge || _borderStyle == BorderStyle.Groove)
				{
					// Ridge and Groove borders need one extra pixel of room on the right and
					// bottom.
					rect.Width -= 1;
					rect.Height -= 1;
				}

				CanvasUtilities.DrawBorder(e.Graphics, ref rect, _borderStyle);
			}

			// Fill client area with background color.
			e.Graphics.FillRectangle(new SolidBrush(BackColor), rect);

			// Paint each character.
			string text = _mode.DisplayText(this);

			// Inset punctuation marks.
			if (text.Length > 0)
			{
				// Leading period/comma.
				if (text[0] == '.' || text[0] == ',')
					text = ' ' + text;

				// Additional periods/commas.
				for (int i = 2; i < text.Length; i++)
				{
					// When two marks are adjacent, a space is put between them so each attaches to
					// its own cell. For example, "1.." becomes "1. .".
					if (text[i] == '.' || text[i] == ',')
						if (text[i - 1] == '.' || text[i - 1] == ',')
						{
							text = text.Insert(i, " ");
							// This skips past the inserted space; the loop's own increment then
							// moves on to the next character.
							i++;
							continue;
						}
				}
			}

			// Render each character on the display.
			int j = 0;
			// Only Columns × Rows cells are drawn. Any extra text is not shown, and a shorter text
			// is padded with blanks.
			for (int i = 0; i < (_columns * _rows); i++)
			{

				// Can't advance to next display position until the given character
				// can be displayed by the current segment style (SevenSegmentStyle, for example,
				// cannot display slashes).
				char punct;
				bool ok = false;
				// A character the style rejects is skipped without using a cell, and the next
				// character is tried in the same position.
				while (!ok) 
				{
					// Check for punctuation following the character being displayed.
					// Punctuation does not count as a character (ie, "1,234" is 5 characters
					// even though there is only one digit followed by punctuation).
					punct = '\0';

					// A '.' or ',' straight after a character is drawn inside that character's
					// cell, so "1,234" takes 4 cells, not 5.
					if (j < (text.Length - 1))
						if (text[j + 1] == '.' || text[j + 1] == ',')
							punct = text[j + 1];

					// Display the character (if any) at 'j'.
					if (j >= text.Length)
						ok = RenderCharacter(' ', _nullChar, i);
					else
						ok = RenderCharacter(text[j], punct, i);

					// Go to the next character in the text.
					if (punct > '\0')
						j += 2;
					else
						j++;
				}
			}
		}

		/// <summary>
		/// Called when the LedLabel is resized (to resize the LED segment and re-paint the LedLabel).
		/// </summary>
		private void ResizeHandler(object sender, EventArgs e)
		{
			// Nothing needs to be done if our AutoResize property is responsible for it.
			if (_changingSegmentSize == false)
			{
				// In AutoSizeControl mode the grid stays fixed and the segments scale. In other
				// modes the segments stay fixed and the grid is recomputed.
				if (_resizeMode == LedResizeMode.AutoSizeControl)
					RecalculateSegmentSize();
				else
					RecalculateRowsAndColumns();

				Invalidate();
			}
			else
				_changingSegmentSize = false;
		}

		/// <summary>
		/// Called when the current LedSegment's size changes.
		/// </summary>
		private void SegmentSizeChangeHandler(object sender, EventArgs e)
		{
			// Force a re-calculation of the rendering args.
			_ledRenderingArgs = null;
			// This flag makes ResizeHandler ignore the Resize raised by CalcSize, so that resize
			// does not trigger another segment-size recalculation.
			_changingSegmentSize = true;								
			CalcSize();
			Invalidate();
		}

		/// <summary>
		/// Called when the 'Segment.Color' property changes.
		/// </summary>
		private void SegmentStyleChangeHandler(object sender, EventArgs e)
		{
			Invalidate();
		}

		/// <summary>
		/// Called when our text property changes (to recalculate and repaint).
		/// </summary>
		private void TextChangeHandler(object sender, EventArgs e)
		{
			// The text is upper-cased with the invariant culture so the result does not depend on
			// the user's locale.
			_upperCaseText = Text.ToUpper(CultureInfo.InvariantCulture);
			Invalidate();
		}

		/// <summary>
		/// Re-draws LedLabel in the 'Clock' and '24-hour Clock' modes.
		/// </summary>
		private void TimerTick(object sender, EventArgs e)
		{
			Invalidate();
		}
	}
}
