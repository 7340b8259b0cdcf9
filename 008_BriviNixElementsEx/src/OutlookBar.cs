/*
 * Draws a collapsible navigation bar: a stack of panel header buttons and, under the open panel,
 * that panel's items. Two OutlookBarCollection instances hold the panels and the items; they call
 * back into the bar on insert, remove and clear, so it repaints and keeps its selection and hover
 * state in step. Each item names its panel through ParentPanel, and only the open panel's items
 * are laid out. LayoutBar recomputes every header and item rectangle before each paint and each
 * hit test. Mouse down records what was pressed; the following Click acts on it, and mouse move
 * tracks the hovered item.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BriviNix.ElementsEx
{
	/// <summary>
	/// Large: the image above the text. Small: a small image left of the text.
	/// </summary>
	public enum OutlookItemStyle { Large, Small }

	/// <summary>
	/// The items or panels of an OutlookBar; any change repaints the bar.
	/// </summary>
	public class OutlookBarCollection : CollectionBase
	{
		/// <summary>
		/// The bar that owns the collection; the insert, remove and clear hooks call back into it.
		/// </summary>
		private OutlookBar _owner;

		internal OutlookBarCollection(OutlookBar owner)
		{
			_owner = owner;
		}

		public object this[int index]
		{
			get { return List[index]; }
		}

		public int Add(object value)
		{
			return List.Add(value);
		}

		public void AddRange(object[] values)
		{
			foreach (object value in values)
				List.Add(value);
		}

		public void Remove(object value)
		{
			List.Remove(value);
		}

		public int IndexOf(object value)
		{
			return List.IndexOf(value);
		}

		/// <summary>
		/// Removals and clears go through the owner's Removed instead, so the selection index and
		/// the hovered item can be adjusted before the repaint.
		/// </summary>
		protected override void OnInsertComplete(int index, object value)
		{
			_owner.Invalidate();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			_owner.Removed(this, index, value);
		}

		protected override void OnClearComplete()
		{
			_owner.Removed(this, -1, null);
		}
	}

	/// <summary>
	/// A group of an OutlookBar: a header button and the items whose ParentPanel it is. Its Click
	/// is raised when its header button is clicked.
	/// </summary>
	[ToolboxItem(false)]
	public class OutlookBarPanel : Control
	{
		private int _imageIndex = -1;
		private OutlookItemStyle _itemStyle = OutlookItemStyle.Large;
		/// <summary>
		/// Set by the bar's LayoutBar on each layout pass, and read by its hit test and paint code.
		/// </summary>
		internal Rectangle HeaderRect;

		public int ImageIndex
		{
			get { return _imageIndex; }
			set { _imageIndex = value; }
		}

		public OutlookItemStyle ItemStyle
		{
			get { return _itemStyle; }
			set { _itemStyle = value; }
		}

		internal void PanelClicked()
		{
			OnClick(EventArgs.Empty);
		}
	}

	/// <summary>
	/// An entry of an OutlookBar panel. ItemClicked raises its Click.
	/// </summary>
	[ToolboxItem(false)]
	public class OutlookBarItem : Control
	{
		private int _imageIndex = -1;
		private Rectangle _clientRect;
		private OutlookBarPanel _parentPanel;

		/// <summary>
		/// Where the bar last drew the item, in the bar's coordinates.
		/// </summary>
		public Rectangle ClientRect
		{
			get { return _clientRect; }
			// LayoutBar overwrites this on every pass, so a value set from outside lasts only
			// until the next paint or hit test.
			set { _clientRect = value; }
		}

		public int ImageIndex
		{
			get { return _imageIndex; }
			set { _imageIndex = value; }
		}

		public OutlookBarPanel ParentPanel
		{
			get { return _parentPanel; }
			set { _parentPanel = value; }
		}

		public void ItemClicked()
		{
			OnClick(EventArgs.Empty);
		}
	}

	/// <summary>
	/// A column of panel buttons; the selected panel shows its items between the buttons above and
	/// below it. Clicking a panel button opens that panel and raises the panel's Click. Clicking an
	/// item makes it the SelectedItem; anywhere else SelectedItemIndex becomes -1. Then the bar's
	/// Click is raised.
	/// </summary>
	[ToolboxItem(true), ToolboxBitmap(typeof(Bitmaps.Utilities), "OutlookBar.bmp")]
	public class OutlookBar : ExBaseControl
	{
		private BorderStyle _borderStyle = BorderStyle.None;
		private Font _itemFont;
		private Color _itemForeColor = SystemColors.ControlText;
		private ImageList _itemImages;
		private Color _itemMouseOverColor = SystemColors.ControlLight;
		private Color _itemSelectedColor = SystemColors.ControlDark;
		private int _panelButtonHeight = 20;
		/// <summary>
		/// The constructor sets both fonts to the control's Font at that moment; a later change to
		/// Font does not reach them.
		/// </summary>
		private Font _panelFont;
		private ImageList _panelImages;
		/// <summary>
		/// When this is false, only a press or the hover highlights an item.
		/// </summary>
		private bool _persistentItemSelection = true;
		private int _selectedItemIndex = -1;
		private int _selectedPanelIndex = -1;
		private OutlookBarCollection _items;
		private OutlookBarCollection _panels;
		/// <summary>
		/// The item under the mouse, or null; only items take a hover highlight, panel headers
		/// never do.
		/// </summary>
		private OutlookBarItem _hotItem;
		/// <summary>
		/// What the left button went down on: a panel, an item or null. OnClick consumes it and
		/// clears it.
		/// </summary>
		private object _pressed;

		public OutlookBar()
		{
			_items = new OutlookBarCollection(this);
			_panels = new OutlookBarCollection(this);
			_itemFont = Font;
			_panelFont = Font;
			// UserPaint with double buffering, and ResizeRedraw so a resize repaints the bar.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		public BorderStyle BorderStyle
		{
			get { return _borderStyle; }
			set { _borderStyle = value; Invalidate(); }
		}

		public Font ItemFont
		{
			get { return _itemFont; }
			set { _itemFont = value; Invalidate(); }
		}

		public Color ItemForeColor
		{
			get { return _itemForeColor; }
			set { _itemForeColor = value; Invalidate(); }
		}

		public ImageList ItemImages
		{
			get { return _itemImages; }
			set { _itemImages = value; Invalidate(); }
		}

		public Color ItemMouseOverColor
		{
			get { return _itemMouseOverColor; }
			set { _itemMouseOverColor = value; Invalidate(); }
		}

		public Color ItemSelectedColor
		{
			get { return _itemSelectedColor; }
			set { _itemSelectedColor = value; Invalidate(); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public OutlookBarCollection Items
		{
			get { return _items; }
		}

		public int PanelButtonHeight
		{
			get { return _panelButtonHeight; }
			set { _panelButtonHeight = value; Invalidate(); }
		}

		public Font PanelFont
		{
			get { return _panelFont; }
			set { _panelFont = value; Invalidate(); }
		}

		public ImageList PanelImages
		{
			get { return _panelImages; }
			set { _panelImages = value; Invalidate(); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public OutlookBarCollection Panels
		{
			get { return _panels; }
		}

		/// <summary>
		/// True: the selected item stays highlighted. False: only the item under the mouse is.
		/// </summary>
		public bool PersistentItemSelection
		{
			get { return _persistentItemSelection; }
			set { _persistentItemSelection = value; Invalidate(); }
		}

		/// <summary>
		/// Index in Items of the selected item; -1 when none is selected.
		/// </summary>
		public int SelectedItemIndex
		{
			get { return _selectedItemIndex; }
			// Any value outside -1 to Count-1 becomes -1; with 3 items, setting 5 gives -1.
			set { _selectedItemIndex = (value >= -1 && value < _items.Count) ? value : -1; Invalidate(); }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public OutlookBarItem SelectedItem
		{
			get { return _selectedItemIndex > -1 ? (OutlookBarItem)_items[_selectedItemIndex] : null; }
		}

		public int SelectedPanelIndex
		{
			get { return _selectedPanelIndex; }
			set { _selectedPanelIndex = value; Invalidate(); }
		}

		private OutlookBarPanel SelectedPanel
		{
			// An out-of-range SelectedPanelIndex falls back to the first panel, so the bar always
			// shows one panel open when it has any.
			get
			{
				if (_panels.Count == 0)
					return null;
				return (OutlookBarPanel)_panels[(_selectedPanelIndex >= 0 && _selectedPanelIndex < _panels.Count) ? _selectedPanelIndex : 0];
			}
		}

		/// <summary>
		/// Keeps SelectedItemIndex on the selected item when an item before it is removed, and -1
		/// when the item itself goes (index -1: all of them).
		/// </summary>
		internal void Removed(OutlookBarCollection collection, int index, object value)
		{
			// Example: selected item 4, item 2 removed, so the selection moves to 3; if item 4
			// itself is removed the selection becomes -1.
			if (collection == _items)
			{
				if (index == -1 || index == _selectedItemIndex)
					_selectedItemIndex = -1;
				else if (index < _selectedItemIndex)
					_selectedItemIndex--;
			}
			// Applied to both collections, so a cleared or removed entry never stays as the
			// hovered item.
			if (index == -1 || _hotItem == value)
				_hotItem = null;
			Invalidate();
		}

		private int ItemHeight(OutlookBarPanel panel)
		{
			int textHeight = _itemFont.Height;
			// Large is a 32 pixel image plus the text line plus 12 of padding; with a 13 pixel
			// font that is 57. Small is the text plus 6, but no less than 20.
			return panel.ItemStyle == OutlookItemStyle.Large ? 32 + textHeight + 12 : Math.Max(20, textHeight + 6);
		}

		/// <summary>
		/// Places the panel buttons and the selected panel's items; the items of other panels get
		/// an empty ClientRect.
		/// </summary>
		private void LayoutBar()
		{
			Rectangle r = ClientRectangle;
			// The one pixel margin keeps headers and items inside the border drawn in OnPaint.
			r.Inflate(-1, -1);
			OutlookBarPanel selected = SelectedPanel;
			int selectedIndex = _panels.IndexOf(selected);
			for (int i = 0; i < _panels.Count; i++)
			{
				OutlookBarPanel panel = (OutlookBarPanel)_panels[i];
				// Headers up to and including the open one stack from the top; the rest stack from
				// the bottom. For example, with a Height of 200, 3 panels, panel 0 open and a
				// button height of 20, the tops are 1, 159 and 179.
				int top = i <= selectedIndex ? r.Top + i * _panelButtonHeight : r.Bottom - (_panels.Count - i) * _panelButtonHeight;
				panel.HeaderRect = new Rectangle(r.Left, top, r.Width, _panelButtonHeight);
			}
			// Items start just below the open panel's header: in that example, 1 + 1*20 + 2 = 23.
			// With no panels selectedIndex is -1 and selected is null, so every item gets an empty
			// rectangle.
			int y = r.Top + (selectedIndex + 1) * _panelButtonHeight + 2;
			foreach (OutlookBarItem item in _items)
			{
				if (selected != null && item.ParentPanel == selected)
				{
					int height = ItemHeight(selected);
					item.ClientRect = new Rectangle(r.Left, y, r.Width, height);
					y += height;
				}
				else
					item.ClientRect = Rectangle.Empty;
			}
		}

		private object HitTest(Point pt)
		{
			// Layout runs first so the rectangles match the current size and selection. Headers
			// are tested before items, so a header wins where the two overlap.
			LayoutBar();
			foreach (OutlookBarPanel panel in _panels)
				if (panel.HeaderRect.Contains(pt))
					return panel;
			foreach (OutlookBarItem item in _items)
				if (item.ClientRect.Contains(pt))
					return item;
			return null;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			LayoutBar();
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			OutlookBarPanel selected = SelectedPanel;
			foreach (OutlookBarPanel panel in _panels)
			{
				Rectangle h = panel.HeaderRect;
				using (SolidBrush brush = new SolidBrush(panel.BackColor))
					g.FillRectangle(brush, h);
				// The button is shrunk by one pixel so its right and bottom edges fall inside the
				// header rectangle.
				CanvasUtilities.DrawButton(g, new Rectangle(h.X, h.Y, h.Width - 1, h.Height - 1), _pressed == panel ? CustomButtonState.Pushed : CustomButtonState.Normal);
				int textLeft = h.Left;
				if (_panelImages != null && panel.ImageIndex >= 0 && panel.ImageIndex < _panelImages.Images.Count)
				{
					// The panel image is drawn square, 4 pixels smaller than the header height,
					// and the text then starts one header height in.
					g.DrawImage(_panelImages.Images[panel.ImageIndex], h.Left + 2, h.Top + 2, h.Height - 4, h.Height - 4);
					textLeft += h.Height;
				}
				StringFormat sf = new StringFormat();
				// The text is centred when the header has no image, and placed left when it
				// follows one.
				sf.Alignment = textLeft == h.Left ? StringAlignment.Center : StringAlignment.Near;
				sf.LineAlignment = StringAlignment.Center;
				g.DrawString(panel.Text, _panelFont, SystemBrushes.ControlText, new Rectangle(textLeft, h.Top, h.Right - textLeft, h.Height), sf);
			}
			foreach (OutlookBarItem item in _items)
			{
				// Items of closed panels have an empty rectangle from LayoutBar and are skipped.
				if (item.ClientRect.IsEmpty)
					continue;
				Rectangle r = item.ClientRect;
				Color back = Color.Empty;
				// A press or a persistent selection takes precedence over the hover colour; with
				// neither, the background is left unfilled.
				if (_pressed == item || (_persistentItemSelection && item == SelectedItem))
					back = _itemSelectedColor;
				else if (_hotItem == item)
					back = _itemMouseOverColor;
				if (back != Color.Empty)
					using (SolidBrush brush = new SolidBrush(back))
						g.FillRectangle(brush, r.X + 2, r.Y + 1, r.Width - 4, r.Height - 2);
				Image image = null;
				if (_itemImages != null && item.ImageIndex >= 0 && item.ImageIndex < _itemImages.Images.Count)
					image = _itemImages.Images[item.ImageIndex];
				StringFormat sf = new StringFormat();
				sf.LineAlignment = StringAlignment.Center;
				using (SolidBrush text = new SolidBrush(_itemForeColor))
				{
					// selected is not null here, because items only get a non-empty rectangle when
					// a panel is open.
					if (selected.ItemStyle == OutlookItemStyle.Large)
					{
						if (image != null)
							g.DrawImage(image, r.X + (r.Width - 32) / 2, r.Y + 4, 32, 32);
						sf.Alignment = StringAlignment.Center;
						g.DrawString(item.Text, _itemFont, text, new Rectangle(r.X, r.Y + 36, r.Width, r.Height - 36), sf);
					}
					else
					{
						if (image != null)
							g.DrawImage(image, r.X + 4, r.Y + (r.Height - 16) / 2, 16, 16);
						// Small items put a 16 pixel image 4 pixels in from the left, and the text
						// 24 pixels in.
						g.DrawString(item.Text, _itemFont, text, new Rectangle(r.X + 24, r.Y, r.Width - 24, r.Height), sf);
					}
				}
			}
			Rectangle border = new Rectangle(0, 0, Width - 1, Height - 1);
			// A dotted border is drawn here by hand; every other style goes to
			// CanvasUtilities.DrawBorder.
			if (_borderStyle == BorderStyle.Dot)
				using (Pen pen = new Pen(SystemColors.ControlDarkDark))
				{
					pen.DashStyle = DashStyle.Dot;
					g.DrawRectangle(pen, border);
				}
			else
				CanvasUtilities.DrawBorder(g, ref border, _borderStyle);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Only the left button records a target; other buttons clear it, so the following
			// Click changes nothing but the selection.
			_pressed = e.Button == MouseButtons.Left ? HitTest(new Point(e.X, e.Y)) : null;
			Invalidate();
			base.OnMouseDown(e);
		}

		/// <summary>
		/// Acts on what the mouse pressed: opens a panel or selects an item, then raises Click.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			object target = _pressed;
			_pressed = null;
			// The item selection is cleared before the target is known, so a click on a header or
			// on empty space leaves no item selected.
			_selectedItemIndex = -1;
			if (target is OutlookBarPanel)
			{
				// The panel becomes the open one before its own Click is raised, so handlers see
				// the new SelectedPanelIndex.
				_selectedPanelIndex = _panels.IndexOf(target);
				((OutlookBarPanel)target).PanelClicked();
			}
			else if (target is OutlookBarItem)
				_selectedItemIndex = _items.IndexOf(target);
			Invalidate();
			base.OnClick(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			// A header under the mouse gives null here, so hovering a header clears the item
			// highlight; the repaint happens only when the hovered item changes.
			OutlookBarItem hot = HitTest(new Point(e.X, e.Y)) as OutlookBarItem;
			if (hot != _hotItem)
			{
				_hotItem = hot;
				Invalidate();
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			_hotItem = null;
			Invalidate();
			base.OnMouseLeave(e);
		}
	}
}
