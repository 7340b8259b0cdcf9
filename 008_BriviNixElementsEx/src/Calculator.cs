/*
 * Draws a calculator that keeps its own button objects and forwards each press to a CalcEngine.
 * The constructor creates the 24 grid buttons and then the 5 memory buttons. LayoutButtons relies
 * on that order, because it walks the list by one running index. A mouse press marks a button;
 * releasing over the same button calls PressButton. PressButton hands the button to the engine (or
 * clears the tape), repaints and raises CalcButtonPressed. In the Normal style the engine's tape
 * notifications become lines on a CalcTape. CalcPopupForm hosts a calculator in a borderless
 * window that hides when it loses activation.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriviNix.ElementsEx
{
	/// <summary>
	/// The keys of the Calculator; CalcEngine.ButtonPress acts on each but None and ClearTape.
	/// </summary>
	public enum CalculatorButton
	{
		/// <summary>
		/// The order of these values matters: PressKey turns a digit into Zero plus its value, so
		/// Zero to Nine must stay consecutive, and ButtonColor picks colours by comparing ranges of
		/// values.
		/// </summary>
		None, Zero, One, Two, Three, Four, Five, Six, Seven, Eight, Nine, Decimal, ChangeSign,
		Add, Subtract, Multiply, Divide, Equal, Percent, SquareRoot, Invert,
		Backspace, Clear, ClearEntry, ClearTape,
		MemoryClear, MemoryRecall, MemoryStore, MemoryAdd, MemorySub
	}

	/// <summary>
	/// What a calculator tape line records (see CalcEngine.CalcTapeNotify).
	/// </summary>
	public enum CalculatorOperation { None, Add, Subtract, Multiply, Divide, Equal, Clear }

	/// <summary>
	/// Normal: a calculator with its tape. Popup: the compact calculator a NumberEdit drops down.
	/// </summary>
	public enum CalculatorBorderStyle { Normal, Popup }

	/// <summary>
	/// Standard: raised buttons. None: flat buttons.
	/// </summary>
	public enum CalculatorButtonStyle { Standard, None }

	public class CalcButtonEventArgs : EventArgs
	{
		private CalculatorButton _button;

		public CalcButtonEventArgs(CalculatorButton button)
		{
			_button = button;
		}

		public CalculatorButton Button
		{
			get { return _button; }
		}
	}

	/// <summary>
	/// A four function calculator: a display, the buttons and, in the Normal style, a tape of the
	/// calculations. Mouse clicks and key presses go to the CalcEngine.
	/// </summary>
	[ToolboxItem(true), ToolboxBitmap(typeof(Bitmaps.Utilities), "Calculator.bmp")]
	public class Calculator : ExBaseControl
	{
		public delegate void CalcButtonEventHandler(object sender, CalcButtonEventArgs e);

		/// <summary>
		/// Raised after every press, ClearTape included, once the engine has handled it.
		/// </summary>
		public event CalcButtonEventHandler CalcButtonPressed;

		// Button rows; the memory column is put in front when ShowMemoryButtons is on.
		private static readonly CalculatorButton[][] cLayout = new CalculatorButton[][] {
			new CalculatorButton[] { CalculatorButton.Backspace, CalculatorButton.ClearEntry, CalculatorButton.Clear, CalculatorButton.ClearTape },
			new CalculatorButton[] { CalculatorButton.Seven, CalculatorButton.Eight, CalculatorButton.Nine, CalculatorButton.Divide, CalculatorButton.SquareRoot },
			new CalculatorButton[] { CalculatorButton.Four, CalculatorButton.Five, CalculatorButton.Six, CalculatorButton.Multiply, CalculatorButton.Percent },
			new CalculatorButton[] { CalculatorButton.One, CalculatorButton.Two, CalculatorButton.Three, CalculatorButton.Subtract, CalculatorButton.Invert },
			new CalculatorButton[] { CalculatorButton.Zero, CalculatorButton.ChangeSign, CalculatorButton.Decimal, CalculatorButton.Add, CalculatorButton.Equal } };
		/// <summary>
		/// The memory column is appended after the grid in _buttons and laid out down the first
		/// column, one button per grid row.
		/// </summary>
		private static readonly CalculatorButton[] cMemory = new CalculatorButton[] {
			CalculatorButton.MemoryClear, CalculatorButton.MemoryRecall, CalculatorButton.MemoryStore, CalculatorButton.MemoryAdd, CalculatorButton.MemorySub };

		private CalcEngine _engine = new CalcEngine();
		/// <summary>
		/// Null in the Popup style; every use checks for that, except the tape handler, which is
		/// only subscribed when a tape exists.
		/// </summary>
		private CalcTape _tape;
		/// <summary>
		/// Holds 29 buttons: the 24 grid buttons row by row, then the 5 memory buttons.
		/// </summary>
		private ArrayList _buttons = new ArrayList();
		/// <summary>
		/// The button under the last mouse press; it is cleared on mouse up.
		/// </summary>
		private CalcButton _pressed;
		/// <summary>
		/// The display area, recomputed by LayoutButtons.
		/// </summary>
		private Rectangle _display;
		private CalculatorButtonStyle _buttonStyle = CalculatorButtonStyle.Standard;
		private bool _showMemoryButtons = true;
		private Color _displayColor = SystemColors.Window;
		private Color _displayTextColor = SystemColors.WindowText;
		private Color _numberButtonsColor = SystemColors.ControlText;
		private Color _editButtonsColor = Color.Maroon;
		private Color _functionButtonsColor = Color.Navy;
		private Color _memoryButtonsColor = Color.Red;
		private Color _operatorButtonsColor = Color.Red;

		public Calculator() : this(CalculatorBorderStyle.Normal)
		{
		}

		public Calculator(CalculatorBorderStyle borderStyle)
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			foreach (CalculatorButton[] row in cLayout)
				foreach (CalculatorButton id in row)
					_buttons.Add(new CalcButton(id));
			foreach (CalculatorButton id in cMemory)
				_buttons.Add(new CalcButton(id));
			if (borderStyle == CalculatorBorderStyle.Popup)
				Size = new Size(190, 150);
			else
			{
				// Setting Size can trigger a layout before the tape exists, so LayoutButtons runs
				// again below once the tape has been created.
				Size = new Size(320, 180);
				_tape = new CalcTape();
				_tape.Parent = this;
				_engine.CalcTapeNotify += new CalcEngine.CalcTapeEventHandler(Engine_CalcTapeNotify);
			}
			LayoutButtons();
		}

		public CalculatorButtonStyle ButtonStyle
		{
			get { return _buttonStyle; }
			// Only painting depends on the style, so no new layout is needed.
			set { _buttonStyle = value; Invalidate(); }
		}

		public bool ShowMemoryButtons
		{
			get { return _showMemoryButtons; }
			// Changes the column count from 5 to 6, so every button moves.
			set { _showMemoryButtons = value; LayoutButtons(); Invalidate(); }
		}

		public Color DisplayColor
		{
			get { return _displayColor; }
			set { _displayColor = value; Invalidate(); }
		}

		public Color DisplayTextColor
		{
			get { return _displayTextColor; }
			set { _displayTextColor = value; Invalidate(); }
		}

		public Color NumberButtonsColor
		{
			get { return _numberButtonsColor; }
			// LayoutButtons is what copies the colours onto the buttons, so each colour setter
			// lays out again.
			set { _numberButtonsColor = value; LayoutButtons(); Invalidate(); }
		}

		public Color EditButtonsColor
		{
			get { return _editButtonsColor; }
			set { _editButtonsColor = value; LayoutButtons(); Invalidate(); }
		}

		public Color FunctionButtonsColor
		{
			get { return _functionButtonsColor; }
			set { _functionButtonsColor = value; LayoutButtons(); Invalidate(); }
		}

		public Color MemoryButtonsColor
		{
			get { return _memoryButtonsColor; }
			set { _memoryButtonsColor = value; LayoutButtons(); Invalidate(); }
		}

		public Color OperatorButtonsColor
		{
			get { return _operatorButtonsColor; }
			set { _operatorButtonsColor = value; LayoutButtons(); Invalidate(); }
		}

		/// <summary>
		/// Fixed number of decimals shown; -1 shows the value as it is.
		/// </summary>
		public int FixedDecimals
		{
			get { return _engine.Decimals; }
			set { _engine.Decimals = value; Invalidate(); }
		}

		public override string Text
		{
			// The text is the engine's, so Paste and Copy go through the engine's display.
			get { return _engine.DisplayText; }
			set { _engine.DisplayText = value; Invalidate(); }
		}

		public double Value
		{
			get { return _engine.Value; }
			set { _engine.Value = value; Invalidate(); }
		}

		/// <summary>
		/// Acts on a typed key: digits, the decimal separator, + - * / % and '=' or Enter, Backspace,
		/// Delete (clear entry) and Escape (clear). Other keys are ignored.
		/// </summary>
		public void PressKey(KeyPressEventArgs e)
		{
			// Example: '7' gives Zero + 7 = Seven. The current DecimalSeparator is accepted as
			// well as '.', so ',' works where it is the separator. '\r' is Enter, 127 is Delete
			// and 27 is Escape. Handled is set only for a mapped key.
			CalculatorButton button = CalculatorButton.None;
			char ch = e.KeyChar;
			if (ch >= '0' && ch <= '9')
				button = CalculatorButton.Zero + (ch - '0');
			else if (ch == '.' || ch.ToString() == _engine.DecimalSeparator)
				button = CalculatorButton.Decimal;
			else
				switch (ch)
				{
					case '+': button = CalculatorButton.Add; break;
					case '-': button = CalculatorButton.Subtract; break;
					case '*': button = CalculatorButton.Multiply; break;
					case '/': button = CalculatorButton.Divide; break;
					case '%': button = CalculatorButton.Percent; break;
					case '=': case '\r': button = CalculatorButton.Equal; break;
					case '\b': button = CalculatorButton.Backspace; break;
					case (char)127: button = CalculatorButton.ClearEntry; break;
					case (char)27: button = CalculatorButton.Clear; break;
				}
			if (button != CalculatorButton.None)
			{
				PressButton(button);
				e.Handled = true;
			}
		}

		public void Copy()
		{
			// Passing true keeps the text on the clipboard after the application exits.
			Clipboard.SetDataObject(Text, true);
		}

		public void Paste()
		{
			IDataObject data = Clipboard.GetDataObject();
			// Only text data is taken, and it is handed to the engine through the Text setter.
			if (data != null && data.GetDataPresent(DataFormats.Text))
				Text = (string)data.GetData(DataFormats.Text);
		}

		private void PressButton(CalculatorButton button)
		{
			// The tape belongs to the control, not the engine, so clearing it is done here. In the
			// Popup style there is nothing to clear, but the event is still raised.
			if (button == CalculatorButton.ClearTape)
			{
				if (_tape != null)
					_tape.Items.Clear();
			}
			else
				_engine.ButtonPress(button);
			Invalidate();
			if (CalcButtonPressed != null)
				CalcButtonPressed(this, new CalcButtonEventArgs(button));
		}

		private void Engine_CalcTapeNotify(object sender, CalcTapeEventArgs e)
		{
			_tape.AddToTape(e.Operation, e.Value);
		}

		/// <summary>
		/// Ranges follow the enum order. None through ChangeSign use the number colour, Add through
		/// Equal the operator colour, Percent through Invert the function colour, Backspace through
		/// ClearTape the edit colour, and the rest the memory colour. Example: Percent is past
		/// Equal but not past Invert, so it gets the function colour.
		/// </summary>
		private Color ButtonColor(CalculatorButton id)
		{
			if (id <= CalculatorButton.ChangeSign)
				return _numberButtonsColor;
			if (id <= CalculatorButton.Equal)
				return _operatorButtonsColor;
			if (id <= CalculatorButton.Invert)
				return _functionButtonsColor;
			if (id <= CalculatorButton.ClearTape)
				return _editButtonsColor;
			return _memoryButtonsColor;
		}

		/// <summary>
		/// Display on top, the button grid below it, the tape (if any) on the right.
		/// </summary>
		private void LayoutButtons()
		{
			int width = ClientSize.Width;
			if (_tape != null)
			{
				// The tape takes a third of the width. Example: a client width of 300 gives a tape
				// of 100, leaving 200 for the buttons, so 6 columns are (200 - 4) / 6 = 32 pixels
				// wide.
				int tapeWidth = width / 3;
				width -= tapeWidth;
				_tape.SetBounds(width, 2, tapeWidth - 2, ClientSize.Height - 4);
			}
			int displayHeight = Font.Height + 8;
			_display = new Rectangle(4, 4, width - 8, displayHeight);
			int columns = _showMemoryButtons ? 6 : 5;
			int cellW = (width - 4) / columns;
			// The five grid rows share the height left below the display and its margins.
			int cellH = (ClientSize.Height - displayHeight - 10) / cLayout.Length;
			int index = 0;
			for (int row = 0; row < cLayout.Length; row++)
				for (int col = 0; col < cLayout[row].Length; col++)
				{
					CalcButton b = (CalcButton)_buttons[index++];
					// With 6 columns, col + 1 shifts the grid one cell right and leaves the first
					// cell at x = 4 for the memory column. With 5 columns the grid starts at x =
					// 4.
					int x = 4 + (col + columns - 5) * cellW;
					// Each cell is 3 pixels smaller than its step, which leaves a gap between
					// buttons.
					b.Position = new Rectangle(x, displayHeight + 8 + row * cellH, cellW - 3, cellH - 3);
					b.TextColor = ButtonColor(b.ID);
					// The first row has only 4 buttons, and its last one, ClearTape, is hidden
					// when there is no tape.
					b.Visible = b.ID != CalculatorButton.ClearTape || _tape != null;
				}
			// Memory button i goes into grid row i. This fits only because cMemory and cLayout
			// both have 5 entries.
			for (int row = 0; row < cMemory.Length; row++)
			{
				CalcButton b = (CalcButton)_buttons[index++];
				b.Position = new Rectangle(4, displayHeight + 8 + row * cellH, cellW - 3, cellH - 3);
				b.TextColor = ButtonColor(b.ID);
				// Hidden memory buttons still get positions that overlap the first grid column,
				// but painting and hit testing skip invisible buttons.
				b.Visible = _showMemoryButtons;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			// Button rectangles are recomputed before base handling; the ResizeRedraw style then
			// repaints with them.
			LayoutButtons();
			base.OnResize(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			using (SolidBrush brush = new SolidBrush(_displayColor))
				g.FillRectangle(brush, _display);
			ControlPaint.DrawBorder3D(g, _display, Border3DStyle.Sunken);
			StringFormat right = new StringFormat();
			right.Alignment = StringAlignment.Far;
			right.LineAlignment = StringAlignment.Center;
			using (SolidBrush brush = new SolidBrush(_displayTextColor))
				g.DrawString(Text, Font, brush, new Rectangle(_display.X + 2, _display.Y, _display.Width - 6, _display.Height), right);
			StringFormat center = new StringFormat();
			center.Alignment = StringAlignment.Center;
			center.LineAlignment = StringAlignment.Center;
			foreach (CalcButton b in _buttons)
			{
				if (!b.Visible)
					continue;
				// The Standard style draws every button raised or pushed. The None style draws a
				// border only around a pressed button, so the others show as bare text.
				if (_buttonStyle == CalculatorButtonStyle.Standard)
					CanvasUtilities.DrawButton(g, b.Position, b.Pressed ? CustomButtonState.Pushed : CustomButtonState.Normal);
				else if (b.Pressed)
					ControlPaint.DrawBorder(g, b.Position, SystemColors.ControlDark, ButtonBorderStyle.Solid);
				using (SolidBrush brush = new SolidBrush(b.TextColor))
					g.DrawString(b.Text, Font, brush, b.Position, center);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Only visible buttons are hit-tested, so hidden memory buttons cannot take a press.
			foreach (CalcButton b in _buttons)
				if (b.Visible && b.ContainsPoint(e.X, e.Y))
				{
					_pressed = b;
					b.Pressed = true;
					Invalidate();
				}
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// The press counts only if the mouse is released inside the same button, so dragging
			// off it cancels the press. _pressed is cleared before PressButton runs.
			CalcButton b = _pressed;
			_pressed = null;
			if (b != null)
			{
				b.Pressed = false;
				if (b.ContainsPoint(e.X, e.Y))
					PressButton(b.ID);
				Invalidate();
			}
			base.OnMouseUp(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Keys reach the engine through PressKey before base handling.
			PressKey(e);
			base.OnKeyPress(e);
		}
	}

	/// <summary>
	/// The borderless window in which a NumberEdit drops its calculator down.
	/// </summary>
	internal class CalcPopupForm : Form
	{
		private NumberEdit _edit;

		public CalcPopupForm(Form owner, Calculator calc, NumberEdit edit)
		{
			_edit = edit;
			// Borderless and positioned by hand through PopLeft and PopTop.
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Owner = owner;
			// The window is sized to the calculator's current size, and then the calculator is
			// docked to fill it.
			ClientSize = calc.Size;
			calc.Dock = DockStyle.Fill;
			calc.Visible = true;
			Controls.Add(calc);
		}

		public int PopLeft
		{
			get { return Left; }
			set { Left = value; }
		}

		public int PopTop
		{
			get { return Top; }
			set { Top = value; }
		}

		/// <summary>
		/// Clicking elsewhere closes the popup.
		/// </summary>
		protected override void OnDeactivate(EventArgs e)
		{
			// Hiding, rather than closing, leaves the form and its calculator undisposed, so they
			// can be shown again.
			Visible = false;
			base.OnDeactivate(e);
		}
	}
}
