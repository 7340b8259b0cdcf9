/*
 * Builds its controls in code. AddField places a labelled text or number box, and AddCheck stacks
 * check boxes down a running top. OK asks for a non-blank name, writes every field into the
 * category from the editing constructor or into a new Category, saves the EcoSpace and closes.
 * Callers creating a category can set DisplayOrder first.
 */
namespace EvsaTo.JaldeNo
{
	using System;
	using System.Windows.Forms;
	using CoreClassesUnit;
	using EvsaTo.JaldeNo.Units;

	/// <summary>
	/// Adds a category, or edits the one given: its name, place in the lists, extra days added to
	/// a hire's return, whether its stock is priced by the category, what kind of gear it holds
	/// (boots, snowboards, jackets, trousers, DIN settings) and the picking list it prints on.
	/// </summary>
	public partial class TfrmNewCategory
	{
		private TextBox txtCategoryName;
		private NumericUpDown upDownDisplayOrder;
		private NumericUpDown upDownExtraDays;
		private CheckBox cbUseCategoryPricing, cbIsBoot, cbIsSnowBoard, cbIsJacket, cbIsTrouser,
			cbRequiresDIN, cbPrintPickingListReport, cbPrintPickingListLabels;

		private void InitializeComponent()
		{
			this.txtCategoryName = new TextBox();
			this.upDownDisplayOrder = new NumericUpDown();
			this.upDownExtraDays = new NumericUpDown();
			this.SuspendLayout();
			AddField("Category Name", this.txtCategoryName, 16);
			this.txtCategoryName.Size = new System.Drawing.Size(200, 20);
			AddField("Display Order", this.upDownDisplayOrder, 44);
			AddField("Extra Days", this.upDownExtraDays, 72);
			this.upDownDisplayOrder.Maximum = 100000;
			this.upDownExtraDays.Maximum = 366;
			int Top = 100;
			this.cbUseCategoryPricing = AddCheck("Use Category Pricing", ref Top);
			this.cbIsBoot = AddCheck("Boots", ref Top);
			this.cbIsSnowBoard = AddCheck("Snowboards", ref Top);
			this.cbIsJacket = AddCheck("Jackets", ref Top);
			this.cbIsTrouser = AddCheck("Trousers", ref Top);
			this.cbRequiresDIN = AddCheck("Requires DIN Setting", ref Top);
			this.cbPrintPickingListReport = AddCheck("Print on Picking List", ref Top);
			this.cbPrintPickingListLabels = AddCheck("Print Picking List Labels", ref Top);
			this.btnOK.Location = new System.Drawing.Point(96, Top + 8);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new System.Drawing.Point(224, Top + 8);
			this.sbStatus.Location = new System.Drawing.Point(0, Top + 48);
			this.ClientSize = new System.Drawing.Size(392, Top + 70);
			this.Name = "TfrmNewCategory";
			this.Text = "New Category";
			this.ResumeLayout(false);
		}

		private void AddField(string Caption, Control Field, int Top)
		{
			Label FieldLabel = new Label();
			FieldLabel.Location = new System.Drawing.Point(24, Top);
			FieldLabel.Size = new System.Drawing.Size(120, 20);
			FieldLabel.Text = Caption;
			Field.Location = new System.Drawing.Point(160, Top);
			Field.Size = new System.Drawing.Size(64, 20);
			// The tab index is the control count when the field is added, so the tab order follows
			// the order of creation.
			Field.TabIndex = this.Controls.Count;
			// "Display Order" becomes the control name "DisplayOrder".
			Field.Name = Caption.Replace(" ", "");
			this.Controls.Add(FieldLabel);
			this.Controls.Add(Field);
		}

		private CheckBox AddCheck(string Caption, ref int Top)
		{
			CheckBox Result = new CheckBox();
			Result.Text = Caption;
			Result.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			Result.Location = new System.Drawing.Point(24, Top);
			Result.Size = new System.Drawing.Size(150, 22);
			Result.TabIndex = this.Controls.Count;
			this.Controls.Add(Result);
			Top += 24;
			return Result;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (txtCategoryName.Text.Trim().Length == 0)
			{
				uUtilities.GraniteErrorBox(this, "Please Enter a Category Name");
				// Clearing DialogResult stops a modal dialog from closing on a result the button
				// may have set.
				DialogResult = DialogResult.None;
				return;
			}
			Category aCategory;
			if (Editing())
				aCategory = (Category)rhRoot.Element.AsObject;
			else
				aCategory = new Category(EcoSpace);
			aCategory.CategoryName = txtCategoryName.Text;
			aCategory.DisplayOrder = Convert.ToInt32(upDownDisplayOrder.Value);
			aCategory.ExtraDays = Convert.ToInt32(upDownExtraDays.Value);
			aCategory.UseCategoryPricing = cbUseCategoryPricing.Checked;
			aCategory.IsBoot = cbIsBoot.Checked;
			aCategory.IsSnowBoard = cbIsSnowBoard.Checked;
			aCategory.IsJacket = cbIsJacket.Checked;
			aCategory.IsTrouser = cbIsTrouser.Checked;
			aCategory.RequiresDIN = cbRequiresDIN.Checked;
			aCategory.PrintPickingListReport = cbPrintPickingListReport.Checked;
			aCategory.PrintPickingListLabels = cbPrintPickingListLabels.Checked;
			EcoSpace.UpdateDatabase();
			Close();
		}

		public int DisplayOrder
		{
			set { upDownDisplayOrder.Value = value; }
		}

		public TfrmNewCategory() : base()
		{
			InitializeComponent();
		}

		public TfrmNewCategory(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
		}

		public TfrmNewCategory(IHireEcoSpace aEcoSpace, Category aCategory) : base(aEcoSpace)
		{
			InitializeComponent();
			rhRoot.SetElement(aCategory.AsIObject());
			txtCategoryName.Text = aCategory.CategoryName;
			// NumericUpDown throws if a stored value is above its Maximum: 100000 for the order,
			// 366 for extra days.
			upDownDisplayOrder.Value = aCategory.DisplayOrder;
			upDownExtraDays.Value = aCategory.ExtraDays;
			cbUseCategoryPricing.Checked = aCategory.UseCategoryPricing;
			cbIsBoot.Checked = aCategory.IsBoot;
			cbIsSnowBoard.Checked = aCategory.IsSnowBoard;
			cbIsJacket.Checked = aCategory.IsJacket;
			cbIsTrouser.Checked = aCategory.IsTrouser;
			cbRequiresDIN.Checked = aCategory.RequiresDIN;
			cbPrintPickingListReport.Checked = aCategory.PrintPickingListReport;
			cbPrintPickingListLabels.Checked = aCategory.PrintPickingListLabels;
			Text = "Edit Category";
		}
	}
}
