// TAskSize: asks for the size of a stock item (adding a hire item, a status change by barcode);
// NewSize is the size typed, trimmed; the caption names the stock.
using System.Drawing;
using System.Windows.Forms;

namespace EvsaTo.JaldeNo
{
	[Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.AskSize")]
	public class TAskSize : TGraniteDialog
	{
		private readonly TextBox txtSize = new TextBox();

		public TAskSize()
		{
			ClientSize = new Size(280, 80);
			Text = "Enter Size";
			txtSize.Location = new Point(12, 12);
			txtSize.Size = new Size(256, 20);
			btnOK.Location = new Point(193, 46);
			Controls.Add(txtSize);
		}

		public string Caption { get { return Text; } set { Text = value; } }

		public string NewSize { get { return txtSize.Text.Trim(); } set { txtSize.Text = value; } }
	}
}
