/*
 * Adds or edits one StockItem of a stock, and creates a Boot instead when the stock's category is
 * for boots. OK saves the size, quantity, cost, order and active flag. When the quantity differs
 * from the one loaded, it also makes a StockMovement of the difference under the staff member and
 * opens TStockMovementBarcodes as ADD or REMOVE.
 */
namespace EvsaTo.JaldeNo
{
	using System;
	using System.Windows.Forms;
	using Elrevia.Delphi;
	using CoreClassesUnit;
	using EvsaTo.JaldeNo.Units;

	/// <summary>
	/// Adds a stock item (a size) to a stock, or edits one (a boot also has its sole length). A
	/// change in the quantity owned is a stock movement made by the staff member whose code is
	/// entered; its barcodes are then added or removed in TStockMovementBarcodes.
	/// </summary>
	[TUnitName("EvsaTo.JaldeNo.frmNewItem")]
	public class TfrmNewItem : TEcoDialogWithStaff
	{
		private TextBox txtItemSize;
		private NumericUpDown upDownQuantity;
		private TextBox txtAverageCost;
		private NumericUpDown upDownDisplayOrder;
		private NumericUpDown upDownSoleLength;
		private CheckBox cbNotActive;
		private TextBox txtDetails;
		private Stock FStock;
		/// <summary>
		/// Null until OK creates the item in create mode; in edit mode it is the item being edited.
		/// </summary>
		private StockItem FItem;
		/// <summary>
		/// Stays 0 for a new item, so its whole quantity counts as the movement.
		/// </summary>
		private int FOldQuantity;

		private void InitializeComponent()
		{
			this.txtItemSize = new TextBox();
			this.upDownQuantity = new NumericUpDown();
			this.txtAverageCost = new TextBox();
			this.upDownDisplayOrder = new NumericUpDown();
			this.upDownSoleLength = new NumericUpDown();
			this.cbNotActive = new CheckBox();
			this.txtDetails = new TextBox();
			this.SuspendLayout();
			AddField("Size", this.txtItemSize, 16, 0);
			AddField("Quantity Owned", this.upDownQuantity, 44, 1);
			AddField("Average Cost", this.txtAverageCost, 72, 2);
			AddField("Display Order", this.upDownDisplayOrder, 100, 3);
			AddField("Sole Length", this.upDownSoleLength, 128, 4);
			AddField("Movement Details", this.txtDetails, 156, 5);
			this.txtDetails.Size = new System.Drawing.Size(288, 20);
			this.cbNotActive.Text = "Not Active";
			this.cbNotActive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotActive.Location = new System.Drawing.Point(16, 184);
			this.cbNotActive.Size = new System.Drawing.Size(134, 24);
			this.cbNotActive.TabIndex = 6;
			this.Controls.Add(this.cbNotActive);
			this.lblStaffCode.Location = new System.Drawing.Point(16, 216);
			this.txtStaffCode.Location = new System.Drawing.Point(136, 216);
			this.txtStaffCode.TabIndex = 7;
			this.lblStaffName.Location = new System.Drawing.Point(208, 216);
			this.upDownQuantity.Minimum = -100000;
			this.upDownQuantity.Maximum = 100000;
			this.upDownDisplayOrder.Maximum = 100000;
			this.upDownSoleLength.Maximum = 1000;
			this.btnOK.Location = new System.Drawing.Point(127, 256);
			this.btnOK.DialogResult = DialogResult.None;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new System.Drawing.Point(239, 256);
			this.sbStatus.Location = new System.Drawing.Point(0, 296);
			this.ClientSize = new System.Drawing.Size(440, 318);
			this.Name = "TfrmNewItem";
			this.Text = "New Stock Item";
			this.ResumeLayout(false);
		}

		private void AddField(string Caption, Control Field, int Top, int Tab)
		{
			Label FieldLabel = new Label();
			FieldLabel.Location = new System.Drawing.Point(16, Top);
			FieldLabel.Size = new System.Drawing.Size(112, 20);
			FieldLabel.Text = Caption;
			Field.Location = new System.Drawing.Point(136, Top);
			Field.Size = new System.Drawing.Size(80, 20);
			Field.TabIndex = Tab;
			Field.Name = Caption.Replace(" ", "");
			this.Controls.Add(FieldLabel);
			this.Controls.Add(Field);
		}

		/// <summary>
		/// Saves the item; a quantity other than the one it had is refused without a valid staff
		/// code, and otherwise recorded as a movement of the difference.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (txtItemSize.Text.Trim().Length == 0)
			{
				uUtilities.GraniteErrorBox(this, "Please Enter a Size");
				return;
			}
			int Quantity = Convert.ToInt32(upDownQuantity.Value);
			// Old 10 and new 7 give -3, a REMOVE movement of three.
			int Change = Quantity - FOldQuantity;
			// A staff code is asked for only when the quantity changes and no staff member is set
			// yet; if CheckStaffCode fails, the dialog stays open.
			if (Change != 0 && FStaff == null && !CheckStaffCode())
				return;
			double Cost = uUtilities.CurrencyToDouble(txtAverageCost.Text);
			if (FItem == null)
			{
				// A stock without a category gets a plain StockItem.
				FItem = FStock.StockCategory?.IsBoot == true ? new Boot(EcoSpace) : new StockItem(EcoSpace);
				FItem.ParentStock = FStock;
			}
			FItem.ItemSize = txtItemSize.Text;
			FItem.QuantityOwned = Quantity;
			FItem.AverageCost = Cost;
			FItem.DisplayOrder = Convert.ToInt32(upDownDisplayOrder.Value);
			FItem.NotActive = cbNotActive.Checked;
			if (FItem is Boot)
				((Boot)FItem).SoleLength = Convert.ToInt32(upDownSoleLength.Value);
			StockMovement Movement = null;
			if (Change != 0)
			{
				Movement = new StockMovement(EcoSpace);
				Movement.DateChanged = DateTime.Now;
				Movement.Quantity = Change;
				Movement.Cost = Cost;
				Movement.Details = txtDetails.Text;
				Movement.Manager = FStaff;
				Movement.AdjustedStockItem = FItem;
			}
			EcoSpace.UpdateDatabase();
			// btnOK has no DialogResult of its own, so it is set here, after the save succeeds.
			DialogResult = DialogResult.OK;
			// The barcode window needs an Owner to show over; a change of 0 makes no movement and
			// no window.
			if (Movement != null && Owner != null)
				new TStockMovementBarcodes(EcoSpace, Movement, Change > 0 ? "ADD" : "REMOVE").Show(Owner);
			Close();
		}

		public int DisplayOrder
		{
			set { upDownDisplayOrder.Value = value; }
		}

		/// <summary>The size, kept by the stock screen for the next item it adds.</summary>
		public string ItemDetail
		{
			get { return txtItemSize.Text; }
			set { txtItemSize.Text = value; }
		}

		public Staff AdjustmentStaff
		{
			get { return FStaff; }
			set
			{
				FStaff = value;
				// value must not be null, because its code and name are read here.
				txtStaffCode.Text = value.StaffCode;
				lblStaffName.Text = value.FullName;
			}
		}

		public StockItem CurrentItem
		{
			get { return FItem; }
		}

		public TfrmNewItem() : base()
		{
			InitializeComponent();
		}

		public TfrmNewItem(IHireEcoSpace aEcoSpace, Stock aStock) : base(aEcoSpace)
		{
			InitializeComponent();
			FStock = aStock;
			upDownSoleLength.Enabled = aStock.StockCategory?.IsBoot == true;
			Text = "New Item for " + aStock.StockDescription;
		}

		public TfrmNewItem(IHireEcoSpace aEcoSpace, StockItem aItem) : base(aEcoSpace)
		{
			InitializeComponent();
			FItem = aItem;
			FStock = aItem.ParentStock;
			rhRoot.SetElement(aItem.AsIObject());
			txtItemSize.Text = aItem.ItemSize;
			FOldQuantity = aItem.QuantityOwned;
			upDownQuantity.Value = aItem.QuantityOwned;
			// The cost is shown as currency text ("C") and read back through CurrencyToDouble on
			// OK.
			txtAverageCost.Text = aItem.AverageCost.ToString("C");
			upDownDisplayOrder.Value = aItem.DisplayOrder;
			cbNotActive.Checked = aItem.NotActive;
			upDownSoleLength.Enabled = aItem is Boot;
			if (aItem is Boot)
				upDownSoleLength.Value = ((Boot)aItem).SoleLength;
			Text = "Edit Item of " + FStock.StockDescription;
		}

		public TfrmNewItem(IHireEcoSpace aEcoSpace, Boot aBoot) : this(aEcoSpace, (StockItem)aBoot)
		{
		}

		static TfrmNewItem()
		{
			// Runs the class constructor of Units.frmNewItem before this form is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.frmNewItem).TypeHandle);
		}
	}
}
