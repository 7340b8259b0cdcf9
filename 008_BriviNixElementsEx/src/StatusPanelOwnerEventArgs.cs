/*
 * Bundles a Graphics surface, a Rectangle and a BaseStatusPanel into event data; Graphics is fixed
 * at construction, while Panel and Rectangle can be replaced later.
 */
using System;
using System.Drawing;

namespace BriviNix.ElementsEx
{
	public class StatusPanelOwnerEventArgs:EventArgs
	{
		private BaseStatusPanel _panel;
		private Graphics _graphics;
		private Rectangle _rectangle;

		public StatusPanelOwnerEventArgs(Graphics graphics, Rectangle rectangle, BaseStatusPanel panel)
		{
			_panel=panel;
			_graphics=graphics;
			_rectangle=rectangle;
        }

		public BaseStatusPanel Panel
		{
			get
			{
				return _panel;
			}
			set
			{
				_panel=value;
			}
		}

		public Graphics Graphics
		{
			get
			{
				return _graphics;
			}
		}

		public Rectangle Rectangle
		{
			get
			{
				return _rectangle;
			}
			// Rectangle is a struct, so this replaces only the value stored in these arguments.
			set
			{
				_rectangle=value;
			}
		}
	}
}
