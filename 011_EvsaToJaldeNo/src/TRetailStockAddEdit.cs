/*
 * Adds or edits a retail stock record in the Eco object space. In edit mode (Editing()), Load
 * copies the stock into the controls and OK writes them back to that stock and its first pricing
 * entry. When adding, OK creates a new stock, one pricing linked to it and a zero-quantity stock
 * item. The category combo is bound to ehCategories, which lists categories that do not use
 * category pricing, sorted by display order. The selected combo index is mapped back through that
 * same handle. After a successful save the stock is exposed through CurrentStock and the dialog
 * closes.
 */
namespace EvsaTo.JaldeNo;

using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;

using EvsaTo.JaldeNo.Units;
using JaldeNoEcoSpace;

using System;
using System.ComponentModel;
using System.Windows.Forms;

[TUnitName("EvsaTo.JaldeNo.RetailStockAddEdit")]
public class TRetailStockAddEdit : TEcoDialog {


  private Container Components;
  private System.Windows.Forms.ComboBox cbCategories;
  private Label lblCategory;
  private ExpressionHandle ehCategories;
  private Label lblStockCode;
  private Label lblStockDescription;
  private TextBox txtStockDescription;
  private TextBox txtStockCode;
  private Label Label1;
  private TextBox txtPrice;
  private Label Label2;
  private TextBox txtMaximumDiscount;
  private CheckBox chkAskPrice;
  private CheckBox chkCapDiscount;
  private CheckBox cbxInActive;
  /// <summary>
  /// Assigned only at the end of a successful OK and read or replaced through CurrentStock.
  /// </summary>
  internal CoreClassesUnit.RetailStock FRetailStock;
  /// <summary>
  /// When adding, Load preselects this category in the combo; OK overwrites it with the category
  /// the user picked.
  /// </summary>
  internal CoreClassesUnit.Category FCurrentCategory;
  private void InitializeComponent()
  {
    this.cbCategories = new System.Windows.Forms.ComboBox();
    this.ehCategories = new ExpressionHandle();
    this.lblCategory = new System.Windows.Forms.Label();
    this.lblStockCode = new System.Windows.Forms.Label();
    this.lblStockDescription = new System.Windows.Forms.Label();
    this.txtStockDescription = new System.Windows.Forms.TextBox();
    this.txtStockCode = new System.Windows.Forms.TextBox();
    this.Label1 = new System.Windows.Forms.Label();
    this.txtPrice = new System.Windows.Forms.TextBox();
    this.Label2 = new System.Windows.Forms.Label();
    this.txtMaximumDiscount = new System.Windows.Forms.TextBox();
    this.chkAskPrice = new System.Windows.Forms.CheckBox();
    this.chkCapDiscount = new System.Windows.Forms.CheckBox();
    this.cbxInActive = new System.Windows.Forms.CheckBox();
    this.sbPanel1.BeginInit();
    this.sbPanel2.BeginInit();
    this.sbPanel3.BeginInit();
    this.SuspendLayout();
    // 
    // btnOK
    // 
    this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    this.btnOK.Location = new System.Drawing.Point(111, 296);
    this.btnOK.Name = "btnOK";
    this.btnOK.TabIndex = 7;
    this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
    // 
    // btnCancel
    // 
    this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    this.btnCancel.Location = new System.Drawing.Point(223, 296);
    this.btnCancel.Name = "btnCancel";
    this.btnCancel.TabIndex = 8;
    // 
    // rhRoot
    // 
    this.rhRoot.StaticValueTypeName = "Stock";
    // 
    // sbStatus
    // 
    this.sbStatus.Name = "sbStatus";
    this.sbStatus.Size = new System.Drawing.Size(408, 22);
    this.sbPanel3.Text = "TEcoDialog";
    this.sbPanel3.Width = 192;
    // 
    // cbCategories
    // 
    this.cbCategories.DataSource = this.ehCategories;
    this.cbCategories.DisplayMember = "CategoryName";
    this.cbCategories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.cbCategories.Location = new System.Drawing.Point(200, 90);
    this.cbCategories.Name = "cbCategories";
    this.cbCategories.Size = new System.Drawing.Size(121, 21);
    this.cbCategories.TabIndex = 2;
    this.ToolTip1.SetToolTip(this.cbCategories, "Cannot Select a Category That Uses Category Pricing.");
    // 
    // ehCategories
    // 
    this.ehCategories.Expression = "Category.allInstances->Reject(UseCategoryPricing)->orderby(displayorder)";
    this.ehCategories.RootHandle = this.rhRoot;
    // 
    // lblCategory
    // 
    this.lblCategory.Location = new System.Drawing.Point(24, 90);
    this.lblCategory.Name = "lblCategory";
    this.lblCategory.TabIndex = 0;
    this.lblCategory.Text = "Category";
    // 
    // lblStockCode
    // 
    this.lblStockCode.Location = new System.Drawing.Point(24, 24);
    this.lblStockCode.Name = "lblStockCode";
    this.lblStockCode.TabIndex = 0;
    this.lblStockCode.Text = "Stock Code";
    // 
    // lblStockDescription
    // 
    this.lblStockDescription.Location = new System.Drawing.Point(24, 57);
    this.lblStockDescription.Name = "lblStockDescription";
    this.lblStockDescription.TabIndex = 0;
    this.lblStockDescription.Text = "Stock Description";
    // 
    // txtStockDescription
    // 
    this.txtStockDescription.Location = new System.Drawing.Point(200, 57);
    this.txtStockDescription.Name = "txtStockDescription";
    this.txtStockDescription.Size = new System.Drawing.Size(176, 20);
    this.txtStockDescription.TabIndex = 1;
    this.txtStockDescription.Text = "";
    // 
    // txtStockCode
    // 
    this.txtStockCode.Location = new System.Drawing.Point(200, 24);
    this.txtStockCode.Name = "txtStockCode";
    this.txtStockCode.TabIndex = 0;
    this.txtStockCode.Text = "";
    // 
    // Label1
    // 
    this.Label1.Location = new System.Drawing.Point(24, 123);
    this.Label1.Name = "Label1";
    this.Label1.TabIndex = 9;
    this.Label1.Text = "Price";
    // 
    // txtPrice
    // 
    this.txtPrice.Location = new System.Drawing.Point(200, 123);
    this.txtPrice.Name = "txtPrice";
    this.txtPrice.TabIndex = 3;
    this.txtPrice.Text = "";
    // 
    // Label2
    // 
    this.Label2.Location = new System.Drawing.Point(24, 222);
    this.Label2.Name = "Label2";
    this.Label2.Size = new System.Drawing.Size(128, 23);
    this.Label2.TabIndex = 11;
    this.Label2.Text = "Maximum Discount";
    // 
    // txtMaximumDiscount
    // 
    this.txtMaximumDiscount.Location = new System.Drawing.Point(200, 222);
    this.txtMaximumDiscount.Name = "txtMaximumDiscount";
    this.txtMaximumDiscount.TabIndex = 6;
    this.txtMaximumDiscount.Text = "";
    // 
    // chkAskPrice
    // 
    this.chkAskPrice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
    this.chkAskPrice.Location = new System.Drawing.Point(24, 156);
    this.chkAskPrice.Name = "chkAskPrice";
    this.chkAskPrice.Size = new System.Drawing.Size(192, 23);
    this.chkAskPrice.TabIndex = 4;
    this.chkAskPrice.Text = "Ask for Price When Selling";
    this.chkAskPrice.TextAlign = System.Drawing.ContentAlignment.TopLeft;
    // 
    // chkCapDiscount
    // 
    this.chkCapDiscount.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
    this.chkCapDiscount.Location = new System.Drawing.Point(24, 189);
    this.chkCapDiscount.Name = "chkCapDiscount";
    this.chkCapDiscount.Size = new System.Drawing.Size(192, 23);
    this.chkCapDiscount.TabIndex = 5;
    this.chkCapDiscount.Text = "Limit Discount";
    this.chkCapDiscount.TextAlign = System.Drawing.ContentAlignment.TopLeft;
    // 
    // cbxInActive
    // 
    this.cbxInActive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
    this.cbxInActive.Location = new System.Drawing.Point(24, 256);
    this.cbxInActive.Name = "cbxInActive";
    this.cbxInActive.Size = new System.Drawing.Size(192, 24);
    this.cbxInActive.TabIndex = 12;
    this.cbxInActive.Text = "In Active";
    // 
    // TRetailStockAddEdit
    // 
    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    this.ClientSize = new System.Drawing.Size(408, 358);
    this.Controls.Add(this.cbxInActive);
    this.Controls.Add(this.chkCapDiscount);
    this.Controls.Add(this.chkAskPrice);
    this.Controls.Add(this.txtMaximumDiscount);
    this.Controls.Add(this.Label2);
    this.Controls.Add(this.txtPrice);
    this.Controls.Add(this.Label1);
    this.Controls.Add(this.txtStockCode);
    this.Controls.Add(this.txtStockDescription);
    this.Controls.Add(this.cbCategories);
    this.Controls.Add(this.lblStockDescription);
    this.Controls.Add(this.lblStockCode);
    this.Controls.Add(this.lblCategory);
    this.Name = "TRetailStockAddEdit";
    this.StatusText = "TEcoDialog";
    this.Text = "Add Retail Stock";
    this.Load += new System.EventHandler(this.TRetailStockAddEdit_Load);
    this.Controls.SetChildIndex(this.sbStatus, 0);
    this.Controls.SetChildIndex(this.lblCategory, 0);
    this.Controls.SetChildIndex(this.lblStockCode, 0);
    this.Controls.SetChildIndex(this.lblStockDescription, 0);
    this.Controls.SetChildIndex(this.cbCategories, 0);
    this.Controls.SetChildIndex(this.txtStockDescription, 0);
    this.Controls.SetChildIndex(this.txtStockCode, 0);
    this.Controls.SetChildIndex(this.Label1, 0);
    this.Controls.SetChildIndex(this.txtPrice, 0);
    this.Controls.SetChildIndex(this.Label2, 0);
    this.Controls.SetChildIndex(this.txtMaximumDiscount, 0);
    this.Controls.SetChildIndex(this.chkAskPrice, 0);
    this.Controls.SetChildIndex(this.chkCapDiscount, 0);
    this.Controls.SetChildIndex(this.cbxInActive, 0);
    this.Controls.SetChildIndex(this.btnOK, 0);
    this.Controls.SetChildIndex(this.btnCancel, 0);
    this.sbPanel1.EndInit();
    this.sbPanel2.EndInit();
    this.sbPanel3.EndInit();
    this.ResumeLayout(false);
  }
	
	private void btnOK_Click(object sender, System.EventArgs e)
	{
	  double vPrice;
    CoreClassesUnit.RetailStock vStock;
    CoreClassesUnit.Pricing vPricing;
    // The description is the only required field; when it is empty an error is shown and the
    // dialog stays open.
    if (this.txtStockDescription.Text.Length == 0)
      uUtilities.GraniteErrorBox("Retail Stock Must Have a Description");
    else
    {
      try
      {
        // The price is parsed before anything is created or changed, so bad input leaves the
        // object space untouched.
        vPrice = uUtilities.CurrencyToDouble(this.txtPrice.Text);
      }
      catch (Exception)
      {
        uUtilities.GraniteErrorBox("Invalid Price, Please Re-Enter.");
        return;
      }
      if (Editing())
      {
        vStock = this.rhRoot.Element.AsObject as CoreClassesUnit.RetailStock;
        // Editing writes the price to the first pricing entry, matching the single pricing the add
        // branch creates.
        vPricing = vStock.StockPrice[0];
      }
      else
      {
        // The duplicate check runs only when adding; on a match the handler returns and the dialog
        // stays open.
        if (frmMain.Utility.StockAlreadyExists(this.txtStockCode.Text, this.txtStockDescription.Text))
          return;
        vStock = new CoreClassesUnit.RetailStock(this.EcoSpace);
        vPricing = new CoreClassesUnit.Pricing(this.EcoSpace);
        vPricing.PricingStock = vStock;
      }
      // The index is taken against the category expression handle, so it only holds while the
      // combo shows that same list; with no selection the category is left as it was.
      if (this.cbCategories.SelectedIndex >= 0)
      {
        FCurrentCategory = (CoreClassesUnit.Category)ehCategories.Element.GetAsCollection()[this.cbCategories.SelectedIndex].AsObject;
        vStock.StockCategory = FCurrentCategory;
      }
      SetStockcode(vStock);
      vStock.StockDescription = this.txtStockDescription.Text;
      // These values are fixed: every stock saved here is unsized, a non-stock item with zero
      // bond, even when an existing stock had other values.
      vStock.Sized = false;
      vStock.NonStockItem = true;
      vStock.BondAmount = 0;
      vStock.AskPrice = this.chkAskPrice.Checked;
      vStock.CapDiscount = this.chkCapDiscount.Checked;
      vStock.NotActive = this.cbxInActive.Checked;
      if (this.txtMaximumDiscount.Text.Length > 0)
      {
        try
        {
          // Unparseable text stores 0, while empty text leaves the current value unchanged.
          vStock.MaximumDiscount = Convert.ToDouble(this.txtMaximumDiscount.Text);
        }
        catch (Exception)
        {
          vStock.MaximumDiscount = 0.0;
        }
      }
      vPricing.Price = vPrice;
      // CreateNonStockItem saves the database itself, and the call below saves again, covering the
      // edit path as well.
      if (!Editing())
        this.CreateNonStockItem(vStock);
      EcoSpace.UpdateDatabase();
      FRetailStock = vStock;
      Close();
    }
	}

	private void TRetailStockAddEdit_Load(object sender, EventArgs e)
	{
	  if (Editing())
    {
      CoreClassesUnit.RetailStock vStock = (CoreClassesUnit.RetailStock)rhRoot.Element.AsObject;
      this.txtStockCode.Text = vStock.StockCode;
      this.txtStockDescription.Text = vStock.StockDescription;
      this.chkAskPrice.Checked = vStock.AskPrice;
      this.chkCapDiscount.Checked = vStock.CapDiscount;
      this.txtMaximumDiscount.Text = vStock.MaximumDiscount.ToString();
      // The price is shown in currency format ("C"), the form CurrencyToDouble parses back on OK.
      this.txtPrice.Text = vStock.StockPrice[0].Price.ToString("C");
      // GetComboIndex gives the category's position in the ehCategories list so the combo matches
      // the stock.
      this.cbCategories.SelectedIndex = uUtilities.GetComboIndex(vStock.StockCategory, ehCategories);
      this.cbxInActive.Checked = vStock.NotActive;
    }
	    else if (FCurrentCategory != null)
        this.cbCategories.SelectedIndex = uUtilities.GetComboIndex(FCurrentCategory, ehCategories);
	}

  protected override void Dispose(bool Disposing)
  {
    if (Disposing && Components != null)
      Components.Dispose();
    base.Dispose(Disposing);
  }

	internal void CreateNonStockItem(CoreClassesUnit.RetailStock aRetailStock)
	{
    // Gives a new stock one stock item with zero quantity and cost and an empty size.
    CoreClassesUnit.StockItem vStockItem = new CoreClassesUnit.StockItem(EcoSpace);
    vStockItem.ParentStock = aRetailStock;
    vStockItem.QuantityOwned = 0;
    vStockItem.AverageCost = 0;
    vStockItem.ItemSize = "";
    vStockItem.NotActive = false;
    EcoSpace.UpdateDatabase();
	}
	
	internal void SetStockcode(CoreClassesUnit.RetailStock aRetailStock)
	{
	  // A typed code is used exactly as entered; an empty box means a code is generated.
	  if(this.txtStockCode.Text.Length > 0)
      aRetailStock.StockCode = this.txtStockCode.Text;
    else
    {
      bool vCodeAlreadyExists = true;
      string vStockCode = "";
      // New codes are drawn until one is found that is not already in use.
      while (vCodeAlreadyExists)
      {
        vStockCode = frmMain.Utility.GetNewStockCode();
        vCodeAlreadyExists = frmMain.Utility.StockCodeAlreadyExists(vStockCode);
      }
      aRetailStock.StockCode = vStockCode;
    }
	}

  #region Constructors, Destructors, and Fields
  public TRetailStockAddEdit()
  {
    InitializeComponent();
  }

  public TRetailStockAddEdit(IHireEcoSpace aEcoSpace)
    : base(aEcoSpace)
  {
    InitializeComponent();
  }

  public TRetailStockAddEdit(IHireEcoSpace aEcoSpace, 
      CoreClassesUnit.RetailStock aRetailStock)
      : base(aEcoSpace)
  {
    InitializeComponent();
    // Binds the stock to the root handle, which Load and OK read back as the stock being edited.
    this.rhRoot.SetElement(aRetailStock.AsIObject());
    this.Text = "Edit " + aRetailStock.StockDescription;
  }
  #endregion
  #region Properties

  [Browsable(false)]
  public CoreClassesUnit.RetailStock CurrentStock
  {
    get { return FRetailStock; }
    set { FRetailStock = value; }
  }

  [Browsable(false)]
  public CoreClassesUnit.Category CurrentCategory
  {
    get { return FCurrentCategory; }
    set { FCurrentCategory = value; }
  }
  #endregion End of Properties
}
