using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriviNix.ElementsEx
{
	public class StatusPanelButtonClickEventArgs : EventArgs
	{
		private int _index;

		public StatusPanelButtonClickEventArgs(int index)
		{
			_index = index;
		}

		/// <summary>
		/// Index of the clicked panel in the StatusBar's Panels.
		/// </summary>
		public int Index
		{
			get { return _index; }
		}
	}

	public delegate void StatusPanelButtonClickEventHandler(object sender, StatusPanelButtonClickEventArgs e);

	/// <summary>
	/// The panels of a StatusBar. Every panel in it knows the bar, so its changes repaint the bar.
	/// </summary>
	public class StatusPanelCollection : CollectionBase
	{
		private StatusBar _owner;

		public event EventHandler Clearing;
		public event EventHandler Cleared;
		public event CollectionChangeEventHandler Removing;
		public event CollectionChangeEventHandler Removed;

		public StatusPanelCollection(StatusBar owner)
		{
			_owner = owner;
		}

		public StatusBar Owner
		{
			get { return _owner; }
			set
			{
				_owner = value;
				foreach (BaseStatusPanel panel in List)
					panel.Bar = value;
			}
		}

		public BaseStatusPanel this[int index]
		{
			get { return (BaseStatusPanel)List[index]; }
		}

		public int Add(object panel)
		{
			return List.Add(panel);
		}

		public int IndexOf(BaseStatusPanel panel)
		{
			return List.IndexOf(panel);
		}

		protected override void OnValidate(object value)
		{
			if (!(value is BaseStatusPanel))
				throw new ArgumentException("A StatusBar holds only status panels.");
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((BaseStatusPanel)value).Bar = _owner;
			if (_owner != null)
				_owner.OnPanelChanged(this, EventArgs.Empty);
		}

		protected override void OnClear()
		{
			if (Clearing != null)
				Clearing(this, EventArgs.Empty);
		}

		protected override void OnClearComplete()
		{
			if (Cleared != null)
				Cleared(this, EventArgs.Empty);
		}

		protected override void OnRemove(int index, object value)
		{
			if (Removing != null)
				Removing(this, new CollectionChangeEventArgs(CollectionChangeAction.Remove, value));
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			if (Removed != null)
				Removed(this, new CollectionChangeEventArgs(CollectionChangeAction.Remove, value));
		}
	}

	/// <summary>
	/// A panel of a StatusBar: the bar places it (Left, Top, Height, and Width for Spring panels)
	/// and it paints itself in a sunken frame. This base panel shows its Text.
	/// </summary>
	[ToolboxItem(false)]
	public class BaseStatusPanel : Component
	{
		private string _text = "";
		private int _left, _top, _height;
		private int _width = 100;
		private int _minWidth = 10;
		private StatusBarPanelAutoSize _autoSize = StatusBarPanelAutoSize.None;
		internal StatusBar Bar;

		public virtual string Text
		{
			get { return _text; }
			set { _text = value; FirePanelChangedEvent(); }
		}

		[Browsable(false)]
		public int Left
		{
			get { return _left; }
			set { _left = value; }
		}

		[Browsable(false)]
		public int Top
		{
			get { return _top; }
			set { _top = value; }
		}

		[Browsable(false)]
		public int Height
		{
			get { return _height; }
			set { _height = value; }
		}

		[DefaultValue(100)]
		public int Width
		{
			get { return _width; }
			set
			{
				// The bar sets the width of Spring panels on each paint; only a change repaints.
				if (_width != value)
				{
					_width = value;
					FirePanelChangedEvent();
				}
			}
		}

		[DefaultValue(10)]
		public int MinWidth
		{
			get { return _minWidth; }
			set { _minWidth = value; FirePanelChangedEvent(); }
		}

		[DefaultValue(StatusBarPanelAutoSize.None)]
		public StatusBarPanelAutoSize AutoSize
		{
			get { return _autoSize; }
			set { _autoSize = value; FirePanelChangedEvent(); }
		}

		/// <summary>
		/// Tells the bar to repaint.
		/// </summary>
		public void FirePanelChangedEvent()
		{
			if (Bar != null)
				Bar.OnPanelChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Hides or shows what the panel puts on the bar beside its painting (nothing here).
		/// </summary>
		public virtual void HideObjects(bool hide)
		{
		}

		/// <summary>
		/// Sets Width to fit the contents, at least MinWidth.
		/// </summary>
		public virtual void SizeSelfToContents()
		{
			int width = _minWidth;
			if (Bar != null)
				using (Graphics g = Bar.CreateGraphics())
					width = Math.Max(width, CanvasUtilities.TextWidth(DisplayText, Bar.Font, g) + 4);
			_width = width;
		}

		public virtual void PaintSelf(Rectangle r, Graphics g)
		{
			ControlPaint.DrawBorder3D(g, r, Border3DStyle.SunkenOuter);
			r.Inflate(-1, -1);
			PaintContents(r, g);
		}

		protected virtual string DisplayText
		{
			get { return _text; }
		}

		protected virtual void PaintContents(Rectangle r, Graphics g)
		{
			StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
			sf.LineAlignment = StringAlignment.Center;
			sf.Trimming = StringTrimming.EllipsisCharacter;
			g.DrawString(DisplayText, Bar != null ? Bar.Font : Control.DefaultFont, SystemBrushes.ControlText, r, sf);
		}

		/// <summary>
		/// Called by the bar when the panel is clicked.
		/// </summary>
		internal virtual void Clicked()
		{
		}

		public override string ToString()
		{
			return GetType().Name + ": " + DisplayText;
		}
	}

	/// <summary>
	/// Shows its Text.
	/// </summary>
	public class TextStatusPanel : BaseStatusPanel
	{
	}

	/// <summary>
	/// Painted and sized by the StatusBar's DrawPanel and SizePanel handlers.
	/// </summary>
	public class OwnerDrawStatusPanel : BaseStatusPanel
	{
		public override void PaintSelf(Rectangle r, Graphics g)
		{
			if (Bar != null)
				Bar.FireOwnerDrawPanel(new StatusPanelOwnerEventArgs(g, r, this));
		}

		public override void SizeSelfToContents()
		{
			if (Bar == null)
				return;
			using (Graphics g = Bar.CreateGraphics())
			{
				StatusPanelOwnerEventArgs e = new StatusPanelOwnerEventArgs(g, new Rectangle(Left, Top, Width, Height), this);
				Bar.FireOwnerSizePanel(e);
				Width = Math.Max(MinWidth, e.Rectangle.Width);
			}
		}
	}

	/// <summary>
	/// A button showing its Text; a click raises the StatusBar's PanelButtonClick.
	/// </summary>
	public class ButtonStatusPanel : BaseStatusPanel
	{
		public override void PaintSelf(Rectangle r, Graphics g)
		{
			g.FillRectangle(SystemBrushes.Control, r);
			CanvasUtilities.DrawButton(g, r, CustomButtonState.Normal);
			r.Inflate(-2, 0);
			PaintContents(r, g);
		}

		internal override void Clicked()
		{
			if (Bar != null)
				Bar.OnPanelButtonClicked(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// A bar filled in proportion to Value between Minimum and Maximum.
	/// </summary>
	public class ProgressBarStatusPanel : BaseStatusPanel
	{
		private int _minimum = 0, _maximum = 100, _value = 0;

		public int Minimum
		{
			get { return _minimum; }
			set { _minimum = value; FirePanelChangedEvent(); }
		}

		public int Maximum
		{
			get { return _maximum; }
			set { _maximum = value; FirePanelChangedEvent(); }
		}

		public int Value
		{
			get { return _value; }
			set { _value = Math.Max(_minimum, Math.Min(_maximum, value)); FirePanelChangedEvent(); }
		}

		protected override void PaintContents(Rectangle r, Graphics g)
		{
			if (_maximum > _minimum)
				g.FillRectangle(SystemBrushes.Highlight, r.X + 1, r.Y + 1, (r.Width - 2) * (_value - _minimum) / (_maximum - _minimum), r.Height - 2);
		}
	}

	/// <summary>
	/// The percentage done (0 to 100) as a row of blocks followed by the figure.
	/// </summary>
	public class DoneOMeterStatusPanel : BaseStatusPanel
	{
		private int _percent;

		public int PercentDone
		{
			get { return _percent; }
			set { _percent = Math.Max(0, Math.Min(100, value)); FirePanelChangedEvent(); }
		}

		protected override string DisplayText
		{
			get { return _percent + "%"; }
		}

		protected override void PaintContents(Rectangle r, Graphics g)
		{
			int meter = r.Width - 40;
			int blocks = meter / 8;
			for (int i = 0; i < blocks * _percent / 100; i++)
				g.FillRectangle(SystemBrushes.Highlight, r.X + 2 + i * 8, r.Y + 2, 6, r.Height - 4);
			base.PaintContents(new Rectangle(r.X + Math.Max(meter, 0), r.Y, Math.Min(40, r.Width), r.Height), g);
		}
	}

	/// <summary>
	/// The current date and time in Format, repainted every second.
	/// </summary>
	public class DateTimeStatusPanel : BaseStatusPanel
	{
		private string _format = "g";
		private Timer _timer = new Timer();

		public DateTimeStatusPanel()
		{
			_timer.Interval = 1000;
			_timer.Tick += delegate { FirePanelChangedEvent(); };
			_timer.Enabled = true;
		}

		[DefaultValue("g")]
		public string Format
		{
			get { return _format; }
			set { _format = value; FirePanelChangedEvent(); }
		}

		protected override string DisplayText
		{
			get { return DateTime.Now.ToString(_format); }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				_timer.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Shows Image, left aligned.
	/// </summary>
	public class ImageStatusPanel : BaseStatusPanel
	{
		private Image _image;

		public Image Image
		{
			get { return _image; }
			set { _image = value; FirePanelChangedEvent(); }
		}

		protected override void PaintContents(Rectangle r, Graphics g)
		{
			if (_image != null)
				g.DrawImage(_image, r.X + 1, r.Y + (r.Height - _image.Height) / 2, _image.Width, _image.Height);
		}
	}

	/// <summary>
	/// Shows the name of the user signed on.
	/// </summary>
	public class UserNameStatusPanel : BaseStatusPanel
	{
		protected override string DisplayText
		{
			get { return Environment.UserName; }
		}
	}

	/// <summary>
	/// Shows the name of this computer.
	/// </summary>
	public class ComputerNameStatusPanel : BaseStatusPanel
	{
		protected override string DisplayText
		{
			get { return Environment.MachineName; }
		}
	}
}
