// The rest of TEcoDataFrame (missing from the first commit; written from the frames that derive from
// it: TfrmCustomers, TfrmCustomerClasses, TfrmStock, TfrmCategories, TfrmTenders, BondTypes, ...):
// a list frame with Add, Edit and Delete buttons and cmhRoot, the current row of the list its
// grid shows (ehRoot unless the frame points it elsewhere).
namespace EvsaTo.JaldeNo
{
	using System.ComponentModel;
	using System.Windows.Forms;

	public partial class TEcoDataFrame
	{
		protected Button btnAdd;
		protected Button btnEdit;
		protected Button btnDelete;
		protected Elrevia.Eco.Handles.CurrencyManagerHandle cmhRoot;

		public TEcoDataFrame(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeDataFrame();
		}

		public TEcoDataFrame() : base()
		{
			InitializeDataFrame();
		}

		private void InitializeDataFrame()
		{
			this.btnAdd = new Button();
			this.btnEdit = new Button();
			this.btnDelete = new Button();
			this.cmhRoot = new Elrevia.Eco.Handles.CurrencyManagerHandle();
			this.cmhRoot.RootHandle = this.ehRoot;
			Button[] buttons = { btnAdd, btnEdit, btnDelete };
			string[] captions = { "&Add", "&Edit", "&Delete" };
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
				buttons[i].Location = new System.Drawing.Point(8 + i * 88, 496);
				buttons[i].Text = captions[i];
				buttons[i].TabIndex = 10 + i;
				this.Controls.Add(buttons[i]);
			}
		}
	}
}
