/*
 * Part of the StatusBar control that sets up its defaults, paints the sizing grip and lets the
 * grip resize the parent form. The constructor subscribes to the panel collection's clear and
 * remove events. PaintSizingGrip records the grip rectangle, and mouse down and mouse move
 * hit-test against that rectangle, so the grip must be painted before it can be grabbed. While
 * sizing is active, mouse moves resize the parent from the screen position recorded at mouse down.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriviNix.ElementsEx
{
	public partial class StatusBar
	{
		private const int cGripSize = 14;

		public StatusBar()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			_Panels = new StatusPanelCollection(this);
			_Panels.Clearing += new EventHandler(OnClearingPanels);
			_Panels.Cleared += new EventHandler(OnClearedPanels);
			_Panels.Removing += new System.ComponentModel.CollectionChangeEventHandler(OnRemovingPanel);
			_Panels.Removed += new System.ComponentModel.CollectionChangeEventHandler(OnRemovedPanel);
			_SizingGrip = true;
			_SizingGripStyle = SizingGripStyle.Ridges;
			_borderStyle = BorderStyle.None;
			Height = 22;
			Dock = DockStyle.Bottom;
		}

		/// <summary>
		/// The grip fills the lower right corner, unless the form is maximized or the grip is off.
		/// </summary>
		protected virtual void PaintSizingGrip(Graphics g)
		{
			if (!_SizingGrip || ParentMaximized)
			{
				// A zero-size rectangle at the right edge stands in for the grip area when there
				// is no grip.
				_SizingGripArea = new Rectangle(Width, 0, 0, 0);
				return;
			}
			// With a Width of 300 and a Height of 22 this gives a grip at (284, 6), 14 pixels
			// square.
			_SizingGripArea = new Rectangle(Width - cGripSize - 2, Height - cGripSize - 2, cGripSize, cGripSize);
			Rectangle r = _SizingGripArea;
			switch (_SizingGripStyle)
			{
				case SizingGripStyle.Ridges:
					ControlPaint.DrawSizeGrip(g, BackColor, r);
					break;
				case SizingGripStyle.Triangle:
					g.FillPolygon(SystemBrushes.ControlDark, new Point[] { new Point(r.Right, r.Top), new Point(r.Right, r.Bottom), new Point(r.Left, r.Bottom) });
					break;
				case SizingGripStyle.Image:
					if (_SizingHandleImage != null)
						g.DrawImage(_SizingHandleImage, r);
					break;
				case SizingGripStyle.OwnerDraw:
					if (DrawSizingGrip != null)
						DrawSizingGrip(new StatusPanelOwnerEventArgs(g, r, null));
					break;
			}
		}

		/// <summary>
		/// A press on the grip starts resizing the form; a press on a panel clicks it.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			Point pt = new Point(e.X, e.Y);
			// Sizing starts only when the parent is a Form. The screen mouse position and the
			// parent's size are recorded, and the mouse is captured so moves outside the bar still
			// arrive.
			if (_SizingGrip && !ParentMaximized && PointInRectangle(pt, _SizingGripArea) && Parent is Form)
			{
				_MouseSizing = true;
				_ClickPoint = Control.MousePosition;
				_ParentSize = Parent.Size;
				_OriginalSize = Parent.Size;
				Capture = true;
			}
			else
				foreach (BaseStatusPanel panel in _Panels)
					if (PointInRectangle(pt, new Rectangle(panel.Left, panel.Top, panel.Width, panel.Height)))
						panel.Clicked();
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			_MousePos = new Point(e.X, e.Y);
			if (_MouseSizing)
			{
				Point now = Control.MousePosition;
				// The parent grows by the screen distance moved since mouse down: a 400 by 300
				// form dragged 30 right and 10 down becomes 430 by 310.
				Parent.Size = new Size(_ParentSize.Width + now.X - _ClickPoint.X, _ParentSize.Height + now.Y - _ClickPoint.Y);
			}
			else
				Cursor = _SizingGrip && PointInRectangle(_MousePos, _SizingGripArea) ? Cursors.SizeNWSE : Cursors.Default;
			base.OnMouseMove(e);
		}
	}
}
