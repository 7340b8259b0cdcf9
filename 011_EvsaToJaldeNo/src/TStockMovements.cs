/*
 * Shows a grid of stock movements for one stock item or one barcode, drawing its rows through the
 * inherited root handle rhRoot and expression handle ehRoot. InitializeComponent binds the grid to
 * ehRoot, whose default expression lists the stock item's movements sorted by DateChanged and adds
 * a StaffName column computed from the manager's full name. Each constructor with an eco space
 * runs InitializeComponent before touching the handles, so its element, type or expression changes
 * are not overwritten by the designer defaults.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Data.Common;
using Elrevia.Delphi;

using Elrevia.Eco.Handles;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
  [TUnitName("EvsaTo.JaldeNo.StockMovements")]
  public partial class TStockMovements : TDataForm
  {
    private System.ComponentModel.Container Components = null;
    private System.Windows.Forms.DataGrid dgHires;
    private System.Windows.Forms.DataGridTableStyle tsMovements;
    private System.Windows.Forms.DataGridTextBoxColumn colDate;
    private System.Windows.Forms.DataGridTextBoxColumn colQty;
    private System.Windows.Forms.DataGridTextBoxColumn colCost;
    private System.Windows.Forms.DataGridTextBoxColumn colStaff;
    private System.Windows.Forms.DataGridTextBoxColumn colDetails;
    
    protected override void Dispose(bool Disposing) {
      if (Disposing) {
        if (Components != null) {
          Components.Dispose();
        }
      }
      base.Dispose(Disposing);
    }
  
    /// <summary>
    /// The five grid columns map by name onto ehRoot's rows; colStaff reads the extra StaffName OCL
    /// column rather than a model attribute.
    /// </summary>
    void InitializeComponent()
    {
      this.dgHires = new System.Windows.Forms.DataGrid();
      this.tsMovements = new System.Windows.Forms.DataGridTableStyle();
      this.colDate = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colQty = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colCost = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colStaff = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colDetails = new System.Windows.Forms.DataGridTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgHires)).BeginInit();
      this.SuspendLayout();
      // 
      // btnAdd
      // 
      this.btnAdd.Location = new System.Drawing.Point(319, 376);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Visible = false;
      // 
      // btnDelete
      // 
      this.btnDelete.Location = new System.Drawing.Point(319, 376);
      this.btnDelete.Name = "btnDelete";
      EcoListActions.SetRootHandle(this.btnDelete, this.ehRoot);
      this.btnDelete.Visible = false;
      // 
      // btnClose
      // 
      this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnClose.Location = new System.Drawing.Point(319, 376);
      this.btnClose.Name = "btnClose";
      // 
      // rhRoot
      // 
      this.rhRoot.StaticValueTypeName = "StockItem";
      // 
      // ehRoot
      // 
      Elrevia.Eco.Handles.OclColumn col21 = new Elrevia.Eco.Handles.OclColumn();
      col21.Expression = "self.Manager.FullName";
      col21.Name = "StaffName";
      this.ehRoot.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
                      col21});
      this.ehRoot.Expression = "self.Movements->orderby(DateChanged)";
      // 
      // sbStatus
      // 
      this.sbStatus.Name = "sbStatus";
      this.sbStatus.Size = new System.Drawing.Size(732, 22);
      this.sbPanel3.Text = "TDataForm";
      this.sbPanel3.Width = 516;
      // 
      // dgHires
      // 
      this.dgHires.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dgHires.CaptionText = "Movements";
      this.dgHires.DataMember = "";
      this.dgHires.DataSource = this.ehRoot;
      this.dgHires.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.dgHires.Location = new System.Drawing.Point(8, 8);
      this.dgHires.Name = "dgHires";
      this.dgHires.Size = new System.Drawing.Size(716, 360);
      this.dgHires.TabIndex = 5;
      this.dgHires.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
                      this.tsMovements});
      // 
      // tsMovements
      // 
      this.tsMovements.DataGrid = this.dgHires;
      this.tsMovements.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                      this.colDate,
                      this.colQty,
                      this.colCost,
                      this.colStaff,
                      this.colDetails});
      this.tsMovements.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.tsMovements.MappingName = "";
      // 
      // colDate
      // 
      this.colDate.Format = "d";
      this.colDate.FormatInfo = null;
      this.colDate.HeaderText = "Date";
      this.colDate.MappingName = "DateChanged";
      this.colDate.Width = 75;
      // 
      // colQty
      // 
      this.colQty.Format = "";
      this.colQty.FormatInfo = null;
      this.colQty.HeaderText = "Qty Diff";
      this.colQty.MappingName = "Quantity";
      this.colQty.Width = 85;
      // 
      // colCost
      // 
      this.colCost.Format = "c";
      this.colCost.FormatInfo = null;
      this.colCost.HeaderText = "Cost";
      this.colCost.MappingName = "Cost";
      this.colCost.Width = 60;
      // 
      // colStaff
      // 
      this.colStaff.Format = "";
      this.colStaff.FormatInfo = null;
      this.colStaff.HeaderText = "Staff";
      this.colStaff.MappingName = "StaffName";
      // 
      // colDetails
      // 
      this.colDetails.Format = "";
      this.colDetails.FormatInfo = null;
      this.colDetails.HeaderText = "Details";
      this.colDetails.MappingName = "Details";
      this.colDetails.Width = 325;
      // 
      // TStockMovements
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(732, 430);
      this.Controls.Add(this.dgHires);
      this.Name = "TStockMovements";
      this.StatusText = "TDataForm";
      this.Text = "Stock Movements for";
      this.Controls.SetChildIndex(this.dgHires, 0);
      this.Controls.SetChildIndex(this.btnAdd, 0);
      this.Controls.SetChildIndex(this.btnDelete, 0);
      this.Controls.SetChildIndex(this.btnClose, 0);
      this.Controls.SetChildIndex(this.sbStatus, 0);
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgHires)).EndInit();
      this.ResumeLayout(false);

    }
    
    /// <summary>
    /// Builds the controls only; no eco space reaches the base and no root element is set.
    /// </summary>
    public TStockMovements() : base()
    {
      InitializeComponent();
    }

    public TStockMovements(IHireEcoSpace aEcoSpace, CoreClassesUnit.StockItem aStockItem) : 
        base(aEcoSpace)
    {
      InitializeComponent();
      // Setting the element makes ehRoot evaluate its movements expression against this stock
      // item.
      rhRoot.SetElement(aStockItem.AsIObject());
      this.Text = "Stock Movements for " + aStockItem.ParentStock.StockDescription + " " + aStockItem.ItemSize;
    }

    public TStockMovements(IHireEcoSpace aEcoSpace, CoreClassesUnit.Barcode aBarcode) : 
        base(aEcoSpace)
    {
      InitializeComponent();
      (this.rhRoot).StaticValueTypeName = "Barcode";
      rhRoot.SetElement(aBarcode.AsIObject());
      this.ehRoot.Expression = "self.StockAdded->union(self.StockRemoved)";
      this.Text = "Stock Movements for Barcode " + aBarcode.BarcodeNumber + " " + aBarcode.ParentStockItem.ParentStock.StockDescription + " " + aBarcode.ParentStockItem.ItemSize;
    }

    /// <summary>
    /// Forces the class constructor of the Units.StockMovements type to run before this form is
    /// first used.
    /// </summary>
    static TStockMovements() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.StockMovements).TypeHandle);
    }

		/// <summary>
		/// Builds the grid and columns; no root element
		/// is set.
		/// </summary>
		public TStockMovements(IHireEcoSpace aEcoSpace)
			: base(aEcoSpace)
		{
			InitializeComponent();
		}
	}//end TStockMovements
}
