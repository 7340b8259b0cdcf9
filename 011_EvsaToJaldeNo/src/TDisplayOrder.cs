// TDisplayOrder: the base of the client's display order dialogs (stock items, categories): a list
// of the objects in their display order, with Up and Down buttons that each descendant handles.
using System.Drawing;
using System.Windows.Forms;

namespace EvsaTo.JaldeNo
{
	[Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.DisplayOrder")]
	public class TDisplayOrder : TEcoDialog
	{
		protected internal ListBox lbItems;
		protected internal Button btnUp;
		protected internal Button btnDown;

		private void InitializeComponent()
		{
			lbItems = new ListBox { Location = new Point(8, 8), Size = new Size(232, 300) };
			btnUp = new Button { Text = "&Up", Location = new Point(252, 8) };
			btnDown = new Button { Text = "&Down", Location = new Point(252, 40) };
			Controls.AddRange(new Control[] { lbItems, btnUp, btnDown });
			btnOK.Location = new Point(160, 316);
			btnCancel.Location = new Point(252, 316);
			ClientSize = new Size(344, 370);
			Text = "Display Order";
		}

		public TDisplayOrder() : base()
		{
			InitializeComponent();
		}

		public TDisplayOrder(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
		}
	}
}
