using System.Drawing;
using System.Windows.Forms;

namespace BriviNix.ElementsEx
{
	public partial class NumberEdit
	{
		/// <summary>
		/// The drop-down button takes the right edge; the text is placed in the rest by TextAlign.
		/// </summary>
		private void UpdateTextRect(Graphics g)
		{
			Rectangle r = ClientRectangle;
			int btnWidth = System.Math.Min(cDefBtnWidth, r.Width / 2);
			rBtn = new Rectangle(r.Right - btnWidth - 2, r.Top + 2, btnWidth, r.Height - 4);
			int textWidth = CanvasUtilities.TextWidth(Text, Font, g);
			int textHeight = CanvasUtilities.TextHeight(Text, Font, g);
			int room = rBtn.Left - 4;
			int left = 2;
			if (_textAlign == HorizontalAlignment.Right)
				left = room - textWidth;
			else if (_textAlign == HorizontalAlignment.Center)
				left = (room - textWidth) / 2;
			if (left < 2)
				left = 2;
			rText = new Rectangle(left, (r.Height - textHeight) / 2 + 1, System.Math.Min(textWidth, room), textHeight);
		}
	}
}
