/*
 * Lists stock categories in an upper grid ordered by DisplayOrder and, below a splitter, the
 * selected category's prices ordered by their period's DisplayOrder. The pricing expression handle
 * is rooted on the category currency manager handle, so moving the category selection re-evaluates
 * the price list. The Load handler hooks category position changes so the pricing panel is shown
 * only for categories that use category pricing. Every add, edit, delete and reorder button first
 * passes the "CATEGORYCRUD" access check, then either opens a separate form or deletes objects and
 * writes to the database. The constructor removes grid columns and hides buttons according to
 * system defaults, after InitializeComponent has built them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Handles;


namespace EvsaTo.JaldeNo {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Elrevia.Eco.ObjectRepresentation;
    using Elrevia.Eco.Handles;
    using Elrevia.Eco.Windows.Forms;
    using Elrevia.Delphi;
    using CoreClassesUnit;
    using EvsaTo.JaldeNo.Units;

    public class TfrmCategories : TEcoDataFrame {

    private DataGrid dgCategories;

    private DataGridTableStyle tsCategories;

    private DataGridTextBoxColumn colName;

    private DataGridTextBoxColumn colExtraDays;

    private DataGridTextBoxColumn colDisplayOrder;

    private DataGridBoolColumn colAlpineSki;

    private DataGridBoolColumn colBoard;

    private DataGridBoolColumn colAlpineBoot;

    private DataGridBoolColumn colCategoryPricing;

    private DataGridBoolColumn colPickingListLabels;

    /// <summary>
    /// Currency manager that dgCategories' binding context holds for ehRoot; it is assigned in the
    /// Load handler and drives pricing panel visibility.
    /// </summary>
    internal CurrencyManager cmCategories;

    /// <summary>
    /// Evaluates the CategoryPrices of whichever category cmhRoot currently points at.
    /// </summary>
    private Elrevia.Eco.Handles.ExpressionHandle ehPricing;

    private DataGrid dgPricing;

    private DataGridTableStyle tsPricing;

    private DataGridTextBoxColumn colPeriodName;

    private DataGridTextBoxColumn colPrice;

    private DataGridBoolColumn colAdultPrice;

    private Button btnAddPrice;

    private Button btnEditPrice;

    private Button btnDeletePrice;

    /// <summary>
    /// Tracks the selected row of dgPricing; the edit and delete price buttons read its Element.
    /// </summary>
    private CurrencyManagerHandle cmhPricing;

    private Panel pnlTop;

    private Splitter Splitter1;

    private Panel pnlPricing;

    private Button btnDisplayOrder;

    private DataGridBoolColumn colExtraDayRate;

    private Button btnAddExtraDayRate;

    private DataGridBoolColumn colAdditionToPackage;

    private Button btnAdditionToPackage;

    private DataGridBoolColumn colPickingListReport;

    private DataGridBoolColumn colTrouser;

    private DataGridBoolColumn colJacket;

    public TfrmCategories()
      : base() {
        //
        //ÿ Required for Eco generated Code
        //
        this.InitializeComponent();
    }

    /// <summary>
    /// The column and button removal below needs InitializeComponent to have run first, because it
    /// edits the styles and buttons that InitializeComponent creates.
    /// </summary>
    public TfrmCategories(IHireEcoSpace aEcoSpace)
      : base(aEcoSpace) {
        //
        //ÿ Required for Eco generated Code
        //
        this.InitializeComponent();
        //
        //ÿ Add any constructor code after InitializeComponent call
        //
        if (frmMain.SystemDefaults.FormalWearHire) {
            // Formal wear hire drops the ski, boot and snowboard flags; any other mode drops the
            // trouser and jacket flags instead.
            this.tsCategories.GridColumnStyles.Remove(this.colAlpineSki);
            this.tsCategories.GridColumnStyles.Remove(this.colAlpineBoot);
            this.tsCategories.GridColumnStyles.Remove(this.colBoard);
        }
        else {
            this.tsCategories.GridColumnStyles.Remove(this.colTrouser);
            this.tsCategories.GridColumnStyles.Remove(this.colJacket);
        }
        // Without extra days, the extra-day price button and its flag column are both removed from
        // the pricing panel.
        if (!frmMain.SystemDefaults.UseExtraDays) {
            this.btnAddExtraDayRate.Visible = false;
            this.tsPricing.GridColumnStyles.Remove(this.colExtraDayRate);
        }
        if (!frmMain.SystemDefaults.UseInAdditionToPackagePrice) {
            this.btnAdditionToPackage.Visible = false;
            this.tsPricing.GridColumnStyles.Remove(this.colAdditionToPackage);
        }
        else if (!frmMain.SystemDefaults.UseExtraDays) {
            // Moves the package button into the hidden extra-day button's slot (384, 176), so no
            // gap is left beside the delete button.
            this.btnAdditionToPackage.Location = this.btnAddExtraDayRate.Location;
        }
    }

    /// <summary>
    /// The btnAdd, btnEdit, btnDelete buttons and the ehRoot and cmhRoot handles are not created
    /// here. The PeriodName OCL column shows "Extra Day Rate" for extra-day prices in place of a
    /// period name, and colPeriodName maps to it.
    /// </summary>
    private void InitializeComponent() {
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TfrmCategories));
        Elrevia.Eco.Handles.OclColumn OclColumn1 = new Elrevia.Eco.Handles.OclColumn();
        this.dgCategories = new DataGrid();
        this.tsCategories = new DataGridTableStyle();
        this.colName = new DataGridTextBoxColumn();
        this.colExtraDays = new DataGridTextBoxColumn();
        this.colDisplayOrder = new DataGridTextBoxColumn();
        this.colCategoryPricing = new DataGridBoolColumn();
        this.colAlpineSki = new DataGridBoolColumn();
        this.colBoard = new DataGridBoolColumn();
        this.colAlpineBoot = new DataGridBoolColumn();
        this.colTrouser = new DataGridBoolColumn();
        this.colJacket = new DataGridBoolColumn();
        this.colPickingListLabels = new DataGridBoolColumn();
        this.colPickingListReport = new DataGridBoolColumn();
        this.pnlTop = new Panel();
        this.btnDisplayOrder = new Button();
        this.Splitter1 = new Splitter();
        this.pnlPricing = new Panel();
        this.btnAdditionToPackage = new Button();
        this.btnAddExtraDayRate = new Button();
        this.btnDeletePrice = new Button();
        this.btnEditPrice = new Button();
        this.btnAddPrice = new Button();
        this.dgPricing = new DataGrid();
        this.ehPricing = new Elrevia.Eco.Handles.ExpressionHandle();
        this.tsPricing = new DataGridTableStyle();
        this.colPeriodName = new DataGridTextBoxColumn();
        this.colPrice = new DataGridTextBoxColumn();
        this.colAdultPrice = new DataGridBoolColumn();
        this.colExtraDayRate = new DataGridBoolColumn();
        this.colAdditionToPackage = new DataGridBoolColumn();
        this.cmhPricing = new Elrevia.Eco.Handles.CurrencyManagerHandle();
        //
        //ÿ All InitializeComponent code
        //
        ((System.ComponentModel.ISupportInitialize)(this.dgCategories)).BeginInit();
        this.pnlTop.SuspendLayout();
        this.pnlPricing.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgPricing)).BeginInit();
        this.SuspendLayout();
        //
        //ÿ btnAdd
        //
        this.btnAdd.Location = new System.Drawing.Point(152, 256);
        this.btnAdd.Name = "btnAdd";
        this.btnAdd.Size = new System.Drawing.Size(85, 23);
        this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
        //
        //ÿ btnDelete
        //
        this.btnDelete.Location = new System.Drawing.Point(348, 256);
        this.btnDelete.Name = "btnDelete";
        EcoListActions.SetRootHandle(this.btnDelete, this.ehRoot);
        this.btnDelete.Size = new System.Drawing.Size(85, 23);
        this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
        //
        //ÿ btnEdit
        //
        this.btnEdit.Location = new System.Drawing.Point(250, 256);
        this.btnEdit.Name = "btnEdit";
        this.btnEdit.Size = new System.Drawing.Size(85, 23);
        this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
        //
        //ÿ Initialise Data Handles
        //
        this.cmhRoot.BindingContext = ((System.Windows.Forms.Control)(this.dgCategories));
        this.ehRoot.Expression = "Category.allInstances->orderby(DisplayOrder)";
        // 
        // dgCategories
        // 
        this.dgCategories.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.dgCategories.CaptionText = "Stock Categories";
        this.dgCategories.DataMember = "";
        this.dgCategories.DataSource = this.ehRoot;
        this.dgCategories.HeaderForeColor = System.Drawing.SystemColors.ControlText;
        this.dgCategories.Location = new System.Drawing.Point(8, 8);
        this.dgCategories.Name = "dgCategories";
        this.dgCategories.ReadOnly = true;
        this.dgCategories.Size = new System.Drawing.Size(674, 240);
        this.dgCategories.TabIndex = 2;
        this.dgCategories.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
                this.tsCategories});
        //
        //ÿ tsCategories
        //
        this.tsCategories.DataGrid = this.dgCategories;
        this.tsCategories.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                this.colName,
                this.colExtraDays,
                this.colDisplayOrder,
                this.colCategoryPricing,
                this.colAlpineSki,
                this.colBoard,
                this.colAlpineBoot,
                this.colJacket,
                this.colTrouser,
                this.colPickingListLabels,
                this.colPickingListReport});
        this.tsCategories.HeaderForeColor = System.Drawing.SystemColors.ControlText;
        this.tsCategories.MappingName = "";
        //
        //ÿ colName
        //
        this.colName.Format = "";
        this.colName.FormatInfo = null;
        this.colName.HeaderText = "Name";
        this.colName.MappingName = "CategoryName";
        this.colName.Width = 150;
        //
        //ÿ colExtraDays
        //
        this.colExtraDays.Format = "";
        this.colExtraDays.FormatInfo = null;
        this.colExtraDays.HeaderText = "Extra Days";
        this.colExtraDays.MappingName = "ExtraDays";
        this.colExtraDays.Width = 65;
        //
        //ÿ colDisplayOrder
        //
        this.colDisplayOrder.Format = "";
        this.colDisplayOrder.FormatInfo = null;
        this.colDisplayOrder.HeaderText = "Display Order";
        this.colDisplayOrder.MappingName = "DisplayOrder";
        this.colDisplayOrder.Width = 75;
        //
        //ÿ colCategoryPricing
        //
        this.colCategoryPricing.FalseValue = false;
        this.colCategoryPricing.HeaderText = "Category Price";
        this.colCategoryPricing.MappingName = "UseCategoryPricing";
        this.colCategoryPricing.NullValue = null;
        this.colCategoryPricing.TrueValue = true;
        this.colCategoryPricing.Width = 80;
        //
        //ÿ colAlpineSki
        //
        this.colAlpineSki.FalseValue = false;
        this.colAlpineSki.HeaderText = "Alpine Ski";
        this.colAlpineSki.MappingName = "RequiresDIN";
        this.colAlpineSki.NullValue = resources.GetObject("colAlpineSki.NullValue");
        this.colAlpineSki.TrueValue = true;
        this.colAlpineSki.Width = 65;
        //
        //ÿ colBoard
        //
        this.colBoard.FalseValue = false;
        this.colBoard.HeaderText = "Snowboard";
        this.colBoard.MappingName = "IsSnowboard";
        this.colBoard.NullValue = null;
        this.colBoard.TrueValue = true;
        this.colBoard.Width = 70;
        //
        //ÿ colAlpineBoot
        //
        this.colAlpineBoot.FalseValue = false;
        this.colAlpineBoot.HeaderText = "Alpine Boot";
        this.colAlpineBoot.MappingName = "IsBoot";
        this.colAlpineBoot.NullValue = resources.GetObject("colAlpineBoot.NullValue");
        this.colAlpineBoot.TrueValue = true;
        this.colAlpineBoot.Width = 70;
        //
        // colTrouser
        //
        this.colTrouser.FalseValue = false;
        this.colTrouser.HeaderText = "Trouser";
        this.colTrouser.MappingName = "IsTrouser";
        this.colTrouser.NullValue = resources.GetObject("colTrouser.NullValue");
        this.colTrouser.TrueValue = true;
        this.colTrouser.Width = 55;
        //
        // colJacket
        //
        this.colJacket.FalseValue = false;
        this.colJacket.HeaderText = "Jacket";
        this.colJacket.MappingName = "IsJacket";
        this.colJacket.NullValue = resources.GetObject("colJacket.NullValue");
        this.colJacket.TrueValue = true;
        this.colJacket.Width = 55;
        //
        //ÿ colPickingListLabels
        //
        this.colPickingListLabels.FalseValue = false;
        this.colPickingListLabels.HeaderText = "Picking List Labels";
        this.colPickingListLabels.MappingName = "PrintPickingListLabels";
        this.colPickingListLabels.NullValue = null;
        this.colPickingListLabels.TrueValue = true;
        this.colPickingListLabels.Width = 110;
        //
        // colPickingListReport
        //
        this.colPickingListReport.FalseValue = false;
        this.colPickingListReport.HeaderText = "Picking List Report";
        this.colPickingListReport.MappingName = "PrintPickingListReport";
        this.colPickingListReport.NullValue = resources.GetObject("colPickingListReport.NullValue");
        this.colPickingListReport.TrueValue = true;
        this.colPickingListReport.Width = 110;
        //
        //ÿ pnlTop
        //
        this.pnlTop.Controls.Add(this.btnDisplayOrder);
        this.pnlTop.Controls.Add(this.dgCategories);
        this.pnlTop.Controls.Add(this.btnAdd);
        this.pnlTop.Controls.Add(this.btnEdit);
        this.pnlTop.Controls.Add(this.btnDelete);
        this.pnlTop.Dock = DockStyle.Top;
        this.pnlTop.Location = new System.Drawing.Point(0, 0);
        this.pnlTop.Name = "pnlTop";
        this.pnlTop.Size = new System.Drawing.Size(692, 292);
        this.pnlTop.TabIndex = 5;
        this.pnlTop.Controls.SetChildIndex(this.btnDelete, 0);
        this.pnlTop.Controls.SetChildIndex(this.btnEdit, 0);
        this.pnlTop.Controls.SetChildIndex(this.btnAdd, 0);
        this.pnlTop.Controls.SetChildIndex(this.dgCategories, 0);
        this.pnlTop.Controls.SetChildIndex(this.btnDisplayOrder, 0);
        //
        //ÿ btnDisplayOrder
        //
        this.btnDisplayOrder.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btnDisplayOrder.Location = new System.Drawing.Point(446, 256);
        this.btnDisplayOrder.Name = "btnDisplayOrder";
        this.btnDisplayOrder.Size = new System.Drawing.Size(85, 23);
        this.btnDisplayOrder.TabIndex = 5;
        this.btnDisplayOrder.Text = "Display &Order";
        this.btnDisplayOrder.Click += new System.EventHandler(this.btnDisplayOrder_Click);
        //
        //ÿ Splitter1
        //
        this.Splitter1.BackColor = System.Drawing.SystemColors.ControlDark;
        this.Splitter1.Cursor = Cursors.HSplit;
        this.Splitter1.Dock = DockStyle.Top;
        this.Splitter1.Location = new System.Drawing.Point(0, 292);
        this.Splitter1.Name = "Splitter1";
        this.Splitter1.Size = new System.Drawing.Size(692, 4);
        this.Splitter1.TabIndex = 31;
        this.Splitter1.TabStop = false;
        //
        //ÿ pnlPricing
        //
        this.pnlPricing.Controls.Add(this.btnAdditionToPackage);
        this.pnlPricing.Controls.Add(this.btnAddExtraDayRate);
        this.pnlPricing.Controls.Add(this.btnDeletePrice);
        this.pnlPricing.Controls.Add(this.btnEditPrice);
        this.pnlPricing.Controls.Add(this.btnAddPrice);
        this.pnlPricing.Controls.Add(this.dgPricing);
        this.pnlPricing.Dock = DockStyle.Fill;
        this.pnlPricing.Location = new System.Drawing.Point(0, 296);
        this.pnlPricing.Name = "pnlPricing";
        this.pnlPricing.Size = new System.Drawing.Size(692, 234);
        this.pnlPricing.TabIndex = 5;
        //
        //ÿ btnAdditionToPackage
        //
        this.btnAdditionToPackage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btnAdditionToPackage.Location = new System.Drawing.Point(512, 176);
        this.btnAdditionToPackage.Name = "btnAdditionToPackage";
        this.btnAdditionToPackage.Size = new System.Drawing.Size(144, 23);
        this.btnAdditionToPackage.TabIndex = 5;
        this.btnAdditionToPackage.Text = "Add Rate With a Package";
        this.btnAdditionToPackage.Click += new System.EventHandler(this.btnAdditionToPackage_Click);
        //
        //ÿ btnAddExtraDayRate
        //
        this.btnAddExtraDayRate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btnAddExtraDayRate.Location = new System.Drawing.Point(384, 176);
        this.btnAddExtraDayRate.Name = "btnAddExtraDayRate";
        this.btnAddExtraDayRate.Size = new System.Drawing.Size(120, 23);
        this.btnAddExtraDayRate.TabIndex = 4;
        this.btnAddExtraDayRate.Text = "Add E&xtra Day Rate";
        this.btnAddExtraDayRate.Click += new System.EventHandler(this.btnAddExtraDayRate_Click);
        //
        //ÿ btnDeletePrice
        //
        this.btnDeletePrice.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btnDeletePrice.Location = new System.Drawing.Point(256, 176);
        this.btnDeletePrice.Name = "btnDeletePrice";
        this.btnDeletePrice.Size = new System.Drawing.Size(124, 23);
        this.btnDeletePrice.TabIndex = 3;
        this.btnDeletePrice.Text = "Delete Category Price";
        this.btnDeletePrice.Click += new System.EventHandler(this.btnDeletePrice_Click);
        //
        //ÿ btnEditPrice
        //
        this.btnEditPrice.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btnEditPrice.Location = new System.Drawing.Point(136, 176);
        this.btnEditPrice.Name = "btnEditPrice";
        this.btnEditPrice.Size = new System.Drawing.Size(112, 23);
        this.btnEditPrice.TabIndex = 2;
        this.btnEditPrice.Text = "Edit Category Price";
        this.btnEditPrice.Click += new System.EventHandler(this.btnEditPrice_Click);
        //
        //ÿ btnAddPrice
        //
        this.btnAddPrice.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btnAddPrice.Location = new System.Drawing.Point(8, 176);
        this.btnAddPrice.Name = "btnAddPrice";
        this.btnAddPrice.Size = new System.Drawing.Size(120, 23);
        this.btnAddPrice.TabIndex = 1;
        this.btnAddPrice.Text = "Add Category Price";
        this.btnAddPrice.Click += new System.EventHandler(this.btnAddPrice_Click);
        //
        //ÿ dgPricing
        //
        this.dgPricing.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.dgPricing.CaptionText = "Category Prices";
        this.dgPricing.DataMember = "";
        this.dgPricing.DataSource = this.ehPricing;
        this.dgPricing.HeaderForeColor = System.Drawing.SystemColors.ControlText;
        this.dgPricing.Location = new System.Drawing.Point(8, 8);
        this.dgPricing.Name = "dgPricing";
        this.dgPricing.ReadOnly = true;
        this.dgPricing.Size = new System.Drawing.Size(674, 162);
        this.dgPricing.TabIndex = 0;
        this.dgPricing.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
                this.tsPricing});
        this.dgPricing.Navigate += new NavigateEventHandler(this.dgPricing_Navigate);
        //
        //ÿ ehPricing
        //
        OclColumn1.Expression = "if (self.ExtraDaysRate) then \'Extra Day Rate\' else self.Period.PeriodName endif";
        OclColumn1.Name = "PeriodName";
        this.ehPricing.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
                OclColumn1});
        this.ehPricing.Expression = "self.CategoryPrices->orderby(Period.DisplayOrder)";
        this.ehPricing.RootHandle = this.cmhRoot;
        //
        //ÿ tsPricing
        //
        this.tsPricing.DataGrid = this.dgPricing;
        this.tsPricing.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                this.colPeriodName,
                this.colPrice,
                this.colAdultPrice,
                this.colExtraDayRate,
                this.colAdditionToPackage});
        this.tsPricing.HeaderForeColor = System.Drawing.SystemColors.ControlText;
        this.tsPricing.MappingName = "";
        //
        //ÿ colPeriodName
        //
        this.colPeriodName.Format = "";
        this.colPeriodName.FormatInfo = null;
        this.colPeriodName.HeaderText = "Period";
        this.colPeriodName.MappingName = "PeriodName";
        this.colPeriodName.Width = 150;
        //
        //ÿ colPrice
        //
        this.colPrice.Format = "C";
        this.colPrice.FormatInfo = null;
        this.colPrice.HeaderText = "Price";
        this.colPrice.MappingName = "Price";
        this.colPrice.Width = 75;
        //
        //ÿ colAdultPrice
        //
        this.colAdultPrice.FalseValue = false;
        this.colAdultPrice.HeaderText = "Adult Price";
        this.colAdultPrice.MappingName = "AdultPrice";
        this.colAdultPrice.NullValue = null;
        this.colAdultPrice.TrueValue = true;
        this.colAdultPrice.Width = 75;
        //
        //ÿ colExtraDayRate
        //
        this.colExtraDayRate.FalseValue = false;
        this.colExtraDayRate.HeaderText = "Extra Day Rate";
        this.colExtraDayRate.MappingName = "ExtraDaysRate";
        this.colExtraDayRate.NullValue = resources.GetObject("colExtraDayRate.NullValue");
        this.colExtraDayRate.TrueValue = true;
        this.colExtraDayRate.Width = 90;
        //
        //ÿ colAdditionToPackage
        //
        this.colAdditionToPackage.FalseValue = false;
        this.colAdditionToPackage.HeaderText = "Rate With a Package";
        this.colAdditionToPackage.MappingName = "InAdditionToPackage";
        this.colAdditionToPackage.NullValue = resources.GetObject("colAdditionToPackage.NullValue");
        this.colAdditionToPackage.TrueValue = true;
        this.colAdditionToPackage.Width = 125;
        //
        //ÿ Initialise Data Handles
        //
        this.cmhPricing.BindingContext = ((System.Windows.Forms.Control)(this.dgPricing));
        this.cmhPricing.RootHandle = this.ehPricing;
        // 
        // TfrmCategories
        // 
        this.Controls.Add(this.pnlPricing);
        this.Controls.Add(this.Splitter1);
        this.Controls.Add(this.pnlTop);
        this.Name = "TfrmCategories";
        this.Size = new System.Drawing.Size(692, 530);
        this.Load += new System.EventHandler(this.TfrmCategories_Load);
        ((System.ComponentModel.ISupportInitialize)(this.dgCategories)).EndInit();
        this.pnlTop.ResumeLayout(false);
        this.pnlPricing.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dgPricing)).EndInit();
        this.ResumeLayout(false);
    }

    private void btnAdd_Click(System.Object sender, System.EventArgs e) {
        if (frmMain.SystemAccess.AccessOK("CATEGORYCRUD", this.ParentForm)) {
            TfrmNewCategory NewCategory = new TfrmNewCategory(this.EcoSpace);
            // Places the new category after the existing ones; for example, with 4 categories it
            // gets display order 5.
            NewCategory.DisplayOrder = this.ehRoot.Element.GetAsCollection().Count + 1;
            // When the new-category form closes, AddCategory_Closed moves the grid selection to
            // the end of the list.
            NewCategory.Closed += new EventHandler(AddCategory_Closed);
            NewCategory.Show(this);
        }
    }

    /// <summary>
    /// A category that still has stock items is refused with a count in the message; otherwise,
    /// after confirmation, its prices are deleted, then the category itself, then the changes are
    /// saved.
    /// </summary>
    protected void btnDelete_Click(System.Object sender, System.EventArgs e) {
        if (this.cmhRoot.Element != null && frmMain.SystemAccess.AccessOK("CATEGORYCRUD", this.ParentForm)) {
            Category tmpCategory = (Category)this.cmhRoot.Element.AsObject;
            int LStockCount = tmpCategory.CategoryStock.Count;
            if (LStockCount > 0) {
                uUtilities.GraniteErrorBox("Unable to Delete This Category.\rIt Has " + LStockCount.ToString() + " Stock Items That Must be Deleted First");
            }
            else if (uUtilities.GraniteYesNoBox("Delete Category " + tmpCategory.CategoryName)) {
                //delete category default pricing
                int I = tmpCategory.CategoryPrices.Count - 1;
                if (I >= 0) {
                    do {
                        tmpCategory.CategoryPrices[I].AsIObject().Delete();
                        I--;
                    }
                    while (I != -1);
                }
                ((IObject)tmpCategory.AsIObject()).Delete();
                // Writes both the price deletions and the category deletion in a single update.
                EcoSpace.UpdateDatabase();
            }
        }
    }

    protected override void Dispose(bool disposing) {
        if (disposing) {
            if ((components != null))
                components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Opens the category form on the selected category without blocking, so edits go through that
    /// form.
    /// </summary>
    private void btnEdit_Click(System.Object sender, System.EventArgs e) {
        if (this.cmhRoot.Element != null && frmMain.SystemAccess.AccessOK("CATEGORYCRUD", this.ParentForm)) {
            Category tmpCategory = (CoreClassesUnit.Category)this.cmhRoot.Element.AsObject;
            TfrmNewCategory NewCategory = new TfrmNewCategory(this.EcoSpace, tmpCategory);
            NewCategory.Show(this);
        }
    }

    /// <summary>
    /// Unlike the other price buttons, this one reports an error when no price row is selected.
    /// </summary>
    private void btnEditPrice_Click(System.Object sender, System.EventArgs e) {
        if (!frmMain.SystemAccess.AccessOK("CATEGORYCRUD", this.ParentForm))
            return;

        if (this.cmhPricing.Element == null) {
            uUtilities.GraniteErrorBox("No Price Selected to Edit");
            return;
        }

        CoreClassesUnit.Pricing ThePrice = (CoreClassesUnit.Pricing)this.cmhPricing.Element.AsObject;
        // Extra-day prices are edited in their own form; all other prices use the ordinary price
        // form.
        if (ThePrice.ExtraDaysRate) {
            TExtraDayRateForm ExtraDayRate = new TExtraDayRateForm(this.EcoSpace, ThePrice);
            ExtraDayRate.Show(this);
            return;
        }

        TfrmNewPrice NewPrice = new TfrmNewPrice(this.EcoSpace, ThePrice);
        NewPrice.Show(this);
    }

    private void btnDeletePrice_Click(System.Object sender, System.EventArgs e) {
        // The confirmation text follows the same rule as the PeriodName OCL column: "Extra Day
        // Rate" for extra-day prices, otherwise the period's name.
        if (frmMain.SystemAccess.AccessOK("CATEGORYCRUD", this.ParentForm) && this.cmhPricing.Element != null && uUtilities.GraniteYesNoBox("Delete the Price for " + (((CoreClassesUnit.Pricing)this.cmhPricing.Element.AsObject).ExtraDaysRate ? "Extra Day Rate" : ((CoreClassesUnit.Pricing)this.cmhPricing.Element.AsObject).Period.PeriodName))) {
            ((IObject)this.cmhPricing.Element).Delete();
            EcoSpace.UpdateDatabase();
        }
    }

    private void btnAddPrice_Click(System.Object sender, System.EventArgs e) {
        // A new price is always created for the category selected in the upper grid.
        if (frmMain.SystemAccess.AccessOK("CATEGORYCRUD", this.ParentForm) && this.cmhRoot.Element != null) {
            Category ThisCat = (Category)this.cmhRoot.Element.AsObject;
            TfrmNewPrice NewPrice = new TfrmNewPrice(this.EcoSpace, ThisCat);
            NewPrice.Show(this);
        }
    }

    private void TfrmCategories_Load(object sender, System.EventArgs e) {
        // Reads the currency manager that dgCategories uses for ehRoot, so that position changes
        // in that grid can be observed.
        this.cmCategories = this.dgCategories.BindingContext[this.ehRoot] as CurrencyManager;
        this.cmCategories.PositionChanged += new EventHandler(this.dgCategoriesRowChanged);
        // Runs once at load with null event args, so the panel's visibility matches the first
        // selected category.
        dgCategoriesRowChanged(this, null);
    }

    private void btnDisplayOrder_Click(object sender, System.EventArgs e) {
        if (frmMain.SystemAccess.AccessOK("CATEGORYCRUD", this.ParentForm)) {
            TCategoryDisplayOrder CategoryOrder = new TCategoryDisplayOrder(this.EcoSpace);
            // Reordering opens modally, unlike the other forms, which are shown without blocking.
            CategoryOrder.ShowDialog(this.ParentForm);
        }
    }

    /// <summary>
    /// Like the other price buttons, this one checks access and needs a selected
    /// category.
    /// </summary>
    private void btnAddExtraDayRate_Click(object sender, System.EventArgs e) {
        if (!frmMain.SystemAccess.AccessOK("CATEGORYCRUD", this.ParentForm) || this.cmhRoot.Element == null)
            return;
        CoreClassesUnit.Category ThisCat = (Category)this.cmhRoot.Element.AsObject;
        TExtraDayRateForm ExtraDayRate = new TExtraDayRateForm(this.EcoSpace, ThisCat);
        // The form is owned by the parent form rather than by this frame.
        ExtraDayRate.Show(this.ParentForm);
    }

    private void dgPricing_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne) { }

    /// <summary>
    /// Like the extra-day button, this checks access and needs a selected category.
    /// </summary>
    private void btnAdditionToPackage_Click(object sender, System.EventArgs e) {
        if (!frmMain.SystemAccess.AccessOK("CATEGORYCRUD", this.ParentForm) || this.cmhRoot.Element == null)
            return;
        CoreClassesUnit.Category ThisCat = (Category)this.cmhRoot.Element.AsObject;
        TInAdditionToPackageRateForm RateForm = new TInAdditionToPackageRateForm(this.EcoSpace, ThisCat);
        RateForm.Show(this.ParentForm);
    }

    /// <summary>
    /// When no category is selected, the pricing panel keeps whatever visibility it last had.
    /// </summary>
    internal void dgCategoriesRowChanged(Object sender, System.EventArgs e) {
        if (this.cmhRoot.Element != null) {
            // Shows the pricing panel only when the selected category's UseCategoryPricing flag is
            // set.
            if ((this.cmhRoot.Element.AsObject as Category).UseCategoryPricing) {
                this.pnlPricing.Visible = true;
            }
            else {
                this.pnlPricing.Visible = false;
            }
        }
    }

    internal void AddCategory_Closed(Object sender, System.EventArgs e) {
        // Refreshes the binding list first, so that the newly added category is included in the
        // count used below.
        this.ehRoot.EnsureBindingList();
        // Sets the position to the category count, which points at the end of the list where the
        // new category sorts.
        this.cmhRoot.Position = this.ehRoot.Element.GetAsCollection().Count;
    }

}
}
