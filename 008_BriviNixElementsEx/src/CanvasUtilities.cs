/*
 * Static drawing helpers built on DrawBevel, plus text measurement and rectangle shrinking;
 * DrawBorder shrinks the caller's rectangle so later drawing stays inside the border.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BriviNix.ElementsEx
{
	/// <summary>
	/// CanvasUtilities: Several methods to assist object drawing
	/// </summary>
	internal class CanvasUtilities
	{
		/// <summary>
		/// Right and bottom edges use light, top and left use dark; rectangles 2 pixels or smaller
		/// in either size are skipped.
		/// </summary>
		public static void DrawBevel(Graphics g,Rectangle r, Color light, Color dark)
		{
			if ((r.Width > 2) && (r.Height > 2))
			{
				using (Pen lightPen = new Pen(light))
					using(Pen darkPen = new Pen(dark))
					{
						g.DrawLine(lightPen,r.Right,r.Top,r.Right,r.Bottom);
						g.DrawLine(lightPen,r.Right,r.Bottom,r.Left,r.Bottom);
						g.DrawLine(darkPen,r.Right,r.Top,r.Left,r.Top);
						g.DrawLine(darkPen,r.Left,r.Top,r.Left,r.Bottom);
					}
			}
		}

		/// <summary>
		/// Measures with a 2048-pixel wrap width, truncates and adds 2 pixels of padding.
		/// </summary>
		public static int TextHeight(string text, Font f, Graphics g)
		{
			return (int) g.MeasureString(text,f,2048).Height + 2;
		}

		public static int TextWidth(string text, Font f, Graphics g)
		{
			return (int) g.MeasureString(text,f,2048).Width + 2;
		}

		/// <summary>
		/// For (0,0,10,10) and 1: centered gives (1,1,8,8), shrinking every side; otherwise
		/// (1,1,9,9), keeping the right and bottom edges at 10.
		/// </summary>
		public static void ResizeRect(ref Rectangle rect, int resizeBy, bool centered)
		{
			rect.X += resizeBy;
			rect.Y += resizeBy;

			if (centered)
			{
				rect.Width -= (resizeBy * 2);
				rect.Height -= (resizeBy * 2);
			}
			else
			{
				rect.Width -= resizeBy;
				rect.Height -= resizeBy;
			}
		}

		/// <summary>
		/// None leaves r unchanged; other styles shrink it by 1 after the switch, and Ridge and
		/// Groove shrink it once more in their case, 2 in all.
		/// </summary>
		public static void DrawBorder(Graphics g, ref Rectangle r, BorderStyle borderStyle)
		{
			switch (borderStyle)
			{
				case BorderStyle.None:
					return;
				case BorderStyle.Raised:
					// Passing the dark color as light gives dark right and bottom edges with
					// bright top and left, a raised look; Sunken swaps them.
					CanvasUtilities.DrawBevel(g,r,SystemColors.ControlDark,SystemColors.ControlLightLight);
					break;
				case BorderStyle.Sunken:
					CanvasUtilities.DrawBevel(g,r,SystemColors.ControlLightLight,SystemColors.ControlDark);
					break;
				case BorderStyle.Flat:
					CanvasUtilities.DrawBevel(g,r,SystemColors.ControlDarkDark,SystemColors.ControlDarkDark);
					break;
				case BorderStyle.Ridge:
					g.DrawRectangle(new Pen(SystemColors.ControlDark),r.X,r.Y,(r.Width + 1),(r.Height + 1));
					CanvasUtilities.DrawBevel(g,new Rectangle(r.X + 1,r.Y + 1,r.Width,r.Height),SystemColors.ControlDark,SystemColors.ControlDark);
					CanvasUtilities.DrawBevel(g,r,SystemColors.ControlLightLight,SystemColors.ControlLightLight);
					CanvasUtilities.ResizeRect(ref r,1,false);
					break;
				case BorderStyle.Groove:
					g.DrawRectangle(new Pen(SystemColors.ControlLightLight),r.X,r.Y,(r.Width + 1),(r.Height + 1));
					CanvasUtilities.DrawBevel(g,new Rectangle(r.X + 1,r.Y + 1,r.Width,r.Height),SystemColors.ControlLightLight,SystemColors.ControlLightLight);
					CanvasUtilities.DrawBevel(g,r,SystemColors.ControlDark,SystemColors.ControlDark);
					CanvasUtilities.ResizeRect(ref r,1,false);
					break;
			}
			CanvasUtilities.ResizeRect(ref r,1,false);
		}

		/// <summary>
		/// Normal draws raised, Pushed sunken, Flyover a double bevel with an inner ring inset by
		/// 1; r is a copy, so the caller's rectangle is unchanged.
		/// </summary>
		public static void DrawButton(Graphics g, Rectangle r, CustomButtonState state)
		{
			switch (state)
			{
				case CustomButtonState.Normal:
					DrawBevel(g,r,SystemColors.ControlDark,SystemColors.ControlLight);
					break;
				case CustomButtonState.Pushed:
					DrawBevel(g,r,SystemColors.ControlLight,SystemColors.ControlDark);
					break;
				case CustomButtonState.Flyover:
					DrawBevel(g,r,SystemColors.ControlDarkDark,SystemColors.ControlLightLight);
					ResizeRect(ref r,1,true);
					DrawBevel(g,r,SystemColors.ControlDarkDark,SystemColors.ControlLightLight);				
					break;
			}
		}
	}
}
