/*
 * Dialog that records a new barcode number against one stock item held in the inherited root
 * handle rhRoot. Pressing OK checks that the text is not empty and that no stock item already owns
 * the number, showing an error box and leaving the dialog open if either check fails. Otherwise it
 * creates a Barcode in the eco space, links it to the root stock item, saves the eco space to the
 * database and closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Data.Common;
using Elrevia.Delphi;

using Elrevia.Eco.Handles;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
  [TUnitName("EvsaTo.JaldeNo.frmNewBarcode")]
  public partial class TfrmNewBarcode : TEcoDialog
  {
    private System.ComponentModel.Container Components = null;
    private System.Windows.Forms.TextBox txtBarcodeNumber;
    private System.Windows.Forms.Label Label1;
    
    protected override void Dispose(bool Disposing) {
      if (Disposing) {
        if (Components != null) {
          Components.Dispose();
        }
      }
      base.Dispose(Disposing);
    }
  
    void InitializeComponent()
    {
      this.txtBarcodeNumber = new System.Windows.Forms.TextBox();
      this.Label1 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
      this.SuspendLayout();
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(87, 56);
      this.btnOK.Name = "btnOK";
      this.btnOK.TabIndex = 2;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Location = new System.Drawing.Point(199, 56);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.TabIndex = 3;
      // 
      // rhRoot
      // 
      this.rhRoot.StaticValueTypeName = "StockItem";
      // 
      // sbStatus
      // 
      this.sbStatus.Location = new System.Drawing.Point(0, 96);
      this.sbStatus.Name = "sbStatus";
      this.sbStatus.Size = new System.Drawing.Size(344, 22);
      this.sbPanel3.Text = "TEcoDialog";
      this.sbPanel3.Width = 128;
      // 
      // txtBarcodeNumber
      // 
      this.txtBarcodeNumber.Location = new System.Drawing.Point(152, 16);
      this.txtBarcodeNumber.Name = "txtBarcodeNumber";
      this.txtBarcodeNumber.Size = new System.Drawing.Size(176, 20);
      this.txtBarcodeNumber.TabIndex = 1;
      this.txtBarcodeNumber.Text = "";
      // 
      // Label1
      // 
      this.Label1.Location = new System.Drawing.Point(16, 16);
      this.Label1.Name = "Label1";
      this.Label1.TabIndex = 0;
      this.Label1.Text = "Barcode Number";
      // 
      // TfrmNewBarcode
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(344, 118);
      this.Controls.Add(this.Label1);
      this.Controls.Add(this.txtBarcodeNumber);
      this.Name = "TfrmNewBarcode";
      this.StatusText = "TEcoDialog";
      this.Text = "New Barcode";
      this.Controls.SetChildIndex(this.sbStatus, 0);
      this.Controls.SetChildIndex(this.txtBarcodeNumber, 0);
      this.Controls.SetChildIndex(this.Label1, 0);
      this.Controls.SetChildIndex(this.btnOK, 0);
      this.Controls.SetChildIndex(this.btnCancel, 0);
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
      this.ResumeLayout(false);

    }
    
    /// <summary>
    /// Builds the controls only, with no eco space and no root element.
    /// </summary>
    public TfrmNewBarcode() : base()
    {
      InitializeComponent();
    }

    public TfrmNewBarcode(IHireEcoSpace aEcoSpace, CoreClassesUnit.StockItem aStockItem) : 
        base(aEcoSpace)
    {
      InitializeComponent();
      rhRoot.SetElement(aStockItem.AsIObject());
      this.Text = "New Barcode for " + aStockItem.ParentStock.StockDescription + " " + aStockItem.ItemSize;
    }
    
    private void btnOK_Click(object sender, System.EventArgs e) {
      // Only a zero length is rejected, so a number made of spaces passes this check.
      if (this.txtBarcodeNumber.Text.Length == 0){
        uUtilities.GraniteErrorBox("The Barcode Number Cannot Be Blank");
      }else{
        // On a duplicate, BarcodeAlreadyExists has already shown the error, so nothing more is
        // done and the dialog stays open.
        if (!this.BarcodeAlreadyExists(this.txtBarcodeNumber.Text)){
          CoreClassesUnit.Barcode aBarcode = new CoreClassesUnit.Barcode(EcoSpace);
          aBarcode.BarcodeNumber = this.txtBarcodeNumber.Text;
          // Relies on rhRoot holding the StockItem set by the two-argument constructor.
          aBarcode.ParentStockItem = this.rhRoot.Element.AsObject as CoreClassesUnit.StockItem;
          // Persists the new barcode before the dialog closes, so the caller sees it stored.
          EcoSpace.UpdateDatabase();
          this.Close();
        }
      }
    }
    
    /// <summary>
    /// Forces the class constructor of the Units.frmNewBarcode type to run before this dialog is
    /// first used.
    /// </summary>
    static TfrmNewBarcode() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.frmNewBarcode).TypeHandle);
    }

		public TfrmNewBarcode(IHireEcoSpace aEcoSpace)
			: base(aEcoSpace)
		{
			InitializeComponent();
		}
		/// <summary>
		/// Looks the number up through the main form's utility; if any stock item owns it, reports
		/// that item's stock code, description and size in an error box and returns true, otherwise
		/// returns false with no message.
		/// </summary>
		internal bool BarcodeAlreadyExists(string aBarcodeNumber)
		{
			CoreClassesUnit.StockItem aStockItem;
			bool Result = false;
			aStockItem = frmMain.Utility.GetStockItemFromBarcode(aBarcodeNumber);
			if (aStockItem != null)
			{
				uUtilities.GraniteErrorBox("This Barcode Number is Already Allocated to \r" +
					"Stock Code: " + aStockItem.ParentStock.StockCode + "\r" +
					"Stock Description: " + aStockItem.ParentStock.StockDescription + "\r" +
					"Size: " + aStockItem.ItemSize);
				Result = true;
			}
			return Result;
		}

  }//end TfrmNewBarcode
}
