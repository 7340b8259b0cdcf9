/*
 * Shows the barcodes of one stock item in a read-only grid and lets the user act on the selected
 * one. The grid is bound to ehRoot, which lists self.Barcodes of whatever StockItem rhRoot holds,
 * and cmhBarcodes follows the grid's current row so each button works on that barcode. Generate
 * and Delete change objects in the eco space and save at once with UpdateDatabase, while Add,
 * Print, Hires and Changes open other forms modelessly. Only the constructor taking a stock item
 * sets rhRoot's element.
 */
using Elrevia.Delphi;
using Elrevia.Eco.Handles;

namespace EvsaTo.JaldeNo {
    [TUnitName("EvsaTo.JaldeNo.frmBarcodes")]
    public class TfrmBarcodes : TDataForm {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGrid dgBarcodes;
        private System.Windows.Forms.DataGridTableStyle dgStyle;
        private System.Windows.Forms.DataGridTextBoxColumn colBarcode;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Button btnPrint;
        /// <summary>
        /// Tracks the grid's current row through BindingContext dgBarcodes over ehRoot; its Element
        /// is null when no row is selected.
        /// </summary>
        private CurrencyManagerHandle cmhBarcodes;
        private System.Windows.Forms.Button btnViewHires;
        private System.Windows.Forms.DataGridBoolColumn colActive;
        private System.Windows.Forms.DataGridTextBoxColumn colStockAdded;
        private System.Windows.Forms.DataGridTextBoxColumn colStockRemoved;
        private System.Windows.Forms.Button btnViewAdjustments;
        /// <summary>
        /// Computed columns named DateAdded and DateRemoved, which colStockAdded and
        /// colStockRemoved map to; each yields an empty string unless the change date is later than
        /// the cutoff in its expression.
        /// </summary>
        private OclColumn OclColumn12;
        private OclColumn OclColumn11;
        private void InitializeComponent()
        {
            this.OclColumn11 = new Elrevia.Eco.Handles.OclColumn();
            this.OclColumn12 = new Elrevia.Eco.Handles.OclColumn();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TfrmBarcodes));
            this.dgBarcodes = new System.Windows.Forms.DataGrid();
            this.dgStyle = new System.Windows.Forms.DataGridTableStyle();
            this.colBarcode = new System.Windows.Forms.DataGridTextBoxColumn();
            this.colActive = new System.Windows.Forms.DataGridBoolColumn();
            this.colStockAdded = new System.Windows.Forms.DataGridTextBoxColumn();
            this.colStockRemoved = new System.Windows.Forms.DataGridTextBoxColumn();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.cmhBarcodes = new Elrevia.Eco.Handles.CurrencyManagerHandle();
            this.btnViewHires = new System.Windows.Forms.Button();
            this.btnViewAdjustments = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBarcodes)).BeginInit();
            this.SuspendLayout();
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.Location = new System.Drawing.Point(16, 368);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(88, 23);
            this.btnAdd.Text = "&Add Existing";
            this.ToolTip1.SetToolTip(this.btnAdd, "Manually Add an Existing Barcode Number to This StockItem");
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.ImageIndex = 2;
            this.btnDelete.Location = new System.Drawing.Point(216, 368);
            this.btnDelete.Name = "btnDelete";
            this.EcoListActions.SetRootHandle((System.ComponentModel.Component)(this.btnDelete), (Elrevia.Eco.Handles.ElementHandle)(this.ehRoot));
            this.btnDelete.Size = new System.Drawing.Size(88, 23);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.Location = new System.Drawing.Point(616, 368);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 23);
            this.EcoListActions.DeleteQuestion = "Delete this Barcode?";
            this.rhRoot.StaticValueTypeName = "StockItem";
            this.OclColumn11.Expression = "if (self.StockAdded.DateChanged > #2005-01-01) then\r\n" +
                "  self.StockAdded.DateChanged.formatDateTime(\'dd/MM/yyyy\')\r\n" +
                "else\r\n" +
                "  \'\'\r\n" +
                "endif";
            this.OclColumn11.Name = "DateAdded";
            this.OclColumn12.Expression = "if (self.StockRemoved.DateChanged > #2005-01-01) then\r\n" +
                "  self.StockRemoved.DateChanged.formatDateTime(\'dd/MM/yyyy\')\r\n" +
                "else\r\n" +
                "  \'\'\r\n" +
                "endif";
            this.OclColumn12.Name = "DateRemoved";
            this.ehRoot.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
                        this.OclColumn11,
                        this.OclColumn12});
            this.ehRoot.Expression = "self.Barcodes";
            this.sbStatus.Name = "sbStatus";
            this.sbStatus.Size = new System.Drawing.Size(712, 22);
            this.sbPanel3.Text = "TDataForm";
            this.sbPanel3.Width = 496;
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
            this.dgBarcodes.Size = new System.Drawing.Size(688, 336);
            this.dgBarcodes.TabIndex = 4;
            this.dgBarcodes.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
                        this.dgStyle});
            this.dgStyle.DataGrid = this.dgBarcodes;
            this.dgStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                        this.colBarcode,
                        this.colActive,
                        this.colStockAdded,
                        this.colStockRemoved});
            this.dgStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgStyle.MappingName = "";
            this.colBarcode.Format = "";
            this.colBarcode.FormatInfo = null;
            this.colBarcode.HeaderText = "Barcode";
            this.colBarcode.MappingName = "BarcodeNumber";
            this.colBarcode.Width = 200;
            this.colActive.FalseValue = false;
            this.colActive.HeaderText = "Not Active";
            this.colActive.MappingName = "NotActive";
            this.colActive.NullValue = ((object)(resources.GetObject("colActive.NullValue")));
            this.colActive.TrueValue = true;
            this.colActive.Width = 75;
            this.colStockAdded.Format = "";
            this.colStockAdded.FormatInfo = null;
            this.colStockAdded.HeaderText = "Date Added";
            this.colStockAdded.MappingName = "DateAdded";
            this.colStockAdded.Width = 85;
            this.colStockRemoved.Format = "";
            this.colStockRemoved.FormatInfo = null;
            this.colStockRemoved.HeaderText = "Date Removed";
            this.colStockRemoved.MappingName = "DateRemoved";
            this.colStockRemoved.Width = 85;
            this.btnGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGenerate.Location = new System.Drawing.Point(116, 368);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(88, 23);
            this.btnGenerate.TabIndex = 5;
            this.btnGenerate.Text = "&Generate New";
            this.ToolTip1.SetToolTip(this.btnGenerate, "Automatically Generate a New Barcode Number");
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Location = new System.Drawing.Point(316, 368);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(88, 23);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Text = "Add to &Print";
            this.ToolTip1.SetToolTip(this.btnPrint, "Add Current Barcode to Barcode Print List");
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.cmhBarcodes.BindingContext = this.dgBarcodes;
            this.cmhBarcodes.RootHandle = this.ehRoot;
            this.btnViewHires.Location = new System.Drawing.Point(416, 368);
            this.btnViewHires.Name = "btnViewHires";
            this.btnViewHires.Size = new System.Drawing.Size(88, 23);
            this.btnViewHires.TabIndex = 7;
            this.btnViewHires.Text = "View &Hires";
            this.ToolTip1.SetToolTip(this.btnViewHires, "View Hires for the Currently Selected Barcode / Serial Number");
            this.btnViewHires.Click += new System.EventHandler(this.btnViewHires_Click);
            this.btnViewAdjustments.Location = new System.Drawing.Point(516, 368);
            this.btnViewAdjustments.Name = "btnViewAdjustments";
            this.btnViewAdjustments.Size = new System.Drawing.Size(88, 23);
            this.btnViewAdjustments.TabIndex = 8;
            this.btnViewAdjustments.Text = "Vie&w Changes";
            this.btnViewAdjustments.Click += new System.EventHandler(this.btnViewAdjustments_Click);
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(712, 430);
            this.Controls.Add(this.btnViewAdjustments);
            this.Controls.Add(this.btnViewHires);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.dgBarcodes);
            this.Name = "TfrmBarcodes";
            this.StatusText = "TDataForm";
            this.Text = "Barcodes";
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.sbStatus, 0);
            this.Controls.SetChildIndex(this.dgBarcodes, 0);
            this.Controls.SetChildIndex(this.btnGenerate, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnViewHires, 0);
            this.Controls.SetChildIndex(this.btnViewAdjustments, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBarcodes)).EndInit();
            this.ResumeLayout(false);
        }
        
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            TfrmNewBarcode frm;
            // The stock item comes from rhRoot and is handed to the new-barcode form, which opens
            // modelessly.
            CoreClassesUnit.StockItem SI = rhRoot.Element.AsObject as CoreClassesUnit.StockItem;
            frm = new TfrmNewBarcode(this.EcoSpace, SI);
            frm.Show(this);
        }
        
        private void btnGenerate_Click(object sender, System.EventArgs e)
        {
            // Creates the barcode in the eco space, numbers it, links it to the stock item, then
            // saves; the new row then falls under the stock item's Barcodes that ehRoot lists.
            CoreClassesUnit.Barcode Barcode = new CoreClassesUnit.Barcode(EcoSpace);
            Barcode.GenerateBarcodeNumber();
            Barcode.ParentStockItem = rhRoot.Element.AsObject as CoreClassesUnit.StockItem;
            EcoSpace.UpdateDatabase();
        }
        
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            TBarcodeAddToPrint frm;
            // With no selected row, nothing happens; the same guard is used by the hires, delete
            // and changes buttons.
            if ((this.cmhBarcodes.Element != null))
            {
                CoreClassesUnit.Barcode Barcode = ((CoreClassesUnit.Barcode)(this.cmhBarcodes.Element.AsObject));
                frm = new TBarcodeAddToPrint(EcoSpace);
                frm.CurrentBarcode = Barcode;
                frm.Show(this);
            }
        }
        
        private void btnViewHires_Click(object sender, System.EventArgs e)
        {
            if ((this.cmhBarcodes.Element != null))
            {
                CoreClassesUnit.Barcode Barcode = ((CoreClassesUnit.Barcode)(this.cmhBarcodes.Element.AsObject));
                // Hires are only shown for a barcode that has scanned items; otherwise an info box
                // explains why.
                if ((Barcode.ScannedItems.Count > 0))
                {
                    TViewHires thv = new TViewHires(this.EcoSpace, Barcode);
                    thv.Show(this);
                }
                else
                {
                    EvsaTo.JaldeNo.Units.uUtilities.GraniteInfoBox("This Barcode has Not Been Scanned in the Hire Screen");
                }
            }
        }
        
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if ((this.cmhBarcodes.Element != null))
            {
                CoreClassesUnit.Barcode Barcode = ((CoreClassesUnit.Barcode)(this.cmhBarcodes.Element.AsObject));
                // An unscanned barcode is deleted outright; a scanned one keeps its history and
                // has NotActive flipped instead, so pressing Delete twice on it makes it active
                // again.
                if ((Barcode.ScannedItems.Count == 0))
                {
                    Barcode.AsIObject().Delete();
                }
                else
                {
                    Barcode.NotActive = !(Barcode.NotActive);
                }
                // Saves either change immediately.
                EcoSpace.UpdateDatabase();
            }
        }
        
        private void btnViewAdjustments_Click(object sender, System.EventArgs e)
        {
            if ((this.cmhBarcodes.Element != null))
            {
                CoreClassesUnit.Barcode Barcode = ((CoreClassesUnit.Barcode)(this.cmhBarcodes.Element.AsObject));
                // Either a stock-added or a stock-removed link is enough to open the movements
                // form.
                if (((Barcode.StockAdded != null) 
                            || (Barcode.StockRemoved != null)))
                {
                    TStockMovements SM = new TStockMovements(this.EcoSpace, Barcode);
                    SM.Show(this);
                }
                else
                {
                    EvsaTo.JaldeNo.Units.uUtilities.GraniteInfoBox("This Barcode is Not Associated with Any Stock Movements");
                }
            }
        }
        
        protected override void Dispose(bool Disposing)
        {
            if (Disposing)
            {
                if ((this.components != null))
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(Disposing);
        }
        
        /// <summary>
        /// Builds the layout only; no stock item is set on rhRoot.
        /// </summary>
        public TfrmBarcodes() : 
                base()
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Runs InitializeComponent first so the column expressions it sets can be replaced. With a
        /// non-default country date format, for example "MM/dd/yyyy", both columns call
        /// formatDateTime('MM/dd/yyyy') instead of 'dd/MM/yyyy'. The title joins description and
        /// size, e.g. "Barcodes for Ladder 3m".
        /// </summary>
        public TfrmBarcodes(IHireEcoSpace aEcoSpace, CoreClassesUnit.StockItem aStockItem) : 
                base(aEcoSpace)
        {
            this.InitializeComponent();
            if (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.Country.NonAustralianDateFormat)
            {
                this.OclColumn11.Expression = (("if (self.StockAdded.DateChanged > #2005-01-01) then " + System.Environment.NewLine 
                            + ("self.StockAdded.DateChanged.formatDateTime(\'" + (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.Country.DateFormat + ("\')" + (System.Environment.NewLine + ("else" + (System.Environment.NewLine + ("  \'\'" + (System.Environment.NewLine + "endif"))))))))));
                this.OclColumn12.Expression = (("if (self.StockRemoved.DateChanged > #2005-01-01) then" + System.Environment.NewLine 
                            + ("self.StockRemoved.DateChanged.formatDateTime(\'" + (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.Country.DateFormat + ("\')" + (System.Environment.NewLine + ("else" + (System.Environment.NewLine + ("  \'\'" + (System.Environment.NewLine + "endif"))))))))));
            }
            this.rhRoot.SetElement(aStockItem.AsIObject());
            this.Text = (("Barcodes for " + (aStockItem.ParentStock.StockDescription + (" " + aStockItem.ItemSize))));
        }
        
        static TfrmBarcodes()
        {
            // Forces the class constructor of the frmBarcodes unit type to run before this form is
            // first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.frmBarcodes).TypeHandle);
        }
        
        /// <summary>
        /// Takes only the eco space; rhRoot gets no element here.
        /// </summary>
        public TfrmBarcodes(IHireEcoSpace aEcoSpace) : 
                base(aEcoSpace)
        {
            this.InitializeComponent();
        }
    }
}
