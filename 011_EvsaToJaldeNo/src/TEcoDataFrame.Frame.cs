namespace EvsaTo.JaldeNo
{
	using System.Windows.Forms;
	using Elrevia.Eco.Handles;

	/// <summary>
	/// The frame the list screens derive from: a list on ehRoot with the current row in cmhRoot
	/// (bound by each frame to its grid) and the Add, Edit and Delete buttons each frame wires up.
	/// </summary>
	public partial class TEcoDataFrame
	{
		public System.Windows.Forms.Button btnAdd;
		public System.Windows.Forms.Button btnEdit;
		public System.Windows.Forms.Button btnDelete;
		protected Elrevia.Eco.Handles.CurrencyManagerHandle cmhRoot;

		public TEcoDataFrame() : base()
		{
			InitializeDataFrame();
		}

		public TEcoDataFrame(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeDataFrame();
		}

		private void InitializeDataFrame()
		{
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.cmhRoot = new Elrevia.Eco.Handles.CurrencyManagerHandle();
			this.SuspendLayout();
			this.btnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnAdd.Location = new System.Drawing.Point(8, 496);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = "&Add";
			this.btnEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnEdit.Location = new System.Drawing.Point(96, 496);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.TabIndex = 1;
			this.btnEdit.Text = "&Edit";
			this.btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnDelete.Location = new System.Drawing.Point(184, 496);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "&Delete";
			this.cmhRoot.RootHandle = this.ehRoot;
			this.EcoListActions.SetRootHandle(this.btnDelete, this.ehRoot);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnDelete);
			this.Name = "TEcoDataFrame";
			this.ResumeLayout(false);
		}
	}
}
