/*
 * Runs the hire screen: one loaded Hire at the top, its group members below, and the items hired
 * by the selected member at the bottom. Toolbars, drop-down menus, barcode and customer-scan boxes
 * and Alt shortcuts open dialogs to find, create, price, pay for, pick up, return and delete
 * hires, members and items. The hire sits in rhRoot; ehMembers evaluates self.Members from it,
 * cmhMembers tracks the selected member row, and ehItems evaluates that member's MemberItems, so
 * the three grids form a master-detail chain. SetCurrentHire loads a hire and DisplayHireDetails
 * rebinds the grids and enables buttons, while BlankHireDetails clears the hire and suspends
 * binding. Most actions edit objects in the EcoSpace and then call UpdateDatabase, and modeless
 * dialogs report back through Closed handlers that reload or clear the screen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Windows.Forms;
using EvsaTo.JaldeNo.Units;
using CoreClassesUnit;
using FinanceClassesUnit;
using SnowClassesUnit;


namespace EvsaTo.JaldeNo
{
	/// <summary>
	/// Frame for a single hire session; it holds no hire field of its own, the current hire is
	/// whatever element rhRoot holds, read and written through CurrentHire.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.frmHireMain")]
	public class TfrmHireMain : TEcoFrame
	{
		private System.Windows.Forms.DataGrid dgGroupMembers;
		/// <summary>
		/// Evaluates self.Members on the loaded hire and adds name, customer number, price,
		/// primary-hirer and bond-recorded columns; it feeds dgGroupMembers and is the root of
		/// cmhMembers.
		/// </summary>
		private Elrevia.Eco.Handles.ExpressionHandle ehMembers;
		/// <summary>
		/// Follows the selected row of ehMembers; its Element is the current GroupMember or null,
		/// and most member actions start by checking it. ehItems is rooted here, so moving the
		/// member row changes the item list.
		/// </summary>
		private Elrevia.Eco.Handles.CurrencyManagerHandle cmhMembers;
		private System.Windows.Forms.DataGrid dgHireItems;
		/// <summary>
		/// Evaluates self.MemberItems on the member selected in cmhMembers, with derived columns
		/// that show zero price and bond for items belonging to a package.
		/// </summary>
		private Elrevia.Eco.Handles.ExpressionHandle ehItems;
		private System.Windows.Forms.DataGridTableStyle tsMembers;
		private System.Windows.Forms.DataGridTextBoxColumn colFirstName;
		private System.Windows.Forms.DataGridTextBoxColumn colLastName;
		private System.Windows.Forms.DataGridTextBoxColumn colCustomerCode;
		private System.Windows.Forms.DataGridTableStyle tsItems;
		private System.Windows.Forms.DataGridTextBoxColumn colStkcode;
		private System.Windows.Forms.DataGridTextBoxColumn colStockDescription;
		private System.Windows.Forms.DataGridTextBoxColumn colSize;
		private System.Windows.Forms.DataGridTextBoxColumn colBond;
		/// <summary>
		/// Follows the selected row of ehItems; its Element is the current HiredItem, or null when
		/// the member has no items.
		/// </summary>
		private Elrevia.Eco.Handles.CurrencyManagerHandle cmhItems;
		private System.Windows.Forms.DataGridTextBoxColumn colListPrice;
		private System.Windows.Forms.DataGridTextBoxColumn colMemberPrice;
		private System.Windows.Forms.DataGridTextBoxColumn colItemPrice;
		private System.Windows.Forms.DataGridTextBoxColumn colMemberBond;
		private System.Windows.Forms.DataGridBoolColumn colAdultPrice;
		private System.Windows.Forms.DataGrid dgHireDetails;
		private System.Windows.Forms.DataGridTableStyle tsHire;
		private System.Windows.Forms.DataGridTextBoxColumn colGroupNumber;
		private System.Windows.Forms.DataGridTextBoxColumn colGroupName;
		private System.Windows.Forms.DataGridTextBoxColumn colDateBooked;
		private System.Windows.Forms.DataGridTextBoxColumn colPickupDate;
		private System.Windows.Forms.DataGridTextBoxColumn colReturnDate;
		private System.Windows.Forms.DataGridTextBoxColumn colStaff;
		private System.Windows.Forms.DataGridTextBoxColumn colPricingPeriod;
		private System.Windows.Forms.DataGridTextBoxColumn colTotalPrice;
		private System.Windows.Forms.DataGridTextBoxColumn colTotalIncTax;
		private System.Windows.Forms.DataGridTextBoxColumn colMemberIncTax;
		private System.Windows.Forms.DataGridTextBoxColumn colTotalBond;
		/// <summary>
		/// Its buttons are dispatched by index in tbarCurrentHire_ButtonClick, so reordering them
		/// in the Buttons collection changes which action each one runs.
		/// </summary>
		private System.Windows.Forms.ToolBar tbarCurrentHire;
		private System.Windows.Forms.ToolBarButton tbtnFindHire;
		private System.Windows.Forms.ToolBarButton tbtnNewHire;
		private System.Windows.Forms.ToolBarButton tbtnEditHire;
		private System.Windows.Forms.ToolBarButton tbtnComments;
		private System.Windows.Forms.ToolBarButton tbtnPickup;
		private System.Windows.Forms.ToolBarButton tbtnReturn;
		private System.Windows.Forms.ToolBarButton tbtnPayments;
		private System.Windows.Forms.DataGridTextBoxColumn colActualPrice;
		private System.Windows.Forms.Panel pnlHire;
		private System.Windows.Forms.Splitter Splitter1;
		private System.Windows.Forms.Panel pnlBottom;
		private System.Windows.Forms.Panel pnlMembers;
		private System.Windows.Forms.Splitter Splitter2;
		private System.Windows.Forms.Panel pnlItems;
		/// <summary>
		/// Dispatched by button index in tbarGroupMembers_ButtonClick; the order add, create,
		/// import, delete, edit price, child price, other must match that switch.
		/// </summary>
		private System.Windows.Forms.ToolBar tbarGroupMembers;
		private System.Windows.Forms.ToolBarButton tbtnAddMember;
		private System.Windows.Forms.ToolBarButton tbtnDeleteMember;
		private System.Windows.Forms.ToolBarButton tbtnEditMemberPrice;
		private System.Windows.Forms.ToolBarButton tbtnImportMember;
		/// <summary>
		/// Dispatched by button index in tbarItems_ButtonClick, where 0 to 3 map to add, delete,
		/// edit price and purchase interest.
		/// </summary>
		private System.Windows.Forms.ToolBar tbarItems;
		private System.Windows.Forms.ToolBarButton tbtnAddItem;
		private System.Windows.Forms.ToolBarButton tbtnDeleteItem;
		private System.Windows.Forms.ToolBarButton tbtnEditItemPrice;
		private System.Windows.Forms.ToolBarButton tbtnUseChildPrice;
		private System.Windows.Forms.ToolBarButton tbtnHirePrice;
		private System.Windows.Forms.ToolBarButton tbtnPrintDocket;
		/// <summary>
		/// One-shot timer with a 500 ms interval that resets the docket button after
		/// PrintDocket_Click marks it as printing.
		/// </summary>
		private System.Windows.Forms.Timer PrintTimer;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridTextBoxColumn colMemberBalance;
		private System.Windows.Forms.DataGridTextBoxColumn colTotalBalance;
		/// <summary>
		/// Disabled until a hire is displayed; pressing Enter with a member selected passes the
		/// upper-cased text to TfrmAddHireItem as a stock barcode.
		/// </summary>
		private System.Windows.Forms.TextBox txtBarcode;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.ToolTip ToolTip2;
		private System.Windows.Forms.ImageList ImageList1;
		private System.Windows.Forms.ToolBarButton tbtnMemberOther;
		private System.Windows.Forms.ToolBarButton tbtnCreateCustomer;
		private System.Windows.Forms.DataGridTextBoxColumn colDiscount;
		/// <summary>
		/// Enabled by BlankHireDetails and switched off by its own first tick, so each clear runs
		/// one delayed caption reset and button refresh; no Interval is set, so the Timer default
		/// of 100 ms applies.
		/// </summary>
		private System.Windows.Forms.Timer ClearScreenTimer;
		private System.Windows.Forms.ToolBarButton tbtnDeleteHire;
		private System.Windows.Forms.DataGridBoolColumn colComments;
		private System.Windows.Forms.Label Label2;
		/// <summary>
		/// Disabled until a hire is displayed; pressing Enter looks the text up as a customer
		/// number and adds that customer as a member.
		/// </summary>
		private System.Windows.Forms.TextBox txtCustomerCode;
		private System.Windows.Forms.DataGridTextBoxColumn colBarcode;
		/// <summary>
		/// Currency manager of dgGroupMembers for ehMembers, fetched in TfrmHireMain_Load;
		/// MemberInHire moves its Position to select an existing member, and its PositionChanged
		/// event drives MemberGridRowChanged.
		/// </summary>
		internal System.Windows.Forms.CurrencyManager cmMember;
		private System.Windows.Forms.ToolBarButton tbtnHireOther;
		private System.Windows.Forms.ContextMenu cmHireOther;
		private System.Windows.Forms.MenuItem cmiHistory;
		private System.Windows.Forms.MenuItem cmiViewImage;
		private System.Windows.Forms.ContextMenu cmMemberOther;
		private System.Windows.Forms.MenuItem cmiEditMember;
		private System.Windows.Forms.MenuItem cmiViewMemberPayments;
		private System.Windows.Forms.ContextMenu cmPayments;
		private System.Windows.Forms.MenuItem miGroupPayment;
		private System.Windows.Forms.MenuItem miMemberPayment;
		private System.Windows.Forms.DataGridBoolColumn colReturned;
		private System.Windows.Forms.DataGridBoolColumn colAllReturned;
		private System.Windows.Forms.DataGridBoolColumn colAllHireItemsReturned;
		private System.Windows.Forms.ToolBarButton tbtnPurchaseInterest;
		private System.Windows.Forms.DataGridBoolColumn colPrimaryHirer;
		private System.Windows.Forms.MenuItem miPrimaryHirer;
		private System.Windows.Forms.MenuItem miMemberPayment2;
		private System.Windows.Forms.DataGridBoolColumn colPickedUp;
		private System.Windows.Forms.DataGridBoolColumn colAllPickedUp;
		private System.Windows.Forms.DataGridBoolColumn colAllHireItemsPickedUp;
		private System.Windows.Forms.DataGridBoolColumn colBondRecorded;
		private System.Windows.Forms.MenuItem miGroupNumber;
		private System.Windows.Forms.MenuItem miLoadHireByBarcode;
		private System.Windows.Forms.MenuItem miGroupPaymentHistory;
		private System.Windows.Forms.MenuItem mnuViewSettings;
		
		/// <summary>
		/// Builds the layout and the bindings. rhRoot gets OCL period, staff and has-comments
		/// columns and the static type Hire, and ehMembers and ehItems get expression columns. Each
		/// grid is bound to its handle and styled by a table style whose MappingNames must match
		/// those column names. Package items show 0 for BondAmount, ItemPrice and ActualPrice.
		/// DiscountPercentage returns 0 when the item is in a package or when Discount or ItemPrice
		/// is 0, so it never divides by zero; Discount 20 over ItemPrice 80 yields 0.25, shown as
		/// 25% by the P format.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TfrmHireMain));
			Elrevia.Eco.Handles.Column columnPeriodName = new Elrevia.Eco.Handles.Column();
			Elrevia.Eco.Handles.Column columnStaffName = new Elrevia.Eco.Handles.Column();
			Elrevia.Eco.Handles.OclColumn columnComments = new Elrevia.Eco.Handles.OclColumn();
			Elrevia.Eco.Handles.Column columnFirstName = new Elrevia.Eco.Handles.Column();
			Elrevia.Eco.Handles.Column columnLastName = new Elrevia.Eco.Handles.Column();
			Elrevia.Eco.Handles.Column columnCustomerNumber = new Elrevia.Eco.Handles.Column();
			Elrevia.Eco.Handles.Column columnMemberPrice = new Elrevia.Eco.Handles.Column();
			Elrevia.Eco.Handles.OclColumn columnIsPrimaryHirer = new Elrevia.Eco.Handles.OclColumn();
			Elrevia.Eco.Handles.OclColumn columnBondRecorded = new Elrevia.Eco.Handles.OclColumn();
			Elrevia.Eco.Handles.Column columnStockCode = new Elrevia.Eco.Handles.Column();
			Elrevia.Eco.Handles.Column columnStockDescription = new Elrevia.Eco.Handles.Column();
			Elrevia.Eco.Handles.Column columnBondAmount = new Elrevia.Eco.Handles.Column();
			Elrevia.Eco.Handles.Column columnItemPrice = new Elrevia.Eco.Handles.Column();
			Elrevia.Eco.Handles.Column columnItemSize = new Elrevia.Eco.Handles.Column();
			Elrevia.Eco.Handles.Column columnActualPrice = new Elrevia.Eco.Handles.Column();
			Elrevia.Eco.Handles.OclColumn columnDiscountPercentage = new Elrevia.Eco.Handles.OclColumn();
			Elrevia.Eco.Handles.OclColumn columnScannedBarcode = new Elrevia.Eco.Handles.OclColumn();
			this.tsHire = new System.Windows.Forms.DataGridTableStyle();
			this.dgHireDetails = new System.Windows.Forms.DataGrid();
			this.colGroupNumber = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colGroupName = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colPickupDate = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colReturnDate = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colTotalIncTax = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colTotalPrice = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colTotalBalance = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colComments = new System.Windows.Forms.DataGridBoolColumn();
			this.colDateBooked = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colPricingPeriod = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colStaff = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colTotalBond = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colAllHireItemsPickedUp = new System.Windows.Forms.DataGridBoolColumn();
			this.colAllHireItemsReturned = new System.Windows.Forms.DataGridBoolColumn();
			this.colMemberIncTax = new System.Windows.Forms.DataGridTextBoxColumn();
			this.ehMembers = new Elrevia.Eco.Handles.ExpressionHandle();
			this.tsMembers = new System.Windows.Forms.DataGridTableStyle();
			this.dgGroupMembers = new System.Windows.Forms.DataGrid();
			this.colFirstName = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colLastName = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colCustomerCode = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colMemberPrice = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colMemberBalance = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colMemberBond = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colAdultPrice = new System.Windows.Forms.DataGridBoolColumn();
			this.colAllPickedUp = new System.Windows.Forms.DataGridBoolColumn();
			this.colAllReturned = new System.Windows.Forms.DataGridBoolColumn();
			this.colPrimaryHirer = new System.Windows.Forms.DataGridBoolColumn();
			this.colBondRecorded = new System.Windows.Forms.DataGridBoolColumn();
			this.cmhMembers = new Elrevia.Eco.Handles.CurrencyManagerHandle();
			this.dgHireItems = new System.Windows.Forms.DataGrid();
			this.ehItems = new Elrevia.Eco.Handles.ExpressionHandle();
			this.tsItems = new System.Windows.Forms.DataGridTableStyle();
			this.colStkcode = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colStockDescription = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colSize = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colActualPrice = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colDiscount = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colListPrice = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colBond = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colBarcode = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colPickedUp = new System.Windows.Forms.DataGridBoolColumn();
			this.colReturned = new System.Windows.Forms.DataGridBoolColumn();
			this.colItemPrice = new System.Windows.Forms.DataGridTextBoxColumn();
			this.cmhItems = new Elrevia.Eco.Handles.CurrencyManagerHandle();
			this.tbarCurrentHire = new System.Windows.Forms.ToolBar();
			this.tbtnFindHire = new System.Windows.Forms.ToolBarButton();
			this.tbtnNewHire = new System.Windows.Forms.ToolBarButton();
			this.tbtnEditHire = new System.Windows.Forms.ToolBarButton();
			this.tbtnHirePrice = new System.Windows.Forms.ToolBarButton();
			this.tbtnPayments = new System.Windows.Forms.ToolBarButton();
			this.cmPayments = new System.Windows.Forms.ContextMenu();
			this.miGroupPayment = new System.Windows.Forms.MenuItem();
			this.miMemberPayment = new System.Windows.Forms.MenuItem();
			this.miGroupPaymentHistory = new System.Windows.Forms.MenuItem();
			this.tbtnPrintDocket = new System.Windows.Forms.ToolBarButton();
			this.tbtnComments = new System.Windows.Forms.ToolBarButton();
			this.tbtnPickup = new System.Windows.Forms.ToolBarButton();
			this.tbtnReturn = new System.Windows.Forms.ToolBarButton();
			this.tbtnDeleteHire = new System.Windows.Forms.ToolBarButton();
			this.tbtnHireOther = new System.Windows.Forms.ToolBarButton();
			this.cmHireOther = new System.Windows.Forms.ContextMenu();
			this.miGroupNumber = new System.Windows.Forms.MenuItem();
			this.miLoadHireByBarcode = new System.Windows.Forms.MenuItem();
			this.cmiHistory = new System.Windows.Forms.MenuItem();
			this.cmiViewImage = new System.Windows.Forms.MenuItem();
			this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tbarGroupMembers = new System.Windows.Forms.ToolBar();
			this.tbtnAddMember = new System.Windows.Forms.ToolBarButton();
			this.tbtnCreateCustomer = new System.Windows.Forms.ToolBarButton();
			this.tbtnImportMember = new System.Windows.Forms.ToolBarButton();
			this.tbtnDeleteMember = new System.Windows.Forms.ToolBarButton();
			this.tbtnEditMemberPrice = new System.Windows.Forms.ToolBarButton();
			this.tbtnUseChildPrice = new System.Windows.Forms.ToolBarButton();
			this.tbtnMemberOther = new System.Windows.Forms.ToolBarButton();
			this.cmMemberOther = new System.Windows.Forms.ContextMenu();
			this.cmiEditMember = new System.Windows.Forms.MenuItem();
			this.miMemberPayment2 = new System.Windows.Forms.MenuItem();
			this.cmiViewMemberPayments = new System.Windows.Forms.MenuItem();
			this.miPrimaryHirer = new System.Windows.Forms.MenuItem();
			this.mnuViewSettings = new System.Windows.Forms.MenuItem();
			this.Label1 = new System.Windows.Forms.Label();
			this.txtBarcode = new System.Windows.Forms.TextBox();
			this.tbarItems = new System.Windows.Forms.ToolBar();
			this.tbtnAddItem = new System.Windows.Forms.ToolBarButton();
			this.tbtnDeleteItem = new System.Windows.Forms.ToolBarButton();
			this.tbtnEditItemPrice = new System.Windows.Forms.ToolBarButton();
			this.tbtnPurchaseInterest = new System.Windows.Forms.ToolBarButton();
			this.pnlHire = new System.Windows.Forms.Panel();
			this.Splitter1 = new System.Windows.Forms.Splitter();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.pnlItems = new System.Windows.Forms.Panel();
			this.Splitter2 = new System.Windows.Forms.Splitter();
			this.pnlMembers = new System.Windows.Forms.Panel();
			this.txtCustomerCode = new System.Windows.Forms.TextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.PrintTimer = new System.Windows.Forms.Timer(this.components);
			this.ToolTip2 = new System.Windows.Forms.ToolTip(this.components);
			this.ClearScreenTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dgHireDetails)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgGroupMembers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgHireItems)).BeginInit();
			this.pnlHire.SuspendLayout();
			this.pnlBottom.SuspendLayout();
			this.pnlItems.SuspendLayout();
			this.pnlMembers.SuspendLayout();
			this.SuspendLayout();
			// 
			// columnPeriodName
			// 
			columnPeriodName.Expression = "self.HirePricingPeriod.PeriodName";
			columnPeriodName.Name = "PeriodName";
			// 
			// columnStaffName
			// 
			columnStaffName.Expression = "self.Staff.FullName";
			columnStaffName.Name = "FullName";
			// 
			// columnComments
			// 
			columnComments.Expression = "self.Comments->size > 0";
			columnComments.Name = "Comments";
			// 
			// rhRoot
			// 
			this.rhRoot.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
																					   columnPeriodName,
																					   columnStaffName,
																					   columnComments});
			this.rhRoot.StaticValueTypeName = "Hire";
			// 
			// tsHire
			// 
			this.tsHire.DataGrid = this.dgHireDetails;
			this.tsHire.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																									  this.colGroupNumber,
																									  this.colGroupName,
																									  this.colPickupDate,
																									  this.colReturnDate,
																									  this.colTotalIncTax,
																									  this.colTotalPrice,
																									  this.colTotalBalance,
																									  this.colComments,
																									  this.colDateBooked,
																									  this.colPricingPeriod,
																									  this.colStaff,
																									  this.colTotalBond,
																									  this.colAllHireItemsPickedUp,
																									  this.colAllHireItemsReturned});
			this.tsHire.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tsHire.MappingName = "";
			this.tsHire.RowHeadersVisible = false;
			// 
			// dgHireDetails
			// 
			this.dgHireDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgHireDetails.CaptionText = "Current Hire";
			this.dgHireDetails.DataMember = "";
			this.dgHireDetails.DataSource = this.rhRoot;
			this.dgHireDetails.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgHireDetails.Location = new System.Drawing.Point(4, 44);
			this.dgHireDetails.Name = "dgHireDetails";
			this.dgHireDetails.ReadOnly = true;
			this.dgHireDetails.Size = new System.Drawing.Size(684, 84);
			this.dgHireDetails.TabIndex = 23;
			this.dgHireDetails.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									  this.tsHire});
			// 
			// colGroupNumber
			// 
			this.colGroupNumber.Format = "";
			this.colGroupNumber.FormatInfo = null;
			this.colGroupNumber.HeaderText = "Group Number";
			this.colGroupNumber.MappingName = "GroupNumber";
			this.colGroupNumber.Width = 85;
			// 
			// colGroupName
			// 
			this.colGroupName.Format = "";
			this.colGroupName.FormatInfo = null;
			this.colGroupName.HeaderText = "Group Name";
			this.colGroupName.MappingName = "GroupName";
			this.colGroupName.Width = 125;
			// 
			// colPickupDate
			// 
			this.colPickupDate.Format = "d";
			this.colPickupDate.FormatInfo = null;
			this.colPickupDate.HeaderText = "Pickup Date";
			this.colPickupDate.MappingName = "PickupDate";
			this.colPickupDate.Width = 75;
			// 
			// colReturnDate
			// 
			this.colReturnDate.Format = "d";
			this.colReturnDate.FormatInfo = null;
			this.colReturnDate.HeaderText = "Return Date";
			this.colReturnDate.MappingName = "ReturnDate";
			this.colReturnDate.Width = 75;
			// 
			// colTotalIncTax
			// 
			this.colTotalIncTax.Format = "C";
			this.colTotalIncTax.FormatInfo = null;
			this.colTotalIncTax.HeaderText = "Total Inc Tax";
			this.colTotalIncTax.MappingName = "TotalIncTax";
			this.colTotalIncTax.ReadOnly = true;
			this.colTotalIncTax.Width = 75;
			// 
			// colTotalPrice
			// 
			this.colTotalPrice.Format = "C";
			this.colTotalPrice.FormatInfo = null;
			this.colTotalPrice.HeaderText = "Price";
			this.colTotalPrice.MappingName = "TotalPrice";
			this.colTotalPrice.ReadOnly = true;
			this.colTotalPrice.Width = 60;
			// 
			// colTotalBalance
			// 
			this.colTotalBalance.Format = "C";
			this.colTotalBalance.FormatInfo = null;
			this.colTotalBalance.HeaderText = "Balance";
			this.colTotalBalance.MappingName = "TotalBalance";
			this.colTotalBalance.Width = 60;
			// 
			// colComments
			// 
			this.colComments.FalseValue = false;
			this.colComments.HeaderText = "Comments";
			this.colComments.MappingName = "Comments";
			this.colComments.NullValue = resources.GetObject("colComments.NullValue");
			this.colComments.TrueValue = true;
			this.colComments.Width = 60;
			// 
			// colDateBooked
			// 
			this.colDateBooked.Format = "d";
			this.colDateBooked.FormatInfo = null;
			this.colDateBooked.HeaderText = "Date Booked";
			this.colDateBooked.MappingName = "BookingDate";
			this.colDateBooked.Width = 75;
			// 
			// colPricingPeriod
			// 
			this.colPricingPeriod.Format = "";
			this.colPricingPeriod.FormatInfo = null;
			this.colPricingPeriod.HeaderText = "Pricing Period";
			this.colPricingPeriod.MappingName = "PeriodName";
			this.colPricingPeriod.Width = 90;
			// 
			// colStaff
			// 
			this.colStaff.Format = "";
			this.colStaff.FormatInfo = null;
			this.colStaff.HeaderText = "Staff";
			this.colStaff.MappingName = "FullName";
			this.colStaff.Width = 125;
			// 
			// colTotalBond
			// 
			this.colTotalBond.Format = "C";
			this.colTotalBond.FormatInfo = null;
			this.colTotalBond.HeaderText = "Bond";
			this.colTotalBond.MappingName = "TotalBond";
			this.colTotalBond.Width = 60;
			// 
			// colAllHireItemsPickedUp
			// 
			this.colAllHireItemsPickedUp.FalseValue = false;
			this.colAllHireItemsPickedUp.HeaderText = "Picked Up";
			this.colAllHireItemsPickedUp.MappingName = "AllItemsPickedUp";
			this.colAllHireItemsPickedUp.NullValue = resources.GetObject("colAllHireItemsPickedUp.NullValue");
			this.colAllHireItemsPickedUp.TrueValue = true;
			this.colAllHireItemsPickedUp.Width = 60;
			// 
			// colAllHireItemsReturned
			// 
			this.colAllHireItemsReturned.FalseValue = false;
			this.colAllHireItemsReturned.HeaderText = "Returned";
			this.colAllHireItemsReturned.MappingName = "AllItemsReturned";
			this.colAllHireItemsReturned.NullValue = resources.GetObject("colAllHireItemsReturned.NullValue");
			this.colAllHireItemsReturned.TrueValue = true;
			this.colAllHireItemsReturned.Width = 60;
			// 
			// colMemberIncTax
			// 
			this.colMemberIncTax.Format = "C";
			this.colMemberIncTax.FormatInfo = null;
			this.colMemberIncTax.HeaderText = "Price Inc Tax";
			this.colMemberIncTax.MappingName = "MemberPriceIncTax";
			this.colMemberIncTax.ReadOnly = true;
			this.colMemberIncTax.Width = 85;
			// 
			// columnFirstName
			// 
			columnFirstName.Expression = "self.MemberCustomer.FirstName";
			columnFirstName.Name = "CustomerFirstName";
			// 
			// columnLastName
			// 
			columnLastName.Expression = "self.MemberCustomer.Lastname";
			columnLastName.Name = "CustomerLastName";
			// 
			// columnCustomerNumber
			// 
			columnCustomerNumber.Expression = "self.MemberCustomer.CustomerNumber";
			columnCustomerNumber.Name = "CustomerNumber";
			// 
			// columnMemberPrice
			// 
			columnMemberPrice.Expression = "self.MemberPrice";
			columnMemberPrice.Name = "MemberPrice";
			// 
			// columnIsPrimaryHirer
			// 
			columnIsPrimaryHirer.Expression = "if self.ResponsibleFor.IsNull then false else true endif";
			columnIsPrimaryHirer.Name = "IsPrimaryHirer";
			// 
			// columnBondRecorded
			// 
			columnBondRecorded.Expression = "not self.GroupMemberBond.isNull";
			columnBondRecorded.Name = "BondRecorded";
			// 
			// ehMembers
			// 
			this.ehMembers.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
																						  columnFirstName,
																						  columnLastName,
																						  columnCustomerNumber,
																						  columnMemberPrice,
																						  columnIsPrimaryHirer,
																						  columnBondRecorded});
			this.ehMembers.Expression = "self.Members";
			this.ehMembers.RootHandle = this.rhRoot;
			// 
			// tsMembers
			// 
			this.tsMembers.DataGrid = this.dgGroupMembers;
			this.tsMembers.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																										this.colFirstName,
																										this.colLastName,
																										this.colCustomerCode,
																										this.colMemberIncTax,
																										this.colMemberPrice,
																										this.colMemberBalance,
																										this.colMemberBond,
																										this.colAdultPrice,
																										this.colAllPickedUp,
																										this.colAllReturned,
																										this.colPrimaryHirer,
																										this.colBondRecorded});
			this.tsMembers.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tsMembers.MappingName = "";
			// 
			// dgGroupMembers
			// 
			this.dgGroupMembers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgGroupMembers.CaptionText = "Group Members";
			this.dgGroupMembers.DataMember = "";
			this.dgGroupMembers.DataSource = this.ehMembers;
			this.dgGroupMembers.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgGroupMembers.Location = new System.Drawing.Point(4, 44);
			this.dgGroupMembers.Name = "dgGroupMembers";
			this.dgGroupMembers.ReadOnly = true;
			this.dgGroupMembers.Size = new System.Drawing.Size(684, 144);
			this.dgGroupMembers.TabIndex = 30;
			this.dgGroupMembers.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									   this.tsMembers});
			// 
			// colFirstName
			// 
			this.colFirstName.Format = "";
			this.colFirstName.FormatInfo = null;
			this.colFirstName.HeaderText = "First Name";
			this.colFirstName.MappingName = "CustomerFirstName";
			this.colFirstName.Width = 125;
			// 
			// colLastName
			// 
			this.colLastName.Format = "";
			this.colLastName.FormatInfo = null;
			this.colLastName.HeaderText = "Last Name";
			this.colLastName.MappingName = "CustomerLastName";
			this.colLastName.Width = 125;
			// 
			// colCustomerCode
			// 
			this.colCustomerCode.Format = "";
			this.colCustomerCode.FormatInfo = null;
			this.colCustomerCode.HeaderText = "Cust Number";
			this.colCustomerCode.MappingName = "CustomerNumber";
			this.colCustomerCode.Width = 75;
			// 
			// colMemberPrice
			// 
			this.colMemberPrice.Format = "C";
			this.colMemberPrice.FormatInfo = null;
			this.colMemberPrice.HeaderText = "Price ";
			this.colMemberPrice.MappingName = "MemberPrice";
			this.colMemberPrice.ReadOnly = true;
			this.colMemberPrice.Width = 75;
			// 
			// colMemberBalance
			// 
			this.colMemberBalance.Format = "C";
			this.colMemberBalance.FormatInfo = null;
			this.colMemberBalance.HeaderText = "Balance ";
			this.colMemberBalance.MappingName = "BalanceOwing";
			this.colMemberBalance.Width = 70;
			// 
			// colMemberBond
			// 
			this.colMemberBond.Format = "C";
			this.colMemberBond.FormatInfo = null;
			this.colMemberBond.HeaderText = "Bond ";
			this.colMemberBond.MappingName = "MemberBond";
			this.colMemberBond.Width = 70;
			// 
			// colAdultPrice
			// 
			this.colAdultPrice.FalseValue = false;
			this.colAdultPrice.HeaderText = "Adult Price";
			this.colAdultPrice.MappingName = "UseAdultPrice";
			this.colAdultPrice.NullValue = null;
			this.colAdultPrice.TrueValue = true;
			this.colAdultPrice.Width = 70;
			// 
			// colAllPickedUp
			// 
			this.colAllPickedUp.FalseValue = false;
			this.colAllPickedUp.HeaderText = "Picked Up";
			this.colAllPickedUp.MappingName = "AllItemsPickedUp";
			this.colAllPickedUp.NullValue = resources.GetObject("colAllPickedUp.NullValue");
			this.colAllPickedUp.TrueValue = true;
			this.colAllPickedUp.Width = 60;
			// 
			// colAllReturned
			// 
			this.colAllReturned.FalseValue = false;
			this.colAllReturned.HeaderText = "Returned";
			this.colAllReturned.MappingName = "AllItemsReturned";
			this.colAllReturned.NullValue = null;
			this.colAllReturned.TrueValue = true;
			this.colAllReturned.Width = 60;
			// 
			// colPrimaryHirer
			// 
			this.colPrimaryHirer.FalseValue = false;
			this.colPrimaryHirer.HeaderText = "Primary Hirer";
			this.colPrimaryHirer.MappingName = "IsPrimaryHirer";
			this.colPrimaryHirer.NullValue = null;
			this.colPrimaryHirer.TrueValue = true;
			this.colPrimaryHirer.Width = 75;
			// 
			// colBondRecorded
			// 
			this.colBondRecorded.FalseValue = false;
			this.colBondRecorded.HeaderText = "Bond Recorded";
			this.colBondRecorded.MappingName = "BondRecorded";
			this.colBondRecorded.NullValue = resources.GetObject("colBondRecorded.NullValue");
			this.colBondRecorded.TrueValue = true;
			this.colBondRecorded.Width = 90;
			// 
			// cmhMembers
			// 
			this.cmhMembers.BindingContext = this.dgHireItems;
			this.cmhMembers.RootHandle = this.ehMembers;
			// 
			// dgHireItems
			// 
			this.dgHireItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgHireItems.CaptionText = "Hire Items - By Person";
			this.dgHireItems.DataMember = "";
			this.dgHireItems.DataSource = this.ehItems;
			this.dgHireItems.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgHireItems.Location = new System.Drawing.Point(4, 44);
			this.dgHireItems.Name = "dgHireItems";
			this.dgHireItems.ReadOnly = true;
			this.dgHireItems.Size = new System.Drawing.Size(684, 132);
			this.dgHireItems.TabIndex = 4;
			this.dgHireItems.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									this.tsItems});
			// 
			// columnStockCode
			// 
			columnStockCode.Expression = "self.HiredStockItem.ParentStock.StockCode";
			columnStockCode.Name = "StockCode";
			// 
			// columnStockDescription
			// 
			columnStockDescription.Expression = "self.HiredStockItem.ParentStock.StockDescription";
			columnStockDescription.Name = "StockDescription";
			// 
			// columnBondAmount
			// 
			columnBondAmount.Expression = "if PackageHeader.IsNull then self.HiredStockItem.ParentStock.BondAmount else 0 e" +
				"ndif";
			columnBondAmount.Name = "BondAmount";
			// 
			// columnItemPrice
			// 
			columnItemPrice.Expression = "if PackageHeader.IsNull then self.ItemPrice else 0 endif";
			columnItemPrice.Name = "ItemPrice";
			// 
			// columnItemSize
			// 
			columnItemSize.Expression = "self.HiredStockItem.ItemSize";
			columnItemSize.Name = "ItemSize";
			// 
			// columnActualPrice
			// 
			columnActualPrice.Expression = "if PackageHeader.IsNull then (self.ItemPrice - self.Discount) else 0 endif";
			columnActualPrice.Name = "ActualPrice";
			// 
			// columnDiscountPercentage
			// 
			columnDiscountPercentage.Expression = "if (not PackageHeader.IsNull or ((Discount = 0) or (ItemPrice = 0))) then 0 else" +
				" (self.Discount / self.ItemPrice)  endif";
			columnDiscountPercentage.Name = "DiscountPercentage";
			// 
			// columnScannedBarcode
			// 
			columnScannedBarcode.Expression = "if (self.BarcodeScanned->size > 0) then  self.BarcodeScanned.BarcodeNumber else " +
				" \'Not Scanned\'endif";
			columnScannedBarcode.Name = "ScannedBarcode";
			// 
			// ehItems
			// 
			this.ehItems.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
																						columnStockCode,
																						columnStockDescription,
																						columnBondAmount,
																						columnItemPrice,
																						columnItemSize,
																						columnActualPrice,
																						columnDiscountPercentage,
																						columnScannedBarcode});
			this.ehItems.Expression = "self.MemberItems";
			this.ehItems.RootHandle = this.cmhMembers;
			// 
			// tsItems
			// 
			this.tsItems.DataGrid = this.dgHireItems;
			this.tsItems.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																									  this.colStkcode,
																									  this.colStockDescription,
																									  this.colSize,
																									  this.colActualPrice,
																									  this.colDiscount,
																									  this.colListPrice,
																									  this.colBond,
																									  this.colBarcode,
																									  this.colPickedUp,
																									  this.colReturned});
			this.tsItems.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tsItems.MappingName = "";
			// 
			// colStkcode
			// 
			this.colStkcode.Format = "";
			this.colStkcode.FormatInfo = null;
			this.colStkcode.HeaderText = "Stock Code";
			this.colStkcode.MappingName = "StockCode";
			this.colStkcode.Width = 85;
			// 
			// colStockDescription
			// 
			this.colStockDescription.Format = "";
			this.colStockDescription.FormatInfo = null;
			this.colStockDescription.HeaderText = "Stock Description";
			this.colStockDescription.MappingName = "StockDescription";
			this.colStockDescription.Width = 210;
			// 
			// colSize
			// 
			this.colSize.Format = "";
			this.colSize.FormatInfo = null;
			this.colSize.HeaderText = "Size";
			this.colSize.MappingName = "ItemSize";
			this.colSize.Width = 70;
			// 
			// colActualPrice
			// 
			this.colActualPrice.Format = "C";
			this.colActualPrice.FormatInfo = null;
			this.colActualPrice.HeaderText = "Actual Price";
			this.colActualPrice.MappingName = "ActualPrice";
			this.colActualPrice.Width = 70;
			// 
			// colDiscount
			// 
			this.colDiscount.Format = "P";
			this.colDiscount.FormatInfo = null;
			this.colDiscount.HeaderText = "Discount";
			this.colDiscount.MappingName = "DiscountPercentage";
			this.colDiscount.Width = 60;
			// 
			// colListPrice
			// 
			this.colListPrice.Format = "C";
			this.colListPrice.FormatInfo = null;
			this.colListPrice.HeaderText = "List Price";
			this.colListPrice.MappingName = "ItemPrice";
			this.colListPrice.Width = 60;
			// 
			// colBond
			// 
			this.colBond.Format = "C";
			this.colBond.FormatInfo = null;
			this.colBond.HeaderText = "Bond";
			this.colBond.MappingName = "BondAmount";
			this.colBond.Width = 60;
			// 
			// colBarcode
			// 
			this.colBarcode.Format = "";
			this.colBarcode.FormatInfo = null;
			this.colBarcode.HeaderText = "Barcode Scanned";
			this.colBarcode.MappingName = "ScannedBarcode";
			this.colBarcode.NullText = "(Not Scanned)";
			this.colBarcode.Width = 75;
			// 
			// colPickedUp
			// 
			this.colPickedUp.FalseValue = false;
			this.colPickedUp.HeaderText = "Picked Up";
			this.colPickedUp.MappingName = "PickedUp";
			this.colPickedUp.NullValue = resources.GetObject("colPickedUp.NullValue");
			this.colPickedUp.TrueValue = true;
			this.colPickedUp.Width = 60;
			// 
			// colReturned
			// 
			this.colReturned.FalseValue = false;
			this.colReturned.HeaderText = "Returned";
			this.colReturned.MappingName = "Returned";
			this.colReturned.NullValue = null;
			this.colReturned.TrueValue = true;
			this.colReturned.Width = 60;
			// 
			// colItemPrice
			// 
			this.colItemPrice.Format = "";
			this.colItemPrice.FormatInfo = null;
			this.colItemPrice.MappingName = "";
			this.colItemPrice.Width = -1;
			// 
			// cmhItems
			// 
			this.cmhItems.BindingContext = this.dgHireItems;
			this.cmhItems.RootHandle = this.ehItems;
			// 
			// tbarCurrentHire
			// 
			this.tbarCurrentHire.ButtonSize = new System.Drawing.Size(60, 36);
			this.tbarCurrentHire.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								this.tbtnFindHire,
																								this.tbtnNewHire,
																								this.tbtnEditHire,
																								this.tbtnHirePrice,
																								this.tbtnPayments,
																								this.tbtnPrintDocket,
																								this.tbtnComments,
																								this.tbtnPickup,
																								this.tbtnReturn,
																								this.tbtnDeleteHire,
																								this.tbtnHireOther});
			this.tbarCurrentHire.DropDownArrows = true;
			this.tbarCurrentHire.ImageList = this.ImageList1;
			this.tbarCurrentHire.Location = new System.Drawing.Point(0, 0);
			this.tbarCurrentHire.Name = "tbarCurrentHire";
			this.tbarCurrentHire.ShowToolTips = true;
			this.tbarCurrentHire.Size = new System.Drawing.Size(692, 42);
			this.tbarCurrentHire.TabIndex = 24;
			this.tbarCurrentHire.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbarCurrentHire_ButtonClick);
			// 
			// tbtnFindHire
			// 
			this.tbtnFindHire.ImageIndex = 1;
			this.tbtnFindHire.Text = "&Find";
			this.tbtnFindHire.ToolTipText = "Find an Existing Hire. Then Edit, Make Payments, Pickup, Return, etc.";
			// 
			// tbtnNewHire
			// 
			this.tbtnNewHire.ImageIndex = 0;
			this.tbtnNewHire.Text = "&New";
			this.tbtnNewHire.ToolTipText = "Create a New Hire";
			// 
			// tbtnEditHire
			// 
			this.tbtnEditHire.ImageIndex = 3;
			this.tbtnEditHire.Text = "&Edit";
			this.tbtnEditHire.ToolTipText = "Edit the Current Hire Pickup, Return or Pricing Period";
			// 
			// tbtnHirePrice
			// 
			this.tbtnHirePrice.ImageIndex = 4;
			this.tbtnHirePrice.Text = "Edit &Price";
			this.tbtnHirePrice.ToolTipText = "Edit Price / Apply Discount for the Entire Hire";
			// 
			// tbtnPayments
			// 
			this.tbtnPayments.DropDownMenu = this.cmPayments;
			this.tbtnPayments.ImageIndex = 7;
			this.tbtnPayments.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.tbtnPayments.Text = "Pa&yment";
			this.tbtnPayments.ToolTipText = "Make a Payment";
			// 
			// cmPayments
			// 
			this.cmPayments.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.miGroupPayment,
																					   this.miMemberPayment,
																					   this.miGroupPaymentHistory});
			// 
			// miGroupPayment
			// 
			this.miGroupPayment.Index = 0;
			this.miGroupPayment.Text = "Group or Multiple Member Payment";
			this.miGroupPayment.Click += new System.EventHandler(this.miGroupPayment_Click);
			// 
			// miMemberPayment
			// 
			this.miMemberPayment.Index = 1;
			this.miMemberPayment.Text = "Make a Payment for Current Member";
			this.miMemberPayment.Click += new System.EventHandler(this.miMemberPayment_Click);
			// 
			// miGroupPaymentHistory
			// 
			this.miGroupPaymentHistory.Index = 2;
			this.miGroupPaymentHistory.Text = "View Group Payments";
			this.miGroupPaymentHistory.Click += new System.EventHandler(this.miGroupPaymentHistory_Click);
			// 
			// tbtnPrintDocket
			// 
			this.tbtnPrintDocket.ImageIndex = 9;
			this.tbtnPrintDocket.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbtnPrintDocket.Text = "&Docket";
			this.tbtnPrintDocket.ToolTipText = "Print a Hire Docket";
			// 
			// tbtnComments
			// 
			this.tbtnComments.ImageIndex = 15;
			this.tbtnComments.Text = "&Comments";
			this.tbtnComments.ToolTipText = "View or Add Comments";
			// 
			// tbtnPickup
			// 
			this.tbtnPickup.ImageIndex = 13;
			this.tbtnPickup.Text = "Pic&kup";
			this.tbtnPickup.ToolTipText = "Pickup Hire";
			// 
			// tbtnReturn
			// 
			this.tbtnReturn.ImageIndex = 14;
			this.tbtnReturn.Text = "&Return";
			this.tbtnReturn.ToolTipText = "Return Hire";
			// 
			// tbtnDeleteHire
			// 
			this.tbtnDeleteHire.ImageIndex = 5;
			this.tbtnDeleteHire.Text = "Delete Hire";
			this.tbtnDeleteHire.ToolTipText = "Delete a Hire with No Items and No Balance";
			// 
			// tbtnHireOther
			// 
			this.tbtnHireOther.DropDownMenu = this.cmHireOther;
			this.tbtnHireOther.ImageIndex = 18;
			this.tbtnHireOther.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.tbtnHireOther.Text = "&Other";
			this.tbtnHireOther.ToolTipText = "More Actions for a Hire, Like View History and View Image";
			// 
			// cmHireOther
			// 
			this.cmHireOther.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.miGroupNumber,
																						this.miLoadHireByBarcode,
																						this.cmiHistory,
																						this.cmiViewImage});
			// 
			// miGroupNumber
			// 
			this.miGroupNumber.Index = 0;
			this.miGroupNumber.Text = "Load Hire by Group Number";
			this.miGroupNumber.Click += new System.EventHandler(this.miGroupNumber_Click);
			// 
			// miLoadHireByBarcode
			// 
			this.miLoadHireByBarcode.Index = 1;
			this.miLoadHireByBarcode.Text = "Load Hire by Stock Barcode";
			this.miLoadHireByBarcode.Click += new System.EventHandler(this.miLoadHireByBarcode_Click);
			// 
			// cmiHistory
			// 
			this.cmiHistory.Index = 2;
			this.cmiHistory.Text = "History";
			this.cmiHistory.Click += new System.EventHandler(this.cmiHistory_Click);
			// 
			// cmiViewImage
			// 
			this.cmiViewImage.Index = 3;
			this.cmiViewImage.Text = "View Image";
			this.cmiViewImage.Click += new System.EventHandler(this.cmiViewImage_Click);
			// 
			// ImageList1
			// 
			this.ImageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.ImageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.ImageList1.ImageStream = resources.GetObject("ImageList1.ImageStream") as System.Windows.Forms.ImageListStreamer;
			this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tbarGroupMembers
			// 
			this.tbarGroupMembers.ButtonSize = new System.Drawing.Size(80, 36);
			this.tbarGroupMembers.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								 this.tbtnAddMember,
																								 this.tbtnCreateCustomer,
																								 this.tbtnImportMember,
																								 this.tbtnDeleteMember,
																								 this.tbtnEditMemberPrice,
																								 this.tbtnUseChildPrice,
																								 this.tbtnMemberOther});
			this.tbarGroupMembers.DropDownArrows = true;
			this.tbarGroupMembers.ImageList = this.ImageList1;
			this.tbarGroupMembers.Location = new System.Drawing.Point(0, 0);
			this.tbarGroupMembers.Name = "tbarGroupMembers";
			this.tbarGroupMembers.ShowToolTips = true;
			this.tbarGroupMembers.Size = new System.Drawing.Size(692, 42);
			this.tbarGroupMembers.TabIndex = 32;
			this.tbarGroupMembers.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbarGroupMembers_ButtonClick);
			// 
			// tbtnAddMember
			// 
			this.tbtnAddMember.ImageIndex = 10;
			this.tbtnAddMember.Text = "&Add Existing Customer";
			this.tbtnAddMember.ToolTipText = "Add an Existing Customer to the Current Hire";
			// 
			// tbtnCreateCustomer
			// 
			this.tbtnCreateCustomer.ImageIndex = 17;
			this.tbtnCreateCustomer.Text = "Create Ne&w Member";
			this.tbtnCreateCustomer.ToolTipText = "Create New Customer and Add Them to This Hire";
			// 
			// tbtnImportMember
			// 
			this.tbtnImportMember.ImageIndex = 20;
			this.tbtnImportMember.Text = "&Import Member";
			this.tbtnImportMember.ToolTipText = "Import a member and stock from a previous hire";
			// 
			// tbtnDeleteMember
			// 
			this.tbtnDeleteMember.ImageIndex = 11;
			this.tbtnDeleteMember.Text = "Delete Mem&ber";
			this.tbtnDeleteMember.ToolTipText = "Delete the Current Group Member";
			// 
			// tbtnEditMemberPrice
			// 
			this.tbtnEditMemberPrice.ImageIndex = 4;
			this.tbtnEditMemberPrice.Text = "Edi&t Price";
			this.tbtnEditMemberPrice.ToolTipText = "Edit the Price for the Current Member";
			// 
			// tbtnUseChildPrice
			// 
			this.tbtnUseChildPrice.ImageIndex = 16;
			this.tbtnUseChildPrice.Text = "&Use Child Price";
			this.tbtnUseChildPrice.ToolTipText = "Use Childs Pricing for this Member Where Available.";
			// 
			// tbtnMemberOther
			// 
			this.tbtnMemberOther.DropDownMenu = this.cmMemberOther;
			this.tbtnMemberOther.ImageIndex = 18;
			this.tbtnMemberOther.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.tbtnMemberOther.Text = "&View Other";
			this.tbtnMemberOther.ToolTipText = "Other Actions for This Member, Including View Member Payments and Edit Customer D" +
				"etails";
			// 
			// cmMemberOther
			// 
			this.cmMemberOther.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.cmiEditMember,
																						  this.miMemberPayment2,
																						  this.cmiViewMemberPayments,
																						  this.miPrimaryHirer,
																						  this.mnuViewSettings});
			// 
			// cmiEditMember
			// 
			this.cmiEditMember.Index = 0;
			this.cmiEditMember.Text = "Edit Customer Details";
			this.cmiEditMember.Click += new System.EventHandler(this.cmiEditMember_Click);
			// 
			// miMemberPayment2
			// 
			this.miMemberPayment2.Index = 1;
			this.miMemberPayment2.Text = "Make a Payment for This Member Only";
			this.miMemberPayment2.Click += new System.EventHandler(this.miMemberPayment_Click);
			// 
			// cmiViewMemberPayments
			// 
			this.cmiViewMemberPayments.Index = 2;
			this.cmiViewMemberPayments.Text = "View Member Payments";
			this.cmiViewMemberPayments.Click += new System.EventHandler(this.cmiViewMemberPayments_Click);
			// 
			// miPrimaryHirer
			// 
			this.miPrimaryHirer.Index = 3;
			this.miPrimaryHirer.Text = "Make Primary Hirer";
			this.miPrimaryHirer.Click += new System.EventHandler(this.miPrimaryHirer_Click);
			// 
			// mnuViewSettings
			// 
			this.mnuViewSettings.Index = 4;
			this.mnuViewSettings.Text = "View Settings";
			this.mnuViewSettings.Click += new System.EventHandler(this.mnuViewSettings_Click);
			// 
			// Label1
			// 
			this.Label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Label1.Location = new System.Drawing.Point(512, 8);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(128, 16);
			this.Label1.TabIndex = 30;
			this.Label1.Text = "Scan Stock Barcode";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtBarcode
			// 
			this.txtBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtBarcode.Enabled = false;
			this.txtBarcode.Location = new System.Drawing.Point(512, 24);
			this.txtBarcode.Name = "txtBarcode";
			this.txtBarcode.Size = new System.Drawing.Size(168, 20);
			this.txtBarcode.TabIndex = 29;
			this.txtBarcode.Text = "";
			this.txtBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarcode_KeyDown);
			// 
			// tbarItems
			// 
			this.tbarItems.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						 this.tbtnAddItem,
																						 this.tbtnDeleteItem,
																						 this.tbtnEditItemPrice,
																						 this.tbtnPurchaseInterest});
			this.tbarItems.Dock = System.Windows.Forms.DockStyle.None;
			this.tbarItems.DropDownArrows = true;
			this.tbarItems.ImageList = this.ImageList1;
			this.tbarItems.Location = new System.Drawing.Point(0, 0);
			this.tbarItems.Name = "tbarItems";
			this.tbarItems.ShowToolTips = true;
			this.tbarItems.Size = new System.Drawing.Size(328, 42);
			this.tbarItems.TabIndex = 28;
			this.tbarItems.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbarItems_ButtonClick);
			// 
			// tbtnAddItem
			// 
			this.tbtnAddItem.ImageIndex = 6;
			this.tbtnAddItem.Text = "Add &Item";
			this.tbtnAddItem.ToolTipText = "Add an Item to the Current Member";
			// 
			// tbtnDeleteItem
			// 
			this.tbtnDeleteItem.ImageIndex = 5;
			this.tbtnDeleteItem.Text = "De&lete Item";
			this.tbtnDeleteItem.ToolTipText = "Delete the Current Item";
			// 
			// tbtnEditItemPrice
			// 
			this.tbtnEditItemPrice.ImageIndex = 4;
			this.tbtnEditItemPrice.Text = "Ite&m Price";
			this.tbtnEditItemPrice.ToolTipText = "Edit the Price of the Current Item";
			// 
			// tbtnPurchaseInterest
			// 
			this.tbtnPurchaseInterest.ImageIndex = 19;
			this.tbtnPurchaseInterest.Text = "Like to Buy";
			this.tbtnPurchaseInterest.ToolTipText = "Record Interest in Purchasing this Item When it is Sold Off";
			// 
			// pnlHire
			// 
			this.pnlHire.BackColor = System.Drawing.SystemColors.Control;
			this.pnlHire.Controls.Add(this.dgHireDetails);
			this.pnlHire.Controls.Add(this.tbarCurrentHire);
			this.pnlHire.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHire.Location = new System.Drawing.Point(0, 0);
			this.pnlHire.Name = "pnlHire";
			this.pnlHire.Size = new System.Drawing.Size(692, 128);
			this.pnlHire.TabIndex = 31;
			// 
			// Splitter1
			// 
			this.Splitter1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.Splitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
			this.Splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.Splitter1.Location = new System.Drawing.Point(0, 128);
			this.Splitter1.Name = "Splitter1";
			this.Splitter1.Size = new System.Drawing.Size(692, 4);
			this.Splitter1.TabIndex = 31;
			this.Splitter1.TabStop = false;
			// 
			// pnlBottom
			// 
			this.pnlBottom.BackColor = System.Drawing.SystemColors.Control;
			this.pnlBottom.Controls.Add(this.pnlItems);
			this.pnlBottom.Controls.Add(this.Splitter2);
			this.pnlBottom.Controls.Add(this.pnlMembers);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBottom.Location = new System.Drawing.Point(0, 132);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(692, 394);
			this.pnlBottom.TabIndex = 31;
			// 
			// pnlItems
			// 
			this.pnlItems.BackColor = System.Drawing.SystemColors.Control;
			this.pnlItems.Controls.Add(this.Label1);
			this.pnlItems.Controls.Add(this.txtBarcode);
			this.pnlItems.Controls.Add(this.tbarItems);
			this.pnlItems.Controls.Add(this.dgHireItems);
			this.pnlItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlItems.Location = new System.Drawing.Point(0, 196);
			this.pnlItems.Name = "pnlItems";
			this.pnlItems.Size = new System.Drawing.Size(692, 198);
			this.pnlItems.TabIndex = 30;
			// 
			// Splitter2
			// 
			this.Splitter2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.Splitter2.Cursor = System.Windows.Forms.Cursors.HSplit;
			this.Splitter2.Dock = System.Windows.Forms.DockStyle.Top;
			this.Splitter2.Location = new System.Drawing.Point(0, 192);
			this.Splitter2.Name = "Splitter2";
			this.Splitter2.Size = new System.Drawing.Size(692, 4);
			this.Splitter2.TabIndex = 33;
			this.Splitter2.TabStop = false;
			// 
			// pnlMembers
			// 
			this.pnlMembers.BackColor = System.Drawing.SystemColors.Control;
			this.pnlMembers.Controls.Add(this.txtCustomerCode);
			this.pnlMembers.Controls.Add(this.Label2);
			this.pnlMembers.Controls.Add(this.dgGroupMembers);
			this.pnlMembers.Controls.Add(this.tbarGroupMembers);
			this.pnlMembers.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlMembers.Location = new System.Drawing.Point(0, 0);
			this.pnlMembers.Name = "pnlMembers";
			this.pnlMembers.Size = new System.Drawing.Size(692, 192);
			this.pnlMembers.TabIndex = 29;
			// 
			// txtCustomerCode
			// 
			this.txtCustomerCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCustomerCode.Enabled = false;
			this.txtCustomerCode.Location = new System.Drawing.Point(576, 20);
			this.txtCustomerCode.Name = "txtCustomerCode";
			this.txtCustomerCode.Size = new System.Drawing.Size(112, 20);
			this.txtCustomerCode.TabIndex = 34;
			this.txtCustomerCode.Text = "";
			this.txtCustomerCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCustomerCode_KeyDown);
			// 
			// Label2
			// 
			this.Label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Label2.Location = new System.Drawing.Point(576, 4);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(104, 16);
			this.Label2.TabIndex = 33;
			this.Label2.Text = "Scan Customer";
			// 
			// PrintTimer
			// 
			this.PrintTimer.Interval = 500;
			this.PrintTimer.Tick += new System.EventHandler(this.PrintTimer_Tick);
			// 
			// ClearScreenTimer
			// 
			this.ClearScreenTimer.Tick += new System.EventHandler(this.ClearScreenTimer_Tick);
			// 
			// TfrmHireMain
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(pnlBottom);
            this.Controls.Add(Splitter1);
            this.Controls.Add(pnlHire);
            this.Name = "TfrmHireMain";
            this.Size = new System.Drawing.Size(692, 526);
            this.Load += new System.EventHandler(this.TfrmHireMain_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgHireDetails)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgGroupMembers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgHireItems)).EndInit();
			this.pnlHire.ResumeLayout(false);
			this.pnlBottom.ResumeLayout(false);
			this.pnlItems.ResumeLayout(false);
			this.pnlMembers.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		
		
		/// <summary>
		/// Builds the frame on the given EcoSpace, starts it blank, and drops grid columns for
		/// features the system defaults turn off.
		/// </summary>
		public TfrmHireMain(IHireEcoSpace aEcoSpace) : 
				base(aEcoSpace)
		{
			// Must run first, since every control used below is created here.
			this.InitializeComponent();
			
			//
			// Check the Lite Version
			//
			if (frmMain.SystemDefaults.LiteVersion)
			{
				// For the lite version only the tooltip is set here; nothing in this constructor
				// changes the barcode box itself.
				this.ToolTip1.SetToolTip(this.txtBarcode, "Barcodes Are Not Available in the Lite Version");
			}
			// Starts with no hire: rhRoot is cleared, member and item binding is suspended, and
			// hire-level actions are disabled.
			this.BlankHireDetails();
			
			
			
			//
			// Don't Allow Tax/Bond Colums if Not Set
			//
			if (!frmMain.SystemDefaults.Country.UseStateTax())
			{
				// Removing the column styles hides the tax-inclusive totals from the hire and
				// member grids when the country uses no state tax.
				this.tsHire.GridColumnStyles.Remove(this.colTotalIncTax);
				this.tsMembers.GridColumnStyles.Remove(this.colMemberIncTax);
			}
			if (!frmMain.SystemDefaults.UseCashBond)
			{
				// Without cash bonds, the bond columns are removed from all three grids.
				this.tsHire.GridColumnStyles.Remove(this.colTotalBond);
				this.tsMembers.GridColumnStyles.Remove(this.colMemberBond);
				this.tsItems.GridColumnStyles.Remove(this.colBond);
			}
		}
		
		/// <summary>
		/// Parameterless constructor that only builds the controls; it skips the blank start and
		/// the column removal done by the other constructor.
		/// </summary>
		public TfrmHireMain() : 
				base()
		{
			
			this.InitializeComponent();
		}
		
		/// <summary>
		/// Runs when the find dialog closes; a null SelectedHire means nothing was picked, and the
		/// screen stays as it was.
		/// </summary>
		private void FindHire_Closed(System.Object sender, System.EventArgs e)
		{
			if (((TFindHire)sender).SelectedHire != null)
			{
				this.SetCurrentHire(((TFindHire)sender).SelectedHire);
			}
		}
		
		/// <summary>
		/// After the new-hire dialog closes, loads the new hire. A hire that was not imported opens
		/// TFindCustomer in add-new mode for its first member. An imported hire that has members
		/// but no group name takes the first member's last name.
		/// </summary>
		private void NewHire_Closed(System.Object sender, System.EventArgs e)
		{
			if (((TfrmNewHire)sender).NewHire != null)
			{
				Hire aHire = ((TfrmNewHire)sender).NewHire;
				this.SetCurrentHire(aHire);
				if (!((TfrmNewHire)sender).Imported)
				{
					TFindCustomer aFindCust = (new TFindCustomer(this.EcoSpace, aHire) );
					aFindCust.AddNewCustomer = true;
					aFindCust.Closed += new System.EventHandler(this.NewMember_Closed);
					aFindCust.Show(this);
				}
				else if (aHire.GroupName.Length == 0 && aHire.Members.Count > 0)
					aHire.GroupName = ((Customer)((GroupMember)aHire.Members[0]).MemberCustomer).LastName;
			}
			// Focus returns to the member grid whether or not a hire was created.
			this.ActiveControl = this.dgGroupMembers;
		}
		
		/// <summary>
		/// Adds the chosen customer only on OK, passing AddNewCustomer on so that AddNewMember
		/// skips its confirm-details prompt for a customer just created. The dialog is disposed in
		/// every case.
		/// </summary>
		private void NewMember_Closed(System.Object sender, System.EventArgs e)
		{
			TFindCustomer FindCust = sender as TFindCustomer;
			if (FindCust.DialogResult == DialogResult.OK)
			{
				Customer Cust = FindCust.FindCustomer;
				this.AddNewMember(Cust, FindCust.AddNewCustomer);
			}
			(sender as TFindCustomer).Dispose();
			this.ActiveControl = this.dgGroupMembers;
		}
		
		/// <summary>
		/// On OK, refreshes the item list and, when the grid row count equals the member's
		/// MemberItems count, selects the last row; with 3 items Position becomes 2.
		/// </summary>
		private void NewItem_Closed(System.Object sender, System.EventArgs e)
		{
			if ((sender as TfrmAddHireItem ).DialogResult == DialogResult.OK)
			{
				// The list is rebuilt first so that the currency manager count includes the item
				// just added before it is compared.
				this.ehItems.EnsureBindingList();
				if (this.cmhMembers.Element != null && this.cmhItems.Element != null)
				{
					int aItems = ((GroupMember)(this.cmhMembers.Element.AsObject)).MemberItems.Count;
					if (this.cmhItems.CurrencyManager.Count == aItems)
						this.cmhItems.Position = aItems - 1;
				}
				this.SetButtons();
			}
			this.ActiveControl = this.dgGroupMembers;
		}
		
		/// <summary>
		/// Maps the clicked button's index in tbarCurrentHire to an action; indexes 0 to 10 follow
		/// the button order set in InitializeComponent, and any other index does nothing.
		/// </summary>
		private void tbarCurrentHire_ButtonClick(System.Object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch (this.tbarCurrentHire.Buttons.IndexOf(e.Button))
			{
				case 0:  { this.FindHire_Click();
				break;}
				
				case 1:  { this.NewHire_Click();
				break;}
				
				case 2:  { this.EditHire_Click();
				break;}
				
				case 3:  { this.HirePrice_Click();
				break;}
				
				case 4:  { this.Payment_Click();
				break;}
				
				case 5:  { this.PrintDocket_Click();
				break;}
				
				case 6:  { this.Comments_Click();
				break;}
				
				case 7:  { this.Pickup_Click();
				break;}
				
				case 8:  { this.Return_Click();
				break;}
				
				case 9:  { this.DeleteHire();
				break;}
				
				case 10:  { this.Other_Click();
				break;}
				
			}
		}
		
		/// <summary>
		/// Same index dispatch for the member toolbar, with indexes 0 to 6.
		/// </summary>
		private void tbarGroupMembers_ButtonClick(System.Object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch (this.tbarGroupMembers.Buttons.IndexOf(e.Button))
			{
				case 0:  { this.AddMember_Click();
				break;}
				
				case 1:  { this.CreateMember_Click();
				break;}
				
				case 2:  { this.ImportMember_Click();
				break;}
				
				case 3:  { this.DeleteMember_Click();
				break;}
				
				case 4:  { this.EditMemberPrice_Click();
				break;}
				
				case 5:  { this.UseChildPrice_Click();
				break;}
				
				case 6:  { this.MemberOther_Click();
				break;}
				
			}
		}
		
		/// <summary>
		/// Same index dispatch for the items toolbar, with indexes 0 to 3.
		/// </summary>
		private void tbarItems_ButtonClick(System.Object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch (this.tbarItems.Buttons.IndexOf(e.Button))
			{
				case 0:  { this.AddItem_Click();
				break;}
				
				case 1:  { this.DeleteItem_Click();
				break;}
				
				case 2:  { this.EditItemPrice_Click();
				break;}
				
				case 3:  { this.PurchaseInterest_Click();
				break;}
				
			}
		}
		
		/// <summary>
		/// Hooks member-row changes at load time, when the grid's BindingContext can return the
		/// currency manager for ehMembers; MemberInHire later uses the same manager.
		/// </summary>
		private void TfrmHireMain_Load(System.Object sender, System.EventArgs e)
		{
			this.cmMember = this.dgGroupMembers.BindingContext[this.ehMembers] as CurrencyManager;
			this.cmMember.PositionChanged += new System.EventHandler(this.MemberGridRowChanged);
			this.ActiveControl = this.dgGroupMembers;
			
			// Change the Menu Item Text for Formal Hire
			if (frmMain.SystemDefaults.FormalWearHire)
			{
				// For formal wear hire the menu shows measurements, and Settings_Click then checks
				// SuitDetail instead of boarder or skier details.
				this.mnuViewSettings.Text = "View Measurements";
			}
		}
		
		/// <summary>
		/// Restores the docket button after printing and stops itself, so it fires once per print.
		/// </summary>
		private void PrintTimer_Tick(System.Object sender, System.EventArgs e)
		{
			this.tbtnPrintDocket.Pushed = false;
			// Layout is suspended around the text change so that the toolbar re-measures the
			// button once.
			this.tbarCurrentHire.SuspendLayout();
			this.tbtnPrintDocket.Text = "Docket";
			this.tbarCurrentHire.ResumeLayout();
			this.PrintTimer.Stop();
		}
		
		private void txtBarcode_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Acts only on Enter, only with a member selected, and only after OKToAddItems has
			// passed its prompts.
			if (e.KeyCode == Keys.Enter && this.cmhMembers.Element != null && this.OKToAddItems())
			{
				GroupMember Member = (GroupMember)this.cmhMembers.Element.AsObject;
				TfrmAddHireItem AddItemForm = (new TfrmAddHireItem(this.EcoSpace, Member, this.txtBarcode.Text.ToUpper()) );
				
				// Refreshes the item list and the member-dependent buttons, then empties the box
				// so the next scan starts clean.
				this.ehItems.EnsureBindingList();
				this.SetButtons();
				this.txtBarcode.Text = "";
			}
		}
		
		private void ClearScreenTimer_Tick(System.Object sender, System.EventArgs e)
		{
			// Disabling first makes the timer one-shot; it then resets the items caption, repaints
			// the hire and member grids, and recomputes the buttons after BlankHireDetails has
			// run.
			this.ClearScreenTimer.Enabled = false;
			this.dgHireItems.CaptionText = "Hire Items";
			this.dgHireDetails.Invalidate();
			this.dgGroupMembers.Invalidate();
			this.SetButtons();
		}
		
		private void txtCustomerCode_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Needs a loaded hire. An unknown number gives null, and the text is left in place so
			// it can be corrected.
			if (e.KeyCode == Keys.Enter && this.HireLoaded())
			{
				Customer Cust = frmMain.Utility.GetCustomerFromNumber(this.txtCustomerCode.Text);
				if (Cust != null)
				{
					this.AddNewMember(Cust, false);
					this.txtCustomerCode.Text = "";
				}
			}
		}
		
		/// <summary>
		/// Opens the status-change history for the loaded hire; BlankHireDetails disables this item
		/// while no hire is loaded.
		/// </summary>
		private void cmiHistory_Click(System.Object sender, System.EventArgs e)
		{
			TfrmStatusChanges aStatusChange = new TfrmStatusChanges(this.EcoSpace, this.CurrentHire);
			aStatusChange.Show(this);
		}
		
		/// <summary>
		/// Shows the hire's scanned image in a scrolling dialog, or an error box when no HireImage
		/// is attached.
		/// </summary>
		private void cmiViewImage_Click(System.Object sender, System.EventArgs e)
		{
			if (this.CurrentHire.HireImage == null)
			    uUtilities.GraniteErrorBox("No Image Stored for This Hire");
			else
			{
				TImageDialog ViewPic = (new TImageDialog() );
				ViewPic.Text = "Image for Hire: " + this.CurrentHire.GroupNumber + " Group Name: " + this.CurrentHire.GroupName;
				// ScannedImage is held as bytes and converted to an Image for display.
				ViewPic.Picture = uUtilities.ByteArrayToImage(this.CurrentHire.HireImage.ScannedImage);
				ViewPic.AutoScroll = true;
				ViewPic.Show(this);
			}
		}
		
		private void cmiEditMember_Click(System.Object sender, System.EventArgs e)
		{
			this.EditMember_Click();
		}
		
		private void cmiViewMemberPayments_Click(System.Object sender, System.EventArgs e)
		{
			this.MemberPayments_Click();
		}
		
		/// <summary>
		/// Shared by the Payment menu and the member Other menu; opens TfrmPayment for the selected
		/// member, and PaymentForm_Closed may clear the screen afterwards.
		/// </summary>
		private void miMemberPayment_Click(System.Object sender, System.EventArgs e)
		{
			if (this.cmhMembers.Element.AsObject != null)
			{
				TfrmPayment NewForm;
				GroupMember Member = (GroupMember)this.cmhMembers.Element.AsObject;
				NewForm = (new TfrmPayment(this.EcoSpace, Member) );
				NewForm.Closed += new System.EventHandler(this.PaymentForm_Closed);
				NewForm.Show(this);
			}
		}
		
		/// <summary>
		/// Opens the payment form for the whole hire rather than for one member.
		/// </summary>
		private void miGroupPayment_Click(System.Object sender, System.EventArgs e)
		{
			TfrmPayment NewForm = (new TfrmPayment(this.EcoSpace, this.CurrentHire) );
			NewForm.Closed += new System.EventHandler(this.PaymentForm_Closed);
			NewForm.Show(this);
		}
		
		/// <summary>
		/// Makes the selected member the hire's primary hirer. If their last name is non-empty and
		/// differs from the group name, it offers to rename the group, and after a rename it offers
		/// to reprint the docket.
		/// </summary>
		private void miPrimaryHirer_Click(System.Object sender, System.EventArgs e)
		{
			if (this.cmhMembers.Element.AsObject != null)
			{
				GroupMember Member = (GroupMember)this.cmhMembers.Element.AsObject;
				this.CurrentHire.PrimaryHirer = Member;
				if (((Customer)Member.MemberCustomer).LastName.Length > 0 &&
					((Customer)Member.MemberCustomer).LastName != Member.MemberHire.GroupName)
				{
					if (uUtilities.GraniteYesNoBox("Change group name to " + ((Customer)Member.MemberCustomer).LastName + "?"))
					{
						Member.MemberHire.GroupName = ((Customer)Member.MemberCustomer).LastName;
						if (uUtilities.GraniteYesNoBox("Print new docket?"))
						{
							this.PrintDocket_Click();
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Modal lookup; the hire is loaded only when the dialog returns OK.
		/// </summary>
		private void miGroupNumber_Click(System.Object sender, System.EventArgs e)
		{
			TLoadHireByGroup aLoadHire = (new TLoadHireByGroup(this.EcoSpace) );
			if (aLoadHire.ShowDialog(this) == DialogResult.OK)
				this.SetCurrentHire(aLoadHire.SelectedHire);
		}
		
		/// <summary>
		/// Same as the group-number lookup, but the hire is found from a stock barcode.
		/// </summary>
		private void miLoadHireByBarcode_Click(System.Object sender, System.EventArgs e)
		{
			TLoadHireByStockBarcode aLoadHire = (new TLoadHireByStockBarcode(this.EcoSpace) );
			if (aLoadHire.ShowDialog(this) == DialogResult.OK)
				this.SetCurrentHire(aLoadHire.SelectedHire);
		}
		
		/// <summary>
		/// Lists payments for the whole hire, not for a single member.
		/// </summary>
		private void miGroupPaymentHistory_Click(System.Object sender, System.EventArgs e)
		{
			TMemberPayments MemberPaymentForm = (new TMemberPayments(this.EcoSpace, this.CurrentHire) );
			MemberPaymentForm.Show(this);
		}
		
		private void mnuViewSettings_Click(System.Object sender, System.EventArgs e)
		{
			this.Settings_Click();
		}
		
		/// <summary>
		/// Asks whether to print or preview. ButtonPressed 1 prints and marks the button as
		/// printing, and 2 shows a preview; any other value does nothing beyond building the
		/// printer object.
		/// </summary>
		internal void PrintDocket_Click()
		{
			if (!this.HireLoaded())
			    return;
			
			TOptionBox OptPrint = (new TOptionBox("Docket Destination", "Print or Preview Docket?", "&Print", "P&review") );
			OptPrint.ShowDialog(this);
			
			TAgreementPrinter AgrPrint = (new TAgreementPrinter(this.EcoSpace, this.CurrentHire) );
			if (OptPrint.ButtonPressed == 1)
			{
				AgrPrint.PrintAgreement();
				this.tbtnPrintDocket.Pushed = true;
				this.tbtnPrintDocket.Text = "Printing..";
                // DoEvents lets the pushed state and the new text paint before the timer starts
                // its 500 ms countdown to reset them.
                Application.DoEvents();
                this.PrintTimer.Start();
			}
			if (OptPrint.ButtonPressed == 2)
			{
				this.tbtnPrintDocket.Pushed = false;
				AgrPrint.ShowPreview();
			}
		}
		
		/// <summary>
		/// Called by SetCurrentHire once rhRoot holds a hire. It undoes BlankHireDetails by
		/// rebuilding the three lists, resuming the binding that was suspended, and enabling the
		/// hire-level buttons and scan boxes, then it warns if the hire is late.
		/// </summary>
		internal void DisplayHireDetails()
		{
			this.ehRoot.EnsureBindingList();
			this.ehMembers.EnsureBindingList();
			this.ehItems.EnsureBindingList();
			
			// Resumes the binding suspended by BlankHireDetails, then repaints each grid so it
			// shows the new hire's rows.
			this.cmhMembers.CurrencyManager.ResumeBinding();
			this.dgGroupMembers.Refresh();
			this.cmhItems.CurrencyManager.ResumeBinding();
			this.dgHireItems.Refresh();
			
			this.tbtnAddMember.Enabled = true;
			this.tbtnCreateCustomer.Enabled = true;
			this.tbtnImportMember.Enabled = true;
			this.tbtnEditHire.Enabled = true;
			this.tbtnComments.Enabled = true;
			this.tbtnPickup.Enabled = true;
			this.tbtnReturn.Enabled = true;
			this.tbtnDeleteHire.Enabled = true;
			this.cmiHistory.Enabled = true;
			this.cmiViewImage.Enabled = true;
			this.tbtnPrintDocket.Enabled = true;
			this.txtBarcode.Enabled = true;
			this.txtCustomerCode.Enabled = true;
			
			// SetButtons handles the member- and item-dependent buttons, which follow the current
			// rows rather than whether a hire is loaded.
			this.SetButtons();
			this.ActiveControl = this.dgGroupMembers;
			// Late means not every item is returned and the return date is before today, so a hire
			// due today is not late.
			if (!this.CurrentHire.AllItemsReturned &&
				this.CurrentHire.ReturnDate < DateTime.Today)
			{
				uUtilities.GraniteInfoBox("This Hire Is Late! It Was Due to be Returned on " + this.CurrentHire.ReturnDate.ToString("d"));
			}
		}
		
		/// <summary>
		/// Needs the EDITHIREPRICE right and a loaded hire; once every item is returned it also
		/// needs EDITPRICEPOSTRETURN. Reuses TfrmNewHire in edit mode on the current hire.
		/// </summary>
		internal void EditHire_Click()
		{
			if (!frmMain.SystemAccess.AccessOK("EDITHIREPRICE", this.ParentForm))
			    return;
			if (!this.HireLoaded())
			    return;
			
			if (!this.CurrentHire.AllItemsReturned ||
				frmMain.SystemAccess.AccessOK("EDITPRICEPOSTRETURN", this.ParentForm))
			{
				TfrmNewHire aHireForm = new TfrmNewHire(this.EcoSpace,this.CurrentHire);
				aHireForm.Show(this);
			}
		}
		
		/// <summary>
		/// Opens the comments form for the loaded hire.
		/// </summary>
		internal void Comments_Click()
		{
			if (!this.HireLoaded())
				return;
			TfrmComments aComments = (new TfrmComments(this.EcoSpace, this.CurrentHire) );
			aComments.Show(this);
		}
		
		/// <summary>
		/// Runs the search before showing, so the dialog opens with results; the choice is handled
		/// in FindHire_Closed.
		/// </summary>
		internal void FindHire_Click()
		{
			TFindHire aFindHire = (new TFindHire(this.EcoSpace) );
			aFindHire.ExecuteExpression();
			aFindHire.Closed += new System.EventHandler(this.FindHire_Closed);
			aFindHire.Show(this);
		}
		
		/// <summary>
		/// When AskToImport is off the dialog's import option is suppressed; the result is handled
		/// in NewHire_Closed.
		/// </summary>
		internal void NewHire_Click()
		{
			TfrmNewHire aNewHire = new TfrmNewHire(this.EcoSpace);
			if (!frmMain.SystemDefaults.AskToImport)
			    aNewHire.NoImport = true;
			aNewHire.Closed += new System.EventHandler(this.NewHire_Closed);
			aNewHire.Show(this);
		}
		
		/// <summary>
		/// Opens the status-change form in PICKUP mode; no Closed handler is attached, so the
		/// screen stays loaded after a pickup.
		/// </summary>
		internal void Pickup_Click()
		{
			if (!this.HireLoaded())
			    return;
			TfrmStatusChange aPickup = (new TfrmStatusChange(this.EcoSpace, this.CurrentHire, "PICKUP") );
			aPickup.Show(this);
		}
		
		/// <summary>
		/// Warns when the current time is before the pickup date. After the RETURN form closes,
		/// StatusForm_Closed clears the screen if every item is returned.
		/// </summary>
		internal void Return_Click()
		{
			if (!this.HireLoaded())
			    return;
			if (DateTime.Now < this.CurrentHire.PickupDate &&
				!uUtilities.GraniteYesNoBox("This Hire Is Not Due to Be Picked Up.\r\rAre You Sure You Want to Return a Hire That Shouldn't Have Been Picked Up Yet?"))
				return;
			TfrmStatusChange aPickup = (new TfrmStatusChange(this.EcoSpace, this.CurrentHire, "RETURN") );
			aPickup.Closed += new System.EventHandler(this.StatusForm_Closed);
			aPickup.Show(this);
		}
		
		/// <summary>
		/// Payment for the whole hire; PaymentForm_Closed decides whether to clear the screen.
		/// </summary>
		internal void Payment_Click()
		{
			if (!this.HireLoaded())
			    return;
			TfrmPayment aPayment = (new TfrmPayment(this.EcoSpace, this.CurrentHire) );
			aPayment.Closed += new System.EventHandler(this.PaymentForm_Closed);
			aPayment.Show(this);
		}
		
		/// <summary>
		/// Finds an existing customer, and NewMember_Closed adds them to the hire.
		/// </summary>
		internal void AddMember_Click()
		{
			if (!this.HireLoaded())
				return;
			TFindCustomer aFindCust = (new TFindCustomer(this.EcoSpace, this.CurrentHire) );
			aFindCust.Closed += new System.EventHandler(this.NewMember_Closed);
			aFindCust.Show(this);
		}
		
		/// <summary>
		/// Finds a customer whose member and items will be imported; ImportMember_Closed does the
		/// work.
		/// </summary>
		internal void ImportMember_Click()
		{
			if (!this.HireLoaded())
				return;
			TFindCustomer aFindCust = (new TFindCustomer(this.EcoSpace, this.CurrentHire) );
			aFindCust.Closed += new System.EventHandler(this.ImportMember_Closed);
			aFindCust.Show(this);
		}
		
		/// <summary>
		/// In formal wear mode, a member with SuitDetail opens TfrmMemberSettings; in other modes,
		/// a member with boarder or skier details does. Any other member gets TMemberDetails to
		/// collect the details, then their price is recalculated with the system's extra-day and
		/// package options and saved.
		/// </summary>
		internal void Settings_Click()
		{
			if (frmMain.SystemDefaults.LiteVersion)
			{
				uUtilities.GraniteInfoBox("DIN Settings Are Not Available in the Lite Version");
				return;
			}
			if (this.cmhMembers.Element == null)
				return;
			GroupMember aMember = (GroupMember)this.cmhMembers.Element.AsObject;
			if ((frmMain.SystemDefaults.FormalWearHire &&
				aMember.SuitDetail != null) ||
				(!frmMain.SystemDefaults.FormalWearHire &&
				(aMember.MemberBoarder != null || aMember.MemberSkier != null)))
			{
				TfrmMemberSettings aMemberSettings = (new TfrmMemberSettings(this.EcoSpace, (GroupMember)(this.cmhMembers.Element.AsObject)) );
				aMemberSettings.Show(this);
			}
			else
			{
				TMemberDetails aDetails = (new TMemberDetails(this.EcoSpace, this.ParentForm) );
				aDetails.GetExtraMemberDetails(aMember);
				aMember.CalculatePrice(frmMain.SystemDefaults.UseExtraDays, frmMain.SystemDefaults.UseInAdditionToPackagePrice);
				this.EcoSpace.UpdateDatabase();
				// Refreshes the child/adult caption after the recalculation.
				this.Set_tbtnUseChildPriceText();
			}
		}
		/// <summary>
		/// Members with payments cannot be deleted. Members with items go through
		/// DeleteMemberAndItems, which asks with the item count; the rest are confirmed and deleted
		/// at once.
		/// </summary>
		internal void DeleteMember_Click()
		{
			if (this.cmhMembers.Element != null)
			{
				GroupMember aMember = (GroupMember)this.cmhMembers.Element.AsObject;
				if (aMember.MemberPayments.Count > 0)
					uUtilities.GraniteInfoBox("Cannot Delete This Member. They Have Made Payments.");
				else if (aMember.MemberItems.Count > 0)
					this.DeleteMemberAndItems(aMember);
				else if (uUtilities.GraniteYesNoBox("Delete " + ((Customer)aMember.MemberCustomer).FullName + " From This Hire?"))
				{
					aMember.AsIObject().Delete();
					this.EcoSpace.UpdateDatabase();
				}
			}
			this.SetButtons();
		}
		
		/// <summary>
		/// Needs a selected member and OKToAddItems to pass; NewItem_Closed selects the new row.
		/// </summary>
		internal void AddItem_Click()
		{
			if (this.cmhMembers.Element != null &&
				this.OKToAddItems())
			{
				TfrmAddHireItem AddItemForm;
				GroupMember Member = (GroupMember)this.cmhMembers.Element.AsObject;
				AddItemForm = (new TfrmAddHireItem(this.EcoSpace, Member) );
				AddItemForm.Closed += new System.EventHandler(this.NewItem_Closed);
				AddItemForm.Show(this);
			}
		}
		
		/// <summary>
		/// Package headers cannot be deleted directly, and returned items cannot be deleted at all.
		/// An item already picked up needs a second confirmation unless the booking and pickup
		/// dates are equal. If it is the member's only boot and they have skier details, boot size
		/// and DIN are reset to 0.
		/// </summary>
		internal void DeleteItem_Click()
		{
			if (this.cmhItems.Element != null)
			{
				HiredItem Item = (HiredItem)this.cmhItems.Element.AsObject;
				StockItem aStockItem = Item.HiredStockItem;
				if (aStockItem.ParentStock is Package)
					uUtilities.GraniteInfoBox("Can Not Delete a Package. Delete the Package Items.");
				else
				{
					// Captured before the item is deleted; a category with packages means the
					// member's package pricing is recalculated afterwards.
					bool IsPackage = aStockItem.ParentStock.StockCategory.Packages.Count > 0;
					if (uUtilities.GraniteYesNoBox("Delete Item " + aStockItem.ParentStock.StockDescription + " " + aStockItem.ItemSize))
					{
						if (Item.Returned)
							uUtilities.GraniteErrorBox("This Item Has Been Returned\r\nYou Cannot Delete an Item That Has Been Returned");
						else if (!Item.PickedUp ||
							this.CurrentHire.BookingDate == this.CurrentHire.PickupDate ||
							uUtilities.GraniteYesNoBox("This Item Has Already Been Picked Up.\r\nAre You Sure You Want To Delete It?\r\n\r\nSelect YES for a Swap or Cancelation, NO to Cancel"))
						{
							// GetBootCount still counts this item, so a count of 1 means it is the
							// last boot.
							if (Item.HiredStockItem.ParentStock.StockCategory.IsBoot && Item.ItemMember.MemberSkier != null && this.GetBootCount(Item.ItemMember) == 1)
							{
								Skier S = Item.ItemMember.MemberSkier as Skier;
								S.BootSize = 0;
								S.DIN = 0;
							}
							((Elrevia.Eco.ObjectRepresentation.IObject)this.cmhItems.Element).Delete();
							if (IsPackage && this.cmhMembers.Element != null)
							{
								GroupMember aMember = (GroupMember)this.cmhMembers.Element.AsObject;
								aMember.CalculatePrice(frmMain.SystemDefaults.UseExtraDays, frmMain.SystemDefaults.UseInAdditionToPackagePrice);
							}
							this.EcoSpace.UpdateDatabase();
							this.ehItems.EnsureBindingList();
							// DoEvents lets the grid settle, so cmhItems.Element reflects the row
							// left after deletion before the button state is set.
							Application.DoEvents();
							this.tbtnDeleteItem.Enabled = this.cmhItems.Element != null;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Toggles UseAdultPrice, recalculates and saves the price, then flips the button caption
		/// to offer the other choice.
		/// </summary>
		internal void UseChildPrice_Click()
		{
			if (this.cmhMembers.Element != null)
			{
				GroupMember aMember = (GroupMember)this.cmhMembers.Element.AsObject;
				aMember.UseAdultPrice = !aMember.UseAdultPrice;
				aMember.CalculatePrice(frmMain.SystemDefaults.UseExtraDays, frmMain.SystemDefaults.UseInAdditionToPackagePrice);
				this.EcoSpace.UpdateDatabase();
				this.Set_tbtnUseChildPriceText();
			}
		}
		/// <summary>
		/// The caption names the action a click would take, so an adult-priced member shows Use
		/// Child Price. The text is left unchanged when no member is selected.
		/// </summary>
		internal void Set_tbtnUseChildPriceText()
		{
			if (this.cmhMembers.Element != null)
			{
				if (((GroupMember)(this.cmhMembers.Element.AsObject)).UseAdultPrice)
				    this.tbtnUseChildPrice.Text = "Use Child Price";
				else
				    this.tbtnUseChildPrice.Text = "Use Adult Price";
			}
		}
		/// <summary>
		/// Uses the same access rules as EditHire_Click, but checks the member's items. A
		/// percentage discount goes to ApplyPercentageDiscount and a fixed price to SetMemberPrice.
		/// Either one returns false when capped item discounts stop the target being reached, and
		/// the change is saved in both cases.
		/// </summary>
		internal void EditMemberPrice_Click()
		{
			if (!frmMain.SystemAccess.AccessOK("EDITHIREPRICE", this.ParentForm))
			    return;
			if (this.cmhMembers.Element == null)
			    return;
			GroupMember Member = (GroupMember)this.cmhMembers.Element.AsObject;
			
			if (!Member.AllItemsReturned || frmMain.SystemAccess.AccessOK("EDITPRICEPOSTRETURN", this.ParentForm))
			{
				TfrmChangePrice PriceChangeBox = (new TfrmChangePrice(Member.MemberPrice) );
				PriceChangeBox.Caption = "Change Price for " + ((Customer)Member.MemberCustomer).FullName;
				PriceChangeBox.SetLocation(this);
				if (PriceChangeBox.ShowDialog(this) == DialogResult.OK)
				{
					if (PriceChangeBox.UsePercentageDiscount)
					{
                        if (!Member.ApplyPercentageDiscount(PriceChangeBox.PercentageDiscount))
                        {
                            uUtilities.GraniteInfoBox("Could Not Apply Discount to All Items." + Environment.NewLine+
                                "Some Stock Items Have the Maximum Discount Percentage Capped" + Environment.NewLine + Environment.NewLine +
                                "You May Need to Edit Items to Get the Desired Price.");
                        }
					}
					else if (!Member.SetMemberPrice(PriceChangeBox.NewPrice))
                    {
                        uUtilities.GraniteInfoBox("Could Not Apply new Price to All Items Evenly." + Environment.NewLine +
                            "Some Stock Items Have the Maximum Discount Percentage Capped");
                    }
					this.EcoSpace.UpdateDatabase();
				}
			}
		}
		/// <summary>
		/// Stores the result as a Discount off ItemPrice: with ItemPrice 80, a percentage of 0.25
		/// gives 20.00, and a new price of 60 also gives 20. When the stock caps discounts, the
		/// dialog is given MaximumDiscount.
		/// </summary>
		internal void EditItemPrice_Click()
		{
			if (!frmMain.SystemAccess.AccessOK("EDITHIREPRICE", this.ParentForm))
			    return;
			if (this.cmhItems.Element == null)
			    return;
			HiredItem Item = (HiredItem)this.cmhItems.Element.AsObject;
			if (!Item.Returned || frmMain.SystemAccess.AccessOK("EDITPRICEPOSTRETURN", this.ParentForm))
			{
				TfrmChangePrice PriceChangeBox = (new TfrmChangePrice(Item.ActualPrice) );
				PriceChangeBox.Caption = "Change Price for " + Item.HiredStockItem.ParentStock.StockDescription;
				if (Item.HiredStockItem.ParentStock.CapDiscount)
					PriceChangeBox.MaximumDiscount = Item.HiredStockItem.ParentStock.MaximumDiscount;
				PriceChangeBox.SetLocation(this);
				if (PriceChangeBox.ShowDialog(this) == DialogResult.OK)
				{
					if (PriceChangeBox.UsePercentageDiscount)
					    Item.Discount = Math.Round(Item.ItemPrice * PriceChangeBox.PercentageDiscount, 2);
					else
					    Item.Discount = Item.ItemPrice - PriceChangeBox.NewPrice;
					this.EcoSpace.UpdateDatabase();
				}
			}
		}
		/// <summary>
		/// Records the member's customer as interested in buying the hired StockItem, but only if
		/// Address1, Suburb and Postcode are all non-empty.
		/// </summary>
		internal void PurchaseInterest_Click()
		{
			if (this.cmhItems.Element.AsObject != null)
			{
				Customer ThisCustomer;
				StockItem Item = ((HiredItem)(this.cmhItems.Element.AsObject)).HiredStockItem;
				ThisCustomer = ((GroupMember)(this.cmhMembers.Element.AsObject)).MemberCustomer;
				if (ThisCustomer.Address1 == "" || ThisCustomer.Suburb == "" || ThisCustomer.Postcode == "")
					uUtilities.GraniteInfoBox("Cannot Add This Customer to the Interested To Buy List, Because Their Addesss is Incomplete");
				else if (uUtilities.GraniteYesNoBox(this.ParentForm, "Record " + ThisCustomer.FullName + " as Interested in Buying " + Item.ParentStock.StockDescription + " " + Item.ItemSize + " When It Is Sold Off?"))
				{
					ThisCustomer.InterestedInPurchasing.Add(Item);
					this.EcoSpace.UpdateDatabase();
				}
			}
		}
		/// <summary>
		/// Recomputes everything that depends on the selected member or item. The items caption
		/// names the member, member buttons need cmhMembers.Element, and item buttons need
		/// cmhItems.Element. The member Edit Price button is enabled only when an item is selected.
		/// </summary>
		internal void SetButtons()
		{
			if (this.cmhMembers.Element != null)
			{
				GroupMember Member = (GroupMember)this.cmhMembers.Element.AsObject;
				this.dgHireItems.CaptionText = "Hire Items for " + ((Customer)Member.MemberCustomer).FullName;
			}
			else
			    this.dgHireItems.CaptionText = "Hire Items";
			this.tbtnDeleteMember.Enabled = this.cmhMembers.Element != null;
			this.tbtnUseChildPrice.Enabled = this.cmhMembers.Element != null;
			this.tbtnMemberOther.Enabled = this.cmhMembers.Element != null;
			this.Set_tbtnUseChildPriceText();
			
			this.tbtnEditMemberPrice.Enabled = this.cmhItems.Element != null;
			this.tbtnHirePrice.Enabled = this.cmhMembers.Element != null;
			
			this.tbtnPayments.Enabled = this.cmhMembers.Element != null;
			this.tbtnAddItem.Enabled = this.cmhMembers.Element != null;
			this.tbtnDeleteItem.Enabled = this.cmhItems.Element != null;
			this.tbtnEditItemPrice.Enabled = this.cmhItems.Element != null;
			this.tbtnPurchaseInterest.Enabled = this.cmhItems.Element != null;
		}
		
		/// <summary>
		/// Deletes items from the last index down to 0, so removing one never shifts an index still
		/// to be visited; for 3 items n runs 2, 1, 0. The member is deleted after its items, and
		/// one UpdateDatabase saves everything.
		/// </summary>
		internal void DeleteMemberAndItems(GroupMember aMember)
		{
			int n;
			if (uUtilities.GraniteYesNoBox(((Customer)aMember.MemberCustomer).FullName + " has Hired" + aMember.MemberItems.Count.ToString() + " Items." + "\r" + "Delete These Person and All Items Now?"))
			{
				for (n = aMember.MemberItems.Count - 1; n >= 0; n--)
				    aMember.MemberItems[n].AsIObject().Delete();
				aMember.AsIObject().Delete();
				this.EcoSpace.UpdateDatabase();
			}
		}
		/// <summary>
		/// Applies a percentage discount to every member, or spreads a new hire total across
		/// members in proportion to each member's FullPrice. In the fixed-price case, members with
		/// no items or a zero FullPrice are skipped.
		/// </summary>
		internal void HirePrice_Click()
		{
			if (!frmMain.SystemAccess.AccessOK("EDITHIREPRICE", this.ParentForm))
			    return;
			if (!this.HireLoaded())
			    return;
			if (this.CurrentHire.AllItemsReturned &&
				!frmMain.SystemAccess.AccessOK("EDITPRICEPOSTRETURN", this.ParentForm))
			    return;
			TfrmChangePrice PriceChangeBox = (new TfrmChangePrice(this.CurrentHire.TotalPrice) );
			PriceChangeBox.Caption = "Change Price for Entire Hire";
			PriceChangeBox.SetLocation(this);
			if (PriceChangeBox.ShowDialog(this) == DialogResult.OK)
			{
				double NewPrice;
				double MemberPrice = 0;
				for (int Mem = 0; Mem <= this.CurrentHire.Members.Count - 1; Mem++)
				{
					GroupMember Member = this.CurrentHire.Members[Mem];
					if (PriceChangeBox.UsePercentageDiscount)
					{
						Member.ApplyPercentageDiscount(PriceChangeBox.PercentageDiscount);
					}
					else if (Member.MemberItems.Count > 0 && Member.FullPrice != 0)
					{
						// For example, with hire FullPrice 300, members at 100 and 200, and a new
						// price of 250: the first member gets 250 times 1/3, rounded to 83.33 and
						// kept in MemberPrice, and the last gets 250 - 83.33 = 166.67, so rounding
						// leaves the total unchanged.
						double Multiplier = Member.FullPrice / this.CurrentHire.FullPrice;
						NewPrice = Math.Round(PriceChangeBox.NewPrice * Multiplier, 2);
						if (Mem == this.CurrentHire.Members.Count - 1)
						    NewPrice = PriceChangeBox.NewPrice - MemberPrice;
						else
						    MemberPrice += NewPrice;
						Member.SetMemberPrice(NewPrice);
					}
				}
				this.EcoSpace.UpdateDatabase();
			}
		}
		/// <summary>
		/// Lists payments made by the selected member only.
		/// </summary>
		internal void MemberPayments_Click()
		{
			
			if (this.cmhMembers.Element != null)
			{
				TMemberPayments MemberPaymentForm;
				GroupMember aMember = (GroupMember)this.cmhMembers.Element.AsObject;
				MemberPaymentForm = (new TMemberPayments(this.EcoSpace, aMember) );
				MemberPaymentForm.Show(this);
			}
		}
		/// <summary>
		/// Edits the selected member's customer record; EditCustomerForm_Closed may then reapply
		/// the customer's discount.
		/// </summary>
		internal void EditMember_Click()
		{
			TfrmNewCustomer EditPerson;
			if (this.cmhMembers.Element != null)
			{
				Customer Person = ((GroupMember)(this.cmhMembers.Element.AsObject)).MemberCustomer;
				EditPerson = (new TfrmNewCustomer(this.EcoSpace, Person) );
				EditPerson.Closed += new System.EventHandler(this.EditCustomerForm_Closed);
				EditPerson.Show(this);
			}
		}
		/// <summary>
		/// Alt F1 and any other caller reach the same blanking as after a completed return or
		/// payment.
		/// </summary>
		internal void ClearScreen_Click()
		{
			this.BlankHireDetails();
		}
		/// <summary>
		/// Clears rhRoot, which empties the dependent member and item handles, and suspends both
		/// currency managers so the grids show no rows. Hire-level actions are disabled, layout is
		/// suspended on the grids meanwhile, and ClearScreenTimer finishes with a delayed caption
		/// reset.
		/// </summary>
		internal void BlankHireDetails()
		{
			this.dgHireDetails.SuspendLayout();
			this.dgGroupMembers.SuspendLayout();
			this.dgHireItems.SuspendLayout();
			
			this.rhRoot.SetElement(null);
			this.cmhMembers.CurrencyManager.SuspendBinding();
			this.cmhItems.CurrencyManager.SuspendBinding();
			// With no element, SetButtons disables the member and item buttons and sets the plain
			// caption.
			this.SetButtons();
			
			this.tbtnAddMember.Enabled = false;
			this.tbtnImportMember.Enabled = false;
			this.tbtnCreateCustomer.Enabled = false;
			this.tbtnEditHire.Enabled = false;
			this.tbtnPrintDocket.Enabled = false;
			this.tbtnComments.Enabled = false;
			this.tbtnPickup.Enabled = false;
			this.tbtnReturn.Enabled = false;
			this.tbtnDeleteHire.Enabled = false;
			this.cmiHistory.Enabled = false;
			this.cmiViewImage.Enabled = false;
			
			this.dgHireDetails.ResumeLayout();
			this.dgGroupMembers.ResumeLayout();
			this.dgHireItems.ResumeLayout();
			this.ClearScreenTimer.Enabled = true;
		}
		/// <summary>
		/// After a return, a fully returned hire is cleared off the screen.
		/// </summary>
		internal void StatusForm_Closed(System.Object sender, System.EventArgs e)
		{
			if (this.CurrentHire.AllItemsReturned)
				this.BlankHireDetails();
			this.ActiveControl = this.dgGroupMembers;
		}
		/// <summary>
		/// Clears the screen when the payment form reports a zero balance with the bond assigned.
		/// </summary>
		internal void PaymentForm_Closed(System.Object sender, System.EventArgs e)
		{
			if ((sender as TfrmPayment).ZeroBalanceAndBondAssigned)
				this.BlankHireDetails();
			this.ActiveControl = this.dgGroupMembers;
		}
		/// <summary>
		/// When the customer's default discount changed, applies it to the member: directly if they
		/// have no items, otherwise after confirmation. DefaultDiscount is a whole percent, so 15
		/// becomes 0.15.
		/// </summary>
		internal void EditCustomerForm_Closed(System.Object sender, System.EventArgs e)
		{
			if ((sender as TfrmNewCustomer).DiscountChanged)
			{
				GroupMember Member = (GroupMember)this.cmhMembers.Element.AsObject;
				if (Member.MemberItems.Count == 0 ||
					uUtilities.GraniteYesNoBox("Customer Discount Has Been Changed.\r\nApply the Discount to the Member's Current Hire?"))
                    Member.ApplyPercentageDiscount(Member.MemberCustomer.DefaultDiscount / 100);
				this.EcoSpace.UpdateDatabase();
			}
			this.ActiveControl = this.dgGroupMembers;
		}

        /// <summary>
        /// Fired by cmMember when the member row moves; rebuilds the item list for the new member,
        /// then refreshes the buttons and the caption.
        /// </summary>
        internal void MemberGridRowChanged(object sender, EventArgs e)
        {
            Application.DoEvents();
            this.ehItems.EnsureBindingList();
            this.ehMembers.EnsureBindingList();
            this.SetButtons();
        }
        /// <summary>
        /// Needs EDITHIREPRICE, a loaded hire, a zero TotalBalance and no member holding items. The
        /// member payment links on each payment are deleted last first, then the hire itself;
        /// finally it saves and blanks the screen.
        /// </summary>
        internal void DeleteHire()
		{
			if (!frmMain.SystemAccess.AccessOK("EDITHIREPRICE", this.ParentForm))
			    return;
			if (!this.HireLoaded())
			    return;
			if (this.CurrentHire.TotalBalance != 0)
			{
				uUtilities.GraniteInfoBox("This Hire Still Has a Balance. Refund Any Payments First.");
				return;
			}
			bool MembersFilled = false;
			for (int MemCount = 0; MemCount <= this.CurrentHire.Members.Count - 1; MemCount++)
			{
				if (this.CurrentHire.Members[MemCount].MemberItems.Count > 0)
				{
					MembersFilled = true;
					break;
				}
			}
			if (MembersFilled)
			{
				uUtilities.GraniteInfoBox("One or More Members Still Has Items, Cannot Delete Hire.");
				return;
			}
			if (uUtilities.GraniteYesNoBox("Do You Really Want to Delete This Hire, Members and Payments Forever?"))
			{
				for (int p = 0; p <= this.CurrentHire.Payments.Count - 1; p++)
				{
					FinanceClassesUnit.Payment TempPayment = this.CurrentHire.Payments[p] as FinanceClassesUnit.Payment;
					for (int m = TempPayment.MembersPayment.Count - 1; m >= 0; m--)
					{
						TempPayment.MembersPayment[m].AsIObject().Delete();
					}
				}
				this.CurrentHire.AsIObject().Delete();
				this.EcoSpace.UpdateDatabase();
				this.BlankHireDetails();
			}
		}
		/// <summary>
		/// Opens the drop-down under the Other button when it is clicked on its body rather than
		/// its arrow; the x offset 60 * 10 = 600 is the left edge of button index 10.
		/// </summary>
		internal void Other_Click()
		{
			if (this.tbtnHireOther.DropDownMenu != null && !this.tbtnHireOther.Pushed)
			{
				this.tbtnHireOther.DropDownMenu.GetContextMenu().Show(this.tbarCurrentHire, new System.Drawing.Point(this.tbarCurrentHire.ButtonSize.Width * 10, this.tbarCurrentHire.ButtonSize.Height));
				this.tbtnHireOther.Parent.Invalidate();
			}
		}
		/// <summary>
		/// Both checks run even after the first is refused, so the user can see two prompts;
		/// declining either one returns false. A return date of today passes.
		/// </summary>
		internal bool OKToAddItems()
		{
			bool IsOk = true;
			
			if (this.CurrentHire.AllItemsReturned &&
				!uUtilities.GraniteYesNoBox("All Items on This Hire Have Been Returned.\r\nAre You Sure You Want to Add New Stock?"))
			    IsOk = false;
			if (this.CurrentHire.ReturnDate < DateTime.Today &&
				!uUtilities.GraniteYesNoBox("The Return Date for This Hire Has Already Passed.\r\nThe Only Stock You Should Add is a Late Fee or Similiar\r\n\r\nDo You Want To Continue?"))
			    IsOk = false;
			
			return IsOk;
		}
		/// <summary>
		/// A hire counts as loaded whenever rhRoot holds any element.
		/// </summary>
		internal bool HireLoaded()
		{
			return (this.rhRoot.Element != null);
		}
		/// <summary>
		/// Besides reporting membership, it selects the matching member row through cmMember, so
		/// AddNewMember leaves the existing member highlighted. Matching uses object.Equals on the
		/// customer.
		/// </summary>
		internal bool MemberInHire(Customer aCustomer)
		{
			bool IsInHire = false;
			for (int n = 0; n <= this.CurrentHire.Members.Count - 1; n++)
			{
				if (object.Equals(this.CurrentHire.Members[n].MemberCustomer, aCustomer))
				{
					this.cmMember.Position = this.ehMembers.Element.GetAsCollection().IndexOf(this.CurrentHire.Members[n].AsIObject());
					IsInHire = true;
				}
			}
			return IsInHire;
		}

		/// <summary>
		/// Hidden from the designer's property grid; the getter casts rhRoot.Element, so it needs a
		/// loaded hire.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Hire CurrentHire
		{
			get
			{
				return this.GetCurrentHire();
			}
			set
			{
				this.SetCurrentHire(value);
			}
		}
		
		internal Hire GetCurrentHire()
		{
			Hire aResult;
			aResult = this.rhRoot.Element.AsObject as Hire;
			return aResult;
		}
		
		/// <summary>
		/// Order matters: rhRoot must hold the hire before DisplayHireDetails rebinds the grids and
		/// reads CurrentHire.
		/// </summary>
		internal void SetCurrentHire(Hire aHire)
		{
			this.rhRoot.SetElement(aHire.AsIObject());
			this.DisplayHireDetails();
		}
		/// <summary>
		/// Returns null if the customer is already a member. Otherwise it creates the GroupMember,
		/// makes it primary hirer when the hire has none, and selects its row. It then warns about
		/// other hires, names an unnamed group after the last name, copies default skier settings,
		/// offers to confirm details for an existing customer, and saves.
		/// </summary>
		internal GroupMember AddNewMember(Customer aCustomer, bool NewCustomer)
		{
			GroupMember aResult = null;
			if (this.MemberInHire(aCustomer))
			{
				THintBox HintBox = new THintBox();
				HintBox.HintText = "This Customer is Already a Member of the Hire";
				HintBox.ShowDialog(this.ParentForm);
			}
			else
			{
				GroupMember NewMember = new GroupMember(this.EcoSpace);
				NewMember.MemberHire = this.CurrentHire;
				NewMember.MemberCustomer = aCustomer;
				if (this.CurrentHire.PrimaryHirer == null)
				    this.CurrentHire.PrimaryHirer = NewMember;
				
				// DoEvents and EnsureBindingList let the new member reach the list before the
				// counts are compared.
				Application.DoEvents();
				this.ehMembers.EnsureBindingList();
				int aMembers = this.CurrentHire.Members.Count;

				this.SetButtons();
				
				// Selects the last row only when the grid and hire counts agree; with 4 members
				// Position becomes 3.
				if (this.cmhMembers.CurrencyManager.Count == aMembers)
				    this.cmhMembers.Position = aMembers - 1;
				
				if (NewMember.CheckForExistingHires())
				    uUtilities.GraniteErrorBox(NewMember.ExceptionMessage);
				
				if (this.CurrentHire.GroupName == "" && ((Customer)NewMember.MemberCustomer).LastName != "")
				    this.CurrentHire.GroupName = ((Customer)NewMember.MemberCustomer).LastName;
				
				if (NewMember.MemberCustomer.DefaultSkierSettings != null)
				{
					Skier aSkier = new Skier(this.EcoSpace);
					aSkier.Clone(NewMember.MemberCustomer.DefaultSkierSettings as Skier);
					aSkier.SkierMember = NewMember;
					NewMember.MemberSkier = aSkier;
				}
				
				if (!NewCustomer && uUtilities.GraniteYesNoBox("Confirm Details for " + ((Customer)NewMember.MemberCustomer).FullName))
				{
					TfrmNewCustomer EditCust = (new TfrmNewCustomer(this.EcoSpace, NewMember.MemberCustomer) );
					EditCust.ShowDialog(this);
				}
				
				aResult = NewMember;
				this.EcoSpace.UpdateDatabase();
			}
			return aResult;
		}
		/// <summary>
		/// Same drop-down handling for the member toolbar; the x offset 80 * 6 = 480 is the left
		/// edge of button index 6.
		/// </summary>
		internal void MemberOther_Click()
		{
			if (this.tbtnMemberOther.DropDownMenu != null && !this.tbtnMemberOther.Pushed)
			{
				this.tbtnMemberOther.DropDownMenu.GetContextMenu().Show(this.tbarGroupMembers, new System.Drawing.Point(this.tbarGroupMembers.ButtonSize.Width * 6, this.tbarGroupMembers.ButtonSize.Height));
				this.tbtnMemberOther.Parent.Invalidate();
			}
		}
		/// <summary>
		/// Creates a new customer; NewCustomerForm_Closed adds them as a member.
		/// </summary>
		internal void CreateMember_Click()
		{
			if (!this.HireLoaded())
				return;
			TfrmNewCustomer NewForm = (new TfrmNewCustomer(this.EcoSpace) );
			NewForm.Closed += new System.EventHandler(this.NewCustomerForm_Closed);
			NewForm.Show(this);
		}
		/// <summary>
		/// Passes true so that AddNewMember skips the confirm-details prompt for the customer just
		/// created.
		/// </summary>
		internal void NewCustomerForm_Closed(System.Object sender, System.EventArgs e)
		{
			if (((TfrmNewCustomer)sender).DialogResult == DialogResult.OK)
			{
				Customer Cust = ((TfrmNewCustomer)sender).NewCustomer;
				this.AddNewMember(Cust, true);
			}
			(sender as TfrmNewCustomer).Dispose();
			this.ActiveControl = this.dgGroupMembers;
		}

        /// <summary>
        /// Counts the member's items whose stock category IsBoot; DeleteItem_Click calls it before
        /// removing an item.
        /// </summary>
        internal int GetBootCount(GroupMember aMember)
		{
			int aResult = 0;
			for (int n = 0; n <= aMember.MemberItems.Count - 1; n++)
			{
				if (aMember.MemberItems[n].HiredStockItem.ParentStock.StockCategory.IsBoot)
					aResult += 1;
			}
			return aResult;
		}
		/// <summary>
		/// Adds the chosen customer, then opens TImportSingleMemberAndItems to copy items from a
		/// previous hire. It stops early when AddNewMember returns null because the customer is
		/// already in the hire.
		/// </summary>
		internal void ImportMember_Closed(System.Object sender, System.EventArgs e)
		{
			TFindCustomer FindCust = sender as TFindCustomer;
			if (FindCust.DialogResult == DialogResult.OK)
			{
				Customer Cust = FindCust.FindCustomer;
				GroupMember Member = this.AddNewMember(Cust, FindCust.AddNewCustomer);
				(sender as TFindCustomer).Dispose();
				if (Member == null)
				    return;
				TImportSingleMemberAndItems aImportForm = (new TImportSingleMemberAndItems(this.EcoSpace, Member) );
				aImportForm.Closed += new System.EventHandler(this.ImportSingleMembersItems_Closed);
				aImportForm.Show(this);
			}
			else
			    //must dispose of object, in both cancellation or close cases
				(sender as TFindCustomer).Dispose();
			this.ActiveControl = this.dgGroupMembers;
		}
		/// <summary>
		/// Disposes the import form once it closes.
		/// </summary>
		internal void ImportSingleMembersItems_Closed(System.Object sender, System.EventArgs e)
		{
			(sender as TImportSingleMemberAndItems).Dispose();
		}
		
		
		/// <summary>
		/// Disposes the designer components, which include both timers and ImageList1, before the
		/// base frame.
		/// </summary>
		protected override void Dispose(bool Disposing)
		{
			if (Disposing && this.components != null)
			    this.components.Dispose();
			base.Dispose(Disposing);
		}
		
		/// <summary>
		/// Maps Alt and Ctrl combinations to the toolbar actions; each value is a modifier plus a
		/// key code, so Keys.Alt 262144 plus Keys.A 65 gives 262209. Returns false while hidden, so
		/// a hidden frame ignores shortcuts. After an action runs, the key still goes to the base
		/// handler.
		/// </summary>
		protected override bool ProcessDialogKey(Keys e)
		{
			if (!this.Visible)
			    return false;
			
			if ((int) e == 262209) // Alt A
			    this.AddMember_Click();
			else if ((int) e == 262210) // Alt B
			    this.DeleteMember_Click();
			else if ((int) e == 262211) // Alt C
			    this.Comments_Click();
			else if ((int) e == 262212) // Alt D
			    this.PrintDocket_Click();
			else if ((int) e == 262213) // Alt E
			    this.EditHire_Click();
			else if ((int) e == 262214) // Alt F
			    this.FindHire_Click();
			else if ((int) e == 262217) // Alt I
			    this.AddItem_Click();
			else if ((int) e == 262219) // Alt K
			    this.Pickup_Click();
			else if ((int) e == 262220) // Alt L
			    this.DeleteItem_Click();
			else if ((int) e == 262221) // Alt M
			    this.EditItemPrice_Click();
			else if ((int) e == 262222) // Alt N
			    this.NewHire_Click();
			else if ((int) e == 262223) // Alt O
			    this.Other_Click();
			else if ((int) e == 262224) // Alt P
			    this.HirePrice_Click();
			else if ((int) e == 262226) // Alt R
			    this.Return_Click();
			else if ((int) e == 262227) // Alt S
			    this.Settings_Click();
			else if ((int) e == 262228) // Alt T
			    this.EditMemberPrice_Click();
			else if ((int) e == 262229) // Alt U
			    this.UseChildPrice_Click();
			else if ((int) e == 262230) // Alt V
			    this.MemberPayments_Click();
			else if ((int) e == 262233) // Alt Y
			    this.Payment_Click();
			else if ((int) e == 262231) // Alt W
			    this.CreateMember_Click();
			else if ((int) e == 262256) // Alt F1
			    this.ClearScreen_Click();
			else if ((int) e == 131162) // Ctrl Z
			    Units.DocketPrinter.OpenCashDrawer(frmMain.SystemDefaults, frmMain.SystemAccess, this.ParentForm);
			else if ((int) e == 131140) // Ctrl D
			    this.DeleteHire();
			return base.ProcessDialogKey(e);
		}
	}
}
