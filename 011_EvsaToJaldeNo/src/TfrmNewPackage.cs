/*
 * Shows a dialog that creates a new Package in the Eco object space, or edits an existing one,
 * from a code, a description, a category, a bond amount and an inactive flag. The third
 * constructor puts the package into rhRoot and fills the fields from it, and when Editing() is
 * true the OK path updates that package instead of creating a new one. On load, the category combo
 * is set from the edited package or from CurrentCategory. OK checks the input, copies the fields
 * onto the package, adds a stock item if the package has none, saves the database and closes with
 * DialogResult.OK.
 */
namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using System.Drawing;
	using System.Windows.Forms;
	using Elrevia.Eco.Handles;
	using EvsaTo.JaldeNo.Units;

	[Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.frmNewPackage")]
	public class TfrmNewPackage : TEcoDialog
	{
		private System.ComponentModel.Container Components;

		private ComboBox cbCategories;

		private Label lblCategory;

		private ExpressionHandle ehCategories;

		private Label lblStockCode;

		private Label lblStockDescription;

		private TextBox txtStockDescription;

		private TextBox txtStockCode;

		private TextBox txtBondAmount;

		private Label lblBondAmount;

		private CheckBox chkInActive;

		internal CoreClassesUnit.Package FCurrentPackage = null;

		internal CoreClassesUnit.Category FCurrentCategory = null;

		private void InitializeComponent()
		{
			cbCategories = new ComboBox();
			ehCategories = new ExpressionHandle();
			lblCategory = new Label();
			lblStockCode = new Label();
			lblStockDescription = new Label();
			txtStockDescription = new TextBox();
			txtStockCode = new TextBox();
			txtBondAmount = new TextBox();
			lblBondAmount = new Label();
			chkInActive = new CheckBox();
			((System.ComponentModel.ISupportInitialize)sbPanel1).BeginInit();
			((System.ComponentModel.ISupportInitialize)sbPanel2).BeginInit();
			((System.ComponentModel.ISupportInitialize)sbPanel3).BeginInit();
			SuspendLayout();
			// 
			// btnOK
			// 
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnOK.Location = new System.Drawing.Point(115, 176);
			btnOK.Name = "btnOK";
			btnOK.TabIndex = 7;
			btnOK.Click += new System.EventHandler(btnOK_Click);
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.Location = new System.Drawing.Point(227, 176);
			btnCancel.Name = "btnCancel";
			btnCancel.TabIndex = 8;
			btnCancel.Click += new System.EventHandler(btnCancel_Click);
			// 
			// rhRoot
			// 
			rhRoot.StaticValueTypeName = "Package";
			ehRoot.Expression = "self.Categories";
			// 
			// sbStatus
			// 
			sbStatus.Location = new System.Drawing.Point(0, 216);
			sbStatus.Name = "sbStatus";
			sbStatus.Size = new System.Drawing.Size(416, 22);
			// 
			// sbPanel3
			// 
			sbPanel3.Text = "TEcoDialog";
			sbPanel3.Width = 200;
			// 
			// cbCategories
			// 
			cbCategories.DataSource = ehCategories;
			cbCategories.DisplayMember = "CategoryName";
			cbCategories.DropDownStyle = ComboBoxStyle.DropDownList;
			cbCategories.Location = new System.Drawing.Point(208, 80);
			cbCategories.Name = "cbCategories";
			cbCategories.Size = new System.Drawing.Size(121, 21);
			cbCategories.TabIndex = 3;
			ToolTip1.SetToolTip(cbCategories, "A Category to Group Packages for Reporting. Cannot Use Category Pricing.");
			// 
			// ehCategories
			// 
			ehCategories.Expression = "Category.allInstances->Reject(UseCategoryPricing)->orderby(DisplayOrder)";
			ehCategories.RootHandle = rhRoot;
			// 
			// lblCategory
			// 
			lblCategory.Location = new System.Drawing.Point(32, 80);
			lblCategory.Name = "lblCategory";
			lblCategory.Size = new System.Drawing.Size(136, 23);
			lblCategory.TabIndex = 0;
			lblCategory.Text = "Package Category";
			// 
			// lblStockCode
			// 
			lblStockCode.Location = new System.Drawing.Point(32, 16);
			lblStockCode.Name = "lblStockCode";
			lblStockCode.TabIndex = 0;
			lblStockCode.Text = "Package Code";
			// 
			// lblStockDescription
			// 
			lblStockDescription.Location = new System.Drawing.Point(32, 48);
			lblStockDescription.Name = "lblStockDescription";
			lblStockDescription.Size = new System.Drawing.Size(136, 23);
			lblStockDescription.TabIndex = 0;
			lblStockDescription.Text = "Package Description";
			// 
			// txtStockDescription
			// 
			txtStockDescription.Location = new System.Drawing.Point(208, 48);
			txtStockDescription.Name = "txtStockDescription";
			txtStockDescription.Size = new System.Drawing.Size(176, 20);
			txtStockDescription.TabIndex = 2;
			txtStockDescription.Text = "";
			// 
			// txtStockCode
			// 
			txtStockCode.Location = new System.Drawing.Point(208, 16);
			txtStockCode.Name = "txtStockCode";
			txtStockCode.TabIndex = 1;
			txtStockCode.Text = "";
			// 
			// txtBondAmount
			// 
			txtBondAmount.Location = new System.Drawing.Point(208, 112);
			txtBondAmount.Name = "txtBondAmount";
			txtBondAmount.TabIndex = 4;
			txtBondAmount.Text = "";
			// 
			// lblBondAmount
			// 
			lblBondAmount.Location = new System.Drawing.Point(32, 112);
			lblBondAmount.Name = "lblBondAmount";
			lblBondAmount.TabIndex = 0;
			lblBondAmount.Text = "Bond Amount";
			// 
			// chkInActive
			// 
			chkInActive.CheckAlign = ContentAlignment.MiddleRight;
			chkInActive.Location = new System.Drawing.Point(32, 144);
			chkInActive.Name = "chkInActive";
			chkInActive.Size = new System.Drawing.Size(192, 24);
			chkInActive.TabIndex = 9;
			chkInActive.Text = "In Active";
			ToolTip1.SetToolTip(chkInActive, "Will Not Be Used Anymore for New Hires");
			// 
			// TfrmNewPackage
			// 
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			ClientSize = new System.Drawing.Size(416, 238);
			Controls.Add(chkInActive);
			Controls.Add(lblBondAmount);
			Controls.Add(txtBondAmount);
			Controls.Add(txtStockCode);
			Controls.Add(txtStockDescription);
			Controls.Add(cbCategories);
			Controls.Add(lblStockDescription);
			Controls.Add(lblStockCode);
			Controls.Add(lblCategory);
			Name = "TfrmNewPackage";
			StatusText = "TEcoDialog";
			Text = "Add Package";
			Load += new System.EventHandler(TfrmNewPackage_Load);
			Controls.SetChildIndex(sbStatus, 0);
			Controls.SetChildIndex(lblCategory, 0);
			Controls.SetChildIndex(lblStockCode, 0);
			Controls.SetChildIndex(lblStockDescription, 0);
			Controls.SetChildIndex(cbCategories, 0);
			Controls.SetChildIndex(txtStockDescription, 0);
			Controls.SetChildIndex(txtStockCode, 0);
			Controls.SetChildIndex(txtBondAmount, 0);
			Controls.SetChildIndex(lblBondAmount, 0);
			Controls.SetChildIndex(chkInActive, 0);
			Controls.SetChildIndex(btnOK, 0);
			Controls.SetChildIndex(btnCancel, 0);
			((System.ComponentModel.ISupportInitialize)sbPanel1).EndInit();
			((System.ComponentModel.ISupportInitialize)sbPanel2).EndInit();
			((System.ComponentModel.ISupportInitialize)sbPanel3).EndInit();
			ResumeLayout(false);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// On any validation failure the dialog stays open and no object is created.
			if (txtStockDescription.Text.Length == 0)
			{
				uUtilities.GraniteErrorBox("Package Must Have a Description");
			}
			else if (cbCategories.SelectedIndex < 0)
			{
				uUtilities.GraniteErrorBox("Package Must Have a Category");
			}
			else
			{
				if (!Editing())
				{
					// When the stock already exists, the method returns before any object is
					// created, so the dialog stays open.
					if (frmMain.Utility.StockAlreadyExists(txtStockCode.Text, txtStockDescription.Text))
					{
						return;
					}

					CurrentPackage = new CoreClassesUnit.Package(EcoSpace);
					CurrentPackage.Sized = false;
					CurrentPackage.NonStockItem = true;
					CurrentPackage.BondAmount = 0d;
				}
				else
				{
					CurrentPackage = rhRoot.Element.AsObject as CoreClassesUnit.Package;
				}

				// The combo's DataSource is ehCategories, so the selected index maps straight into
				// that collection, which holds categories without category pricing, ordered by
				// DisplayOrder.
				FCurrentCategory = (CoreClassesUnit.Category) ehCategories.Element.GetAsCollection()[cbCategories.SelectedIndex].AsObject;

				SetStockcode();
				CurrentPackage.StockCategory = FCurrentCategory;
				CurrentPackage.StockDescription = txtStockDescription.Text;
				CurrentPackage.Sized = false;
				CurrentPackage.NonStockItem = true;
				CurrentPackage.NotActive = chkInActive.Checked;
				CurrentPackage.BondAmount = 0d;
				// A blank bond field leaves BondAmount at 0 from the line above.
				if (txtBondAmount.Text.Length > 0)
				{
					CurrentPackage.BondAmount = uUtilities.CurrencyToDouble(txtBondAmount.Text);
				}

				// A new package has no items yet, so it gets one empty stock item; an edited
				// package that already has items is left as it is.
				if (CurrentPackage.Items.Count == 0)
				{
					CreateNonStockItem(CurrentPackage);
				}

				// Saves every pending change in the space, including the new item and the category
				// link.
				EcoSpace.UpdateDatabase();
				DialogResult = System.Windows.Forms.DialogResult.OK;
				Close();
			}
		}

		private void TfrmNewPackage_Load(object sender, System.EventArgs e)
		{
			if (Editing())
			{
				// Preselects the edited package's own category, found by its position in
				// ehCategories.
				cbCategories.SelectedIndex = uUtilities.GetComboIndex(((rhRoot.Element.AsObject as CoreClassesUnit.Package).StockCategory),
					ehCategories);
			}
			else if (FCurrentCategory != null)
			{
				cbCategories.SelectedIndex = uUtilities.GetComboIndex(FCurrentCategory, ehCategories);
			}
		}

		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if (Components != null)
					Components.Dispose();
			}

			base.Dispose(Disposing);
		}

		protected override void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}

		internal void SetStockcode()
		{
			// A code the user typed is used as entered, converted to upper case, with no
			// uniqueness check here.
			if (txtStockCode.Text.Length > 0)
			{
				CurrentPackage.StockCode = txtStockCode.Text.ToUpper();
				return;
			}


			bool blnCode;
			string strCode;

			// Otherwise new codes are generated until one is found that StockCodeAlreadyExists
			// reports as unused.
			do
			{
				strCode = frmMain.Utility.GetNewStockCode();
				blnCode = frmMain.Utility.StockCodeAlreadyExists(strCode);
			} while (blnCode);
			CurrentPackage.StockCode = strCode.ToUpper();
		}

		/// <summary>
		/// The item is not returned; setting ParentStock is what ties it to the stock.
		/// </summary>
		internal void CreateNonStockItem(CoreClassesUnit.Stock aStock)
		{
			CoreClassesUnit.StockItem item = new CoreClassesUnit.StockItem(EcoSpace);

			item.ParentStock = aStock;
			item.QuantityOwned = 0;
			item.AverageCost = 0;
			item.ItemSize = "";
		}

		public TfrmNewPackage()
		//
		// Required for Windows Form Designer support
		//
		{
			InitializeComponent();
		}

		public TfrmNewPackage(IHireEcoSpace aEcoSpace)
			: base(aEcoSpace)
		//
		// Required for Windows Form Designer support
		//
		{
			InitializeComponent();
		}

		public TfrmNewPackage(IHireEcoSpace aEcoSpace, CoreClassesUnit.Package aPackage)
			: base(aEcoSpace)
		{
			InitializeComponent();

			rhRoot.SetElement(aPackage.AsIObject());
			Text = "Edit Package - " + aPackage.StockDescription;
			txtStockCode.Text = aPackage.StockCode;
			txtStockDescription.Text = aPackage.StockDescription;
			// The "C" currency format is the text that CurrencyToDouble parses back on OK.
			txtBondAmount.Text = aPackage.BondAmount.ToString("C");
			chkInActive.Checked = aPackage.NotActive;
		}

		[System.ComponentModel.Browsable(false)]
		public CoreClassesUnit.Package CurrentPackage
		{
			get { return FCurrentPackage; }
			set { FCurrentPackage = value; }
		}

		[System.ComponentModel.Browsable(false)]
		public CoreClassesUnit.Category CurrentCategory
		{
			get { return FCurrentCategory; }
			set { FCurrentCategory = value; }
		}
	}
}
