// The body of TGraniteDialog, the base of the client's small dialogs (about box, registration,
// rich text, price change, stock type, image, barcode start): a fixed dialog whose OK button
// (btnOK, closing with OK) each dialog places and may hook.
using System.Windows.Forms;

namespace EvsaTo.JaldeNo
{
	public partial class TGraniteDialog
	{
		protected internal Button btnOK;

		public TGraniteDialog()
		{
			btnOK = new Button();
			SuspendLayout();
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Name = "btnOK";
			Controls.Add(btnOK);
			AcceptButton = btnOK;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
		}

		public partial class TGraniteDialogMeta
		{
			internal static TGraniteDialogMeta Instance;
		}
	}
}
