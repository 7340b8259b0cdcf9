/*
 * Shows every BarcodePrint object from the root handle in a read-only grid, with stock code,
 * description and size read through OCL columns next to the barcode number and quantity. The
 * cmhBarcodes handle tracks the grid's current row, so Edit and Delete act on the selected
 * BarcodePrint. Adding a single item opens a picker dialog and then one TBarcodeAddToPrint window
 * for each barcode of the chosen stock item. The category, one-per-size, print and clear buttons
 * each pass their work to a new TBarcodePrintGeneration on the same EcoSpace.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Windows.Forms;

namespace EvsaTo.JaldeNo {

  [global::Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.BarcodePrintMainForm")]
  public partial class TBarcodePrintMainForm : TDataForm {

    #region auto generated code
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.DataGrid dgBarcodes;

    private System.Windows.Forms.DataGridTableStyle dgStyle;

    private System.Windows.Forms.DataGridTextBoxColumn colBarcode;

    /// <summary>
    /// Follows the current row of dgBarcodes over ehRoot; its Element is null when no row is
    /// selected, and the Edit and Delete handlers check for that before casting.
    /// </summary>
    private Elrevia.Eco.Handles.CurrencyManagerHandle cmhBarcodes;

    private System.Windows.Forms.DataGridTextBoxColumn colQtyToPrint;

    private System.Windows.Forms.DataGridTextBoxColumn colStockDescription;

    private System.Windows.Forms.DataGridTextBoxColumn colStockcode;

    private System.Windows.Forms.DataGridTextBoxColumn colItemSize;

    private System.Windows.Forms.Button btnEdit;

    private System.Windows.Forms.Button btnAddCategories;

    private System.Windows.Forms.Button btnAddOne;

    private System.Windows.Forms.Button btnPrint;

    private System.Windows.Forms.Button btnClear;

    private void InitializeComponent() {
      Elrevia.Eco.Handles.OclColumn oclColumn2;
      Elrevia.Eco.Handles.OclColumn oclColumn1;
      Elrevia.Eco.Handles.OclColumn oclColumn = new Elrevia.Eco.Handles.OclColumn();
      oclColumn1 = new Elrevia.Eco.Handles.OclColumn();
      oclColumn2 = new Elrevia.Eco.Handles.OclColumn();
      this.dgBarcodes = new System.Windows.Forms.DataGrid();
      this.dgStyle = new System.Windows.Forms.DataGridTableStyle();
      this.colStockcode = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colStockDescription = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colItemSize = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colBarcode = new System.Windows.Forms.DataGridTextBoxColumn();
      this.colQtyToPrint = new System.Windows.Forms.DataGridTextBoxColumn();
      this.cmhBarcodes = new Elrevia.Eco.Handles.CurrencyManagerHandle();
      this.btnEdit = new System.Windows.Forms.Button();
      this.btnAddCategories = new System.Windows.Forms.Button();
      this.btnAddOne = new System.Windows.Forms.Button();
      this.btnPrint = new System.Windows.Forms.Button();
      this.btnClear = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgBarcodes)).BeginInit();
      this.SuspendLayout();
      // btnAdd
      // 
      this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnAdd.Location = new System.Drawing.Point(16, 368);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(96, 23);
      this.btnAdd.Text = "&Add Single";
      this.ToolTip1.SetToolTip(this.btnAdd, "Manually Add a Single Barcode to the List");
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // btnDelete
      // 
      this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnDelete.ImageIndex = 2;
      this.btnDelete.Location = new System.Drawing.Point(424, 368);
      this.btnDelete.Name = "btnDelete";
      EcoListActions.SetRootHandle(this.btnDelete, this.ehRoot);
      this.btnDelete.Size = new System.Drawing.Size(96, 23);
      this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
      // 
      // btnClose
      // 
      this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnClose.Location = new System.Drawing.Point(628, 368);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(96, 23);
      this.btnClose.Visible = false;
      this.btnClose.Click += new System.EventHandler(this.btnClearList_Click);
      // 
      // EcoListActions
      // 
      EcoListActions.DeleteQuestion = "Delete this Barcode?";
      // 
      // oclColumn
      // 
      oclColumn.Expression = "self.ParentStockItem.ParentStock.StockCode";
      oclColumn.Name = "Stockcode";
      // 
      // oclColumn1
      // 
      oclColumn1.Expression = "self.ParentStockItem.ParentStock.StockDescription";
      oclColumn1.Name = "StockDescription";
      // 
      // oclColumn2
      // 
      oclColumn2.Expression = "self.ParentStockItem.ItemSize";
      oclColumn2.Name = "ItemSize";
      this.ehRoot.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
                                                                               oclColumn,
                                                                               oclColumn1,
                                                                               oclColumn2});
      this.ehRoot.Expression = "BarcodePrint.AllInstances";
      // 
      // sbStatus
      // 
      this.sbStatus.Name = "sbStatus";
      this.sbStatus.Size = new System.Drawing.Size(736, 22);
      // 
      // sbPanel3
      // 
      this.sbPanel3.Text = "TDataForm";
      this.sbPanel3.Width = 520;
      // 
      // dgBarcodes
      // 
      this.dgBarcodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
      this.dgBarcodes.CaptionText = "Barcode Numbers";
      this.dgBarcodes.DataMember = "";
      this.dgBarcodes.DataSource = this.ehRoot;
      this.dgBarcodes.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.dgBarcodes.Location = new System.Drawing.Point(16, 16);
      this.dgBarcodes.Name = "dgBarcodes";
      this.dgBarcodes.ReadOnly = true;
      this.dgBarcodes.Size = new System.Drawing.Size(712, 336);
      this.dgBarcodes.TabIndex = 4;
      this.dgBarcodes.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
                                                                                              this.dgStyle});
      // 
      // dgStyle
      // 
      this.dgStyle.DataGrid = this.dgBarcodes;
      this.dgStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                                                                                               this.colStockcode,
                                                                                               this.colStockDescription,
                                                                                               this.colItemSize,
                                                                                               this.colBarcode,
                                                                                               this.colQtyToPrint});
      this.dgStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.dgStyle.MappingName = "";
      // 
      // colStockcode
      // 
      this.colStockcode.Format = "";
      this.colStockcode.FormatInfo = null;
      this.colStockcode.HeaderText = "Stockcode";
      this.colStockcode.MappingName = "Stockcode";
      this.colStockcode.Width = 85;
      // 
      // colStockDescription
      // 
      this.colStockDescription.Format = "";
      this.colStockDescription.FormatInfo = null;
      this.colStockDescription.HeaderText = "Description";
      this.colStockDescription.MappingName = "StockDescription";
      this.colStockDescription.Width = 225;
      // 
      // colItemSize
      // 
      this.colItemSize.Format = "";
      this.colItemSize.FormatInfo = null;
      this.colItemSize.HeaderText = "Size";
      this.colItemSize.MappingName = "ItemSize";
      this.colItemSize.Width = 90;
      // 
      // colBarcode
      // 
      this.colBarcode.Format = "";
      this.colBarcode.FormatInfo = null;
      this.colBarcode.HeaderText = "Barcode";
      this.colBarcode.MappingName = "BarcodeNumber";
      this.colBarcode.Width = 150;
      // 
      // colQtyToPrint
      // 
      this.colQtyToPrint.Format = "";
      this.colQtyToPrint.FormatInfo = null;
      this.colQtyToPrint.HeaderText = "Qty";
      this.colQtyToPrint.MappingName = "Quantity";
      this.colQtyToPrint.Width = 75;
      // 
      // cmhBarcodes
      // 
      this.cmhBarcodes.BindingContext = this.dgBarcodes;
      this.cmhBarcodes.RootHandle = this.ehRoot;
      // 
      // btnEdit
      // 
      this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnEdit.Location = new System.Drawing.Point(322, 368);
      this.btnEdit.Name = "btnEdit";
      this.btnEdit.Size = new System.Drawing.Size(96, 23);
      this.btnEdit.TabIndex = 6;
      this.btnEdit.Text = "&Edit";
      this.ToolTip1.SetToolTip(this.btnEdit, "Edit the Currently Selected Barcode Quantity");
      this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
      // 
      // btnAddCategories
      // 
      this.btnAddCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnAddCategories.Location = new System.Drawing.Point(118, 368);
      this.btnAddCategories.Name = "btnAddCategories";
      this.btnAddCategories.Size = new System.Drawing.Size(96, 23);
      this.btnAddCategories.TabIndex = 7;
      this.btnAddCategories.Text = "A&dd Categories";
      this.ToolTip1.SetToolTip(this.btnAddCategories, "Add Labels for Entire Categories");
      this.btnAddCategories.Click += new System.EventHandler(this.btnAddCategories_Click);
      // 
      // btnAddOne
      // 
      this.btnAddOne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnAddOne.Location = new System.Drawing.Point(220, 368);
      this.btnAddOne.Name = "btnAddOne";
      this.btnAddOne.Size = new System.Drawing.Size(96, 23);
      this.btnAddOne.TabIndex = 8;
      this.btnAddOne.Text = "&One Per Size";
      this.btnAddOne.Click += new System.EventHandler(this.btnAddOne_Click);
      // 
      // btnPrint
      // 
      this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnPrint.Location = new System.Drawing.Point(526, 368);
      this.btnPrint.Name = "btnPrint";
      this.btnPrint.Size = new System.Drawing.Size(96, 23);
      this.btnPrint.TabIndex = 9;
      this.btnPrint.Text = "&Print";
      this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
      // 
      // btnClear
      // 
      this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnClear.Location = new System.Drawing.Point(628, 368);
      this.btnClear.Name = "btnClear";
      this.btnClear.Size = new System.Drawing.Size(96, 23);
      this.btnClear.TabIndex = 10;
      this.btnClear.Text = "&Clear the List";
      this.btnClear.Click += new System.EventHandler(this.btnClearList_Click);
      // 
      // TBarcodePrintMainForm
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(736, 430);
      this.Controls.Add(this.btnClear);
      this.Controls.Add(this.btnPrint);
      this.Controls.Add(this.btnAddOne);
      this.Controls.Add(this.btnAddCategories);
      this.Controls.Add(this.btnEdit);
      this.Controls.Add(this.dgBarcodes);
      this.Name = "TBarcodePrintMainForm";
      this.StatusText = "TDataForm";
      this.Text = "Barcodes To Print";
      this.Controls.SetChildIndex(this.dgBarcodes, 0);
      this.Controls.SetChildIndex(this.btnEdit, 0);
      this.Controls.SetChildIndex(this.btnAdd, 0);
      this.Controls.SetChildIndex(this.btnDelete, 0);
      this.Controls.SetChildIndex(this.btnClose, 0);
      this.Controls.SetChildIndex(this.sbStatus, 0);
      this.Controls.SetChildIndex(this.btnAddCategories, 0);
      this.Controls.SetChildIndex(this.btnAddOne, 0);
      this.Controls.SetChildIndex(this.btnPrint, 0);
      this.Controls.SetChildIndex(this.btnClear, 0);
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgBarcodes)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// Shows the item picker modally and does nothing unless it closes with OK.
    /// </summary>
    private void btnAdd_Click(object sender, System.EventArgs e) {
      CoreClassesUnit.Barcode currentBarcode;
      int indexVar;
      TBarcodeAddToPrint tBarcodeAddToPrint;
      int toVar;
      int i;
      TfrmAddHireItem tfrmAddHireItem = new TfrmAddHireItem(this.EcoSpace);
      tfrmAddHireItem.Text = "Select Item to Add to Barcode Print List";
      tfrmAddHireItem.ShowDialog(this);
      tfrmAddHireItem.Owner = null;
      if (tfrmAddHireItem.DialogResult == System.Windows.Forms.DialogResult.OK) {
        CoreClassesUnit.StockItem selectedStockItem = tfrmAddHireItem.SelectedStockItem;
        indexVar = 0;
        // A counted loop in do-while form: toVar becomes Count after the increment, and the guard
        // skips the loop when the item has no barcodes (Count 0 gives toVar -1, which is below 0).
        toVar = selectedStockItem.Barcodes.Count - 1;
        i = indexVar;
        if (toVar >= i) {
          toVar++;
          do {
            // Each barcode gets its own non-modal window, so a stock item with three barcodes
            // opens three windows at once.
            currentBarcode = selectedStockItem.Barcodes[i];
            tBarcodeAddToPrint = new TBarcodeAddToPrint(this.EcoSpace);
            tBarcodeAddToPrint.CurrentBarcode = currentBarcode;
            tBarcodeAddToPrint.Show(this);
            tBarcodeAddToPrint.BringToFront();
            i++;
          } while (i != toVar);
        }
      }
    }

    /// <summary>
    /// Deletes the selected BarcodePrint and saves to the database at once, so the grid row
    /// disappears without a separate save step.
    /// </summary>
    private void btnDelete_Click(object sender, System.EventArgs e) {
      System.Object aElement;
      InventoryClassesUnit.BarcodePrint barcodePrint;
      aElement = this.cmhBarcodes.Element == null ? null : this.cmhBarcodes.Element.AsObject;
      if (aElement != null) {
        barcodePrint = ((InventoryClassesUnit.BarcodePrint)(aElement));
        barcodePrint.AsIObject().Delete();
        this.EcoSpace.UpdateDatabase();
      }
    }

    /// <summary>
    /// Opens a non-modal editor for the selected BarcodePrint; this handler itself saves nothing.
    /// </summary>
    private void btnEdit_Click(object sender, System.EventArgs e) {
      TBarcodeAddToPrint tBarcodeAddToPrint;
      System.Object aElement;
      InventoryClassesUnit.BarcodePrint barcodePrint;
      aElement = this.cmhBarcodes.Element == null ? null : this.cmhBarcodes.Element.AsObject;
      if (aElement != null) {
        barcodePrint = ((InventoryClassesUnit.BarcodePrint)(aElement));
        tBarcodeAddToPrint = new TBarcodeAddToPrint(this.EcoSpace);
        tBarcodeAddToPrint.CurrentBarcodePrint = barcodePrint;
        tBarcodeAddToPrint.Show(this);
      }
    }

    /// <summary>
    /// Each of these handlers builds a fresh TBarcodePrintGeneration, so no state is kept between
    /// clicks; only the clear action leaves Owner unset.
    /// </summary>
    private void btnAddCategories_Click(object sender, System.EventArgs e) {
      TBarcodePrintGeneration tBarcodePrintGeneration = new TBarcodePrintGeneration(this.EcoSpace);
      tBarcodePrintGeneration.Owner = this;
      tBarcodePrintGeneration.GenerateCategoryLabels();
    }

    private void btnClearList_Click(object sender, System.EventArgs e) {
      TBarcodePrintGeneration tBarcodePrintGeneration = new TBarcodePrintGeneration(this.EcoSpace);
      tBarcodePrintGeneration.DeleteBarcodePrintObjects();
    }

    private void btnPrint_Click(object sender, System.EventArgs e) {
      TBarcodePrintGeneration tBarcodePrintGeneration = new TBarcodePrintGeneration(this.EcoSpace);
      tBarcodePrintGeneration.Owner = this;
      tBarcodePrintGeneration.RunReport();
    }

    private void btnAddOne_Click(object sender, System.EventArgs e) {
      TBarcodePrintGeneration tBarcodePrintGeneration = new TBarcodePrintGeneration(this.EcoSpace);
      tBarcodePrintGeneration.Owner = this;
      tBarcodePrintGeneration.AddOneLabelForEachBarcode();
    }

    /// <summary>
    /// Disposes the designer container only on an explicit Dispose, then lets the base form release
    /// its own resources.
    /// </summary>
    protected override void Dispose(bool Disposing) {
      if (Disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(Disposing);
    }

    /// <summary>
    /// Builds the controls without passing an EcoSpace to the base form.
    /// </summary>
    public TBarcodePrintMainForm() {
      InitializeComponent();
    }

    /// <summary>
    /// Passes the EcoSpace to the base form before the controls are built, because ehRoot and the
    /// handlers use it.
    /// </summary>
    public TBarcodePrintMainForm(global::EvsaTo.JaldeNo.IHireEcoSpace aEcoSpace) : 
        base(aEcoSpace) {
      InitializeComponent();
    }

    /// <summary>
    /// Runs the class constructor of the unit type before this form is first used.
    /// </summary>
    static TBarcodePrintMainForm() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.BarcodePrintMainForm).TypeHandle);
    }
  }
}
