// TAskSize: asks for the size of a stock item (adding a hire item, a status change by barcode);
// NewSize is the size typed, trimmed; the caption names the stock.
using System.Drawing;
using System.Windows.Forms;

namespace EvsaTo.JaldeNo
{
	[Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.AskSize")]
	public class TAskSize : Form
	{
		private readonly TextBox txtSize = new TextBox();
		private readonly Button btnOK = new Button();
		private readonly Button btnCancel = new Button();

		public TAskSize()
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(280, 80);
			Text = "Enter Size";
			txtSize.Location = new Point(12, 12);
			txtSize.Size = new Size(256, 20);
			btnOK.Text = "&OK";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(112, 46);
			btnCancel.Text = "&Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(193, 46);
			Controls.AddRange(new Control[] { txtSize, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		public string Caption { get { return Text; } set { Text = value; } }

		public string NewSize { get { return txtSize.Text.Trim(); } set { txtSize.Text = value; } }
	}
}
