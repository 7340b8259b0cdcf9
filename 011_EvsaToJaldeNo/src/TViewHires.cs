/*
 * Shows hires in a data grid bound to the ehRoot expression handle, which evaluates OCL against
 * the stock item or barcode placed in rhRoot. Each OclColumn name in ehRoot matches a grid column
 * MappingName, so renaming one side unbinds that column. The sort combo, filter checkbox and
 * barcode box all lead to SetExpression, which rebuilds the OCL. Constructors call
 * InitializeComponent first because it creates the controls and handle settings they then change.
 */
namespace EvsaTo.JaldeNo {
	using System;
	using Elrevia.Eco.Handles;
	using Elrevia.Eco.Persistence;
	using System.Windows.Forms;
	using CoreClassesUnit;
	using System.Drawing;
	using System.ComponentModel;

	[Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.ViewHires")]
	public partial class TViewHires : EvsaTo.JaldeNo.TDataForm {
		private System.ComponentModel.Container Components;
		private System.Windows.Forms.DataGrid dgHires;
		private System.Windows.Forms.DataGridTableStyle tsHired;
		private System.Windows.Forms.DataGridTextBoxColumn colGroupNumber;
		private System.Windows.Forms.DataGridTextBoxColumn colGroupName;
		private System.Windows.Forms.DataGridTextBoxColumn colPickup;
		private System.Windows.Forms.DataGridTextBoxColumn colReturn;
		private System.Windows.Forms.DataGridTextBoxColumn colPeriodName;
		private System.Windows.Forms.DataGridTextBoxColumn colMemberName;
		private System.Windows.Forms.DataGridTextBoxColumn colBooked;
		private System.Windows.Forms.DataGridBoolColumn colReturned;
		private System.Windows.Forms.DataGridTextBoxColumn colBarcodeScanned;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.ComboBox cbSortBy;
		private System.Windows.Forms.CheckBox chkFilterByBarcode;
		private System.Windows.Forms.TextBox txtBarcode;
		
		private void InitializeComponent() {
			OclColumn ocl = new OclColumn();
			OclColumn oclColumn = new OclColumn();
			OclColumn oclColumn2 = new OclColumn();
			OclColumn oclColumn3 = new OclColumn();
			OclColumn oclColumn4 = new OclColumn();
			OclColumn oclColumn5 = new OclColumn();
			OclColumn oclColumn6 = new OclColumn();
			OclColumn oclColumn7 = new OclColumn();
			System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(typeof(TViewHires));
			this.dgHires = new System.Windows.Forms.DataGrid();
			this.tsHired = new System.Windows.Forms.DataGridTableStyle();
			this.colGroupNumber = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colGroupName = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colPickup = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colReturn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colPeriodName = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colMemberName = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colBooked = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colReturned = new System.Windows.Forms.DataGridBoolColumn();
			this.colBarcodeScanned = new System.Windows.Forms.DataGridTextBoxColumn();
			this.Label1 = new System.Windows.Forms.Label();
			this.cbSortBy = new System.Windows.Forms.ComboBox();
			this.chkFilterByBarcode = new System.Windows.Forms.CheckBox();
			this.txtBarcode = new System.Windows.Forms.TextBox();
			this.sbPanel1.BeginInit();
			this.sbPanel2.BeginInit();
			this.sbPanel3.BeginInit();
			this.dgHires.BeginInit();
			this.SuspendLayout();
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(363, 376);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Visible = false;
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(363, 376);
			this.btnDelete.Name = "btnDelete";
			EcoListActions.SetRootHandle(this.btnDelete, this.ehRoot);
			this.btnDelete.Visible = false;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.btnClose.Location = new System.Drawing.Point(363, 376);
			this.btnClose.Name = "btnClose";
			// 
			// rhRoot
			// 
			this.rhRoot.StaticValueTypeName = "StockItem";
			// 
			// AbstractColumn
			// 
			ocl.Expression = "self.ItemMember.MemberHire.GroupNumber";
			ocl.Name = "GroupNumber";
			// 
			// AbstractColumn1
			// 
			oclColumn.Expression = "self.ItemMember.MemberHire.GroupName";
			oclColumn.Name = "GroupName";
			// 
			// AbstractColumn2
			// 
			oclColumn2.Expression = "self.ItemMember.MemberHire.PickupDate";
			oclColumn2.Name = "Pickup";
			// 
			// AbstractColumn3
			// 
			oclColumn3.Expression = "self.ItemMember.MemberHire.ReturnDate";
			oclColumn3.Name = "Return";
			// 
			// AbstractColumn4
			// 
			oclColumn4.Expression = "self.ItemMember.MemberHire.HirePricingPeriod.PeriodName";
			oclColumn4.Name = "PeriodName";
			// 
			// AbstractColumn5
			// 
			oclColumn5.Expression = "self.ItemMember.MemberCustomer.FullName";
			oclColumn5.Name = "MemberName";
			// 
			// AbstractColumn6
			// 
			oclColumn6.Expression = "self.ItemMember.MemberHire.BookingDate";
			oclColumn6.Name = "BookingDate";
			// 
			// AbstractColumn7
			// 
			oclColumn7.Expression = "self.BarcodeScanned.BarcodeNumber";
			oclColumn7.Name = "BarcodeNumber";
			// 
			// ehRoot.Columns
			// 
			this.ehRoot.Columns.AddRange(new Elrevia.Eco.Handles.OclColumn[] { ocl, oclColumn, oclColumn2, oclColumn3, oclColumn4, oclColumn5, oclColumn6, oclColumn7});
			this.ehRoot.Expression = "self.Hired->orderdescending(ItemMember.MemberHire.PickupDate)";
			// 
			// sbStatus
			// 
			this.sbStatus.Name = "sbStatus";
			this.sbStatus.Size = new System.Drawing.Size(800, 22);
			// 
			// sbPanel3
			// 
			this.sbPanel3.Text = "TDataForm";
			this.sbPanel3.Width = 584;
			// 
			// dgHires
			// 
			this.dgHires.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
			this.dgHires.CaptionText = "Hires";
			this.dgHires.DataMember = "";
			this.dgHires.DataSource = this.ehRoot;
			this.dgHires.HeaderForeColor = SystemColors.ControlText;
			this.dgHires.Location = new System.Drawing.Point(8, 8);
			this.dgHires.Name = "dgHires";
			this.dgHires.Size = new System.Drawing.Size(784, 360);
			this.dgHires.TabIndex = 5;
			// 
			// dgHires.TableStyles
			// 
			this.dgHires.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] { this.tsHired});
			// 
			// tsHired
			// 
			this.tsHired.DataGrid = this.dgHires;
			// 
			// tsHired.GridColumnStyles
			// 
			this.tsHired.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] { this.colGroupNumber, this.colGroupName, this.colPickup, this.colReturn, this.colPeriodName, this.colMemberName, this.colBooked, this.colReturned, this.colBarcodeScanned});
			this.tsHired.HeaderForeColor = SystemColors.ControlText;
			this.tsHired.MappingName = "";
			// 
			// colGroupNumber
			// 
			this.colGroupNumber.Format = "";
			this.colGroupNumber.FormatInfo = null;
			this.colGroupNumber.HeaderText = "Group Number";
			this.colGroupNumber.MappingName = "GroupNumber";
			this.colGroupNumber.Width = 80;
			// 
			// colGroupName
			// 
			this.colGroupName.Format = "";
			this.colGroupName.FormatInfo = null;
			this.colGroupName.HeaderText = "Group Name";
			this.colGroupName.MappingName = "GroupName";
			this.colGroupName.Width = 135;
			// 
			// colPickup
			// 
			this.colPickup.Format = "d";
			this.colPickup.FormatInfo = null;
			this.colPickup.HeaderText = "Pickup";
			this.colPickup.MappingName = "Pickup";
			this.colPickup.Width = 70;
			// 
			// colReturn
			// 
			this.colReturn.Format = "d";
			this.colReturn.FormatInfo = null;
			this.colReturn.HeaderText = "Return";
			this.colReturn.MappingName = "Return";
			this.colReturn.Width = 70;
			// 
			// colPeriodName
			// 
			this.colPeriodName.Format = "";
			this.colPeriodName.FormatInfo = null;
			this.colPeriodName.HeaderText = "Pricing Period";
			this.colPeriodName.MappingName = "PeriodName";
			this.colPeriodName.Width = 80;
			// 
			// colMemberName
			// 
			this.colMemberName.Format = "";
			this.colMemberName.FormatInfo = null;
			this.colMemberName.HeaderText = "Member Name";
			this.colMemberName.MappingName = "MemberName";
			this.colMemberName.Width = 135;
			// 
			// colBooked
			// 
			this.colBooked.Format = "";
			this.colBooked.FormatInfo = null;
			this.colBooked.HeaderText = "Date Booked";
			this.colBooked.MappingName = "BookingDate";
			this.colBooked.Width = 75;
			// 
			// colReturned
			// 
			this.colReturned.FalseValue = false;
			this.colReturned.HeaderText = "Returned";
			this.colReturned.MappingName = "Returned";
			this.colReturned.NullValue = resourceManager.GetObject("colReturned.NullValue");
			this.colReturned.TrueValue = true;
			this.colReturned.Width = 60;
			// 
			// colBarcodeScanned
			// 
			this.colBarcodeScanned.Format = "";
			this.colBarcodeScanned.FormatInfo = null;
			this.colBarcodeScanned.HeaderText = "Barcode Scanned";
			this.colBarcodeScanned.MappingName = "BarcodeNumber";
			this.colBarcodeScanned.NullText = "Not Scanned";
			this.colBarcodeScanned.Width = 95;
			// 
			// Label1
			// 
			this.Label1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.Label1.Location = new System.Drawing.Point(16, 376);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(48, 23);
			this.Label1.TabIndex = 6;
			this.Label1.Text = "Sort By";
			this.Label1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// cbSortBy
			// 
			this.cbSortBy.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.cbSortBy.Items.AddRange(new object[] { "Pickup Date", "Barcode"});
			this.cbSortBy.Location = new System.Drawing.Point(80, 376);
			this.cbSortBy.Name = "cbSortBy";
			this.cbSortBy.Size = new System.Drawing.Size(121, 21);
			this.cbSortBy.TabIndex = 7;
			this.cbSortBy.Text = "Pickup Date";
			this.cbSortBy.SelectedIndexChanged += new System.EventHandler(this.cbSortBy_SelectedIndexChanged);
			// 
			// chkFilterByBarcode
			// 
			this.chkFilterByBarcode.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.chkFilterByBarcode.CheckAlign = ContentAlignment.MiddleRight;
			this.chkFilterByBarcode.Location = new System.Drawing.Point(552, 376);
			this.chkFilterByBarcode.Name = "chkFilterByBarcode";
			this.chkFilterByBarcode.Size = new System.Drawing.Size(112, 24);
			this.chkFilterByBarcode.TabIndex = 8;
			this.chkFilterByBarcode.Text = "Filter By Barcode";
			this.chkFilterByBarcode.CheckedChanged += new System.EventHandler(this.chkFilterByBarcode_CheckedChanged);
			// 
			// txtBarcode
			// 
			this.txtBarcode.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.txtBarcode.Location = new System.Drawing.Point(688, 376);
			this.txtBarcode.Name = "txtBarcode";
			this.txtBarcode.TabIndex = 9;
			this.txtBarcode.Text = "";
			this.txtBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarcode_KeyDown);
			// 
			// TViewHires
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(800, 430);
			this.Controls.Add(this.txtBarcode);
			this.Controls.Add(this.chkFilterByBarcode);
			this.Controls.Add(this.cbSortBy);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.dgHires);
			this.Name = "TViewHires";
			this.StatusText = "TDataForm";
			this.Text = "View Hires for";
			this.Resize += new System.EventHandler(this.TViewHires_Resize);
			this.Controls.SetChildIndex(this.dgHires, 0);
			this.Controls.SetChildIndex(this.Label1, 0);
			this.Controls.SetChildIndex(this.cbSortBy, 0);
			this.Controls.SetChildIndex(this.chkFilterByBarcode, 0);
			this.Controls.SetChildIndex(this.txtBarcode, 0);
			this.Controls.SetChildIndex(this.btnAdd, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.sbStatus, 0);
			this.sbPanel1.EndInit();
			this.sbPanel2.EndInit();
			this.sbPanel3.EndInit();
			this.dgHires.EndInit();
			this.ResumeLayout(false);
		}
		
		private void cbSortBy_SelectedIndexChanged(object sender, System.EventArgs e) {
			this.SetExpression();
		}
		
		private void chkFilterByBarcode_CheckedChanged(object sender, System.EventArgs e) {
			this.SetExpression();
		}
		
		private void txtBarcode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Only Enter applies the typed barcode; typing alone leaves the grid unchanged.
			if ((e.KeyCode == Keys.Enter)) {
				this.SetExpression();
			}
		}
		
		private void TViewHires_Resize(object sender, System.EventArgs e) {
			// Centres the close button horizontally: for an 800-pixel form and a 75-pixel button,
			// 400 - 37.5 = 362.5, which Convert.ToInt32 rounds to even, giving 362.
			this.btnClose.Location = new System.Drawing.Point(Convert.ToInt32((this.Width / 2d) - (this.btnClose.Width / 2d)), this.btnClose.Location.Y);
		}
		
		protected override void Dispose(bool Disposing) {
			if (Disposing) {
				if ((this.Components != null)) {
					this.Components.Dispose();
				}
			}
			base.Dispose(Disposing);
		}
		
		internal void SetExpression() {
			// Starts from the bare collection each time so repeated calls never stack filters;
			// with box text 123 the filter becomes ->select(BarcodeScanned.BarcodeNumber = '123').
			this.ehRoot.Expression = "self.Hired";
			if (this.chkFilterByBarcode.Checked) {
				this.ehRoot.Expression = (this.ehRoot.Expression + ("->select(BarcodeScanned.BarcodeNumber = \'" 
								+ (this.txtBarcode.Text + "\')")));
			}
			// Only index 0 sorts by pickup date; any other index, including -1 when nothing is
			// selected, sorts by barcode number.
			if ((this.cbSortBy.SelectedIndex == 0)) {
				this.ehRoot.Expression = (this.ehRoot.Expression + "->orderdescending(ItemMember.MemberHire.PickupDate)");
			}
			else {
				this.ehRoot.Expression = (this.ehRoot.Expression + "->orderdescending(BarcodeScanned.BarcodeNumber)");
			}
		}
		
		public TViewHires() : 
				base() {
			this.InitializeComponent();
		}
		
		public TViewHires(IHireEcoSpace aEcoSpace, StockItem aStockItem) : 
				base(aEcoSpace) {
			this.InitializeComponent();
			// The stock item becomes the object that the self.Hired expression reads from.
			this.rhRoot.SetElement(aStockItem.AsIObject());
			this.Text = ("View Hires for " 
						+ (aStockItem.ParentStock.StockDescription + (" " + aStockItem.ItemSize)));
		}
		
		public TViewHires(IHireEcoSpace aEcoSpace, Barcode aBarcode) : 
				base(aEcoSpace) {
			this.InitializeComponent();
			// Checking the box raises CheckedChanged, which runs SetExpression while the root is
			// still typed as StockItem; the expression assigned at the end replaces that result,
			// so it must stay last.
			this.chkFilterByBarcode.Checked = true;
			this.chkFilterByBarcode.Enabled = false;
			this.cbSortBy.Enabled = false;
			this.txtBarcode.Enabled = false;
			// Disabling the controls above keeps SetExpression from later replacing the
			// ScannedItems expression with one built on Hired.
			this.rhRoot.StaticValueTypeName = "Barcode";
			this.rhRoot.SetElement(aBarcode.AsIObject());
			this.Text = ("View Hires for Barcode " 
						+ (aBarcode.BarcodeNumber + (" " 
								+ (aBarcode.ParentStockItem.ParentStock.StockDescription + (" " + aBarcode.ParentStockItem.ItemSize)))));
			this.ehRoot.Expression = "self.ScannedItems->orderdescending(ItemMember.MemberHire.PickupDate)";
		}
		
		public TViewHires(IHireEcoSpace aEcoSpace) : 
				base(aEcoSpace) {
			this.InitializeComponent();
		}
	}
}
