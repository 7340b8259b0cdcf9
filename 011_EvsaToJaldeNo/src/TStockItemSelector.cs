/*
 * Lets the user pick a stock item to hire, either by category, then stock line, then item, or as
 * every item in a category filtered by size, with each row showing how many are available for a
 * hire period. The selections form a chain of handles: rhRoot feeds ehCategories, the combo's
 * current category (cmhCategories) feeds ehStock and ehSizeStock, and the current stock row
 * (cmhStock) feeds ehStockItems. The available quantity in both item grids comes from
 * CalculateColumnValues, using PickupDate and ReturnDate. cbFilter decides which panel is shown
 * and which grid GetCurrentStockItem reads.
 */
using System;
using Elrevia.Delphi;

using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Elrevia.Eco.Handles;
using JaldeNoEcoSpace;

namespace EvsaTo.JaldeNo
{
    [TUnitName("EvsaTo.JaldeNo.StockItemSelector")]
    public class TStockItemSelector : TEcoFrame
    {
        protected Panel pnlStock;
        protected Panel pnlSizes;
        protected Label lblSizeRange;
        protected TextBox txtSize1;
        protected TextBox txtSize2;
        protected Button btnFind;
        protected ExpressionHandle ehSizeStock;
        protected DataGridTableStyle tsSizedStock;
        protected DataGridTextBoxColumn colSizedStockcode;
        protected DataGridTextBoxColumn colSizedStockDescription;
        protected DataGridTextBoxColumn colSizedItemSize;
        protected DataGridTextBoxColumn colSizedQtyAvail;
        protected DataGridTextBoxColumn colSizedQtyOwned;
        /// <summary>
        /// Hold the size bounds as strings. ovQuantityAvailable exposes them to ehSizeStock's OCL
        /// as vQASizeMin and vQASizeMax.
        /// </summary>
        protected VariableHandle vhSizeMin;
        protected VariableHandle vhSizeMax;
        protected Label lblCategory;
        protected CurrencyManagerHandle cmhSizedStock;
        protected CurrencyManagerHandle cmhStockItems;
        protected CurrencyManagerHandle cmhStock;
        protected OclVariables ovQuantityAvailable;
        protected DataGridTextBoxColumn colAvailQty;
        protected System.ComponentModel.Container Components;
        protected ExpressionHandle ehStock;
        protected ExpressionHandle ehStockItems;
        protected DataGridTableStyle tsStock;
        protected DataGridTextBoxColumn colStockCode;
        protected DataGridTextBoxColumn colDescription;
        protected DataGridTableStyle tsStockItems;
        protected DataGridTextBoxColumn colSize;
        protected DataGridTextBoxColumn colOwned;

        public ExpressionHandle ehCategories;
        public ComboBox cbCategories;
        public Label lblBarcode;
        public TextBox txtBarcode;
        public DataGrid dgStockItems;
        public DataGrid dgStock;
        public DataGrid dgSizeStock;
        public ComboBox cbFilter;
        public Label lblDisplayBy;
        public CurrencyManagerHandle cmhCategories;

        /// <summary>
        /// Period passed to QuantityAvailableForPeriod. The parameterless constructor leaves both
        /// at DateTime's default value.
        /// </summary>
        public DateTime PickupDate;
        public DateTime ReturnDate;

        /// <summary>
        /// pnlStock and pnlSizes share the same location and size, so they overlap. pnlSizes starts
        /// hidden, and cbFilter switches between the two panels.
        /// </summary>
        private void InitializeComponent()
        {
            vhSizeMax = new VariableHandle();
            vhSizeMin = new VariableHandle();
            dgStockItems = new DataGrid();
            ehStockItems = new ExpressionHandle();
            cmhStock = new CurrencyManagerHandle();
            dgStock = new DataGrid();
            ehStock = new ExpressionHandle();
            cmhCategories = new CurrencyManagerHandle();
            cbCategories = new ComboBox();
            ehCategories = new ExpressionHandle();
            tsStock = new DataGridTableStyle();
            colStockCode = new DataGridTextBoxColumn();
            colDescription = new DataGridTextBoxColumn();
            tsStockItems = new DataGridTableStyle();
            colSize = new DataGridTextBoxColumn();
            colOwned = new DataGridTextBoxColumn();
            colAvailQty = new DataGridTextBoxColumn();
            cmhStockItems = new CurrencyManagerHandle();
            lblCategory = new Label();
            txtBarcode = new TextBox();
            lblBarcode = new Label();
            ovQuantityAvailable = new OclVariables();
            pnlStock = new Panel();
            pnlSizes = new Panel();
            btnFind = new Button();
            dgSizeStock = new DataGrid();
            ehSizeStock = new ExpressionHandle();
            tsSizedStock = new DataGridTableStyle();
            colSizedStockcode = new DataGridTextBoxColumn();
            colSizedStockDescription = new DataGridTextBoxColumn();
            colSizedItemSize = new DataGridTextBoxColumn();
            colSizedQtyOwned = new DataGridTextBoxColumn();
            colSizedQtyAvail = new DataGridTextBoxColumn();
            txtSize2 = new TextBox();
            txtSize1 = new TextBox();
            lblSizeRange = new Label();
            cbFilter = new ComboBox();
            cmhSizedStock = new CurrencyManagerHandle();
            lblDisplayBy = new Label();
            dgStockItems.BeginInit();
            dgStock.BeginInit();
            pnlStock.SuspendLayout();
            pnlSizes.SuspendLayout();
            dgSizeStock.BeginInit();
            SuspendLayout();
            // 
            // vhSizeMax
            // 
            vhSizeMax.EcoSpaceType = typeof(JaldeNoEcoSpace.TJaldeNoEcoSpace);
            vhSizeMax.StaticValueTypeName = "System.String";
            // 
            // vhSizeMin
            // 
            vhSizeMin.EcoSpaceType = typeof(JaldeNoEcoSpace.TJaldeNoEcoSpace);
            vhSizeMin.StaticValueTypeName = "System.String";
            // 
            // dgStockItems
            // 
            dgStockItems.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            dgStockItems.CaptionText = "Items";
            dgStockItems.DataMember = "";
            dgStockItems.DataSource = ehStockItems;
            dgStockItems.HeaderForeColor = SystemColors.ControlText;
            dgStockItems.Location = new Point(8, 136);
            dgStockItems.Name = "dgStockItems";
            dgStockItems.Size = new Size(464, 115);
            dgStockItems.TabIndex = 4;
            dgStockItems.TableStyles.AddRange(new DataGridTableStyle[] { tsStockItems });
            // 
            // ehStockItems
            // 
            ehStockItems.Columns.AddRange(new AbstractColumn[] { new EventDerivedColumn { Name = "QuantityAvailable", TypeName = "Integer" } });
            ehStockItems.Expression = "self.items->reject(NotActive)->orderby(DisplayOrder)";
            ehStockItems.RootHandle = cmhStock;
            ehStockItems.DeriveValue += new Elrevia.Eco.Handles.DeriveEventHandler(ehStockItems_DeriveValue);
            // 
            // cmhStock
            // 
            cmhStock.BindingContext = dgStock;
            cmhStock.RootHandle = ehStock;
            // 
            // dgStock
            // 
            dgStock.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgStock.CaptionForeColor = SystemColors.ActiveCaptionText;
            dgStock.CaptionText = "Stock";
            dgStock.DataMember = "";
            dgStock.DataSource = ehStock;
            dgStock.HeaderForeColor = SystemColors.ControlText;
            dgStock.ImeMode = ImeMode.NoControl;
            dgStock.Location = new Point(8, 8);
            dgStock.Name = "dgStock";
            dgStock.RightToLeft = RightToLeft.No;
            dgStock.Size = new Size(464, 120);
            dgStock.TabIndex = 3;
            dgStock.TableStyles.AddRange(new DataGridTableStyle[] { tsStock });
            // 
            // ehStock
            // 
            ehStock.Expression = "self.CategoryStock->select((Items->reject(NotActive)->size > 0) or (NonStockItem))->orderby(stockcode)->reject(OclIsKindOf(Package))->reject(NotActive)";
            ehStock.RootHandle = cmhCategories;
            // 
            // cmhCategories
            // 
            cmhCategories.BindingContext = cbCategories;
            cmhCategories.RootHandle = ehCategories;
            // 
            // cbCategories
            // 
            cbCategories.DataSource = ehCategories;
            cbCategories.DisplayMember = "CategoryName";
            cbCategories.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCategories.Location = new Point(8, 32);
            cbCategories.Name = "cbCategories";
            cbCategories.Size = new Size(184, 21);
            cbCategories.TabIndex = 1;
            // 
            // ehCategories
            // 
            ehCategories.Expression = "Category.allInstances->select((CategoryStock->reject(NotActive)->size > 0) and (CategoryStock.Items->Reject(NotActive)->size > 0)  )->orderby(displayorder)";
            ehCategories.RootHandle = rhRoot;
            // 
            // tsStock
            // 
            tsStock.DataGrid = dgStock;
            tsStock.GridColumnStyles.AddRange(new DataGridColumnStyle[] { colStockCode, colDescription });
            tsStock.HeaderForeColor = SystemColors.ControlText;
            tsStock.MappingName = "";
            // 
            // colStockCode
            // 
            colStockCode.Format = "";
            colStockCode.FormatInfo = null;
            colStockCode.HeaderText = "Stock Code";
            colStockCode.MappingName = "StockCode";
            colStockCode.Width = 75;
            // 
            // colDescription
            // 
            colDescription.Format = "";
            colDescription.FormatInfo = null;
            colDescription.HeaderText = "Description";
            colDescription.MappingName = "StockDescription";
            colDescription.Width = 260;
            // 
            // tsStockItems
            // 
            tsStockItems.DataGrid = dgStockItems;
            tsStockItems.GridColumnStyles.AddRange(new DataGridColumnStyle[] { colSize, colOwned, colAvailQty });
            tsStockItems.HeaderForeColor = SystemColors.ControlText;
            tsStockItems.MappingName = "";
            // 
            // colSize
            // 
            colSize.Format = "";
            colSize.FormatInfo = null;
            colSize.HeaderText = "Size";
            colSize.MappingName = "ItemSize";
            colSize.Width = 75;
            // 
            // colOwned
            // 
            colOwned.Format = "";
            colOwned.FormatInfo = null;
            colOwned.HeaderText = "Qty Owned";
            colOwned.MappingName = "QuantityOwned";
            colOwned.Width = 75;
            // 
            // colAvailQty
            // 
            colAvailQty.Format = "";
            colAvailQty.FormatInfo = null;
            colAvailQty.HeaderText = "Qty Available";
            colAvailQty.MappingName = "QuantityAvailable";
            colAvailQty.Width = 80;
            // 
            // cmhStockItems
            // 
            cmhStockItems.BindingContext = dgStockItems;
            cmhStockItems.RootHandle = ehStockItems;
            // 
            // lblCategory
            // 
            lblCategory.Location = new Point(8, 8);
            lblCategory.Name = "lblCategory";
            lblCategory.Size = new Size(100, 16);
            lblCategory.TabIndex = 0;
            lblCategory.Text = "Select Category";
            // 
            // txtBarcode
            // 
            txtBarcode.Location = new Point(232, 32);
            txtBarcode.Name = "txtBarcode";
            txtBarcode.Size = new Size(192, 20);
            txtBarcode.TabIndex = 2;
            txtBarcode.Text = "";
            // 
            // lblBarcode
            // 
            lblBarcode.Location = new Point(232, 8);
            lblBarcode.Name = "lblBarcode";
            lblBarcode.Size = new Size(184, 16);
            lblBarcode.TabIndex = 0;
            lblBarcode.Text = "Enter Barcode Number";
            // 
            // ovQuantityAvailable
            // 
            ovQuantityAvailable.OclVariableCollection.AddRange(new OclVariable[] { new OclVariable("vQASizeMin", vhSizeMin) { VariableName = "vQASizeMin" }, new OclVariable("vQASizeMax", vhSizeMax) { VariableName = "vQASizeMax" } });
            // 
            // pnlStock
            // 
            pnlStock.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            pnlStock.Controls.Add(dgStockItems);
            pnlStock.Controls.Add(dgStock);
            pnlStock.Location = new Point(0, 96);
            pnlStock.Name = "pnlStock";
            pnlStock.Size = new Size(480, 264);
            pnlStock.TabIndex = 5;
            // 
            // pnlSizes
            // 
            pnlSizes.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            pnlSizes.Controls.Add(btnFind);
            pnlSizes.Controls.Add(dgSizeStock);
            pnlSizes.Controls.Add(txtSize2);
            pnlSizes.Controls.Add(txtSize1);
            pnlSizes.Controls.Add(lblSizeRange);
            pnlSizes.Location = new Point(0, 96);
            pnlSizes.Name = "pnlSizes";
            pnlSizes.Size = new Size(480, 264);
            pnlSizes.TabIndex = 5;
            pnlSizes.Visible = false;
            // 
            // btnFind
            // 
            btnFind.Location = new Point(352, 8);
            btnFind.Name = "btnFind";
            btnFind.TabIndex = 4;
            btnFind.Text = "&Find";
            btnFind.Click += new EventHandler(btnFind_Click);
            // 
            // dgSizeStock
            // 
            dgSizeStock.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            dgSizeStock.CaptionText = "Stock by Size";
            dgSizeStock.DataMember = "";
            dgSizeStock.DataSource = ehSizeStock;
            dgSizeStock.HeaderForeColor = SystemColors.ControlText;
            dgSizeStock.Location = new Point(8, 40);
            dgSizeStock.Name = "dgSizeStock";
            dgSizeStock.Size = new Size(464, 216);
            dgSizeStock.TabIndex = 3;
            dgSizeStock.TableStyles.AddRange(new DataGridTableStyle[] { tsSizedStock });
            // 
            // ehSizeStock
            // 
            ehSizeStock.Columns.AddRange(new AbstractColumn[] { new OclColumn { Name = "ehColStockcode", Expression = "self.ParentStock.StockCode" }, new OclColumn { Name = "ehColStockDescription", Expression = "self.ParentStock.StockDescription" }, new EventDerivedColumn { Name = "QtyAvailable", TypeName = "Integer" } });
            ehSizeStock.Expression = "self.CategoryStock->reject(OclIsKindOf(Package))->reject(NotActive).Items->reject(NotActive)->orderby(ItemSize + ParentStock.StockDescription)";
            ehSizeStock.RootHandle = cmhCategories;
            ehSizeStock.Variables = ovQuantityAvailable;
            ehSizeStock.DeriveValue += new Elrevia.Eco.Handles.DeriveEventHandler(ehSizeStock_DeriveValue);
            // 
            // tsSizedStock
            // 
            tsSizedStock.DataGrid = dgSizeStock;
            tsSizedStock.GridColumnStyles.AddRange(new DataGridColumnStyle[] { colSizedStockcode, colSizedStockDescription, colSizedItemSize, colSizedQtyOwned, colSizedQtyAvail });
            tsSizedStock.HeaderForeColor = SystemColors.ControlText;
            tsSizedStock.MappingName = "";
            // 
            // colSizedStockcode
            // 
            colSizedStockcode.Format = "";
            colSizedStockcode.FormatInfo = null;
            colSizedStockcode.HeaderText = "Stockcode";
            colSizedStockcode.MappingName = "ehColStockcode";
            colSizedStockcode.Width = 75;
            // 
            // colSizedStockDescription
            // 
            colSizedStockDescription.Format = "";
            colSizedStockDescription.FormatInfo = null;
            colSizedStockDescription.HeaderText = "Stock Description";
            colSizedStockDescription.MappingName = "ehColStockDescription";
            colSizedStockDescription.Width = 150;
            // 
            // colSizedItemSize
            // 
            colSizedItemSize.Format = "";
            colSizedItemSize.FormatInfo = null;
            colSizedItemSize.HeaderText = "Size";
            colSizedItemSize.MappingName = "ItemSize";
            colSizedItemSize.Width = 50;
            // 
            // colSizedQtyOwned
            // 
            colSizedQtyOwned.Format = "";
            colSizedQtyOwned.FormatInfo = null;
            colSizedQtyOwned.HeaderText = "Qty Owned";
            colSizedQtyOwned.MappingName = "QuantityOwned";
            colSizedQtyOwned.Width = 70;
            // 
            // colSizedQtyAvail
            // 
            colSizedQtyAvail.Format = "";
            colSizedQtyAvail.FormatInfo = null;
            colSizedQtyAvail.HeaderText = "Qty Available";
            colSizedQtyAvail.MappingName = "QtyAvailable";
            colSizedQtyAvail.Width = 75;
            // 
            // txtSize2
            // 
            txtSize2.Location = new Point(232, 8);
            txtSize2.Name = "txtSize2";
            txtSize2.Size = new Size(64, 20);
            txtSize2.TabIndex = 2;
            txtSize2.Text = "";
            // 
            // txtSize1
            // 
            txtSize1.Location = new Point(128, 8);
            txtSize1.Name = "txtSize1";
            txtSize1.Size = new Size(64, 20);
            txtSize1.TabIndex = 1;
            txtSize1.Text = "";
            // 
            // lblSizeRange
            // 
            lblSizeRange.Location = new Point(8, 8);
            lblSizeRange.Name = "lblSizeRange";
            lblSizeRange.TabIndex = 0;
            lblSizeRange.Text = "Enter Size Range";
            // 
            // cbFilter
            // 
            cbFilter.Items.AddRange(new object[] { "Stock then Size", "Size then Stock" });
            cbFilter.Location = new Point(88, 66);
            cbFilter.Name = "cbFilter";
            cbFilter.Size = new Size(104, 21);
            cbFilter.TabIndex = 6;
            cbFilter.Text = "Stock then Size";
            cbFilter.SelectedIndexChanged += new EventHandler(cbFilter_SelectedIndexChanged);
            // 
            // cmhSizedStock
            // 
            cmhSizedStock.BindingContext = dgSizeStock;
            cmhSizedStock.RootHandle = ehSizeStock;
            // 
            // lblDisplayBy
            // 
            lblDisplayBy.Location = new Point(8, 64);
            lblDisplayBy.Name = "lblDisplayBy";
            lblDisplayBy.Size = new Size(72, 23);
            lblDisplayBy.TabIndex = 7;
            lblDisplayBy.Text = "Display by";
            // 
            // TStockItemSelector
            // 
            Controls.Add(lblDisplayBy);
            Controls.Add(cbFilter);
            Controls.Add(lblBarcode);
            Controls.Add(txtBarcode);
            Controls.Add(lblCategory);
            Controls.Add(cbCategories);
            Controls.Add(pnlSizes);
            Controls.Add(pnlStock);
            Name = "TStockItemSelector";
            Size = new Size(480, 358);
            dgStockItems.EndInit();
            dgStock.EndInit();
            pnlStock.ResumeLayout(false);
            pnlSizes.ResumeLayout(false);
            dgSizeStock.EndInit();
            ResumeLayout(false);
        }

        private void ehStockItems_DeriveValue(object sender, Elrevia.Eco.Handles.DeriveEventArgs e)
        {
            // Both item handles share one derivation routine, so their available-quantity columns
            // are computed the same way.
            CalculateColumnValues(e);
        }

        private void ehSizeStock_DeriveValue(object sender, Elrevia.Eco.Handles.DeriveEventArgs e)
        {
            CalculateColumnValues(e);
        }

        protected override void Dispose(bool Disposing)
        {
            if (Disposing && Components != null)
                Components.Dispose();
            base.Dispose(Disposing);
        }

        protected void btnFind_Click(object sender, EventArgs e)
        {
            // An empty upper bound means an exact-size search on txtSize1 alone. For example, "8"
            // and "12" select sizes from 8 to 12, while "8" with nothing else selects only size 8.
            // Replacing the Expression keeps the NotActive, Package and ordering rules of the
            // default query.
            if (txtSize2.Text.Length > 0)
            {
                vhSizeMin.Element.AsObject = txtSize1.Text;
                vhSizeMax.Element.AsObject = txtSize2.Text;
                ehSizeStock.Expression = "self.CategoryStock->reject(OclIsKindOf(Package))->reject(NotActive).Items->select((ItemSize >= vQASizeMin) and (ItemSize <= vQASizeMax))" + "->reject(NotActive)->orderby(ItemSize + ParentStock.StockDescription)";
            }
            else
            {
                vhSizeMin.Element.AsObject = txtSize1.Text;
                ehSizeStock.Expression = "self.CategoryStock->reject(OclIsKindOf(Package))->reject(NotActive).Items->select(ItemSize = vQASizeMin)" + "->reject(NotActive)->orderby(ItemSize + ParentStock.StockDescription)";
            }
        }

        protected void cbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "Stock then Size". Any other index, including -1 when nothing is
            // selected, shows the size panel.
            if (cbFilter.SelectedIndex == 0)
            {
                pnlStock.Visible = true;
                pnlSizes.Visible = false;
            }
            else
            {
                pnlStock.Visible = false;
                pnlSizes.Visible = true;
            }
        }

        /// <summary>
        /// Binds both variable handles to the frame's EcoSpace and resets them to empty strings.
        /// This must run before Find assigns to them. When PreBookings is off, the
        /// available-quantity columns are removed from both table styles.
        /// </summary>
        internal void SetSizeVariables()
        {
            vhSizeMin.EcoSpaceType = EcoSpace.GetType();
            vhSizeMin.EcoSpace = EcoSpace as EcoSpace;
            vhSizeMin.Element.AsObject = "";
            vhSizeMax.EcoSpaceType = EcoSpace.GetType();
            vhSizeMax.EcoSpace = EcoSpace as EcoSpace;
            vhSizeMax.Element.AsObject = "";
            if (!EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.PreBookings)
            {
                tsSizedStock.GridColumnStyles.Remove(colSizedQtyAvail);
                tsStockItems.GridColumnStyles.Remove(colAvailQty);
            }

        }

        internal CoreClassesUnit.StockItem GetCurrentStockItem()
        {
            CoreClassesUnit.StockItem Result = null;
            // Reads the grid of whichever panel the filter shows. It returns null when nothing is
            // current or when SelectedIndex is neither 0 nor 1.
            if (cbFilter.SelectedIndex == 0 && cmhStockItems.Element != null)
                Result = (CoreClassesUnit.StockItem)cmhStockItems.Element.AsObject;
            if (cbFilter.SelectedIndex == 1 && cmhSizedStock.Element != null)
                Result = (CoreClassesUnit.StockItem)cmhSizedStock.Element.AsObject;
            return Result;
        }

        internal CoreClassesUnit.Category GetCurrentCategory()
        {
            CoreClassesUnit.Category Result = null;
            if (cmhCategories.Element != null)
                Result = (CoreClassesUnit.Category)cmhCategories.Element.AsObject;
            return Result;
        }

        internal CoreClassesUnit.Stock GetCurrentStock()
        {
            CoreClassesUnit.Stock Result = null;
            if (cmhStock.Element != null)
                Result = (CoreClassesUnit.Stock)cmhStock.Element.AsObject;
            return Result;
        }

        internal void CalculateColumnValues(Elrevia.Eco.Handles.DeriveEventArgs e)
        {
            // Derives a value for the QuantityAvailable and QtyAvailable columns, and for any
            // derived column when PreBookings is off. The root element is cast to StockItem, and
            // its availability over PickupDate to ReturnDate becomes a constant integer result.
            if (e.Name == "QuantityAvailable" ||
                e.Name == "QtyAvailable" ||
                !EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.PreBookings)
            {
                CoreClassesUnit.StockItem TempStockItem = ((CoreClassesUnit.StockItem)e.RootElement.AsObject);
                int qa = TempStockItem.QuantityAvailableForPeriod(PickupDate, ReturnDate);
                e.ResultElement = EcoSpace.VariableFactoryService.CreateConstant(qa);
            }
        }

        public TStockItemSelector()
            : base()
        {
            InitializeComponent();
        }

        public TStockItemSelector(IHireEcoSpace aEcoSpace)
            : base(aEcoSpace)
        {
            InitializeComponent();
            // With no group member, the period defaults to today through two days later.
            PickupDate = DateTime.Today;
            ReturnDate = DateTime.Today.AddDays(2);
            SetSizeVariables();
        }

        public TStockItemSelector(IHireEcoSpace aEcoSpace, CoreClassesUnit.GroupMember aGroupMember)
            : base(aEcoSpace)
        {
            InitializeComponent();
            // Roots the frame on the group member. The period comes from that member's hire,
            // truncated to whole days.
            this.rhRoot.SetElement(aGroupMember.AsIObject());
            PickupDate = aGroupMember.MemberHire.PickupDate.Date;
            ReturnDate = aGroupMember.MemberHire.ReturnDate.Date;
            SetSizeVariables();
        }

        public TStockItemSelector(IHireEcoSpace aEcoSpace, CoreClassesUnit.GroupMember aGroupMember, string BarcodeNumber)
            : base(aEcoSpace)
        {
            // Same setup as the two-argument constructor, except the frame is kept hidden on both
            // sides of InitializeComponent.
            this.Visible = false;
            InitializeComponent();
            this.Visible = false;
            this.rhRoot.SetElement(aGroupMember.AsIObject());
            PickupDate = aGroupMember.MemberHire.PickupDate.Date;
            ReturnDate = aGroupMember.MemberHire.ReturnDate.Date;
            SetSizeVariables();
        }

        /// <summary>
        /// When there are at least two categories, the combo is moved to index 1 and then back to
        /// 0. This guarantees a real selection change that ends on the first category. With one or
        /// no categories, the combo is left as it is.
        /// </summary>
        public void SetCategoryCombo()
        {
            var count = ehCategories.Element.GetAsCollection().Count;
            if (count > 1)
            {
                cbCategories.SelectedIndex = 1;
                cbCategories.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// These properties recompute on each read from the current handle positions.
        /// Browsable(false) keeps them out of the designer's property grid.
        /// </summary>
        [Browsable(false)]
        public CoreClassesUnit.StockItem CurrentStockItem => GetCurrentStockItem();

        [Browsable(false)]
        public CoreClassesUnit.Category CurrentCategory => GetCurrentCategory();

        [Browsable(false)]
        public CoreClassesUnit.Stock CurrentStock => GetCurrentStock();
    }
}
