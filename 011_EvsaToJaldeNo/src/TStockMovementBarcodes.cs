/*
 * A dialog that adds barcodes to a stock movement, or retires them from it, depending on the mode
 * string passed to the main constructor. The movement becomes the root of rhRoot, and ehRoot lists
 * its added barcodes whose NotActive is false, which fills the grid. Pressing OK or Return in the
 * text box applies the typed number. In add mode it creates a Barcode after a duplicate check; in
 * remove mode it marks an existing barcode as removed and inactive. Each path saves with
 * UpdateDatabase, refreshes the list and clears the box. Delete acts on the grid row that
 * cmhBarcodes marks as current.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Collections;
using Elrevia.Eco.Services;
using Elrevia.Eco.Windows.Forms;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using CoreClassesUnit;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
    [Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.StockMovementBarcodes")]
    public class TStockMovementBarcodes : TEcoDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container Components = null;
        private System.Windows.Forms.TextBox txtBarcodeNumber;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.DataGrid dgBarcodes;
        private System.Windows.Forms.DataGridTableStyle tsBarcodes;
        private System.Windows.Forms.DataGridTextBoxColumn colBarcodeNumber;
        private System.Windows.Forms.Button btnDelete;
        private Elrevia.Eco.Handles.CurrencyManagerHandle cmhBarcodes;
        /// <summary>
        /// The movement whose barcodes are edited; the main constructor sets it and btnOK_Click
        /// links barcodes to it.
        /// </summary>
        internal StockMovement FStockMovement;
        /// <summary>
        /// True for add mode, false for remove mode; it chooses the branch in btnOK_Click and
        /// btnDelete_Click.
        /// </summary>
        internal bool FAdding;
        private void InitializeComponent()
        {
            this.txtBarcodeNumber = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.dgBarcodes = new System.Windows.Forms.DataGrid();
            this.tsBarcodes = new System.Windows.Forms.DataGridTableStyle();
            this.colBarcodeNumber = new System.Windows.Forms.DataGridTextBoxColumn();
            this.btnDelete = new System.Windows.Forms.Button();
            this.cmhBarcodes = new Elrevia.Eco.Handles.CurrencyManagerHandle();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBarcodes)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.Location = new System.Drawing.Point(47, 216);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 2;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnCancel.Location = new System.Drawing.Point(163, 216);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rhRoot
            // 
            this.rhRoot.EcoSpaceType = typeof(JaldeNoEcoSpace.TJaldeNoEcoSpace);
            this.rhRoot.StaticValueTypeName = "StockMovement";
            // 
            // ehRoot
            // 
            this.ehRoot.Expression = "self.AddedBarcodes->select(NotActive = false)";
            // 
            // sbStatus
            // 
            this.sbStatus.Location = new System.Drawing.Point(0, 256);
            this.sbStatus.Name = "sbStatus";
            this.sbStatus.Size = new System.Drawing.Size(400, 22);
            this.sbPanel3.Text = "TEcoDialog";
            this.sbPanel3.Width = 184;
            // 
            // txtBarcodeNumber
            // 
            this.txtBarcodeNumber.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.txtBarcodeNumber.Location = new System.Drawing.Point(152, 16);
            this.txtBarcodeNumber.Name = "txtBarcodeNumber";
            this.txtBarcodeNumber.Size = new System.Drawing.Size(232, 20);
            this.txtBarcodeNumber.TabIndex = 1;
            this.txtBarcodeNumber.Text = "";
            this.txtBarcodeNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarcodeNumber_KeyDown);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(16, 16);
            this.Label1.Name = "Label1";
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Barcode Number";
            // 
            // dgBarcodes
            // 
            this.dgBarcodes.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.dgBarcodes.CaptionText = "Barcodes for this Stock Adjustment";
            this.dgBarcodes.DataMember = "";
            this.dgBarcodes.DataSource = this.ehRoot;
            this.dgBarcodes.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgBarcodes.Location = new System.Drawing.Point(8, 56);
            this.dgBarcodes.Name = "dgBarcodes";
            this.dgBarcodes.Size = new System.Drawing.Size(376, 144);
            this.dgBarcodes.TabIndex = 4;
            this.dgBarcodes.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
                                                                                                    this.tsBarcodes});
            // 
            // tsBarcodes
            // 
            this.tsBarcodes.DataGrid = this.dgBarcodes;
            this.tsBarcodes.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                                                                                                         this.colBarcodeNumber});
            this.tsBarcodes.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.tsBarcodes.MappingName = "";
            // 
            // colBarcodeNumber
            // 
            this.colBarcodeNumber.Format = "";
            this.colBarcodeNumber.FormatInfo = null;
            this.colBarcodeNumber.HeaderText = "Barcode";
            this.colBarcodeNumber.MappingName = "BarcodeNumber";
            this.colBarcodeNumber.Width = 200;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnDelete.ImageIndex = 2;
            this.btnDelete.Location = new System.Drawing.Point(279, 216);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cmhBarcodes
            // 
            this.cmhBarcodes.BindingContext = this.dgBarcodes;
            this.cmhBarcodes.RootHandle = this.ehRoot;
            // 
            // TStockMovementBarcodes
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(400, 278);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dgBarcodes);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.txtBarcodeNumber);
            this.Name = "TStockMovementBarcodes";
            this.StatusText = "TEcoDialog";
            this.Text = "Barcodes";
            this.Controls.SetChildIndex(this.sbStatus, 0);
            this.Controls.SetChildIndex(this.txtBarcodeNumber, 0);
            this.Controls.SetChildIndex(this.Label1, 0);
            this.Controls.SetChildIndex(this.dgBarcodes, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBarcodes)).EndInit();
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            Barcode ABarcode;
            // An empty box does nothing. A rejected duplicate or an unknown number leaves the text
            // in place for correction.
            if (txtBarcodeNumber.Text.Length > 0) {
                if (FAdding && (!BarcodeAlreadyExists(txtBarcodeNumber.Text))) {
                    ABarcode = new Barcode(EcoSpace);
                    ABarcode.BarcodeNumber = txtBarcodeNumber.Text;
                    ABarcode.StockAdded = FStockMovement;
                    // The new barcode is tied to the movement's adjusted stock item, so later
                    // lookups by number can find that item.
                    ABarcode.ParentStockItem = FStockMovement.AdjustedStockItem;
                    EcoSpace.UpdateDatabase();
                    // Refreshes the list after saving so the grid bound to ehRoot shows the
                    // change.
                    ehRoot.EnsureBindingList();
                    txtBarcodeNumber.Text = "";
                }
                if (!FAdding) {
                    ABarcode = frmMain.Utility.GetBarcodeFromBarcodeNumber(txtBarcodeNumber.Text);
                    if (ABarcode != null) {
                        // Retiring records the removing movement and sets NotActive, which drops
                        // the barcode from ehRoot's select; the object itself is kept.
                        ABarcode.StockRemoved = FStockMovement;
                        ABarcode.NotActive = true;
                        EcoSpace.UpdateDatabase();
                        ehRoot.EnsureBindingList();
                        txtBarcodeNumber.Text = "";
                    }
                }
            }
        }

        private void txtBarcodeNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return runs the same path as OK; the null arguments are unused by btnOK_Click.
            if (e.KeyCode == Keys.Return) btnOK_Click(this, null);
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            Barcode barcode;
            // Element is null when the grid has no current row, and then nothing happens.
            if (cmhBarcodes.Element != null) {
                barcode = (Barcode)cmhBarcodes.Element.AsObject;
                if (FAdding) {
                    // In add mode a barcode with no scanned items is deleted outright. One that
                    // has been scanned is only deactivated, as happens in every remove-mode case.
                    if (barcode.ScannedItems.Count == 0) barcode.AsIObject().Delete();
                    else barcode.NotActive = true;
                }
                else barcode.NotActive = true;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary> 
        protected override void Dispose( bool Disposing )
        {
            if (Disposing && (Components != null)) Components.Dispose();
            base.Dispose( Disposing );
        }

        protected override void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        internal bool BarcodeAlreadyExists(string aBarcodeNumber)
        {
            StockItem AStockItem;
            bool Result;
            Result = false;
            // A stock item found for the number means the barcode is already allocated. The error
            // box names its stock code, description and size, and the method returns true.
            AStockItem = frmMain.Utility.GetStockItemFromBarcode(aBarcodeNumber);
            if (AStockItem != null) {
                uUtilities.GraniteErrorBox("This Barcode Number is Already Allocated to \r" +
                                           "Stock Code: " + AStockItem.ParentStock.StockCode + "\r" +
                                           "Stock Description: " + AStockItem.ParentStock.StockDescription + "\r" +
                                           "Size: " + AStockItem.ItemSize);
                Result = true;
            }
            return Result;
        }

        /// <summary>
        /// The parameterless form only builds the controls; it sets no movement or mode.
        /// </summary>
        public TStockMovementBarcodes():base()
        {
            InitializeComponent();
        }

        public TStockMovementBarcodes(JaldeNo.IHireEcoSpace aEcoSpace, StockMovement aStockMovement, string aAddOrDelete):
            base(aEcoSpace)
        {
            InitializeComponent();
            FStockMovement = aStockMovement;
            rhRoot.SetElement(aStockMovement.AsIObject());
            // Only the exact string "ADD" selects add mode; any other string selects remove mode.
            // For example, "ADD" gives the title "Add Barcodes for " followed by the stock
            // description, a space and the item size.
            FAdding = aAddOrDelete.CompareTo("ADD") == 0;
            if (FAdding) Text = "Add Barcodes for ";
            else Text = "Remove Barcodes for ";
            Text = Text + aStockMovement.AdjustedStockItem.ParentStock.StockDescription + " " +
                   aStockMovement.AdjustedStockItem.ItemSize;
        }
        public TStockMovementBarcodes(JaldeNo.IHireEcoSpace aEcoSpace):
            base(aEcoSpace)
        {
        }
    }
}
