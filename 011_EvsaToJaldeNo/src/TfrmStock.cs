/*
 * Manages stock records in a frame with two areas: a top grid lists the stock of the category
 * picked in a combo box, and a bottom area shows the selected stock's items, its period prices or,
 * for a package, its categories. Data flows through a chain of handles: ehCategories feeds
 * cmhCategories, which roots ehRoot, whose cursor cmhStock roots ehStockItems, ehPricing and
 * ehPackageItems. StockGridRowChanged runs when the stock or category position moves and chooses
 * the visible panel and grid table style. Each edit button checks the STOCKCRUD right and opens a
 * form. Closed handlers refresh the lists, move the cursor to the new row and save. Deleting a
 * hired item takes a merge path: MoveStockItem, FindItem_Closed, then PrintErrors.
 */
using System;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Persistence.Multi;
using Elrevia.Eco.Persistence;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using Elrevia.Data.Common;
using Elrevia.Eco.Windows.Forms;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Security;
using CoreClassesUnit;
using Elrevia.Eco.ObjectRepresentation;
using System.Management;
using System.Drawing.Printing;


namespace EvsaTo.JaldeNo
{
    /// <summary>
    /// The constructor that takes an ECO space must be used at runtime. It saves the stock and
    /// category expressions so the "show inactive" toggle can restore them.
    /// </summary>
    public class TfrmStock : TEcoDataFrame
    {
        private System.Windows.Forms.DataGrid dgStock;
        private System.Windows.Forms.DataGridTableStyle tsStock;
        private System.Windows.Forms.DataGridTextBoxColumn colStockCode;
        private System.Windows.Forms.DataGridTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridTextBoxColumn colCategory;
        private System.Windows.Forms.DataGridTextBoxColumn colBondAmount;
        private System.Windows.Forms.DataGridBoolColumn colNonStock;
        private System.Windows.Forms.DataGridBoolColumn colSized;
        private System.Windows.Forms.DataGrid dgStockItems;
        /// <summary>
        /// Cursor over the stock grid's list. Its current element is the stock that the items,
        /// pricing and package handles and most buttons act on.
        /// </summary>
        private Elrevia.Eco.Handles.CurrencyManagerHandle cmhStock;
        /// <summary>
        /// Items of the selected stock, ordered by DisplayOrder. The computed columns give hire
        /// counts, hired value, total cost, sole length, retail price and whether barcodes exist.
        /// </summary>
        private Elrevia.Eco.Handles.ExpressionHandle ehStockItems;
        private System.Windows.Forms.Button btnAddItem;
        private System.Windows.Forms.Button btnDelItems;
        private System.Windows.Forms.DataGridTableStyle tsItemsWithSole;
        private System.Windows.Forms.DataGridTableStyle tsItemNonSized;
        private System.Windows.Forms.DataGridTableStyle tsNonStockItem;
        private System.Windows.Forms.DataGridTableStyle tsRetailStock;
        private System.Windows.Forms.DataGridTextBoxColumn colSize;
        private System.Windows.Forms.DataGridTextBoxColumn colCost;
        private System.Windows.Forms.DataGridTextBoxColumn colQty;
        private System.Windows.Forms.DataGrid dgPricing;
        /// <summary>
        /// Price rows of the selected stock. StockGridRowChanged replaces its expression with the
        /// category's prices when the stock's category uses category pricing.
        /// </summary>
        private Elrevia.Eco.Handles.ExpressionHandle ehPricing;
        private System.Windows.Forms.Button btnAddPricing;
        private System.Windows.Forms.Button btnDeletePrice;
        private System.Windows.Forms.DataGridTableStyle tsPricing;
        private System.Windows.Forms.DataGridTextBoxColumn colPrice;
        private System.Windows.Forms.DataGridTextBoxColumn colPeriod;
        /// <summary>
        /// Index 0 shows the items (or package) panel and any other index shows the pricing panel.
        /// Changing it reruns StockGridRowChanged.
        /// </summary>
        private System.Windows.Forms.ComboBox cbItemsPricing;
        private System.Windows.Forms.Button btnEditItems;
        private System.Windows.Forms.Button btnBarcodes;
        private Elrevia.Eco.Handles.CurrencyManagerHandle cmhStockItems;
        private Elrevia.Eco.Handles.CurrencyManagerHandle cmhPricing;
        private DataGridBoolColumn colAdultPrice;
        private System.Windows.Forms.Button btnEditPrice;
        private System.Windows.Forms.DataGridTextBoxColumn colTimesHired;
        private System.Windows.Forms.DataGridTextBoxColumn colQuantitySold;
        private System.Windows.Forms.DataGridTextBoxColumn colValueHired;
        private System.Windows.Forms.DataGridTextBoxColumn colValueSold;
        private System.Windows.Forms.DataGridTextBoxColumn colRetailPrice;
        private System.Windows.Forms.DataGridTextBoxColumn colTotCost;
        private System.Windows.Forms.DataGridBoolColumn colPackage;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridBoolColumn colBoot;
        private System.Windows.Forms.DataGridTextBoxColumn colSoleLength;
        private System.Windows.Forms.DataGridBoolColumn colRetail;
        private System.Windows.Forms.DataGridTableStyle tsItemsNoSole;
        /// <summary>
        /// Yields the package's categories when the selected stock is a Package and nil otherwise,
        /// so the package grid is empty for other stock.
        /// </summary>
        private Elrevia.Eco.Handles.ExpressionHandle ehPackageItems;
        private System.Windows.Forms.Panel pnlStock;
        private System.Windows.Forms.Splitter Splitter1;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlPackage;
        private System.Windows.Forms.Panel pnlItems;
        private System.Windows.Forms.Panel pnlPricing;
        private System.Windows.Forms.DataGrid dgPackageItems;
        private System.Windows.Forms.DataGridTableStyle tsPackageItems;
        private System.Windows.Forms.DataGridTextBoxColumn colPackageCategoryName;
        private System.Windows.Forms.DataGridBoolColumn colCapDiscount;
        private System.Windows.Forms.DataGridTextBoxColumn colMaximumDiscount;
        private System.Windows.Forms.Button btnAddPackageStock;
        private System.Windows.Forms.Button btnDeletePackageStock;
        private Elrevia.Eco.Handles.CurrencyManagerHandle cmhPackageStock;
        private System.Windows.Forms.Button btnViewHires;
        private System.Windows.Forms.Button btnMovements;
        private System.Windows.Forms.DataGridBoolColumn colHasBarcodes;
        private System.Windows.Forms.Button btnItemOther;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.ComboBox cbxCategory;
        /// <summary>
        /// Categories listed in the combo box. By default it shows only categories that have at
        /// least one active stock; cbxShowInActive swaps in an expression that lists all
        /// categories.
        /// </summary>
        private Elrevia.Eco.Handles.ExpressionHandle ehCategories;
        /// <summary>
        /// Cursor over the category list. Its element roots ehRoot and is passed as the starting
        /// category to the new-stock forms.
        /// </summary>
        private Elrevia.Eco.Handles.CurrencyManagerHandle cmhCategories;
        private System.Windows.Forms.DataGridBoolColumn colExtraDayRate;
        private System.Windows.Forms.Button btnExtraRate;
        private System.Windows.Forms.DataGridBoolColumn colAdditionToPackage;
        private System.Windows.Forms.Button btnAdditionToPackage;
        private System.Windows.Forms.Button btnStockComment;
        private System.Windows.Forms.ContextMenu cmStockItemOther;
        private System.Windows.Forms.MenuItem cmiDisplayOrder;
        private System.Windows.Forms.MenuItem cmiStockItemComments;
        /// <summary>
        /// Unchecked by default, which matches the constructor appending a NotActive filter to the
        /// stock expression.
        /// </summary>
        private System.Windows.Forms.CheckBox cbxShowInActive;

		#region 'Designer' code - do not modify this code using a code editor.

        /// <summary>
        /// Builds the controls and binds each grid to its expression handle. dgStockItems is
        /// created with only tsItemsNoSole. The other item styles (with sole, non-sized, non-stock
        /// and retail) reuse the same column objects and are swapped in later by
        /// StockGridRowChanged. The retail and non-stock styles map "Quantity Sold" and "Value
        /// Sold" to the hire count and hired value columns. pnlItems, pnlPricing and pnlPackage all
        /// fill pnlBottom, and visibility decides which one shows. pnlPricing starts hidden.
        /// </summary>
        private void InitializeComponent()
        {

			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TfrmStock));
			Elrevia.Eco.Handles.Column columnCategoryName = new Elrevia.Eco.Handles.Column();
			Elrevia.Eco.Handles.OclColumn columnIsPackage = new Elrevia.Eco.Handles.OclColumn();
			Elrevia.Eco.Handles.OclColumn columnIsBoot = new Elrevia.Eco.Handles.OclColumn();
			Elrevia.Eco.Handles.OclColumn columnRetail = new Elrevia.Eco.Handles.OclColumn();
			Elrevia.Eco.Handles.Column columnTimesHired = new Elrevia.Eco.Handles.Column();
			Elrevia.Eco.Handles.Column columnValueHired = new Elrevia.Eco.Handles.Column();
			Elrevia.Eco.Handles.Column columnTotCost = new Elrevia.Eco.Handles.Column();
			Elrevia.Eco.Handles.OclColumn columnSoleLength = new Elrevia.Eco.Handles.OclColumn();
			Elrevia.Eco.Handles.OclColumn columnRetailPrice = new Elrevia.Eco.Handles.OclColumn();
			Elrevia.Eco.Handles.OclColumn columnHasBarcodes = new Elrevia.Eco.Handles.OclColumn();
			Elrevia.Eco.Handles.Column columnPrice = new Elrevia.Eco.Handles.Column();
			Elrevia.Eco.Handles.Column columnPeriodName = new Elrevia.Eco.Handles.Column();
			this.dgStock = new System.Windows.Forms.DataGrid();
			this.tsStock = new System.Windows.Forms.DataGridTableStyle();
			this.colStockCode = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colDescription = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colCategory = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colSized = new System.Windows.Forms.DataGridBoolColumn();
			this.colNonStock = new System.Windows.Forms.DataGridBoolColumn();
			this.colPackage = new System.Windows.Forms.DataGridBoolColumn();
			this.colBoot = new System.Windows.Forms.DataGridBoolColumn();
			this.colRetail = new System.Windows.Forms.DataGridBoolColumn();
			this.colBondAmount = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colCapDiscount = new System.Windows.Forms.DataGridBoolColumn();
			this.colMaximumDiscount = new System.Windows.Forms.DataGridTextBoxColumn();
			this.ehStockItems = new Elrevia.Eco.Handles.ExpressionHandle();
			this.cmhStock = new Elrevia.Eco.Handles.CurrencyManagerHandle();
			this.btnBarcodes = new System.Windows.Forms.Button();
			this.btnEditItems = new System.Windows.Forms.Button();
			this.dgStockItems = new System.Windows.Forms.DataGrid();
			this.tsItemsNoSole = new System.Windows.Forms.DataGridTableStyle();
			this.colSize = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colCost = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colQty = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colTotCost = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colTimesHired = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colValueHired = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colHasBarcodes = new System.Windows.Forms.DataGridBoolColumn();
			this.btnAddItem = new System.Windows.Forms.Button();
			this.btnDelItems = new System.Windows.Forms.Button();
			this.colQuantitySold = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colValueSold = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colRetailPrice = new System.Windows.Forms.DataGridTextBoxColumn();
			this.tsItemsWithSole = new System.Windows.Forms.DataGridTableStyle();
			this.colSoleLength = new System.Windows.Forms.DataGridTextBoxColumn();
			this.tsItemNonSized = new System.Windows.Forms.DataGridTableStyle();
			this.tsNonStockItem = new System.Windows.Forms.DataGridTableStyle();
			this.tsRetailStock = new System.Windows.Forms.DataGridTableStyle();
			this.btnEditPrice = new System.Windows.Forms.Button();
			this.btnDeletePrice = new System.Windows.Forms.Button();
			this.btnAddPricing = new System.Windows.Forms.Button();
			this.dgPricing = new System.Windows.Forms.DataGrid();
			this.ehPricing = new Elrevia.Eco.Handles.ExpressionHandle();
			this.tsPricing = new System.Windows.Forms.DataGridTableStyle();
			this.colPeriod = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colPrice = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colAdultPrice = new System.Windows.Forms.DataGridBoolColumn();
			this.colExtraDayRate = new System.Windows.Forms.DataGridBoolColumn();
			this.colAdditionToPackage = new System.Windows.Forms.DataGridBoolColumn();
			this.cbItemsPricing = new System.Windows.Forms.ComboBox();
			this.cmhStockItems = new Elrevia.Eco.Handles.CurrencyManagerHandle();
			this.cmhPricing = new Elrevia.Eco.Handles.CurrencyManagerHandle();
			this.ehPackageItems = new Elrevia.Eco.Handles.ExpressionHandle();
			this.btnDeletePackageStock = new System.Windows.Forms.Button();
			this.btnAddPackageStock = new System.Windows.Forms.Button();
			this.dgPackageItems = new System.Windows.Forms.DataGrid();
			this.tsPackageItems = new System.Windows.Forms.DataGridTableStyle();
			this.colPackageCategoryName = new System.Windows.Forms.DataGridTextBoxColumn();
			this.pnlStock = new System.Windows.Forms.Panel();
			this.cbxShowInActive = new System.Windows.Forms.CheckBox();
			this.btnStockComment = new System.Windows.Forms.Button();
			this.cbxCategory = new System.Windows.Forms.ComboBox();
			this.ehCategories = new Elrevia.Eco.Handles.ExpressionHandle();
			this.Label1 = new System.Windows.Forms.Label();
			this.Splitter1 = new System.Windows.Forms.Splitter();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.pnlItems = new System.Windows.Forms.Panel();
			this.btnItemOther = new System.Windows.Forms.Button();
			this.cmStockItemOther = new System.Windows.Forms.ContextMenu();
			this.cmiDisplayOrder = new System.Windows.Forms.MenuItem();
			this.cmiStockItemComments = new System.Windows.Forms.MenuItem();
			this.btnMovements = new System.Windows.Forms.Button();
			this.btnViewHires = new System.Windows.Forms.Button();
			this.pnlPricing = new System.Windows.Forms.Panel();
			this.btnAdditionToPackage = new System.Windows.Forms.Button();
			this.btnExtraRate = new System.Windows.Forms.Button();
			this.pnlPackage = new System.Windows.Forms.Panel();
			this.cmhPackageStock = new Elrevia.Eco.Handles.CurrencyManagerHandle();
			this.cmhCategories = new Elrevia.Eco.Handles.CurrencyManagerHandle();
			((System.ComponentModel.ISupportInitialize)(this.dgStock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgStockItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgPricing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgPackageItems)).BeginInit();
			this.pnlStock.SuspendLayout();
			this.pnlBottom.SuspendLayout();
			this.pnlItems.SuspendLayout();
			this.pnlPricing.SuspendLayout();
			this.pnlPackage.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(208, 256);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(88, 23);
			this.btnAdd.Text = "&Add Stock";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(400, 256);
			this.btnDelete.Name = "btnDelete";
			EcoListActions.SetRootHandle(this.btnDelete, this.@ehRoot);
			this.btnDelete.Size = new System.Drawing.Size(88, 23);
			this.btnDelete.Text = "&Delete Stock";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(304, 256);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(88, 23);
			this.btnEdit.Text = "&Edit Stock";
			this.btnEdit.Click += new System.EventHandler(this.btnEditStock_Click);
			// 
			// cmhRoot
			// 
			this.cmhRoot.BindingContext = this.dgStock;
			// 
			// EcoListActions
			// 
			EcoListActions.DeleteQuestion = "Delete the Selected Stock?";
			// 
			// ehRoot
			// 
			columnCategoryName.Expression = "self.StockCategory.CategoryName";
			columnCategoryName.Name = "CategoryName";
			columnIsPackage.Expression = "self.oclIsKindOf(Package)";
			columnIsPackage.Name = "IsPackage";
			columnIsBoot.Expression = "self.StockCategory.IsBoot";
			columnIsBoot.Name = "IsBoot";
			columnRetail.Expression = "self.oclIsKindOf(RetailStock)";
			columnRetail.Name = "IsRetailStock";
			this.ehRoot.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
            columnCategoryName,
            columnIsPackage,
            columnIsBoot,
            columnRetail});
			this.ehRoot.Expression = "self.CategoryStock->orderby(StockCategory.DisplayOrderString + StockCode )";
			this.ehRoot.RootHandle = this.cmhCategories;
			// 
			// dgStock
			// 
			this.dgStock.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;
			this.dgStock.CaptionText = "Stock Header";
			this.dgStock.DataMember = "";
			this.dgStock.DataSource = this.ehRoot;
			this.dgStock.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgStock.Location = new System.Drawing.Point(8, 38);
			this.dgStock.Name = "dgStock";
			this.dgStock.ReadOnly = true;
			this.dgStock.Size = new System.Drawing.Size(676, 208);
			this.dgStock.TabIndex = 0;
			this.dgStock.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.tsStock});
			// 
			// tsStock
			// 
			this.tsStock.DataGrid = this.dgStock;
			this.tsStock.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.colStockCode,
            this.colDescription,
            this.colCategory,
            this.colSized,
            this.colNonStock,
            this.colPackage,
            this.colBoot,
            this.colRetail,
            this.colBondAmount,
            this.colCapDiscount,
            this.colMaximumDiscount});
			this.tsStock.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tsStock.MappingName = "";
			// 
			// colStockCode
			// 
			this.colStockCode.Format = "";
			this.colStockCode.FormatInfo = null;
			this.colStockCode.HeaderText = "Code";
			this.colStockCode.MappingName = "StockCode";
			this.colStockCode.Width = 65;
			// 
			// colDescription
			// 
			this.colDescription.Format = "";
			this.colDescription.FormatInfo = null;
			this.colDescription.HeaderText = "Description";
			this.colDescription.MappingName = "StockDescription";
			this.colDescription.Width = 225;
			// 
			// colCategory
			// 
			this.colCategory.Format = "";
			this.colCategory.FormatInfo = null;
			this.colCategory.HeaderText = "Category";
			this.colCategory.MappingName = "CategoryName";
			this.colCategory.Width = 125;
			// 
			// colSized
			// 
			this.colSized.FalseValue = false;
			this.colSized.HeaderText = "Sized";
			this.colSized.MappingName = "Sized";
			this.colSized.NullValue = resources.GetObject("colSized.NullValue");
			this.colSized.TrueValue = true;
			this.colSized.Width = 45;
			// 
			// colNonStock
			// 
			this.colNonStock.FalseValue = false;
			this.colNonStock.HeaderText = "Non Stock Item";
			this.colNonStock.MappingName = "NonStockItem";
			this.colNonStock.NullValue = resources.GetObject("colNonStock.NullValue");
			this.colNonStock.TrueValue = true;
			this.colNonStock.Width = 85;
			// 
			// colPackage
			// 
			this.colPackage.FalseValue = false;
			this.colPackage.HeaderText = "Package";
			this.colPackage.MappingName = "IsPackage";
			this.colPackage.NullValue = null;
			this.colPackage.TrueValue = true;
			this.colPackage.Width = 55;
			// 
			// colBoot
			// 
			this.colBoot.FalseValue = false;
			this.colBoot.HeaderText = "Boot";
			this.colBoot.MappingName = "IsBoot";
			this.colBoot.NullValue = null;
			this.colBoot.TrueValue = true;
			this.colBoot.Width = 45;
			// 
			// colRetail
			// 
			this.colRetail.FalseValue = false;
			this.colRetail.HeaderText = "Retail Stock";
			this.colRetail.MappingName = "IsRetailStock";
			this.colRetail.NullValue = null;
			this.colRetail.TrueValue = true;
			this.colRetail.Width = 70;
			// 
			// colBondAmount
			// 
			this.colBondAmount.Format = "C";
			this.colBondAmount.FormatInfo = null;
			this.colBondAmount.HeaderText = "Bond Amount";
			this.colBondAmount.MappingName = "BondAmount";
			this.colBondAmount.Width = 75;
			// 
			// colCapDiscount
			// 
			this.colCapDiscount.FalseValue = false;
			this.colCapDiscount.HeaderText = "Limit Discount";
			this.colCapDiscount.MappingName = "CapDiscount";
			this.colCapDiscount.NullValue = resources.GetObject("colCapDiscount.NullValue");
			this.colCapDiscount.TrueValue = true;
			this.colCapDiscount.Width = 90;
			// 
			// colMaximumDiscount
			// 
			this.colMaximumDiscount.Format = "";
			this.colMaximumDiscount.FormatInfo = null;
			this.colMaximumDiscount.HeaderText = "Max. Discount";
			this.colMaximumDiscount.MappingName = "MaximumDiscount";
			this.colMaximumDiscount.Width = 90;
			// 
			// ehStockItems
			// 
			columnTimesHired.Expression = "self.Hired->size";
			columnTimesHired.Name = "ehColTimesHired";
			columnValueHired.Expression = "self.Hired.ActualPrice->sum()";
			columnValueHired.Name = "ehColValueHired";
			columnTotCost.Expression = "self.AverageCost * self.QuantityOwned";
			columnTotCost.Name = "ehColTotCost";
			columnSoleLength.Expression = "if self.oclIsKindOf(Boot) then " + "  self.oclAsType(Boot).SoleLength.AsString else " + "  \'N/A\'" + "endif";
			columnSoleLength.Name = "ehColSoleLength";
			columnRetailPrice.Expression = "if (self.ParentStock->OclIsTypeOf(RetailStock)) " + "then " + " self.ParentStock.StockPrice->first.Price else " + "0 " + "endif";
			columnRetailPrice.Name = "ehRetailPrice";
			columnHasBarcodes.Expression = "self.Barcodes->size > 0";
			columnHasBarcodes.Name = "ehColHasBarcodes";
			this.ehStockItems.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
            columnTimesHired,
            columnValueHired,
            columnTotCost,
            columnSoleLength,
            columnRetailPrice,
            columnHasBarcodes});
			this.ehStockItems.Expression = "self.Items->orderby(DisplayOrder)";
			this.ehStockItems.RootHandle = this.cmhStock;
			// 
			// cmhStock
			// 
			this.cmhStock.BindingContext = this.dgStock;
			this.cmhStock.RootHandle = this.ehRoot;
			// 
			// btnBarcodes
			// 
			this.btnBarcodes.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnBarcodes.Location = new System.Drawing.Point(296, 208);
			this.btnBarcodes.Name = "btnBarcodes";
			this.btnBarcodes.Size = new System.Drawing.Size(90, 23);
			this.btnBarcodes.TabIndex = 11;
			this.btnBarcodes.Text = "&View Barcodes";
			this.btnBarcodes.Click += new System.EventHandler(this.btnBarcodes_Click);
			// 
			// btnEditItems
			// 
			this.btnEditItems.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnEditItems.Location = new System.Drawing.Point(104, 208);
			this.btnEditItems.Name = "btnEditItems";
			this.btnEditItems.Size = new System.Drawing.Size(90, 23);
			this.btnEditItems.TabIndex = 10;
			this.btnEditItems.Text = "Edit Ite&m";
			this.btnEditItems.Click += new System.EventHandler(this.btnEditItems_Click);
			// 
			// dgStockItems
			// 
			this.dgStockItems.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;
			this.dgStockItems.CaptionText = "Stock Items";
			this.dgStockItems.DataMember = "";
			this.dgStockItems.DataSource = this.ehStockItems;
			this.dgStockItems.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgStockItems.Location = new System.Drawing.Point(8, 8);
			this.dgStockItems.Name = "dgStockItems";
			this.dgStockItems.ReadOnly = true;
			this.dgStockItems.Size = new System.Drawing.Size(676, 192);
			this.dgStockItems.TabIndex = 9;
			this.dgStockItems.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.tsItemsNoSole});
			// 
			// tsItemsNoSole
			// 
			this.tsItemsNoSole.DataGrid = this.dgStockItems;
			this.tsItemsNoSole.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.colSize,
            this.colCost,
            this.colQty,
            this.colTotCost,
            this.colTimesHired,
            this.colValueHired,
            this.colHasBarcodes});
			this.tsItemsNoSole.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tsItemsNoSole.MappingName = "";
			// 
			// colSize
			// 
			this.colSize.Format = "";
			this.colSize.FormatInfo = null;
			this.colSize.HeaderText = "Size";
			this.colSize.MappingName = "ItemSize";
			this.colSize.Width = 75;
			// 
			// colCost
			// 
			this.colCost.Format = "C";
			this.colCost.FormatInfo = null;
			this.colCost.HeaderText = "Avg Cost";
			this.colCost.MappingName = "AverageCost";
			this.colCost.Width = 75;
			// 
			// colQty
			// 
			this.colQty.Format = "";
			this.colQty.FormatInfo = null;
			this.colQty.HeaderText = "Qty Owned";
			this.colQty.MappingName = "QuantityOwned";
			this.colQty.Width = 75;
			// 
			// colTotCost
			// 
			this.colTotCost.Format = "C";
			this.colTotCost.FormatInfo = null;
			this.colTotCost.HeaderText = "Total Cost";
			this.colTotCost.MappingName = "ehColTotCost";
			this.colTotCost.Width = 75;
			// 
			// colTimesHired
			// 
			this.colTimesHired.Format = "";
			this.colTimesHired.FormatInfo = null;
			this.colTimesHired.HeaderText = "Times Hired";
			this.colTimesHired.MappingName = "ehColTimesHired";
			this.colTimesHired.Width = 75;
			// 
			// colValueHired
			// 
			this.colValueHired.Format = "C";
			this.colValueHired.FormatInfo = null;
			this.colValueHired.HeaderText = "Value Hired";
			this.colValueHired.MappingName = "ehColValueHired";
			this.colValueHired.Width = 75;
			// 
			// colHasBarcodes
			// 
			this.colHasBarcodes.FalseValue = false;
			this.colHasBarcodes.HeaderText = "Has Barcodes";
			this.colHasBarcodes.MappingName = "ehColHasBarcodes";
			this.colHasBarcodes.NullValue = resources.GetObject("colHasBarcodes.NullValue");
			this.colHasBarcodes.TrueValue = true;
			this.colHasBarcodes.Width = 80;
			// 
			// btnAddItem
			// 
			this.btnAddItem.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnAddItem.Location = new System.Drawing.Point(8, 208);
			this.btnAddItem.Name = "btnAddItem";
			this.btnAddItem.Size = new System.Drawing.Size(90, 23);
			this.btnAddItem.TabIndex = 8;
			this.btnAddItem.Text = "Add I&tem";
			this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
			// 
			// btnDelItems
			// 
			this.btnDelItems.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnDelItems.Location = new System.Drawing.Point(200, 208);
			this.btnDelItems.Name = "btnDelItems";
			this.btnDelItems.Size = new System.Drawing.Size(90, 23);
			this.btnDelItems.TabIndex = 7;
			this.btnDelItems.Text = "De&lete Item";
			this.btnDelItems.Click += new System.EventHandler(this.btnDelItems_Click);
			// 
			// colQuantitySold
			// 
			this.colQuantitySold.Format = "";
			this.colQuantitySold.FormatInfo = null;
			this.colQuantitySold.HeaderText = "Quantity Sold";
			this.colQuantitySold.MappingName = "ehColTimesHired";
			this.colQuantitySold.Width = 90;
			// 
			// colValueSold
			// 
			this.colValueSold.Format = "C";
			this.colValueSold.FormatInfo = null;
			this.colValueSold.HeaderText = "Value Sold";
			this.colValueSold.MappingName = "ehColValueHired";
			this.colValueSold.Width = 75;
			// 
			// colRetailPrice
			// 
			this.colRetailPrice.Format = "C";
			this.colRetailPrice.FormatInfo = null;
			this.colRetailPrice.HeaderText = "Price";
			this.colRetailPrice.MappingName = "ehRetailPrice";
			this.colRetailPrice.NullText = "N/A";
			this.colRetailPrice.Width = 75;
			// 
			// tsItemsWithSole
			// 
			this.tsItemsWithSole.DataGrid = this.dgStockItems;
			this.tsItemsWithSole.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.colSize,
            this.colSoleLength,
            this.colCost,
            this.colQty,
            this.colTotCost,
            this.colTimesHired,
            this.colValueHired,
            this.colHasBarcodes});
			this.tsItemsWithSole.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tsItemsWithSole.MappingName = "";
			// 
			// colSoleLength
			// 
			this.colSoleLength.Format = "";
			this.colSoleLength.FormatInfo = null;
			this.colSoleLength.HeaderText = "Sole Length";
			this.colSoleLength.MappingName = "ehColSoleLength";
			this.colSoleLength.Width = 85;
			// 
			// tsItemNonSized
			// 
			this.tsItemNonSized.DataGrid = this.dgStockItems;
			this.tsItemNonSized.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.colCost,
            this.colQty,
            this.colTotCost,
            this.colTimesHired,
            this.colValueHired,
            this.colHasBarcodes});
			this.tsItemNonSized.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tsItemNonSized.MappingName = "";
			// 
			// tsNonStockItem
			// 
			this.tsNonStockItem.DataGrid = this.dgStockItems;
			this.tsNonStockItem.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.colQuantitySold,
            this.colValueSold,
            this.colHasBarcodes});
			this.tsNonStockItem.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tsNonStockItem.MappingName = "";
			// 
			// tsRetailStock
			// 
			this.tsRetailStock.DataGrid = this.dgStockItems;
			this.tsRetailStock.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.colRetailPrice,
            this.colQuantitySold,
            this.colValueSold,
            this.colHasBarcodes});
			this.tsRetailStock.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tsRetailStock.MappingName = "";
			// 
			// btnEditPrice
			// 
			this.btnEditPrice.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnEditPrice.Location = new System.Drawing.Point(162, 208);
			this.btnEditPrice.Name = "btnEditPrice";
			this.btnEditPrice.TabIndex = 3;
			this.btnEditPrice.Text = "Edit P&rice";
			this.btnEditPrice.Click += new System.EventHandler(this.btnEditPrice_Click);
			// 
			// btnDeletePrice
			// 
			this.btnDeletePrice.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnDeletePrice.Location = new System.Drawing.Point(250, 208);
			this.btnDeletePrice.Name = "btnDeletePrice";
			this.btnDeletePrice.TabIndex = 2;
			this.btnDeletePrice.Text = "Delete Pr&ice";
			this.btnDeletePrice.Click += new System.EventHandler(this.btnDeletePrice_Click);
			// 
			// btnAddPricing
			// 
			this.btnAddPricing.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnAddPricing.Location = new System.Drawing.Point(74, 208);
			this.btnAddPricing.Name = "btnAddPricing";
			this.btnAddPricing.TabIndex = 1;
			this.btnAddPricing.Text = "Add &Price";
			this.btnAddPricing.Click += new System.EventHandler(this.btnAddPricing_Click);
			// 
			// dgPricing
			// 
			this.dgPricing.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;
			this.dgPricing.CaptionText = "Stock Pricing";
			this.dgPricing.DataMember = "";
			this.dgPricing.DataSource = this.ehPricing;
			this.dgPricing.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgPricing.Location = new System.Drawing.Point(8, 8);
			this.dgPricing.Name = "dgPricing";
			this.dgPricing.ReadOnly = true;
			this.dgPricing.Size = new System.Drawing.Size(676, 192);
			this.dgPricing.TabIndex = 0;
			this.dgPricing.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.tsPricing});
			// 
			// ehPricing
			// 
			columnPrice.Expression = "self.Price";
			columnPrice.Name = "Price";
			columnPeriodName.Expression = "if (self.ExtraDaysRate) then " + "\'Extra Day Rate\' else " + "self.Period.PeriodName " + "endif";
			columnPeriodName.Name = "PeriodName";
			this.ehPricing.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
            columnPrice,
            columnPeriodName});
			this.ehPricing.Expression = "self.StockPrice->orderby(Period.DisplayOrder)";
			this.ehPricing.RootHandle = this.cmhStock;
			// 
			// tsPricing
			// 
			this.tsPricing.DataGrid = this.dgPricing;
			this.tsPricing.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.colPeriod,
            this.colPrice,
            this.colAdultPrice,
            this.colExtraDayRate,
            this.colAdditionToPackage});
			this.tsPricing.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tsPricing.MappingName = "";
			// 
			// colPeriod
			// 
			this.colPeriod.Format = "";
			this.colPeriod.FormatInfo = null;
			this.colPeriod.HeaderText = "Period";
			this.colPeriod.MappingName = "PeriodName";
			this.colPeriod.Width = 150;
			// 
			// colPrice
			// 
			this.colPrice.Format = "C";
			this.colPrice.FormatInfo = null;
			this.colPrice.HeaderText = "Price";
			this.colPrice.MappingName = "Price";
			this.colPrice.Width = 75;
			// 
			// colAdultPrice
			// 
			this.colAdultPrice.FalseValue = false;
			this.colAdultPrice.HeaderText = "Adult Price";
			this.colAdultPrice.MappingName = "AdultPrice";
			this.colAdultPrice.NullValue = resources.GetObject("colAdultPrice.NullValue");
			this.colAdultPrice.TrueValue = true;
			this.colAdultPrice.Width = 75;
			// 
			// colExtraDayRate
			// 
			this.colExtraDayRate.FalseValue = false;
			this.colExtraDayRate.HeaderText = "Extra Day Rate";
			this.colExtraDayRate.MappingName = "ExtraDaysRate";
			this.colExtraDayRate.NullValue = resources.GetObject("colExtraDayRate.NullValue");
			this.colExtraDayRate.TrueValue = true;
			this.colExtraDayRate.Width = 90;
			// 
			// colAdditionToPackage
			// 
			this.colAdditionToPackage.FalseValue = false;
			this.colAdditionToPackage.HeaderText = "Rate With a Package";
			this.colAdditionToPackage.MappingName = "InAdditionToPackage";
			this.colAdditionToPackage.NullValue = resources.GetObject("colAdditionToPackage.NullValue");
			this.colAdditionToPackage.TrueValue = true;
			this.colAdditionToPackage.Width = 125;
			// 
			// cbItemsPricing
			// 
			this.cbItemsPricing.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.cbItemsPricing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbItemsPricing.Items.AddRange(new object[] {
            "Display Stock Items",
            "Display Pricing"});
			this.cbItemsPricing.Location = new System.Drawing.Point(8, 256);
			this.cbItemsPricing.Name = "cbItemsPricing";
			this.cbItemsPricing.Size = new System.Drawing.Size(152, 21);
			this.cbItemsPricing.TabIndex = 11;
			this.cbItemsPricing.SelectedIndexChanged += new System.EventHandler(this.cbItemsPricing_SelectedIndexChanged);
			// 
			// cmhStockItems
			// 
			this.cmhStockItems.BindingContext = this.dgStockItems;
			this.cmhStockItems.RootHandle = this.ehStockItems;
			// 
			// cmhPricing
			// 
			this.cmhPricing.BindingContext = this.dgPricing;
			this.cmhPricing.RootHandle = this.ehPricing;
			// 
			// ehPackageItems
			// 
			this.ehPackageItems.Expression = "if self.oclIsKindOf(Package) " + "then " + "self.oclAsType(Package).Categories " + "else " + "nil " + "endif";
			this.ehPackageItems.RootHandle = this.cmhStock;
			// 
			// btnDeletePackageStock
			// 
			this.btnDeletePackageStock.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnDeletePackageStock.Location = new System.Drawing.Point(384, 208);
			this.btnDeletePackageStock.Name = "btnDeletePackageStock";
			this.btnDeletePackageStock.Size = new System.Drawing.Size(175, 23);
			this.btnDeletePackageStock.TabIndex = 2;
			this.btnDeletePackageStock.Text = "Delete Category From Package";
			this.btnDeletePackageStock.Click += new System.EventHandler(this.btnDeletePackageStock_Click);
			// 
			// btnAddPackageStock
			// 
			this.btnAddPackageStock.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnAddPackageStock.Location = new System.Drawing.Point(184, 208);
			this.btnAddPackageStock.Name = "btnAddPackageStock";
			this.btnAddPackageStock.Size = new System.Drawing.Size(175, 23);
			this.btnAddPackageStock.TabIndex = 1;
			this.btnAddPackageStock.Text = "Add Category to Package";
			this.btnAddPackageStock.Click += new System.EventHandler(this.btnAddPackageStock_Click);
			// 
			// dgPackageItems
			// 
			this.dgPackageItems.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;
			this.dgPackageItems.CaptionText = "Package Categories";
			this.dgPackageItems.DataMember = "";
			this.dgPackageItems.DataSource = this.ehPackageItems;
			this.dgPackageItems.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgPackageItems.Location = new System.Drawing.Point(8, 8);
			this.dgPackageItems.Name = "dgPackageItems";
			this.dgPackageItems.Size = new System.Drawing.Size(676, 192);
			this.dgPackageItems.TabIndex = 0;
			this.dgPackageItems.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.tsPackageItems});
			// 
			// tsPackageItems
			// 
			this.tsPackageItems.DataGrid = this.dgPackageItems;
			this.tsPackageItems.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.colPackageCategoryName});
			this.tsPackageItems.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tsPackageItems.MappingName = "";
			// 
			// colPackageCategoryName
			// 
			this.colPackageCategoryName.Format = "";
			this.colPackageCategoryName.FormatInfo = null;
			this.colPackageCategoryName.HeaderText = "Package Category Name";
			this.colPackageCategoryName.MappingName = "CategoryName";
			this.colPackageCategoryName.Width = 250;
			// 
			// pnlStock
			// 
			this.pnlStock.Controls.Add(this.cbxShowInActive);
			this.pnlStock.Controls.Add(this.btnStockComment);
			this.pnlStock.Controls.Add(this.cbxCategory);
			this.pnlStock.Controls.Add(this.Label1);
			this.pnlStock.Controls.Add(this.cbItemsPricing);
			this.pnlStock.Controls.Add(this.dgStock);
			this.pnlStock.Controls.Add(this.btnAdd);
			this.pnlStock.Controls.Add(this.btnEdit);
			this.pnlStock.Controls.Add(this.btnDelete);
			this.pnlStock.Dock = DockStyle.Top;
			this.pnlStock.Location = new System.Drawing.Point(0, 0);
			this.pnlStock.Name = "pnlStock";
			this.pnlStock.Size = new System.Drawing.Size(692, 288);
			this.pnlStock.TabIndex = 15;
			this.pnlStock.Controls.SetChildIndex(this.btnDelete, 0);
			this.pnlStock.Controls.SetChildIndex(this.btnEdit, 0);
			this.pnlStock.Controls.SetChildIndex(this.btnAdd, 0);
			this.pnlStock.Controls.SetChildIndex(this.dgStock, 0);
			this.pnlStock.Controls.SetChildIndex(this.cbItemsPricing, 0);
			this.pnlStock.Controls.SetChildIndex(this.Label1, 0);
			this.pnlStock.Controls.SetChildIndex(this.cbxCategory, 0);
			this.pnlStock.Controls.SetChildIndex(this.btnStockComment, 0);
			this.pnlStock.Controls.SetChildIndex(this.cbxShowInActive, 0);
			// 
			// cbxShowInActive
			// 
			this.cbxShowInActive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbxShowInActive.Location = new System.Drawing.Point(320, 8);
			this.cbxShowInActive.Name = "cbxShowInActive";
			this.cbxShowInActive.Size = new System.Drawing.Size(136, 24);
			this.cbxShowInActive.TabIndex = 15;
			this.cbxShowInActive.Text = "Show InActive Stock";
			this.cbxShowInActive.Click += new System.EventHandler(this.cbxShowInActive_Click);
			// 
			// btnStockComment
			// 
			this.btnStockComment.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnStockComment.Location = new System.Drawing.Point(496, 256);
			this.btnStockComment.Name = "btnStockComment";
			this.btnStockComment.Size = new System.Drawing.Size(104, 23);
			this.btnStockComment.TabIndex = 14;
			this.btnStockComment.Text = "Stock &Comment";
			this.btnStockComment.Click += new System.EventHandler(this.btnStockComment_Click);
			// 
			// cbxCategory
			// 
			this.cbxCategory.DataSource = this.ehCategories;
			this.cbxCategory.DisplayMember = "CategoryName";
			this.cbxCategory.Location = new System.Drawing.Point(80, 8);
			this.cbxCategory.Name = "cbxCategory";
			this.cbxCategory.Size = new System.Drawing.Size(200, 21);
			this.cbxCategory.TabIndex = 13;
			// 
			// ehCategories
			// 
			this.ehCategories.Expression = "Category.allInstances" + "->select(CategoryStock->reject(NotActive)->size > 0)" + "->orderby(DisplayOrder)";
			this.ehCategories.RootHandle = this.rhRoot;
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(8, 8);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(64, 23);
			this.Label1.TabIndex = 12;
			this.Label1.Text = "Category";
			// 
			// Splitter1
			// 
			this.Splitter1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.Splitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
			this.Splitter1.Dock = DockStyle.Top;
			this.Splitter1.Location = new System.Drawing.Point(0, 288);
			this.Splitter1.Name = "Splitter1";
			this.Splitter1.Size = new System.Drawing.Size(692, 4);
			this.Splitter1.TabIndex = 31;
			this.Splitter1.TabStop = false;
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.Add(this.pnlItems);
			this.pnlBottom.Controls.Add(this.pnlPricing);
			this.pnlBottom.Controls.Add(this.pnlPackage);
			this.pnlBottom.Dock = DockStyle.Fill;
			this.pnlBottom.Location = new System.Drawing.Point(0, 292);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(692, 258);
			this.pnlBottom.TabIndex = 16;
			// 
			// pnlItems
			// 
			this.pnlItems.Controls.Add(this.btnItemOther);
			this.pnlItems.Controls.Add(this.btnMovements);
			this.pnlItems.Controls.Add(this.btnViewHires);
			this.pnlItems.Controls.Add(this.btnBarcodes);
			this.pnlItems.Controls.Add(this.btnEditItems);
			this.pnlItems.Controls.Add(this.dgStockItems);
			this.pnlItems.Controls.Add(this.btnAddItem);
			this.pnlItems.Controls.Add(this.btnDelItems);
			this.pnlItems.Dock = DockStyle.Fill;
			this.pnlItems.Location = new System.Drawing.Point(0, 0);
			this.pnlItems.Name = "pnlItems";
			this.pnlItems.Size = new System.Drawing.Size(692, 258);
			this.pnlItems.TabIndex = 8;
			this.pnlItems.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlItems_Paint);
			// 
			// btnItemOther
			// 
			this.btnItemOther.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnItemOther.ContextMenu = this.cmStockItemOther;
			this.btnItemOther.Location = new System.Drawing.Point(584, 208);
			this.btnItemOther.Name = "btnItemOther";
			this.btnItemOther.Size = new System.Drawing.Size(90, 23);
			this.btnItemOther.TabIndex = 14;
			this.btnItemOther.Text = "&Other";
			this.btnItemOther.Click += new System.EventHandler(this.btnItemOther_Click);
			// 
			// cmStockItemOther
			// 
			this.cmStockItemOther.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmiDisplayOrder,
            this.cmiStockItemComments});
			// 
			// cmiDisplayOrder
			// 
			this.cmiDisplayOrder.Index = 0;
			this.cmiDisplayOrder.Text = "Display Order";
			this.cmiDisplayOrder.Click += new System.EventHandler(this.btnDisplayOrder_Click);
			// 
			// cmiStockItemComments
			// 
			this.cmiStockItemComments.Index = 1;
			this.cmiStockItemComments.Text = "Stock Item Comments";
			this.cmiStockItemComments.Click += new System.EventHandler(this.cmiStockItemComments_Click);
			// 
			// btnMovements
			// 
			this.btnMovements.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnMovements.Location = new System.Drawing.Point(488, 208);
			this.btnMovements.Name = "btnMovements";
			this.btnMovements.Size = new System.Drawing.Size(90, 23);
			this.btnMovements.TabIndex = 13;
			this.btnMovements.Text = "Vie&w Changes";
			this.btnMovements.Click += new System.EventHandler(this.btnMovements_Click);
			// 
			// btnViewHires
			// 
			this.btnViewHires.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnViewHires.Location = new System.Drawing.Point(392, 208);
			this.btnViewHires.Name = "btnViewHires";
			this.btnViewHires.Size = new System.Drawing.Size(90, 23);
			this.btnViewHires.TabIndex = 12;
			this.btnViewHires.Text = "View &Hires";
			this.btnViewHires.Click += new System.EventHandler(this.btnViewHires_Click);
			// 
			// pnlPricing
			// 
			this.pnlPricing.Controls.Add(this.btnAdditionToPackage);
			this.pnlPricing.Controls.Add(this.btnExtraRate);
			this.pnlPricing.Controls.Add(this.btnEditPrice);
			this.pnlPricing.Controls.Add(this.btnDeletePrice);
			this.pnlPricing.Controls.Add(this.btnAddPricing);
			this.pnlPricing.Controls.Add(this.dgPricing);
			this.pnlPricing.Dock = DockStyle.Fill;
			this.pnlPricing.Location = new System.Drawing.Point(0, 0);
			this.pnlPricing.Name = "pnlPricing";
			this.pnlPricing.Size = new System.Drawing.Size(692, 258);
			this.pnlPricing.TabIndex = 9;
			this.pnlPricing.Visible = false;
			// 
			// btnAdditionToPackage
			// 
			this.btnAdditionToPackage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnAdditionToPackage.Location = new System.Drawing.Point(466, 208);
			this.btnAdditionToPackage.Name = "btnAdditionToPackage";
			this.btnAdditionToPackage.Size = new System.Drawing.Size(152, 23);
			this.btnAdditionToPackage.TabIndex = 5;
			this.btnAdditionToPackage.Text = "Add Rate With a Package";
			this.btnAdditionToPackage.Click += new System.EventHandler(this.btnAdditionToPackage_Click);
			// 
			// btnExtraRate
			// 
			this.btnExtraRate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnExtraRate.Location = new System.Drawing.Point(338, 208);
			this.btnExtraRate.Name = "btnExtraRate";
			this.btnExtraRate.Size = new System.Drawing.Size(118, 23);
			this.btnExtraRate.TabIndex = 4;
			this.btnExtraRate.Text = "Add E&xtra Day Rate";
			this.btnExtraRate.Click += new System.EventHandler(this.btnExtraRate_Click);
			// 
			// pnlPackage
			// 
			this.pnlPackage.Controls.Add(this.btnDeletePackageStock);
			this.pnlPackage.Controls.Add(this.btnAddPackageStock);
			this.pnlPackage.Controls.Add(this.dgPackageItems);
			this.pnlPackage.Dock = DockStyle.Fill;
			this.pnlPackage.Location = new System.Drawing.Point(0, 0);
			this.pnlPackage.Name = "pnlPackage";
			this.pnlPackage.Size = new System.Drawing.Size(692, 258);
			this.pnlPackage.TabIndex = 14;
			// 
			// cmhPackageStock
			// 
			this.cmhPackageStock.BindingContext = this.dgPackageItems;
			this.cmhPackageStock.RootHandle = this.ehPackageItems;
			// 
			// cmhCategories
			// 
			this.cmhCategories.BindingContext = this.cbxCategory;
			this.cmhCategories.RootHandle = this.ehCategories;
			// 
			// TfrmStock
			// 
			this.Controls.Add(this.pnlBottom);
			this.Controls.Add(this.Splitter1);
			this.Controls.Add(this.pnlStock);
			this.Name = "TfrmStock";
			this.Size = new System.Drawing.Size(692, 550);
			this.Load += new System.EventHandler(this.TfrmStock_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgStock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgStockItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgPricing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgPackageItems)).EndInit();
			this.pnlStock.ResumeLayout(false);
			this.pnlBottom.ResumeLayout(false);
			this.pnlItems.ResumeLayout(false);
			this.pnlPricing.ResumeLayout(false);
			this.pnlPackage.ResumeLayout(false);
			this.ResumeLayout(false);

		}

        #endregion

        /// <summary>
        /// Staff member carried from one item form to the next. It is set when an item form closes
        /// with OK and handed to later add or edit item forms.
        /// </summary>
        internal CoreClassesUnit.Staff AdjustmentStaff;
        /// <summary>
        /// Currency manager of dgStock's binding for ehRoot. It is obtained in the Load handler,
        /// where StockGridRowChanged is attached to its PositionChanged event.
        /// </summary>
        internal System.Windows.Forms.CurrencyManager cmStock;
        /// <summary>
        /// Currency manager for the category combo box. Its position changes call CategoryChanged.
        /// </summary>
        internal System.Windows.Forms.CurrencyManager cmCategory;
        /// <summary>
        /// Asks for the kind of stock, then opens the matching non-modal add form pre-set to the
        /// current category. Which stock to select afterwards is decided in AddStock_Closed.
        /// </summary>
        private void btnAdd_Click(System.Object sender, System.EventArgs e)
        {
            // Nothing happens unless the user has the STOCKCRUD right for the hosting form.
            if (EvsaTo.JaldeNo.Units.frmMain.SystemAccess.AccessOK("STOCKCRUD", ParentForm))
            {
                // The type selector is modal, so the add form is opened only after the user
                // confirms a type with OK.
                TStockTypeSelector TypeForm = new TStockTypeSelector();
                if (TypeForm.ShowDialog(this) == DialogResult.OK)
                    if (TypeForm.SelectedType == StockType.HirePackage)
                    {
                        TfrmNewPackage PackageForm = new TfrmNewPackage(EcoSpace);
                        // The current element of the category cursor becomes the suggested
                        // category of the new package.
                        PackageForm.CurrentCategory = (CoreClassesUnit.Category)cmhCategories.Element.AsObject;
                        // AddStock_Closed selects the new stock when this form closes with OK.
                        PackageForm.Closed += new System.EventHandler(AddStock_Closed);
                        PackageForm.Show(this);
                    }
                    else if (TypeForm.SelectedType == StockType.Regular)
                    {
                        TfrmNewStock StockForm = new TfrmNewStock(EcoSpace);
                        StockForm.CurrentCategory = (CoreClassesUnit.Category)cmhCategories.Element.AsObject;
                        StockForm.Closed += new System.EventHandler(AddStock_Closed);
                        StockForm.Show(this);
                    }
                    else if (TypeForm.SelectedType == StockType.Retail)
                    {
                        TRetailStockAddEdit RetailForm = new TRetailStockAddEdit(EcoSpace);
                        RetailForm.CurrentCategory = (CoreClassesUnit.Category)cmhCategories.Element.AsObject;
                        RetailForm.Closed += new System.EventHandler(AddStock_Closed);
                        RetailForm.Show(this);
                    }

            }
        }

        /// <summary>
        /// Adds an item to the selected stock, unless it is a non-inventory stock.
        /// </summary>
        private void btnAddItem_Click(System.Object sender, System.EventArgs e)
        {
            if (EvsaTo.JaldeNo.Units.frmMain.SystemAccess.AccessOK("STOCKCRUD", ParentForm))
                if (cmhStock.Element != null)
                {
                    CoreClassesUnit.Stock CurrentStock = (CoreClassesUnit.Stock)cmhStock.Element.AsObject;
                    if (CurrentStock.NonStockItem)
                        uUtilities.GraniteErrorBox("Cannot Add Items to Non Inventory Stock");
                    else
                    {
                        TfrmNewItem ItemForm = new TfrmNewItem(EcoSpace, CurrentStock);
                        // The new item goes after the existing ones. For example, with three items
                        // listed the new item gets display order 4.
                        ItemForm.DisplayOrder = ehStockItems.Element.GetAsCollection().Count + 1;
                        // Reuses the item detail from the last item added through this frame.
                        // CategoryChanged clears it.
                        if (this.FItemDetail.Length > 0)
                            ItemForm.ItemDetail = FItemDetail;
                        if (AdjustmentStaff != null)
                            ItemForm.AdjustmentStaff = AdjustmentStaff;
                        // ItemForm_Closed stores the detail and staff for the next add and selects
                        // the new item.
                        ItemForm.Closed += new System.EventHandler(ItemForm_Closed);
                        ItemForm.Show(this);
                    }
                }
        }

        /// <summary>
        /// Retail stock has one fixed price and category-priced stock takes prices from its
        /// category, so both cases show a message instead of opening the price form.
        /// </summary>
        private void btnAddPricing_Click(System.Object sender, System.EventArgs e)
        {
            if (EvsaTo.JaldeNo.Units.frmMain.SystemAccess.AccessOK("STOCKCRUD", ParentForm))
                if (cmhStock.Element != null)
                    if (cmhStock.Element.AsObject is CoreClassesUnit.RetailStock)
                        uUtilities.GraniteErrorBox("Cannot Add Period Prices to Retail Stock.\r\nRetail Stock Has One Fixed Price.\r\nEdit Stock Instead.");
                    else if (((CoreClassesUnit.Stock)cmhStock.Element.AsObject).StockCategory.UseCategoryPricing)
                        uUtilities.GraniteInfoBox("Must Add Prices from the Category File");
                    else
                    {
                        // For any other stock, the price form opens non-modally for the selected
                        // stock.
                        CoreClassesUnit.Stock CurrentStock = (CoreClassesUnit.Stock)cmhStock.Element.AsObject;
                        TfrmNewPrice PriceForm = new TfrmNewPrice(EcoSpace, CurrentStock);
                        PriceForm.Show(this);
                    }
        }

        /// <summary>
        /// Only the panel choice changes here, so the row-change logic reruns to show or hide the
        /// panels.
        /// </summary>
        private void cbItemsPricing_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            StockGridRowChanged(this, null);
        }

        /// <summary>
        /// In the Lite version barcodes are refused. Otherwise the barcode form opens for the
        /// selected item. No access right is checked here.
        /// </summary>
        private void btnBarcodes_Click(System.Object sender, System.EventArgs e)
        {
            // The Lite check comes first, so the message shows even when no item is selected.
            if (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.LiteVersion)
                uUtilities.GraniteInfoBox("Barcodes Are Not Available in the Lite Version");
            else if (cmhStockItems.Element != null)
            {
                CoreClassesUnit.StockItem CurrentItem = (CoreClassesUnit.StockItem)cmhStockItems.Element.AsObject;
                TfrmBarcodes frm1 = new TfrmBarcodes(EcoSpace, CurrentItem);
                frm1.Show(this);
            }

        }

        /// <summary>
        /// Items of non-stock entries cannot be deleted one by one. Hired items cannot be deleted
        /// directly but can be merged into another item. Items with no hires are deleted after a
        /// confirmation.
        /// </summary>
        private void btnDelItems_Click(System.Object sender, System.EventArgs e)
        {
            if (EvsaTo.JaldeNo.Units.frmMain.SystemAccess.AccessOK("STOCKCRUD", ParentForm))
                if (cmhStockItems.Element != null)
                    if ((cmhStock.Element.AsObject as CoreClassesUnit.Stock).NonStockItem)
                        uUtilities.GraniteErrorBox("Cannot Delete Items From Non Stock Item. Just Delete the Stock.");
                    else
                        if (((CoreClassesUnit.StockItem)cmhStockItems.Element.AsObject).Hired.Count > 0)
                        {
                            // Answering yes starts the merge flow, which reassigns the hires and
                            // then deletes this item.
                            if (uUtilities.GraniteYesNoBox("Unable to Delete This Item. It Has Been Hired.\r\nWould You Like to Move the Hires to Another Item then Delete?"))
                                MoveStockItem((CoreClassesUnit.StockItem)cmhStockItems.Element.AsObject);
                        }
                        else
                            if (uUtilities.GraniteYesNoBox("Delete Item " + ((CoreClassesUnit.StockItem)cmhStockItems.Element.AsObject).ParentStock.StockDescription + " " + ((CoreClassesUnit.StockItem)cmhStockItems.Element.AsObject).ItemSize + "?"))
                            {
                                (cmhStockItems.Element as IObject).Delete();
                                // Saves the deletion at once. The item list is driven by the ECO
                                // handles, so the grid follows the change.
                                EcoSpace.UpdateDatabase();
                            }
        }

        /// <summary>
        /// Prices that come from the category cannot be deleted here. The confirmation names "Extra
        /// Day Rate" for extra-day rows and the period name for the others.
        /// </summary>
        private void btnDeletePrice_Click(System.Object sender, System.EventArgs e)
        {
            if (EvsaTo.JaldeNo.Units.frmMain.SystemAccess.AccessOK("STOCKCRUD", ParentForm))
                if (cmhStock.Element != null && ((CoreClassesUnit.Stock)cmhStock.Element.AsObject).StockCategory.UseCategoryPricing)
                    uUtilities.GraniteInfoBox("Must Delete Prices from the Category File");
                else if (cmhPricing.Element != null && uUtilities.GraniteYesNoBox("Delete the Price for " + (((CoreClassesUnit.Pricing)cmhPricing.Element.AsObject).ExtraDaysRate ? "Extra Day Rate" : ((CoreClassesUnit.Pricing)cmhPricing.Element.AsObject).Period.PeriodName)))
                {
                    (cmhPricing.Element as IObject).Delete();
                    // Saves the price deletion right away.
                    EcoSpace.UpdateDatabase();
                }
        }

        /// <summary>
        /// Deletes the selected stock. The checks differ by kind: packages are blocked once hired,
        /// retail stock once its item is sold, sized stock while it still has items, and other
        /// stock once its first item is hired.
        /// </summary>
        private void btnDelete_Click(System.Object sender, System.EventArgs e)
        {
            if ((cmhStock.Element != null) && EvsaTo.JaldeNo.Units.frmMain.SystemAccess.AccessOK("STOCKCRUD", ParentForm))
            {
                // Package is tested first, then RetailStock, and any other stock falls through to
                // the generic branch.
                if (cmhStock.Element.AsObject is CoreClassesUnit.Package)
                {
                    // A package is only deleted when none of its package items have been hired.
                    // The message reports the hire count.
                    CoreClassesUnit.Package CurrentPackage = (CoreClassesUnit.Package)cmhStock.Element.AsObject;
                    if (CurrentPackage.HiredPackageItems.Count > 0)
                        uUtilities.GraniteErrorBox("Unable to Delete This Package.\rIt Has Been Hired " + CurrentPackage.HiredPackageItems.Count + " Times.");
                    else
                        if (uUtilities.GraniteYesNoBox("Are You Sure You Want to Delete Package " + CurrentPackage.StockDescription + " ?"))
                        {
                            // Deletes the package's prices from the last index down to 0 before
                            // the package. For example, with 3 prices it deletes indexes 2, 1 and
                            // 0. This keeps every remaining index valid if a deletion takes the
                            // entry out of the list.
                            int i = CurrentPackage.StockPrice.Count - 1;
                            if (i >= 0)
                                do
                                {
                                    CurrentPackage.StockPrice[i].AsIObject().Delete();
                                    i -= 1;
                                } while (!(i == -1));
                            // Deletes the package only after its prices, then saves everything in
                            // one update.
                            CurrentPackage.AsIObject().Delete();
                            EcoSpace.UpdateDatabase();
                        }
                }
                else if (cmhStock.Element.AsObject is CoreClassesUnit.RetailStock)
                {
                    // Retail stock is judged by its first item's hires, which count sales here.
                    CoreClassesUnit.RetailStock CurrentStock = (CoreClassesUnit.RetailStock)cmhStock.Element.AsObject;
                    if (CurrentStock.Items[0].Hired.Count > 0)
                        uUtilities.GraniteErrorBox("Unable to Delete This Retail Stock.\rIt Has Been Sold " + CurrentStock.Items[0].Hired.Count + " Times.");
                    else
                        if (uUtilities.GraniteYesNoBox("Are You Sure You Want to Delete Retail Stock " + CurrentStock.StockDescription + " ?"))
                    {
                        // Only the first price row is deleted before the retail stock itself.
                        CurrentStock.StockPrice[0].AsIObject().Delete();
                        CurrentStock.AsIObject().Delete();
                        EcoSpace.UpdateDatabase();
                    }
                }
                else
                {
                    // Sized stock must have no items left. For non-sized stock only the first
                    // item's hires are checked.
                    var CurrentStock = (CoreClassesUnit.Stock)cmhStock.Element.AsObject;
                    // Sized stock must have its items deleted one by one first. The message
                    // reports how many remain.
                    if (CurrentStock.Sized)
                    {
                        if (CurrentStock.Items.Count > 0)
                            uUtilities.GraniteErrorBox("Unable to Delete This Stock.\rIt Has " + CurrentStock.Items.Count + " Sized Items That Must Be Deleted First.");
                        else
                            if (uUtilities.GraniteYesNoBox("Are You Sure You Want to Delete " + CurrentStock.StockDescription + " ?"))
                            {
                                // Same reverse-order price deletion as for packages, then the
                                // stock and a save.
                                int i = CurrentStock.StockPrice.Count - 1;
                                if (i >= 0)
                                    do
                                    {
                                        CurrentStock.StockPrice[i].AsIObject().Delete();
                                        i -= 1;
                                    } while (!(i == -1));
                                CurrentStock.AsIObject().Delete();
                                EcoSpace.UpdateDatabase();
                            }
                    }
                    else
                        if (CurrentStock.Items.Count > 0 && CurrentStock.Items[0].Hired.Count > 0)
                        uUtilities.GraniteErrorBox("Unable to Delete This Stock.\rIt Has Been Hired " + CurrentStock.Items[0].Hired.Count + " Times.");
                    else
                            if (uUtilities.GraniteYesNoBox("Are You Sure You Want to Delete " + CurrentStock.StockDescription + " ?"))
                    {
                        // Non-sized stock with no hires: its prices are deleted in reverse order,
                        // then the stock itself, which leaves its items to the model.
                        int i = CurrentStock.StockPrice.Count - 1;
                        if (i >= 0)
                            do
                            {
                                CurrentStock.StockPrice[i].AsIObject().Delete();
                                i -= 1;
                            } while (!(i == -1));
                        CurrentStock.AsIObject().Delete();
                        EcoSpace.UpdateDatabase();
                    }
                }
            }
        }

        /// <summary>
        /// Prices that come from the category cannot be edited here. Extra-day rows open the
        /// extra-day rate form and other rows open the price form.
        /// </summary>
        private void btnEditPrice_Click(System.Object sender, System.EventArgs e)
        {
            if (EvsaTo.JaldeNo.Units.frmMain.SystemAccess.AccessOK("STOCKCRUD", ParentForm))
                if (cmhStock.Element != null && ((CoreClassesUnit.Stock)cmhStock.Element.AsObject).StockCategory.UseCategoryPricing)
                    uUtilities.GraniteInfoBox("Must Edit Prices from the Category File");
                else if (cmhPricing.Element != null)
                {
                    CoreClassesUnit.Pricing CurrentPrice = (CoreClassesUnit.Pricing)cmhPricing.Element.AsObject;
                    // Extra-day rows have no period, so they need their own editor.
                    if (CurrentPrice.ExtraDaysRate)
                    {
                        TExtraDayRateForm frm1 = new TExtraDayRateForm(EcoSpace, CurrentPrice);
                        frm1.Show(this);
                    }
                    else
                    {
                        TfrmNewPrice frm = new TfrmNewPrice(EcoSpace, CurrentPrice);
                        frm.Show(this);
                    }
                }
                else
                    uUtilities.GraniteErrorBox("No Price Selected to Edit");
        }

        /// <summary>
        /// Opens the item editor for the selected item, using the Boot overload when the item is
        /// exactly a Boot.
        /// </summary>
        private void btnEditItems_Click(System.Object sender, System.EventArgs e)
        {
            if (EvsaTo.JaldeNo.Units.frmMain.SystemAccess.AccessOK("STOCKCRUD", ParentForm))
                if (cmhStock.Element != null)
                    if (cmhStockItems.Element != null)
                    {
                        TfrmNewItem ItemForm;
                        // Compares exact runtime types, so only objects whose type is exactly Boot
                        // take the first branch. Subtypes of Boot would take the StockItem branch.
                        if (object.Equals(cmhStockItems.Element.AsObject.GetType(), typeof(CoreClassesUnit.Boot)))
                        {
                            CoreClassesUnit.Boot CurrentBoot = (CoreClassesUnit.Boot)cmhStockItems.Element.AsObject;
                            ItemForm = new TfrmNewItem(EcoSpace, CurrentBoot);
                        }
                        else
                        {
                            CoreClassesUnit.StockItem CurrentItem = (CoreClassesUnit.StockItem)cmhStockItems.Element.AsObject;
                            // Items of non-inventory stock cannot be edited. The method returns
                            // before any form is created.
                            if (CurrentItem.ParentStock.NonStockItem)
                            {
                                uUtilities.GraniteErrorBox("Cannot Add Items to Non Inventory Stock");
                                return;
                            }
                            ItemForm = new TfrmNewItem(EcoSpace, CurrentItem);
                        }
                        // Passes on the staff from the last saved item form, if there is one.
                        if (AdjustmentStaff != null)
                            ItemForm.AdjustmentStaff = AdjustmentStaff;
                        ItemForm.Show(this);
                    }
                    else
                        uUtilities.GraniteErrorBox("No Item Selected to Edit");
        }

        /// <summary>
        /// Opens the edit form that matches the selected stock's exact type. Any other type,
        /// including subtypes of Package or RetailStock, gets the general stock form.
        /// </summary>
        private void btnEditStock_Click(System.Object sender, System.EventArgs e)
        {
            if (EvsaTo.JaldeNo.Units.frmMain.SystemAccess.AccessOK("STOCKCRUD", ParentForm))
                if (cmhStock.Element != null)
                    if (object.Equals(cmhStock.Element.AsObject.GetType(), typeof(CoreClassesUnit.Package)))
                    {
                        CoreClassesUnit.Package CurrentStock = (CoreClassesUnit.Package)cmhStock.Element.AsObject;
                        TfrmNewPackage PackageForm = new TfrmNewPackage(EcoSpace, CurrentStock);
                        PackageForm.Show(this);
                    }
                    else if (object.Equals(cmhStock.Element.AsObject.GetType(), typeof(CoreClassesUnit.RetailStock)))
                    {
                        CoreClassesUnit.RetailStock CurrentStock = (CoreClassesUnit.RetailStock)cmhStock.Element.AsObject;
                        TRetailStockAddEdit RetailForm = new TRetailStockAddEdit(EcoSpace, CurrentStock);
                        RetailForm.Show(this);
                    }
                    else
                    {
                        CoreClassesUnit.Stock CurrentStock = (CoreClassesUnit.Stock)cmhStock.Element.AsObject;
                        TfrmNewStock StockForm = new TfrmNewStock(EcoSpace, CurrentStock);
                        StockForm.Show(this);
                    }
                else
                    uUtilities.GraniteErrorBox("No Stock Selected to Edit");
        }

        /// <summary>
        /// Runs only for an OK close. It keeps the item detail and staff for the next add, then
        /// selects the saved item in the items grid.
        /// </summary>
        private void ItemForm_Closed(System.Object sender, System.EventArgs e)
        {
            if ((sender as TfrmNewItem).DialogResult == DialogResult.OK)
            {
                FItemDetail = (sender as TfrmNewItem).ItemDetail;
                AdjustmentStaff = (sender as TfrmNewItem).AdjustmentStaff;
                // Rebuilds the handle's list first, so a newly added item can be found by IndexOf.
                ehStockItems.EnsureBindingList();
                // The position is set to the item's index in the refreshed, display-ordered list.
                cmhStockItems.Position = ehStockItems.Element.GetAsCollection().IndexOf((sender as TfrmNewItem).CurrentItem.AsIObject());
            }
        }

        /// <summary>
        /// Forces the first selection events in both lists, hooks the position events and hides the
        /// boot column for formal wear setups.
        /// </summary>
        private void TfrmStock_Load(System.Object sender, System.EventArgs e)
        {
            // Moving the combo to index 1 and back to 0 makes the category list register a
            // selection change. This is only done when there are at least two categories to switch
            // between.
            if (ehCategories.Element.GetAsCollection().Count > 1)
            {
                cbxCategory.SelectedIndex = 1;
                cbxCategory.SelectedIndex = 0;
            }

            // Gets the category combo's currency manager for ehCategories. Category changes then
            // refresh the bottom panel through CategoryChanged.
            cmCategory = cbxCategory.BindingContext[this.ehCategories] as CurrencyManager;
            cmCategory.PositionChanged += new System.EventHandler(this.CategoryChanged);

            cmStock = this.dgStock.BindingContext[this.ehRoot] as CurrencyManager;
            cmStock.PositionChanged += new System.EventHandler(this.StockGridRowChanged);
            // Uses the same 1-then-0 trick on the stock list so StockGridRowChanged runs for the
            // first row. With a single stock row this does not happen here.
            if (ehRoot.Element.GetAsCollection().Count > 1)
            {
                //set the select to 1, so we get the event
                cmStock.Position = 1;
                cmStock.Position = 0;
            }

            // For formal wear hire the Boot column is removed from the stock grid's style.
            if (frmMain.SystemDefaults.FormalWearHire)
                this.tsStock.GridColumnStyles.Remove(colBoot);
        }

        /// <summary>
        /// Saves the package's category changes only when the checklist closes with OK.
        /// </summary>
        private void SelectPackageItemsForm_Closed(System.Object sender, System.EventArgs e)
        {
            if ((sender as TCategoryCheckList).DialogResult == DialogResult.OK)
                EcoSpace.UpdateDatabase();
        }

        /// <summary>
        /// Stock list expression as built in InitializeComponent, without the NotActive filter. The
        /// checkbox handler adds the filter back when needed.
        /// </summary>
        internal string FStockExpression;
        /// <summary>
        /// Opens the category checklist for the selected package. It does nothing for stock that is
        /// not a package.
        /// </summary>
        private void btnAddPackageStock_Click(System.Object sender, System.EventArgs e)
        {
            if (EvsaTo.JaldeNo.Units.frmMain.SystemAccess.AccessOK("STOCKCRUD", ParentForm))
                if (cmhStock.Element.AsObject is CoreClassesUnit.Package)
                {
                    TCategoryCheckList CategoryList = new TCategoryCheckList(EcoSpace, (CoreClassesUnit.Package)cmhStock.Element.AsObject);
                    CategoryList.Closed += new System.EventHandler(SelectPackageItemsForm_Closed);
                    CategoryList.Show(this.ParentForm);
                }
        }

        /// <summary>
        /// Removes the selected category from the current package after a confirmation, then saves.
        /// The category object itself stays in place.
        /// </summary>
        private void btnDeletePackageStock_Click(System.Object sender, System.EventArgs e)
        {
            if (EvsaTo.JaldeNo.Units.frmMain.SystemAccess.AccessOK("STOCKCRUD", ParentForm) && cmhPackageStock.Element != null)
            {
                CoreClassesUnit.Category CurrentCategory = (CoreClassesUnit.Category)cmhPackageStock.Element.AsObject;
                if (uUtilities.GraniteYesNoBox("Are You Sure You Want to Remove " + CurrentCategory.CategoryName + " From the Package?"))
                {
                    CoreClassesUnit.Package CurrentPackage = (CoreClassesUnit.Package)cmhStock.Element.AsObject;
                    CurrentPackage.Categories.Remove(CurrentCategory);
                    EcoSpace.UpdateDatabase();
                }
            }
        }

        private void pnlItems_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        /// <summary>
        /// Opens the hire list for the selected item. No access right is checked.
        /// </summary>
        private void btnViewHires_Click(System.Object sender, System.EventArgs e)
        {
            if (cmhStockItems.Element != null)
            {
                CoreClassesUnit.StockItem CurrentItem = (CoreClassesUnit.StockItem)cmhStockItems.Element.AsObject;
                TViewHires ViewHires = new TViewHires(EcoSpace, CurrentItem);
                ViewHires.Show(this);
            }
        }

        /// <summary>
        /// Opens the stock movement history for the selected item. This requires STOCKCRUD.
        /// </summary>
        private void btnMovements_Click(System.Object sender, System.EventArgs e)
        {
            if (EvsaTo.JaldeNo.Units.frmMain.SystemAccess.AccessOK("STOCKCRUD", ParentForm) && cmhStockItems.Element != null)
            {
                CoreClassesUnit.StockItem CurrentItem = (CoreClassesUnit.StockItem)cmhStockItems.Element.AsObject;
                TStockMovements MovementForm = new TStockMovements(EcoSpace, CurrentItem);
                MovementForm.Show(this);
            }
        }

        /// <summary>
        /// Extra-day rates for category-priced stock belong to the category, so a message is shown
        /// instead of the form.
        /// </summary>
        private void btnExtraRate_Click(object sender, System.EventArgs e)
        {
            if (EvsaTo.JaldeNo.Units.frmMain.SystemAccess.AccessOK("STOCKCRUD", ParentForm) && cmhStock.Element != null)
                if (((CoreClassesUnit.Stock)cmhStock.Element.AsObject).StockCategory.UseCategoryPricing)
                    uUtilities.GraniteInfoBox("Must Add Extra Day Rate from the Category File");
                else
                {
                    TExtraDayRateForm ExtraRate = new TExtraDayRateForm(EcoSpace, cmhStock.Element.AsObject as CoreClassesUnit.Stock);
                    ExtraRate.Show(this.ParentForm);
                }
        }

        /// <summary>
        /// Checks the selected stock's category pricing, then opens the "rate with a package" form
        /// for the stock that is current in cmhRoot.
        /// </summary>
        private void btnAdditionToPackage_Click(object sender, System.EventArgs e)
        {
            if (EvsaTo.JaldeNo.Units.frmMain.SystemAccess.AccessOK("STOCKCRUD", ParentForm) && cmhStock.Element != null)
                if (((CoreClassesUnit.Stock)cmhStock.Element.AsObject).StockCategory.UseCategoryPricing)
                    uUtilities.GraniteInfoBox("Must Add \"Rate With a Package\" from the Category File");
                else
                {
                    TInAdditionToPackageRateForm RateWithPackage = new TInAdditionToPackageRateForm(EcoSpace, cmhRoot.Element.AsObject as CoreClassesUnit.Stock);
                    RateWithPackage.Show(this.ParentForm);
                }
        }

        /// <summary>
        /// Opens the form for reordering the selected stock's items. It is reached through the
        /// Other context menu.
        /// </summary>
        private void btnDisplayOrder_Click(object sender, System.EventArgs e)
        {
            if (cmhStock.Element != null && EvsaTo.JaldeNo.Units.frmMain.SystemAccess.AccessOK("STOCKCRUD", ParentForm))
            {
                TStockItemDisplayOrder frm = new TStockItemDisplayOrder(EcoSpace, cmhStock.Element.AsObject as CoreClassesUnit.Stock);
                frm.Show(ParentForm);
            }
        }

        /// <summary>
        /// Opens comments for the selected stock item. It is reached through the Other context
        /// menu.
        /// </summary>
        private void cmiStockItemComments_Click(object sender, System.EventArgs e)
        {
            if (EvsaTo.JaldeNo.Units.frmMain.SystemAccess.AccessOK("STOCKCRUD", ParentForm))
                if (cmhStockItems.Element != null)
                {
                    TfrmComments frm = new TfrmComments(EcoSpace, cmhStockItems.Element.AsObject as CoreClassesUnit.StockItem);
                    frm.Show(this);
                }
        }

        /// <summary>
        /// Opens comments for the selected stock header rather than an item.
        /// </summary>
        private void btnStockComment_Click(object sender, System.EventArgs e)
        {
            if (EvsaTo.JaldeNo.Units.frmMain.SystemAccess.AccessOK("STOCKCRUD", ParentForm))
                if (cmhStock.Element != null)
                {
                    TfrmComments frm = new TfrmComments(EcoSpace, cmhStock.Element.AsObject as CoreClassesUnit.Stock);
                    frm.Show(this);
                }
        }

        /// <summary>
        /// Shows the Other menu at the button's top-left corner on a normal click, not only on
        /// right-click.
        /// </summary>
        private void btnItemOther_Click(object sender, System.EventArgs e)
        {
            cmStockItemOther.Show(btnItemOther, new Point(0, 0));
        }

        /// <summary>
        /// Category expression from InitializeComponent, which lists only categories with active
        /// stock.
        /// </summary>
        internal string FActiveCategoryExpression;
        /// <summary>
        /// Category expression that lists every category by display order, including those without
        /// active stock.
        /// </summary>
        internal string FAllCategoryExpression;
        /// <summary>
        /// When checked, all categories and all stock are shown. When unchecked, only categories
        /// with active stock are shown and stock is filtered with Reject(NotActive).
        /// </summary>
        private void cbxShowInActive_Click(System.Object sender, System.EventArgs e)
        {
            if (cbxShowInActive.Checked)
            {
                ehCategories.Expression = this.FAllCategoryExpression;
                ehRoot.Expression = this.FStockExpression;
            }
            else
            {
                ehCategories.Expression = this.FActiveCategoryExpression;
                ehRoot.Expression = this.FStockExpression + "->Reject(NotActive)";
            }
        }

        /// <summary>
        /// Sets which bottom panel and which items table style to show, based on the selected stock
        /// and the cbItemsPricing choice. Called from position changes, the combo box and
        /// CategoryChanged.
        /// </summary>
        internal void StockGridRowChanged(System.Object sender, System.EventArgs e)
        {
            // With no stock selected, the panels and styles are left as they were.
            if (cmhStock.Element != null)
                if (this.cmhStock.Element.AsObject is CoreClassesUnit.RetailStock)
                {
                    pnlItems.Visible = true;
                    pnlPricing.Visible = false;
                    pnlPackage.Visible = false;
                    // Retail stock always shows its items with the retail style, and the
                    // items/pricing selector is hidden.
                    cbItemsPricing.Visible = false;
                    // Table styles are swapped only when the wanted one is missing. This avoids
                    // clearing and re-adding the style on every row change, which would reset the
                    // grid layout. The style in place is compared: Mono's Contains matches by the
                    // mapping name, which all these styles share.
                    if (this.dgStockItems.TableStyles[0] != this.tsRetailStock)
                    {
                        this.dgStockItems.TableStyles.Clear();
                        this.dgStockItems.TableStyles.Add(this.tsRetailStock);
                    }
                }
                else
                {
                    cbItemsPricing.Visible = true;
                    // Any choice other than index 0 shows pricing. The pricing source depends on
                    // whether the stock's category uses category pricing.
                    if (cbItemsPricing.SelectedIndex != 0)
                    {
                        pnlItems.Visible = false;
                        pnlPricing.Visible = true;
                        pnlPackage.Visible = false;
                        // Swaps the pricing handle between the category's price list and the
                        // stock's own prices. The caption shows which one is in use.
                        if (((CoreClassesUnit.Stock)this.cmhStock.Element.AsObject).StockCategory.UseCategoryPricing)
                        {
                            this.dgPricing.CaptionText = "Category Pricing";
                            this.ehPricing.Expression = "self.StockCategory.CategoryPrices->orderby(Period.DisplayOrder)";
                        }
                        else
                        {
                            this.dgPricing.CaptionText = "Stock Pricing";
                            this.ehPricing.Expression = "self.StockPrice->orderby(Period.DisplayOrder)";
                        }
                    }
                    // Index 0 shows the package panel for packages and the items panel for other
                    // stock.
                    if (this.cbItemsPricing.SelectedIndex == 0)
                    {
                        this.pnlPricing.Visible = false;
                        if (this.cmhStock.Element.AsObject is CoreClassesUnit.Package)
                        {
                            this.pnlItems.Visible = false;
                            this.pnlPackage.Visible = true;
                        }
                        else
                        {
                            this.pnlPackage.Visible = false;
                            this.pnlItems.Visible = true;
                            // The order decides the style when several flags are set. A boot
                            // category wins over Sized, and Sized wins over NonStockItem. For
                            // example, sized stock in a boot category gets the style with the sole
                            // column.
                            if (((CoreClassesUnit.Stock)this.cmhStock.Element.AsObject).StockCategory.IsBoot)
                            {
                                if (this.dgStockItems.TableStyles[0] != this.tsItemsWithSole)
                                {
                                    this.dgStockItems.TableStyles.Clear();
                                    this.dgStockItems.TableStyles.Add(this.tsItemsWithSole);
                                }
                            }
                            else if (((CoreClassesUnit.Stock)this.cmhStock.Element.AsObject).Sized)
                            {
                                if (this.dgStockItems.TableStyles[0] != this.tsItemsNoSole)
                                {
                                    this.dgStockItems.TableStyles.Clear();
                                    this.dgStockItems.TableStyles.Add(this.tsItemsNoSole);
                                }
                            }
                            else if (((CoreClassesUnit.Stock)this.cmhStock.Element.AsObject).NonStockItem)
                            {
                                if (this.dgStockItems.TableStyles[0] != this.tsNonStockItem)
                                {
                                    this.dgStockItems.TableStyles.Clear();
                                    this.dgStockItems.TableStyles.Add(this.tsNonStockItem);
                                }
                            }
                            else if (!((CoreClassesUnit.Stock)this.cmhStock.Element.AsObject).Sized)
                                if (this.dgStockItems.TableStyles[0] != this.tsItemNonSized)
                                {
                                    this.dgStockItems.TableStyles.Clear();
                                    this.dgStockItems.TableStyles.Add(this.tsItemNonSized);
                                }
                        }
                    }
                }
        }

        /// <summary>
        /// On a category change, the bottom panel is refreshed and the remembered item detail is
        /// cleared, so it does not carry over to another category's items.
        /// </summary>
        internal void CategoryChanged(System.Object sender, System.EventArgs e)
        {
            StockGridRowChanged(this, null);
            FItemDetail = "";
        }
        /// <summary>
        /// Item detail from the last item form closed with OK. It is empty at start and after a
        /// category change.
        /// </summary>
        internal string FItemDetail;
        /// <summary>
        /// After an add form closes with OK, the stock list is rebuilt, the new stock is selected
        /// and the combo moves to the category chosen on the form. The new object is read from the
        /// property each form type exposes.
        /// </summary>
        internal void AddStock_Closed(System.Object sender, System.EventArgs e)
        {
            if ((sender as TEcoDialog).DialogResult == DialogResult.OK)
            {
                // Rebuilds the list first, so IndexOf can find the newly created stock.
                ehRoot.EnsureBindingList();
                if (sender is TfrmNewStock)
                {
                    // The stock is located in the list of the category that is current at that
                    // moment. The category combo is then moved to the form's category.
                    cmhStock.Position = ehRoot.Element.GetAsCollection().IndexOf((sender as TfrmNewStock).CurrentStock.AsIObject());
                    if ((sender as TfrmNewStock).CurrentCategory != null)
                        cbxCategory.SelectedIndex = uUtilities.GetComboIndex((sender as TfrmNewStock).CurrentCategory, ehCategories);
                }
                else if (sender is TfrmNewPackage)
                {
                    cmhStock.Position = ehRoot.Element.GetAsCollection().IndexOf((sender as TfrmNewPackage).CurrentPackage.AsIObject());
                    if ((sender as TfrmNewPackage).CurrentCategory != null)
                        cbxCategory.SelectedIndex = uUtilities.GetComboIndex((sender as TfrmNewPackage).CurrentCategory, ehCategories);
                }
                else if (sender is TRetailStockAddEdit)
                {
                    cmhStock.Position = ehRoot.Element.GetAsCollection().IndexOf((sender as TRetailStockAddEdit).CurrentStock.AsIObject());
                    if ((sender as TRetailStockAddEdit).CurrentCategory != null)
                        cbxCategory.SelectedIndex = uUtilities.GetComboIndex((sender as TRetailStockAddEdit).CurrentCategory, ehCategories);
                }
            }
        }
        /// <summary>
        /// Starts the merge: a modal picker limited to the old item's category lets the user pick
        /// the item that will receive the hires.
        /// </summary>
        internal void MoveStockItem(CoreClassesUnit.StockItem aStockItem)
        {
            TfrmAddHireItem NewItemForm = new TfrmAddHireItem(EcoSpace);
            NewItemForm.Text = "Select Stock to Move Hires To";
            NewItemForm.SetCategory(aStockItem.ParentStock.StockCategory);
            // FindItem_Closed does the merge. It reads the old item from the items cursor, which
            // still points at the item being deleted.
            NewItemForm.Closed += new System.EventHandler(FindItem_Closed);
            NewItemForm.ShowDialog(this);
        }
        /// <summary>
        /// Moves the old item's hires, and optionally its movements, barcodes and quantity, to the
        /// chosen item, reprices each hire, logs any overbookings, then deletes the old item and
        /// optionally its emptied stock header.
        /// </summary>
        internal void FindItem_Closed(System.Object sender, System.EventArgs e)
        {
            if ((sender as TfrmAddHireItem).DialogResult == DialogResult.OK)
            {
                CoreClassesUnit.StockItem OldStockItem = (CoreClassesUnit.StockItem)cmhStockItems.Element.AsObject;
                CoreClassesUnit.StockItem SelectedStockItem = (sender as TfrmAddHireItem).SelectedStockItem;
                // Every option question is asked before anything changes. Nothing changes unless
                // the last confirmation is accepted.
                bool NewQty = false, MoveBarcodes = false, UpdateMovements = false;
                if (uUtilities.GraniteYesNoBox("Are You Sure You Want to Move All Hires From\r\n" + OldStockItem.ParentStock.StockDescription + " " + OldStockItem.ItemSize + " to " + "\r\n" + SelectedStockItem.ParentStock.StockDescription + " " + SelectedStockItem.ItemSize + "\r\n" + "Then Delete " + OldStockItem.ParentStock.StockDescription + " " + OldStockItem.ItemSize + " ?"))
                {
                    ArrayList OverBookingList = new ArrayList();
                    // Combined quantity offered in the prompt. For example, 2 owned on the target
                    // plus 3 on the old item offers 5.
                    int StockItemQty = SelectedStockItem.QuantityOwned + OldStockItem.QuantityOwned;
                    if (uUtilities.GraniteYesNoBox("Do You Want to Increase the Quantity Owned of " + SelectedStockItem.ParentStock.StockDescription + " " + SelectedStockItem.ItemSize + "\r\n" + "From " + SelectedStockItem.QuantityOwned.ToString() + " to " + StockItemQty.ToString() + " ?"))
                        NewQty = true;
                    if (uUtilities.GraniteYesNoBox("Do You Want to Move the Stock Movement History to the New Item ?"))
                        UpdateMovements = true;
                    if (frmMain.SystemDefaults.AskToAddBarcodes)
                        if (uUtilities.GraniteYesNoBox("Do You Want to Move the Barcodes to the New Item ?"))
                            MoveBarcodes = true;

                    // Final confirmation: the merge cannot be undone once saved.
                    if (uUtilities.GraniteYesNoBox("Are You Sure You Wish To Continue?\r\nMerging of Stock Items Can Not be Reversed"))
                    {
                        int i;
                        if (UpdateMovements)
                        {
                            // Each movement is repointed to the target item, walking from the last
                            // index down.
                            i = OldStockItem.Movements.Count - 1;
                            if (i >= 0)
                                do
                                {
                                    CoreClassesUnit.StockMovement StockMove = OldStockItem.Movements[i];
                                    StockMove.AdjustedStockItem = SelectedStockItem;
                                    i -= 1;
                                } while (!(i == -1));
                        }
                        if (MoveBarcodes)
                        {
                            // Each barcode is re-parented to the target item in the same reverse
                            // order.
                            i = OldStockItem.Barcodes.Count - 1;
                            if (i >= 0)
                                do
                                {
                                    CoreClassesUnit.Barcode Bcode = OldStockItem.Barcodes[i];
                                    Bcode.ParentStockItem = SelectedStockItem;
                                    i -= 1;
                                } while (!(i == -1));
                        }
                        if (NewQty)
                        {
                            // Adds the old quantity to the target's quantity owned.
                            SelectedStockItem.QuantityOwned = SelectedStockItem.QuantityOwned + OldStockItem.QuantityOwned;
                        }
                        // Each hire is moved to the target item and its price is recalculated with
                        // the current extra-day and package-rate settings.
                        i = OldStockItem.Hired.Count - 1;
                        if (i >= 0)
                            do
                            {
                                CoreClassesUnit.HiredItem Hired = OldStockItem.Hired[i];
                                double OldPrice = Hired.ActualPrice;
                                Hired.HiredStockItem = SelectedStockItem;
                                Hired.CalculatePrice(frmMain.SystemDefaults.UseExtraDays, frmMain.SystemDefaults.UseInAdditionToPackagePrice);
                                // If the new price is higher, Discount becomes the increase. For
                                // example, old 50 and new 60 give a Discount of 10. If the new
                                // price is lower, Discount becomes the negative difference only
                                // when a discount was already set, so old 50 and new 40 give -10.
                                // Otherwise it stays unchanged.
                                if (Hired.ActualPrice > OldPrice)
                                    Hired.Discount = (double)(Hired.ActualPrice - OldPrice);
                                else if (Hired.ActualPrice < OldPrice)
                                    if (Hired.Discount > 0.0f)
                                        Hired.Discount = (double)(Hired.ActualPrice - OldPrice);
                                // With pre-bookings on, a hire whose period leaves the target item
                                // with negative availability is logged. The log line holds the
                                // group number padded to 8 characters, the customer name padded to
                                // 30, and the pickup date.
                                if (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.PreBookings)
                                    if (Hired.HiredStockItem.QuantityAvailableForPeriod(Hired.ItemMember.MemberHire.PickupDate.Date, Hired.ItemMember.MemberHire.ReturnDate.Date) < 0)
                                        OverBookingList.Add(Hired.ItemMember.MemberHire.GroupNumber.PadRight(8) + " - " + ((CoreClassesUnit.Person)Hired.ItemMember.MemberCustomer).FullName.PadRight(30) + " - " + Hired.ItemMember.MemberHire.PickupDate.ToString());
                                i -= 1;
                            } while (!(i == -1));
                        // Writes and shows the overbooking report before the old item is deleted.
                        // Nothing is shown when the list is empty.
                        PrintErrors(OverBookingList, SelectedStockItem.ParentStock.StockCode + " " + SelectedStockItem.ItemSize);
                        // Keeps the parent stock reference before the item is deleted, so the
                        // emptied header can still be checked and removed.
                        CoreClassesUnit.Stock ParentStock = OldStockItem.ParentStock;
                        OldStockItem.AsIObject().Delete();
                        EcoSpace.UpdateDatabase();
                        // If the merge left the stock with no items, the user may delete the
                        // header. Its prices go first, then the header, then a second save.
                        if (ParentStock.Items.Count == 0 && uUtilities.GraniteYesNoBox("Delete Empty Stock Header?"))
                        {
                            i = ParentStock.StockPrice.Count - 1;
                            if (i >= 0)
                                do
                                {
                                    ParentStock.StockPrice[i].AsIObject().Delete();
                                    i -= 1;
                                } while (!(i == -1));
                            ParentStock.AsIObject().Delete();
                            EcoSpace.UpdateDatabase();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Appends the overbooking list to a text file next to the executable and shows it in a
        /// dialog. For example, app.exe writes to appOverbookings.txt in the same folder. An empty
        /// list writes and shows nothing.
        /// </summary>
        internal void PrintErrors(ArrayList aOverBookingList, string StockDetails)
        {
            if (aOverBookingList.Count > 0)
            {
                string Path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), System.IO.Path.GetFileNameWithoutExtension(Application.ExecutablePath) + "Overbookings.txt");
                // Opens the file in append mode, so reports from earlier merges stay in the file.
                System.IO.StreamWriter sw = System.IO.File.AppendText(Path);
                try
                {
                    sw.WriteLine("Over-Booking of " + StockDetails + " Due to Stock Merge");
                    sw.WriteLine("------------------------");
                    foreach (Object o in aOverBookingList)
                    {
                        // Entries are read back as strings, as they were added in FindItem_Closed.
                        string line = o as string;
                        sw.WriteLine(line);
                    }
                    sw.Flush();
                }
                finally
                {
                    // The finally block closes the file even when a write throws.
                    sw.Close();
                }
                // The dialog reads the file it is given, so it shows every report in the file, not
                // only this one.
                TRichTextDialog TextDialog = new TRichTextDialog();
                TextDialog.Text = "Over-Bookings of " + StockDetails + " Due to Stock Merge";
                TextDialog.OutputTextFile = Path;
                TextDialog.Show(this);
            }
        }
        /// <summary>
        /// Runtime constructor. It wires the controls, stores the filter expressions, and hides
        /// buttons and columns for features turned off in the system defaults.
        /// </summary>
        public TfrmStock(IHireEcoSpace aEcoSpace)
            : base(aEcoSpace)
        {
            // ehRoot is disabled while InitializeComponent sets its expression and root, and is
            // enabled again once the NotActive filter has been appended.
            ehRoot.Enabled = false;
            InitializeComponent();
            // Stores the unfiltered stock expression before adding the filter, so the checkbox can
            // switch between the two.
            this.FStockExpression = ehRoot.Expression;
            ehRoot.Expression = ehRoot.Expression + "->Reject(NotActive)";
            FActiveCategoryExpression = ehCategories.Expression;
            FAllCategoryExpression = "Category.allInstances->orderby(DisplayOrder)";
            ehRoot.Enabled = true;
            // Starts on the items view. This also satisfies the index 0 checks in
            // StockGridRowChanged.
            cbItemsPricing.SelectedIndex = 0;
            ActiveControl = dgStock;
            FItemDetail = "";
            if (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.LiteVersion)
                ToolTip1.SetToolTip(btnBarcodes, "Barcodes Are Not Available in the Lite Version");
            // Without extra-day pricing, the button and the grid column are removed.
            if (!(frmMain.SystemDefaults.UseExtraDays))
            {
                btnExtraRate.Visible = false;
                tsPricing.GridColumnStyles.Remove(colExtraDayRate);
            }

            // Without cash bonds, the bond amount column is dropped from the stock grid.
            if (!frmMain.SystemDefaults.UseCashBond)
                tsStock.GridColumnStyles.Remove(colBondAmount);

            // Without package rates, that button and column are removed. If only extra-day rates
            // are off, the package-rate button moves into the extra-rate button's place.
            if (!(frmMain.SystemDefaults.UseInAdditionToPackagePrice))
            {
                btnAdditionToPackage.Visible = false;
                tsPricing.GridColumnStyles.Remove(colAdditionToPackage);
            }
            else if (!(frmMain.SystemDefaults.UseExtraDays))
                btnAdditionToPackage.Location = btnExtraRate.Location;
        }

		/// <summary>
		/// Creates the controls only. It skips the expression setup, the default selection and the
		/// settings-based changes done by the other constructor.
		/// </summary>
		public TfrmStock()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

        /// <summary>
        /// Disposes the designer components container, then lets the base frame dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
