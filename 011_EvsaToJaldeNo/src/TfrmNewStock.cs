/*
 * A Windows Forms dialog that adds a new stock record or edits an existing one in the Eco object
 * space, choosing its path through Editing(). When editing, Load copies the stock's fields into
 * the controls; when adding, it only preselects a category if one was supplied. OK checks the
 * input, reuses or creates the stock, copies the controls back onto it, saves with UpdateDatabase
 * and closes. The category combo box and the OK handler both use ehCategories, which lists every
 * Category ordered by displayorder, so a combo index maps to the same position in that collection.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Delphi;
using EvsaTo.JaldeNo.Units;
namespace EvsaTo.JaldeNo
{
	[Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.frmNewStock")]
	public class TfrmNewStock : TEcoDialog
	{
		ComboBox cbCategories;
		Label lblCategory;
		Elrevia.Eco.Handles.ExpressionHandle ehCategories;
		Label lblStockCode;
		Label lblStockDescription;
		TextBox txtStockDescription;
		TextBox txtStockCode;
		CheckBox cbSized;
		CheckBox cbNonStock;
		TextBox txtBondAmount;
		Label lblBondAmount;
		CheckBox chkCapDiscount;
		Label Label1;
		TextBox txtMaximumDiscount;
		CheckBox chkInActive;
		
		internal CoreClassesUnit.Stock FCurrentStock;
		internal CoreClassesUnit.Category FCurrentCategory;
	#region Designer
		[System.ComponentModel.Browsable(false)]
        public CoreClassesUnit.Stock CurrentStock
        {
        	get { return FCurrentStock; }
        	set { FCurrentStock = value; }
		}
		
		[System.ComponentModel.Browsable(false)]
        public CoreClassesUnit.Category CurrentCategory
        {
        	get { return FCurrentCategory; }
        	set { FCurrentCategory = value; }
		}
		
		void InitializeComponent()
		{
			this.cbCategories = new ComboBox();
			this.ehCategories = new Elrevia.Eco.Handles.ExpressionHandle();
			this.lblCategory = new Label();
			this.lblStockCode = new Label();
			this.lblStockDescription = new Label();
			this.txtStockDescription = new TextBox();
			this.txtStockCode = new TextBox();
			this.cbSized = new CheckBox();
			this.cbNonStock = new CheckBox();
			this.txtBondAmount = new TextBox();
			this.lblBondAmount = new Label();
			this.chkCapDiscount = new CheckBox();
			this.Label1 = new Label();
			this.txtMaximumDiscount = new TextBox();
			this.chkInActive = new CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
			this.SuspendLayout();
			this.btnOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.btnOK.Location = new System.Drawing.Point(112, 304);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 7;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnCancel.Location = new System.Drawing.Point(224, 304);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 8;
			this.rhRoot.StaticValueTypeName = "Stock";
			this.sbStatus.Location = new System.Drawing.Point(0, 344);
			this.sbStatus.Name = "sbStatus";
			this.sbStatus.Size = new System.Drawing.Size(408, 22);
			this.sbPanel3.Text = "TEcoDialog";
			this.sbPanel3.Width = 192;
			this.cbCategories.DataSource = this.ehCategories;
			this.cbCategories.DisplayMember = "CategoryName";
			this.cbCategories.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbCategories.Location = new System.Drawing.Point(168, 78);
			this.cbCategories.Name = "cbCategories";
			this.cbCategories.Size = new System.Drawing.Size(144, 21);
			this.cbCategories.TabIndex = 3;
			this.ehCategories.Expression = "Category.allInstances->orderby(displayorder)";
			this.ehCategories.RootHandle = this.rhRoot;
			this.lblCategory.Location = new System.Drawing.Point(32, 78);
			this.lblCategory.Name = "lblCategory";
			this.lblCategory.TabIndex = 0;
			this.lblCategory.Text = "Category";
			this.lblStockCode.Location = new System.Drawing.Point(32, 16);
			this.lblStockCode.Name = "lblStockCode";
			this.lblStockCode.TabIndex = 0;
			this.lblStockCode.Text = "Stock Code";
			this.lblStockDescription.Location = new System.Drawing.Point(32, 47);
			this.lblStockDescription.Name = "lblStockDescription";
			this.lblStockDescription.TabIndex = 0;
			this.lblStockDescription.Text = "Stock Description";
			this.txtStockDescription.Location = new System.Drawing.Point(168, 47);
			this.txtStockDescription.Name = "txtStockDescription";
			this.txtStockDescription.Size = new System.Drawing.Size(224, 20);
			this.txtStockDescription.TabIndex = 2;
			this.txtStockDescription.Text = "";
			this.txtStockCode.Location = new System.Drawing.Point(168, 16);
			this.txtStockCode.Name = "txtStockCode";
			this.txtStockCode.Size = new System.Drawing.Size(88, 20);
			this.txtStockCode.TabIndex = 1;
			this.txtStockCode.Text = "";
			this.cbSized.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbSized.Checked = true;
			this.cbSized.CheckState = CheckState.Checked;
			this.cbSized.Location = new System.Drawing.Point(32, 109);
			this.cbSized.Name = "cbSized";
			this.cbSized.Size = new System.Drawing.Size(152, 24);
			this.cbSized.TabIndex = 4;
			this.cbSized.Text = "Sized Item";
			this.cbSized.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbNonStock.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNonStock.Location = new System.Drawing.Point(32, 141);
			this.cbNonStock.Name = "cbNonStock";
			this.cbNonStock.Size = new System.Drawing.Size(152, 24);
			this.cbNonStock.TabIndex = 5;
			this.cbNonStock.Text = "Non Stock Item";
			this.cbNonStock.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.txtBondAmount.Location = new System.Drawing.Point(168, 176);
			this.txtBondAmount.Name = "txtBondAmount";
			this.txtBondAmount.Size = new System.Drawing.Size(88, 20);
			this.txtBondAmount.TabIndex = 6;
			this.txtBondAmount.Text = "";
			this.lblBondAmount.Location = new System.Drawing.Point(32, 173);
			this.lblBondAmount.Name = "lblBondAmount";
			this.lblBondAmount.TabIndex = 0;
			this.lblBondAmount.Text = "Bond Amount";
			this.chkCapDiscount.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkCapDiscount.Location = new System.Drawing.Point(32, 204);
			this.chkCapDiscount.Name = "chkCapDiscount";
			this.chkCapDiscount.Size = new System.Drawing.Size(152, 24);
			this.chkCapDiscount.TabIndex = 9;
			this.chkCapDiscount.Text = "Limit Discount";
			this.chkCapDiscount.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.Label1.Location = new System.Drawing.Point(32, 236);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(120, 23);
			this.Label1.TabIndex = 10;
			this.Label1.Text = "Maximum Discount";
			this.txtMaximumDiscount.Location = new System.Drawing.Point(168, 236);
			this.txtMaximumDiscount.Name = "txtMaximumDiscount";
			this.txtMaximumDiscount.Size = new System.Drawing.Size(88, 20);
			this.txtMaximumDiscount.TabIndex = 11;
			this.txtMaximumDiscount.Text = "";
			this.chkInActive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkInActive.Location = new System.Drawing.Point(32, 272);
			this.chkInActive.Name = "chkInActive";
			this.chkInActive.Size = new System.Drawing.Size(152, 24);
			this.chkInActive.TabIndex = 12;
			this.chkInActive.Text = "In Active";
			this.ToolTip1.SetToolTip(this.chkInActive, "Will Hide This Stock in the \"Add Items\" Window");
			this.AcceptButton = null;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(408, 366);
			this.Controls.Add(this.chkInActive);
			this.Controls.Add(this.txtMaximumDiscount);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.chkCapDiscount);
			this.Controls.Add(this.lblBondAmount);
			this.Controls.Add(this.txtBondAmount);
			this.Controls.Add(this.cbNonStock);
			this.Controls.Add(this.cbSized);
			this.Controls.Add(this.txtStockCode);
			this.Controls.Add(this.txtStockDescription);
			this.Controls.Add(this.cbCategories);
			this.Controls.Add(this.lblStockDescription);
			this.Controls.Add(this.lblStockCode);
			this.Controls.Add(this.lblCategory);
			this.Name = "TfrmNewStock";
			this.StatusText = "TEcoDialog";
			this.Text = "Add Stock";
			this.Load += new System.EventHandler(this.TfrmNewStock_Load);
			this.Controls.SetChildIndex(this.sbStatus, 0);
			this.Controls.SetChildIndex(this.lblCategory, 0);
			this.Controls.SetChildIndex(this.lblStockCode, 0);
			this.Controls.SetChildIndex(this.lblStockDescription, 0);
			this.Controls.SetChildIndex(this.cbCategories, 0);
			this.Controls.SetChildIndex(this.txtStockDescription, 0);
			this.Controls.SetChildIndex(this.txtStockCode, 0);
			this.Controls.SetChildIndex(this.cbSized, 0);
			this.Controls.SetChildIndex(this.cbNonStock, 0);
			this.Controls.SetChildIndex(this.txtBondAmount, 0);
			this.Controls.SetChildIndex(this.lblBondAmount, 0);
			this.Controls.SetChildIndex(this.chkCapDiscount, 0);
			this.Controls.SetChildIndex(this.Label1, 0);
			this.Controls.SetChildIndex(this.txtMaximumDiscount, 0);
			this.Controls.SetChildIndex(this.chkInActive, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
			this.ResumeLayout(false);
		}
	#endregion Designer
		
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// An empty description shows an error and leaves the dialog open with nothing saved.
			if (txtStockDescription.Text.Length == 0)
				uUtilities.GraniteErrorBox("Stock Must Have a Description");
			else
			{
				if (Editing())
					FCurrentStock = rhRoot.Element.AsObject as CoreClassesUnit.Stock;
				else
				{
					// In add mode a true result returns before any stock is created, so the dialog
					// stays open.
					if (frmMain.Utility.StockAlreadyExists(txtStockCode.Text, txtStockDescription.Text))
					{
						return;
					}
					FCurrentStock = new CoreClassesUnit.Stock(EcoSpace);
				}
				
				FCurrentCategory = (CoreClassesUnit.Category) ehCategories.Element.GetAsCollection()[cbCategories.SelectedIndex].AsObject;
				// CheckCategoryEdit may put the stock's current category back into
				// FCurrentCategory, so it must run before the assignment on the next line.
				if (Editing())
					CheckCategoryEdit();
				FCurrentStock.StockCategory = FCurrentCategory;
				SetStockcode(FCurrentStock);
				FCurrentStock.StockDescription = txtStockDescription.Text;
				FCurrentStock.Sized = cbSized.Checked;
				FCurrentStock.NonStockItem = cbNonStock.Checked;
				// Bond is zeroed first, so a non-stock item always ends with 0, and a regular item
				// keeps 0 when the bond box is empty.
				FCurrentStock.BondAmount = 0;
				FCurrentStock.CapDiscount = chkCapDiscount.Checked;
				FCurrentStock.NotActive = chkInActive.Checked;
				// Empty text leaves the stored MaximumDiscount unchanged, and text that fails to
				// parse stores 0.
				if (txtMaximumDiscount.Text.Length > 0)
				{
					try 
					{
						FCurrentStock.MaximumDiscount = Convert.ToDouble(txtMaximumDiscount.Text);
					} 
					catch (Exception) 
					{
						FCurrentStock.MaximumDiscount = 0;
					} 
				}
				// A non-stock item gets its placeholder StockItem only when it is first created,
				// so editing never adds a second one.
				if (FCurrentStock.NonStockItem)
				{
					if (!Editing())
						CreateNonStockItem(FCurrentStock);
				}
				else
					if (txtBondAmount.Text.Length > 0)
						FCurrentStock.BondAmount = uUtilities.CurrencyToDouble(txtBondAmount.Text);
				EcoSpace.UpdateDatabase();
				FCurrentStock = FCurrentStock;
				Close();
			}
		}
		
		private void TfrmNewStock_Load(object sender, System.EventArgs e)
		{
			if (Editing())
			{
				txtStockCode.Text = FCurrentStock.StockCode;
				txtStockDescription.Text = FCurrentStock.StockDescription;
				cbSized.Checked = FCurrentStock.Sized;
				cbNonStock.Checked = FCurrentStock.NonStockItem;
				// The bond is shown in currency format ("C"), which is why OK reads it back with
				// CurrencyToDouble.
				txtBondAmount.Text = FCurrentStock.BondAmount.ToString("C");
				chkInActive.Checked = FCurrentStock.NotActive;
				txtMaximumDiscount.Text = FCurrentStock.MaximumDiscount.ToString();
				chkCapDiscount.Checked = FCurrentStock.CapDiscount;
				cbCategories.SelectedIndex = uUtilities.GetComboIndex(FCurrentStock.StockCategory, ehCategories);
				FCurrentCategory = FCurrentStock.StockCategory;
			}
			else
				if (FCurrentCategory != null)
					cbCategories.SelectedIndex = uUtilities.GetComboIndex(FCurrentCategory, ehCategories);
		}
	#region Cleanup
		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			if (Components != null)
				Components.Dispose();
			base.Dispose(Disposing);
		}
		private System.ComponentModel.Container Components;
	#endregion Cleanup
		
		/// <summary>
		/// Blocks moving a stock with items between a boot category and a non-boot category by
		/// restoring its current category and showing a message. For example, a non-boot stock with
		/// 3 items moved to a boot category is reverted by the first branch. With 0 items, or when
		/// neither category is a boot, the new category is kept.
		/// </summary>
		internal void CheckCategoryEdit()
		{
			if (!object.Equals(FCurrentStock.StockCategory, FCurrentCategory))
				if ((!FCurrentStock.StockCategory.IsBoot || !FCurrentCategory.IsBoot))
					if ((FCurrentCategory.IsBoot && (FCurrentStock.Items.Count > 0)))
					{
						FCurrentCategory = FCurrentStock.StockCategory;
						uUtilities.GraniteInfoBox(this, "Cannot Convert Stock Into a Boot.\r\rDelete All Sized Items,\rEdit the Category and \rAdd the Sizes Back In.");
					}
					else
						if (((FCurrentStock.StockCategory.IsBoot && !FCurrentCategory.IsBoot) && (FCurrentStock.Items.Count > 0)))
						{
							FCurrentCategory = FCurrentStock.StockCategory;
							uUtilities.GraniteInfoBox(this, "Cannot Convert Boots Into Regular Stock.\r\rDelete All Sized Items,\rEdit the Category and \rAdd the Sizes Back In.");
						}
		}
		
		/// <summary>
		/// Builds a single StockItem with zero quantity and cost and an empty size, and saves it at
		/// once, before the caller's own save.
		/// </summary>
		internal void CreateNonStockItem(CoreClassesUnit.Stock aStock)
		{
			CoreClassesUnit.StockItem StockItem;
			
			StockItem = new CoreClassesUnit.StockItem(EcoSpace);
			StockItem.ParentStock = aStock;
			StockItem.QuantityOwned = 0;
			StockItem.AverageCost = 0;
			StockItem.ItemSize = "";
			EcoSpace.UpdateDatabase();
		}
		
		/// <summary>
		/// A typed code is stored in upper case. A blank code loops on GetNewStockCode until
		/// StockCodeAlreadyExists returns false, with no limit on the number of tries.
		/// </summary>
		internal void SetStockcode(CoreClassesUnit.Stock aStock)
		{
			if (txtStockCode.Text.Length > 0)
				aStock.StockCode = txtStockCode.Text.ToUpper();
			else
			{
				var DoAgain = true;
				var CodeTry = "";
				while (DoAgain)
				{
					CodeTry = frmMain.Utility.GetNewStockCode();
					if (!frmMain.Utility.StockCodeAlreadyExists(CodeTry))
						DoAgain = false;
				}
				aStock.StockCode = CodeTry.ToUpper();
			}
		}
		public TfrmNewStock() : base()
		{
			
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			
		}
		public TfrmNewStock(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			
		}
		/// <summary>
		/// Points rhRoot at the given stock, and OK reads the stock back from rhRoot.Element when
		/// editing.
		/// </summary>
		public TfrmNewStock(IHireEcoSpace aEcoSpace, CoreClassesUnit.Stock aStock) : base(aEcoSpace)
		{
			
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			
			rhRoot.SetElement(aStock.AsIObject());
			FCurrentStock = aStock;
			this.Text = "Edit " + aStock.StockDescription;
			
		}
		
		/// <summary>
		/// Forces the class constructor of EvsaTo.JaldeNo.Units.frmNewStock to run before this
		/// form's static state is used.
		/// </summary>
		static TfrmNewStock()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.frmNewStock).TypeHandle);
		}
	}
}
