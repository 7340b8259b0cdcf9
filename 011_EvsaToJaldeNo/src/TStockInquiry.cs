/*
 * A stock inquiry screen adds pickup and return date pickers to the inherited stock item selector
 * and hides its barcode entry. Changing either date suspends the category binding. Display then
 * copies the dates into PickupDate and ReturnDate and resumes the binding. As a result, the stock
 * grids reflect only dates confirmed through Display. The return date is pushed out by the
 * selected category's ExtraDays.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CoreClassesUnit;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Services;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo {
  public class TStockInquiry : TStockItemSelector {

    private System.Windows.Forms.DateTimePicker dtpReturn;
    private System.Windows.Forms.DateTimePicker dtpPickup;
    private System.Windows.Forms.Label lblStockInquiry;
    private System.Windows.Forms.Button btnDisplay;

    private void InitializeComponent() {
      this.lblReturnDate = new System.Windows.Forms.Label();
      this.lblPickupDate = new System.Windows.Forms.Label();
      this.dtpReturn = new System.Windows.Forms.DateTimePicker();
      this.dtpPickup = new System.Windows.Forms.DateTimePicker();
      this.lblStockInquiry = new System.Windows.Forms.Label();
      this.btnDisplay = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.dgStockItems)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgStock)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgSizeStock)).BeginInit();
      this.SuspendLayout();
      // 
      // pnlStock
      // 
      this.pnlStock.Location = new System.Drawing.Point(8, 200);
      this.pnlStock.Name = "pnlStock";
      this.pnlStock.Size = new System.Drawing.Size(560, 320);
      // 
      // pnlSizes
      // 
      this.pnlSizes.Location = new System.Drawing.Point(8, 200);
      this.pnlSizes.Name = "pnlSizes";
      this.pnlSizes.Size = new System.Drawing.Size(560, 320);
      // 
      // lblSizeRange
      // 
      this.lblSizeRange.Name = "lblSizeRange";
      // 
      // txtSize1
      // 
      this.txtSize1.Location = new System.Drawing.Point(136, 8);
      this.txtSize1.Name = "txtSize1";
      // 
      // txtSize2
      // 
      this.txtSize2.Name = "txtSize2";
      // 
      // btnFind
      // 
      this.btnFind.Name = "btnFind";
      // 
      // lblCategory
      // 
      this.lblCategory.Location = new System.Drawing.Point(16, 144);
      this.lblCategory.Name = "lblCategory";
      // 
      // lblBarcode
      // 
      this.lblBarcode.Location = new System.Drawing.Point(304, 16);
      this.lblBarcode.Name = "lblBarcode";
      // 
      // cbCategories
      // 
      this.cbCategories.Location = new System.Drawing.Point(144, 136);
      this.cbCategories.Name = "cbCategories";
      this.cbCategories.SelectedIndexChanged += new System.EventHandler(this.cbCategories_SelectedIndexChanged);
      // 
      // txtBarcode
      // 
      this.txtBarcode.Location = new System.Drawing.Point(304, 48);
      this.txtBarcode.Name = "txtBarcode";
      // 
      // dgStockItems
      // 
      this.dgStockItems.Location = new System.Drawing.Point(8, 160);
      this.dgStockItems.Name = "dgStockItems";
      this.dgStockItems.Size = new System.Drawing.Size(545, 150);
      // 
      // dgStock
      // 
      this.dgStock.Name = "dgStock";
      this.dgStock.Size = new System.Drawing.Size(785, 144);
      // 
      // dgSizeStock
      // 
      this.dgSizeStock.Name = "dgSizeStock";
      this.dgSizeStock.Size = new System.Drawing.Size(785, 440);
      // 
      // cbFilter
      // 
      this.cbFilter.Location = new System.Drawing.Point(144, 168);
      this.cbFilter.Name = "cbFilter";
      // 
      // lblDisplayBy
      // 
      this.lblDisplayBy.Location = new System.Drawing.Point(16, 168);
      this.lblDisplayBy.Name = "lblDisplayBy";
      // 
      // lblReturnDate
      // 
      this.lblReturnDate.Location = new System.Drawing.Point(16, 80);
      this.lblReturnDate.Name = "lblReturnDate";
      this.lblReturnDate.TabIndex = 8;
      this.lblReturnDate.Text = "Return Date";
      this.lblReturnDate.Click += new System.EventHandler(this.lblReturnDate_Click);
      // 
      // lblPickupDate
      // 
      this.lblPickupDate.Location = new System.Drawing.Point(16, 48);
      this.lblPickupDate.Name = "lblPickupDate";
      this.lblPickupDate.TabIndex = 7;
      this.lblPickupDate.Text = "Pickup Date";
      // 
      // dtpReturn
      // 
      this.dtpReturn.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpReturn.Location = new System.Drawing.Point(144, 80);
      this.dtpReturn.Name = "dtpReturn";
      this.dtpReturn.Size = new System.Drawing.Size(104, 20);
      this.dtpReturn.TabIndex = 10;
      this.dtpReturn.ValueChanged += new System.EventHandler(this.dtpReturn_ValueChanged);
      // 
      // dtpPickup
      // 
      this.dtpPickup.AllowDrop = true;
      this.dtpPickup.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpPickup.Location = new System.Drawing.Point(144, 48);
      this.dtpPickup.Name = "dtpPickup";
      this.dtpPickup.Size = new System.Drawing.Size(104, 20);
      this.dtpPickup.TabIndex = 9;
      this.dtpPickup.ValueChanged += new System.EventHandler(this.dtpPickup_ValueChanged);
      // 
      // lblStockInquiry
      // 
      this.lblStockInquiry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblStockInquiry.Location = new System.Drawing.Point(16, 16);
      this.lblStockInquiry.Name = "lblStockInquiry";
      this.lblStockInquiry.TabIndex = 11;
      this.lblStockInquiry.Text = "Stock Inquiry";
      // 
      // btnDisplay
      // 
      this.btnDisplay.Location = new System.Drawing.Point(144, 106);
      this.btnDisplay.Name = "btnDisplay";
      this.btnDisplay.Size = new System.Drawing.Size(104, 23);
      this.btnDisplay.TabIndex = 12;
      this.btnDisplay.Text = "&Display";
      this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
      // 
      // TStockInquiry
      // 
      this.Controls.Add(this.btnDisplay);
      this.Controls.Add(this.lblStockInquiry);
      this.Controls.Add(this.lblReturnDate);
      this.Controls.Add(this.lblPickupDate);
      this.Controls.Add(this.dtpReturn);
      this.Controls.Add(this.dtpPickup);
      this.Name = "TStockInquiry";
      this.Size = new System.Drawing.Size(612, 530);
      this.Load += new System.EventHandler(this.TfrmStockInquiry_Load);


      this.Controls.SetChildIndex(this.pnlSizes, 0);
      this.Controls.SetChildIndex(this.pnlStock, 0);
      this.Controls.SetChildIndex(this.lblDisplayBy, 0);
      this.Controls.SetChildIndex(this.dtpPickup, 0);
      this.Controls.SetChildIndex(this.dtpReturn, 0);
      this.Controls.SetChildIndex(this.lblPickupDate, 0);
      this.Controls.SetChildIndex(this.lblReturnDate, 0);
      this.Controls.SetChildIndex(this.lblStockInquiry, 0);
      this.Controls.SetChildIndex(this.btnDisplay, 0);
      this.Controls.SetChildIndex(this.lblBarcode, 0);
      this.Controls.SetChildIndex(this.txtBarcode, 0);
      this.Controls.SetChildIndex(this.lblCategory, 0);
      this.Controls.SetChildIndex(this.cbCategories, 0);
      this.Controls.SetChildIndex(this.cbFilter, 0);
      ((System.ComponentModel.ISupportInitialize)(this.dgStockItems)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgStock)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgSizeStock)).EndInit();
      this.ResumeLayout(false);

    }
    private System.Windows.Forms.Label lblReturnDate;
    private System.Windows.Forms.Label lblPickupDate;
    /// <summary>
    /// Suspending the binding on any date change keeps the grids from mixing new picker values with
    /// the dates last applied by Display.
    /// </summary>
    private void dtpPickup_ValueChanged(object sender, EventArgs e) { cmhCategories.CurrencyManager.SuspendBinding(); }

    private void dtpReturn_ValueChanged(object sender, EventArgs e) { cmhCategories.CurrencyManager.SuspendBinding(); }

    private void TfrmStockInquiry_Load(object sender, EventArgs e) {
      this.SetCategoryCombo();
      // SortStockBySize switches the display filter to its second entry.
      if (frmMain.SystemDefaults.SortStockBySize) cbFilter.SelectedIndex = 1;
    }

    private void btnDisplay_Click(object sender, EventArgs e) {
      if (dtpReturn.Value < dtpPickup.Value)
        uUtilities.GraniteInfoBox("Return Date Must be the Same or Later Than the Pickup");
      else {
        PickupDate = dtpPickup.Value;
        Category aCategory = CurrentCategory;
        // The return date is extended by the category's ExtraDays. For example, a return on the
        // 12th with ExtraDays 2 gives the 14th.
        if (aCategory != null) ReturnDate = dtpReturn.Value.AddDays(aCategory.ExtraDays);
        else ReturnDate = dtpReturn.Value;
        // The binding is resumed only after both dates are set, so the refreshed grids use the new
        // range.
        cmhCategories.CurrencyManager.ResumeBinding();
      }
    }

    private void lblReturnDate_Click(object sender, EventArgs e) {

    }

    public TStockInquiry()
      : base(){
      InitializeComponent();
    }
    /// <summary>
    /// Pickup defaults to today and return to two days later, and each Tag keeps that starting
    /// value. The binding stays suspended until Display is first pressed.
    /// </summary>
    public TStockInquiry(IHireEcoSpace aEcoSpace)
      : base(aEcoSpace){
      InitializeComponent();
      dtpPickup.Value = DateTime.Today;
      dtpPickup.Tag = dtpPickup.Value;
      dtpReturn.Value = DateTime.Today.AddDays(2);
      dtpReturn.Tag = dtpReturn.Value;
      txtBarcode.Visible = false;
      lblBarcode.Visible = false;
      cmhCategories.CurrencyManager.SuspendBinding();
      dgStockItems.Size = new System.Drawing.Size(545, 152);
      dgStockItems.Location = new System.Drawing.Point(8, 160);
      dgStock.Size = new System.Drawing.Size(545, 144);
      dgSizeStock.Location = new System.Drawing.Point(8, 40);
      dgSizeStock.Size = new System.Drawing.Size(545, 272);
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (Components != null)) {
        Components.Dispose();
      }
      base.Dispose(disposing);
    }

    protected void cbCategories_SelectedIndexChanged(object sender, EventArgs e) {
      Category aCategory = CurrentCategory;
      // A category change recomputes only ReturnDate from the current picker, and PickupDate stays
      // as last applied.
      ReturnDate = dtpReturn.Value.AddDays(aCategory.ExtraDays);
    }

    /// <summary>
    /// These constructors skip the date defaults and the binding suspension done by the
    /// EcoSpace-only constructor.
    /// </summary>
    public TStockInquiry(IHireEcoSpace aEcoSpace, GroupMember aGroupMember) : base(aEcoSpace, aGroupMember) { InitializeComponent(); }
    public TStockInquiry(IHireEcoSpace aEcoSpace, GroupMember aGroupMember, string BarcodeNumber) : base(aEcoSpace, aGroupMember, BarcodeNumber) { InitializeComponent(); }
  }
}
