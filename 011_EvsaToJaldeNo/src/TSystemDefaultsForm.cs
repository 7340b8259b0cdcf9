/*
 * Lets the user view and change the shared settings object reached through frmMain.SystemDefaults,
 * using tabs of checkboxes, up-downs, text boxes and combo boxes. The eco-space constructor builds
 * the controls, refills the country and state lists from that object, shows the tax fields or
 * drops the DIN tab as its settings require, and widens the pickup-day ranges. The Load handler
 * then copies the stored values into the controls and clears Loading. OK checks the find screen
 * delay, writes the control values back onto the same object, calls EcoSpace.UpdateDatabase and
 * closes. The printer and logo buttons and the two Validating handlers only change controls, so
 * nothing reaches the settings object until OK passes the delay check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Elrevia.Eco.Windows.Forms;
using Elrevia.Delphi;

using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo
{
	/// <summary>
	/// Derives from TEcoDialog, which supplies btnOK, btnCancel, sbStatus, the sbPanel fields,
	/// ToolTip1, rhRoot, ehRoot and EcoSpace used below, since this class declares none of them.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.SystemDefaultsForm")]
	public class TSystemDefaultsForm : TEcoDialog
	{
		/// <summary>
		/// Dispose releases this container only when it is not null.
		/// </summary>
		private System.ComponentModel.Container Components;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.NumericUpDown udRegisterNumber;
		private System.Windows.Forms.CheckBox cbxShowDaysInNewHire;
		private System.Windows.Forms.CheckBox cbxIncludePickupDay;
		private System.Windows.Forms.CheckBox cbxIncludeReturnDay;
		private System.Windows.Forms.CheckBox cbxHideCustomerDiscount;
		private System.Windows.Forms.CheckBox cbxSizeThenStock;
		private System.Windows.Forms.CheckBox cbxDefaultPaymentAmount;
		private System.Windows.Forms.CheckBox cbxChildPrice;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.NumericUpDown udChildAge;
		private System.Windows.Forms.Label Label3;
		private System.Windows.Forms.CheckBox cbxBondAtPickup;
		private System.Windows.Forms.TabControl TabControl1;
		private System.Windows.Forms.TabPage TabPage1;
		private System.Windows.Forms.TabPage TabPage2;
		private System.Windows.Forms.CheckBox cbxCashDrawerFitted;
		private System.Windows.Forms.Label Label4;
		/// <summary>
		/// Keeps the default editable combo style, so its Text can hold any port string, not only
		/// the listed items.
		/// </summary>
		private System.Windows.Forms.ComboBox cbCashDrawerPort;
		private System.Windows.Forms.Label Label5;
		private System.Windows.Forms.TextBox txtCashDrawerOpenCode;
		private System.Windows.Forms.ComboBox cbState;
		private System.Windows.Forms.PrintDialog PrintDialog1;
		private System.Windows.Forms.Button btnSelectAgreementPrinter;
		private System.Windows.Forms.Label Label6;
		private System.Windows.Forms.TextBox txtCashDrawerPrinter;
		private System.Windows.Forms.Button btnSelectCashDrawerPrinter;
		private System.Windows.Forms.TextBox txtHireAgreementPrinter;
		private System.Windows.Forms.Label Label7;
		private System.Windows.Forms.Label Label8;
		private System.Windows.Forms.TextBox txtLabelPrinter;
		private System.Windows.Forms.Button btnSelectLabelPrinter;
		private System.Windows.Forms.Label Label9;
		private System.Windows.Forms.Label Label10;
		private System.Windows.Forms.OpenFileDialog DocketLogoFileDialog;
		private System.Windows.Forms.TextBox txtDocketLogo;
		private System.Windows.Forms.Button btnButtonLogo;
		private System.Windows.Forms.TabPage TabPage3;
		private System.Windows.Forms.CheckBox cbxShowDocketHeader;
		private System.Windows.Forms.NumericUpDown udHeaderHeight;
		private System.Windows.Forms.Label Label11;
		private System.Windows.Forms.NumericUpDown udPrintQty;
		private System.Windows.Forms.Label Label12;
		private System.Windows.Forms.Label Label13;
		private System.Windows.Forms.DateTimePicker dtpEarlyPickup;
		private System.Windows.Forms.CheckBox cbxDINUnder10Correction;
		private System.Windows.Forms.CheckBox cbxDeleteCreditCardBonds;
		/// <summary>
		/// A plain text box rather than an up-down, so OK must parse it as a whole number before
		/// saving anything.
		/// </summary>
		private System.Windows.Forms.TextBox txtFindScreenDelay;
		private System.Windows.Forms.ComboBox cbCountry;
		private System.Windows.Forms.Label Label14;
		/// <summary>
		/// Removed from TabControl1 by the eco-space constructor when FormalWearHire is set; its
		/// controls still exist and are still loaded and saved.
		/// </summary>
		private System.Windows.Forms.TabPage tpDIN;
		private System.Windows.Forms.CheckBox cbxScanDINInfo;
		private System.Windows.Forms.Label lblStateTax;
		/// <summary>
		/// Hidden by the designer and shown only when the stored country is not Australia and
		/// Country.UseStateTax() returns true.
		/// </summary>
		private System.Windows.Forms.TextBox txtStateTaxRate;
		private System.Windows.Forms.CheckBox cbxHolidayAddress;
		private System.Windows.Forms.CheckBox cbxReferrer;
		private System.Windows.Forms.CheckBox cbxShowBond;
		private System.Windows.Forms.Label Label15;
		private System.Windows.Forms.NumericUpDown udConfirmImportDays;
		private System.Windows.Forms.CheckBox cbxFormalWearHire;
		private System.Windows.Forms.CheckBox cbxUseExtraDaysRate;
		private System.Windows.Forms.CheckBox cbxUseInAdditionToPackagePrice;
		private System.Windows.Forms.CheckBox cbxAskToAddBarcodes;
		private System.Windows.Forms.CheckBox cbxPreBoookings;
		private System.Windows.Forms.CheckBox cbxAskToImport;
		private System.Windows.Forms.TabPage TabPage4;
		private System.Windows.Forms.GroupBox GroupBox1;
		private System.Windows.Forms.GroupBox GroupBox2;
		private System.Windows.Forms.GroupBox GroupBox3;
		private System.Windows.Forms.Label Label16;
		private System.Windows.Forms.Label Label17;
		/// <summary>
		/// The designer gives both pickup up-downs a range of 0 to 365; the eco-space constructor
		/// widens start to -540..365 and end to -365..540, so negative day offsets from today are
		/// only accepted on that path.
		/// </summary>
		private System.Windows.Forms.NumericUpDown udPickupStart;
		private System.Windows.Forms.NumericUpDown udPickupEnd;
		private System.Windows.Forms.CheckBox cbxUseDefaultTender;
		/// <summary>
		/// Set true by the eco-space constructor and false at the end of the Load handler; the
		/// parameterless constructor never sets it, so it stays false there.
		/// </summary>
		internal bool Loading;

		/// <summary>
		/// Creates the controls, nests them into five tab pages and three group boxes, and wires
		/// the OK, printer, logo, Validating and Load handlers. BeginInit/SuspendLayout calls are
		/// paired with EndInit/ResumeLayout at the end so layout runs once.
		/// </summary>
		private void InitializeComponent()
		{
            this.Label1 = new System.Windows.Forms.Label();
            this.udRegisterNumber = new System.Windows.Forms.NumericUpDown();
            this.cbxHideCustomerDiscount = new System.Windows.Forms.CheckBox();
            this.cbxSizeThenStock = new System.Windows.Forms.CheckBox();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.udPickupEnd = new System.Windows.Forms.NumericUpDown();
            this.udPickupStart = new System.Windows.Forms.NumericUpDown();
            this.Label17 = new System.Windows.Forms.Label();
            this.Label16 = new System.Windows.Forms.Label();
            this.cbxAskToAddBarcodes = new System.Windows.Forms.CheckBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.txtFindScreenDelay = new System.Windows.Forms.TextBox();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.cbxShowBond = new System.Windows.Forms.CheckBox();
            this.cbxDeleteCreditCardBonds = new System.Windows.Forms.CheckBox();
            this.cbxDefaultPaymentAmount = new System.Windows.Forms.CheckBox();
            this.cbxBondAtPickup = new System.Windows.Forms.CheckBox();
            this.cbxUseInAdditionToPackagePrice = new System.Windows.Forms.CheckBox();
            this.cbxUseExtraDaysRate = new System.Windows.Forms.CheckBox();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxReferrer = new System.Windows.Forms.CheckBox();
            this.cbxHolidayAddress = new System.Windows.Forms.CheckBox();
            this.dtpEarlyPickup = new System.Windows.Forms.DateTimePicker();
            this.Label13 = new System.Windows.Forms.Label();
            this.cbxShowDaysInNewHire = new System.Windows.Forms.CheckBox();
            this.cbxIncludeReturnDay = new System.Windows.Forms.CheckBox();
            this.cbxIncludePickupDay = new System.Windows.Forms.CheckBox();
            this.cbxAskToImport = new System.Windows.Forms.CheckBox();
            this.Label15 = new System.Windows.Forms.Label();
            this.udConfirmImportDays = new System.Windows.Forms.NumericUpDown();
            this.cbxPreBoookings = new System.Windows.Forms.CheckBox();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.btnButtonLogo = new System.Windows.Forms.Button();
            this.txtDocketLogo = new System.Windows.Forms.TextBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.btnSelectLabelPrinter = new System.Windows.Forms.Button();
            this.txtLabelPrinter = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.txtHireAgreementPrinter = new System.Windows.Forms.TextBox();
            this.btnSelectCashDrawerPrinter = new System.Windows.Forms.Button();
            this.txtCashDrawerPrinter = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.btnSelectAgreementPrinter = new System.Windows.Forms.Button();
            this.txtCashDrawerOpenCode = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.cbCashDrawerPort = new System.Windows.Forms.ComboBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.cbxCashDrawerFitted = new System.Windows.Forms.CheckBox();
            this.TabPage3 = new System.Windows.Forms.TabPage();
            this.udPrintQty = new System.Windows.Forms.NumericUpDown();
            this.Label12 = new System.Windows.Forms.Label();
            this.udHeaderHeight = new System.Windows.Forms.NumericUpDown();
            this.Label11 = new System.Windows.Forms.Label();
            this.cbxShowDocketHeader = new System.Windows.Forms.CheckBox();
            this.tpDIN = new System.Windows.Forms.TabPage();
            this.cbxScanDINInfo = new System.Windows.Forms.CheckBox();
            this.cbxDINUnder10Correction = new System.Windows.Forms.CheckBox();
            this.udChildAge = new System.Windows.Forms.NumericUpDown();
            this.cbxChildPrice = new System.Windows.Forms.CheckBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.TabPage4 = new System.Windows.Forms.TabPage();
            this.cbxFormalWearHire = new System.Windows.Forms.CheckBox();
            this.txtStateTaxRate = new System.Windows.Forms.TextBox();
            this.lblStateTax = new System.Windows.Forms.Label();
            this.cbCountry = new System.Windows.Forms.ComboBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.PrintDialog1 = new System.Windows.Forms.PrintDialog();
            this.DocketLogoFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.cbxUseDefaultTender = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udRegisterNumber)).BeginInit();
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udPickupEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udPickupStart)).BeginInit();
            this.GroupBox2.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udConfirmImportDays)).BeginInit();
            this.TabPage2.SuspendLayout();
            this.TabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udPrintQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udHeaderHeight)).BeginInit();
            this.tpDIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udChildAge)).BeginInit();
            this.TabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(216, 520);
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Location = new System.Drawing.Point(368, 520);
            this.btnCancel.Name = "btnCancel";
            // 
            // rhRoot
            // 
            this.rhRoot.EcoSpaceType = typeof(JaldeNoEcoSpace.TJaldeNoEcoSpace);
            // 
            // ehRoot
            // 
            this.ehRoot.Expression = "SystemSettings.allInstances";
            // 
            // sbStatus
            // 
            this.sbStatus.Location = new System.Drawing.Point(0, 552);
            this.sbStatus.Name = "sbStatus";
            this.sbStatus.Size = new System.Drawing.Size(632, 22);
            this.sbPanel3.Text = "TEcoDialog";
            this.sbPanel3.Width = 416;
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(32, 16);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(112, 23);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "Register Number";
            // 
            // udRegisterNumber
            // 
            this.udRegisterNumber.Location = new System.Drawing.Point(240, 16);
            this.udRegisterNumber.Name = "udRegisterNumber";
            this.udRegisterNumber.Size = new System.Drawing.Size(56, 20);
            this.udRegisterNumber.TabIndex = 25;
            // 
            // cbxHideCustomerDiscount
            // 
            this.cbxHideCustomerDiscount.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxHideCustomerDiscount.Location = new System.Drawing.Point(8, 88);
            this.cbxHideCustomerDiscount.Name = "cbxHideCustomerDiscount";
            this.cbxHideCustomerDiscount.Size = new System.Drawing.Size(272, 24);
            this.cbxHideCustomerDiscount.TabIndex = 30;
            this.cbxHideCustomerDiscount.Text = "Hide Discount Field in New Customer Screen";
            this.ToolTip1.SetToolTip(this.cbxHideCustomerDiscount, "The field can still be accessed by pressing F2");
            // 
            // cbxSizeThenStock
            // 
            this.cbxSizeThenStock.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxSizeThenStock.Location = new System.Drawing.Point(8, 24);
            this.cbxSizeThenStock.Name = "cbxSizeThenStock";
            this.cbxSizeThenStock.Size = new System.Drawing.Size(272, 24);
            this.cbxSizeThenStock.TabIndex = 31;
            this.cbxSizeThenStock.Text = "Stock Find Screen by Size Then Stock";
            this.ToolTip1.SetToolTip(this.cbxSizeThenStock, "Default is by stock then size.");
            // 
            // TabControl1
            // 
            this.TabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.TabPage2);
            this.TabControl1.Controls.Add(this.TabPage3);
            this.TabControl1.Controls.Add(this.tpDIN);
            this.TabControl1.Controls.Add(this.TabPage4);
            this.TabControl1.Location = new System.Drawing.Point(0, 0);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(632, 512);
            this.TabControl1.TabIndex = 39;
            // 
            // TabPage1
            // 
            this.TabPage1.Controls.Add(this.GroupBox3);
            this.TabPage1.Controls.Add(this.GroupBox2);
            this.TabPage1.Controls.Add(this.GroupBox1);
            this.TabPage1.Location = new System.Drawing.Point(4, 22);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Size = new System.Drawing.Size(624, 486);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "Global Defaults";
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.udPickupEnd);
            this.GroupBox3.Controls.Add(this.udPickupStart);
            this.GroupBox3.Controls.Add(this.Label17);
            this.GroupBox3.Controls.Add(this.Label16);
            this.GroupBox3.Controls.Add(this.cbxSizeThenStock);
            this.GroupBox3.Controls.Add(this.cbxAskToAddBarcodes);
            this.GroupBox3.Controls.Add(this.cbxHideCustomerDiscount);
            this.GroupBox3.Controls.Add(this.Label9);
            this.GroupBox3.Controls.Add(this.txtFindScreenDelay);
            this.GroupBox3.Location = new System.Drawing.Point(320, 264);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(296, 216);
            this.GroupBox3.TabIndex = 63;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "Find and Data Screens";
            // 
            // udPickupEnd
            // 
            this.udPickupEnd.Location = new System.Drawing.Point(232, 184);
            this.udPickupEnd.Maximum = new System.Decimal(new int[] {
            365,
            0,
            0,
            0});
            this.udPickupEnd.Name = "udPickupEnd";
            this.udPickupEnd.Size = new System.Drawing.Size(48, 20);
            this.udPickupEnd.TabIndex = 62;
            // 
            // udPickupStart
            // 
            this.udPickupStart.Location = new System.Drawing.Point(232, 152);
            this.udPickupStart.Maximum = new System.Decimal(new int[] {
            365,
            0,
            0,
            0});
            this.udPickupStart.Name = "udPickupStart";
            this.udPickupStart.Size = new System.Drawing.Size(48, 20);
            this.udPickupStart.TabIndex = 61;
            // 
            // Label17
            // 
            this.Label17.Location = new System.Drawing.Point(8, 184);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(192, 23);
            this.Label17.TabIndex = 60;
            this.Label17.Text = "Hire Find Screen Pickup Date End";
            this.ToolTip1.SetToolTip(this.Label17, "Number of Days From Today");
            // 
            // Label16
            // 
            this.Label16.Location = new System.Drawing.Point(8, 152);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(192, 23);
            this.Label16.TabIndex = 59;
            this.Label16.Text = "Hire Find Screen Pickup Date Start";
            this.ToolTip1.SetToolTip(this.Label16, "Number of Days From Today");
            // 
            // cbxAskToAddBarcodes
            // 
            this.cbxAskToAddBarcodes.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxAskToAddBarcodes.Location = new System.Drawing.Point(8, 56);
            this.cbxAskToAddBarcodes.Name = "cbxAskToAddBarcodes";
            this.cbxAskToAddBarcodes.Size = new System.Drawing.Size(272, 24);
            this.cbxAskToAddBarcodes.TabIndex = 58;
            this.cbxAskToAddBarcodes.Text = "Ask To Add Barcodes When Adding Sizes";
            this.ToolTip1.SetToolTip(this.cbxAskToAddBarcodes, "The field can still be accessed by pressing F2");
            // 
            // Label9
            // 
            this.Label9.Location = new System.Drawing.Point(8, 120);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(192, 23);
            this.Label9.TabIndex = 44;
            this.Label9.Text = "Find Screen (Hire && Customer) Delay";
            // 
            // txtFindScreenDelay
            // 
            this.txtFindScreenDelay.Location = new System.Drawing.Point(232, 120);
            this.txtFindScreenDelay.Name = "txtFindScreenDelay";
            this.txtFindScreenDelay.Size = new System.Drawing.Size(48, 20);
            this.txtFindScreenDelay.TabIndex = 45;
            this.txtFindScreenDelay.Text = "";
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.cbxUseDefaultTender);
            this.GroupBox2.Controls.Add(this.cbxShowBond);
            this.GroupBox2.Controls.Add(this.cbxDeleteCreditCardBonds);
            this.GroupBox2.Controls.Add(this.cbxDefaultPaymentAmount);
            this.GroupBox2.Controls.Add(this.cbxBondAtPickup);
            this.GroupBox2.Controls.Add(this.cbxUseInAdditionToPackagePrice);
            this.GroupBox2.Controls.Add(this.cbxUseExtraDaysRate);
            this.GroupBox2.Location = new System.Drawing.Point(320, 8);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(296, 248);
            this.GroupBox2.TabIndex = 62;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Pricing and Payments";
            // 
            // cbxShowBond
            // 
            this.cbxShowBond.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxShowBond.Location = new System.Drawing.Point(16, 184);
            this.cbxShowBond.Name = "cbxShowBond";
            this.cbxShowBond.Size = new System.Drawing.Size(272, 24);
            this.cbxShowBond.TabIndex = 63;
            this.cbxShowBond.Text = "Show Cash Bond in Hire Screen";
            this.ToolTip1.SetToolTip(this.cbxShowBond, "The field can still be accessed by pressing F2");
            // 
            // cbxDeleteCreditCardBonds
            // 
            this.cbxDeleteCreditCardBonds.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxDeleteCreditCardBonds.Location = new System.Drawing.Point(16, 216);
            this.cbxDeleteCreditCardBonds.Name = "cbxDeleteCreditCardBonds";
            this.cbxDeleteCreditCardBonds.Size = new System.Drawing.Size(272, 24);
            this.cbxDeleteCreditCardBonds.TabIndex = 62;
            this.cbxDeleteCreditCardBonds.Text = "Ask To Delete Credit Card Bond Upon Return";
            this.ToolTip1.SetToolTip(this.cbxDeleteCreditCardBonds, "The field can still be accessed by pressing F2");
            // 
            // cbxDefaultPaymentAmount
            // 
            this.cbxDefaultPaymentAmount.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxDefaultPaymentAmount.Location = new System.Drawing.Point(16, 88);
            this.cbxDefaultPaymentAmount.Name = "cbxDefaultPaymentAmount";
            this.cbxDefaultPaymentAmount.Size = new System.Drawing.Size(272, 24);
            this.cbxDefaultPaymentAmount.TabIndex = 60;
            this.cbxDefaultPaymentAmount.Text = "Default Payment Amount to Balance";
            this.ToolTip1.SetToolTip(this.cbxDefaultPaymentAmount, "Set the payment amount to the current balance, rather than blank.");
            // 
            // cbxBondAtPickup
            // 
            this.cbxBondAtPickup.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxBondAtPickup.Location = new System.Drawing.Point(16, 152);
            this.cbxBondAtPickup.Name = "cbxBondAtPickup";
            this.cbxBondAtPickup.Size = new System.Drawing.Size(272, 24);
            this.cbxBondAtPickup.TabIndex = 61;
            this.cbxBondAtPickup.Text = "Prompt for Bond Only At Pickup";
            this.ToolTip1.SetToolTip(this.cbxBondAtPickup, "Usually prompts when balance becomes zero. Some shops only care when the pickup is" +
                    " done.");
            // 
            // cbxUseInAdditionToPackagePrice
            // 
            this.cbxUseInAdditionToPackagePrice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxUseInAdditionToPackagePrice.Location = new System.Drawing.Point(16, 54);
            this.cbxUseInAdditionToPackagePrice.Name = "cbxUseInAdditionToPackagePrice";
            this.cbxUseInAdditionToPackagePrice.Size = new System.Drawing.Size(272, 24);
            this.cbxUseInAdditionToPackagePrice.TabIndex = 59;
            this.cbxUseInAdditionToPackagePrice.Text = "Use \"In Addition To Package\" Price";
            this.ToolTip1.SetToolTip(this.cbxUseInAdditionToPackagePrice, "The field can still be accessed by pressing F2");
            // 
            // cbxUseExtraDaysRate
            // 
            this.cbxUseExtraDaysRate.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxUseExtraDaysRate.Location = new System.Drawing.Point(16, 22);
            this.cbxUseExtraDaysRate.Name = "cbxUseExtraDaysRate";
            this.cbxUseExtraDaysRate.Size = new System.Drawing.Size(272, 24);
            this.cbxUseExtraDaysRate.TabIndex = 58;
            this.cbxUseExtraDaysRate.Text = "Use Extra Days Rate";
            this.ToolTip1.SetToolTip(this.cbxUseExtraDaysRate, "The field can still be accessed by pressing F2");
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.cbxReferrer);
            this.GroupBox1.Controls.Add(this.cbxHolidayAddress);
            this.GroupBox1.Controls.Add(this.dtpEarlyPickup);
            this.GroupBox1.Controls.Add(this.Label13);
            this.GroupBox1.Controls.Add(this.cbxShowDaysInNewHire);
            this.GroupBox1.Controls.Add(this.cbxIncludeReturnDay);
            this.GroupBox1.Controls.Add(this.cbxIncludePickupDay);
            this.GroupBox1.Controls.Add(this.cbxAskToImport);
            this.GroupBox1.Controls.Add(this.Label15);
            this.GroupBox1.Controls.Add(this.udConfirmImportDays);
            this.GroupBox1.Controls.Add(this.cbxPreBoookings);
            this.GroupBox1.Location = new System.Drawing.Point(8, 8);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(304, 312);
            this.GroupBox1.TabIndex = 61;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "New Hire Screen";
            // 
            // cbxReferrer
            // 
            this.cbxReferrer.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxReferrer.Location = new System.Drawing.Point(16, 176);
            this.cbxReferrer.Name = "cbxReferrer";
            this.cbxReferrer.Size = new System.Drawing.Size(272, 24);
            this.cbxReferrer.TabIndex = 53;
            this.cbxReferrer.Text = "Show Referrer Field";
            this.ToolTip1.SetToolTip(this.cbxReferrer, "The field can still be accessed by pressing F2");
            // 
            // cbxHolidayAddress
            // 
            this.cbxHolidayAddress.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxHolidayAddress.Location = new System.Drawing.Point(16, 144);
            this.cbxHolidayAddress.Name = "cbxHolidayAddress";
            this.cbxHolidayAddress.Size = new System.Drawing.Size(272, 24);
            this.cbxHolidayAddress.TabIndex = 52;
            this.cbxHolidayAddress.Text = "Show Holiday Address Field";
            this.ToolTip1.SetToolTip(this.cbxHolidayAddress, "The field can still be accessed by pressing F2");
            // 
            // dtpEarlyPickup
            // 
            this.dtpEarlyPickup.CustomFormat = "hh:mm tt";
            this.dtpEarlyPickup.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpEarlyPickup.Location = new System.Drawing.Point(200, 112);
            this.dtpEarlyPickup.Name = "dtpEarlyPickup";
            this.dtpEarlyPickup.ShowUpDown = true;
            this.dtpEarlyPickup.Size = new System.Drawing.Size(88, 20);
            this.dtpEarlyPickup.TabIndex = 43;
            this.dtpEarlyPickup.Value = new System.DateTime(2006, 7, 17, 14, 0, 0, 0);
            this.ToolTip1.SetToolTip(this.dtpEarlyPickup, "Hires picked up before this time will charge for the pickup day");
            // 
            // Label13
            // 
            this.Label13.Location = new System.Drawing.Point(16, 112);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(160, 23);
            this.Label13.TabIndex = 42;
            this.Label13.Text = "Charge for Pickup Day Before";
            this.ToolTip1.SetToolTip(this.Label13, "Hires picked up before this time will charge for the pickup day");
            // 
            // cbxShowDaysInNewHire
            // 
            this.cbxShowDaysInNewHire.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxShowDaysInNewHire.Location = new System.Drawing.Point(16, 12);
            this.cbxShowDaysInNewHire.Name = "cbxShowDaysInNewHire";
            this.cbxShowDaysInNewHire.Size = new System.Drawing.Size(272, 24);
            this.cbxShowDaysInNewHire.TabIndex = 29;
            this.cbxShowDaysInNewHire.Text = "Show \"Number of Days\"";
            this.ToolTip1.SetToolTip(this.cbxShowDaysInNewHire, "To assist with selecting a pricing period");
            // 
            // cbxIncludeReturnDay
            // 
            this.cbxIncludeReturnDay.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxIncludeReturnDay.Location = new System.Drawing.Point(80, 76);
            this.cbxIncludeReturnDay.Name = "cbxIncludeReturnDay";
            this.cbxIncludeReturnDay.Size = new System.Drawing.Size(208, 24);
            this.cbxIncludeReturnDay.TabIndex = 31;
            this.cbxIncludeReturnDay.Text = "Include Return Day";
            this.ToolTip1.SetToolTip(this.cbxIncludeReturnDay, "Shops in the mountains will include return day, shops in the cities usually do no" +
                    "t.");
            // 
            // cbxIncludePickupDay
            // 
            this.cbxIncludePickupDay.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxIncludePickupDay.Location = new System.Drawing.Point(80, 44);
            this.cbxIncludePickupDay.Name = "cbxIncludePickupDay";
            this.cbxIncludePickupDay.Size = new System.Drawing.Size(208, 24);
            this.cbxIncludePickupDay.TabIndex = 30;
            this.cbxIncludePickupDay.Text = "Include Pickup Day";
            this.ToolTip1.SetToolTip(this.cbxIncludePickupDay, "Shops in the mountains will include return day, shops in the cities usually do no" +
                    "t.");
            // 
            // cbxAskToImport
            // 
            this.cbxAskToImport.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxAskToImport.Location = new System.Drawing.Point(16, 208);
            this.cbxAskToImport.Name = "cbxAskToImport";
            this.cbxAskToImport.Size = new System.Drawing.Size(272, 24);
            this.cbxAskToImport.TabIndex = 60;
            this.cbxAskToImport.Text = "Ask To Import From a Previous Hire";
            this.ToolTip1.SetToolTip(this.cbxAskToImport, "The field can still be accessed by pressing F2");
            // 
            // Label15
            // 
            this.Label15.Location = new System.Drawing.Point(16, 240);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(200, 32);
            this.Label15.TabIndex = 53;
            this.Label15.Text = "Confirm Details if Previous Hire Was More Than This Many Days Ago";
            // 
            // udConfirmImportDays
            // 
            this.udConfirmImportDays.Location = new System.Drawing.Point(224, 240);
            this.udConfirmImportDays.Maximum = new System.Decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.udConfirmImportDays.Name = "udConfirmImportDays";
            this.udConfirmImportDays.Size = new System.Drawing.Size(64, 20);
            this.udConfirmImportDays.TabIndex = 54;
            // 
            // cbxPreBoookings
            // 
            this.cbxPreBoookings.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxPreBoookings.Location = new System.Drawing.Point(16, 280);
            this.cbxPreBoookings.Name = "cbxPreBoookings";
            this.cbxPreBoookings.Size = new System.Drawing.Size(272, 24);
            this.cbxPreBoookings.TabIndex = 59;
            this.cbxPreBoookings.Text = "Shop Takes Pre-Bookings";
            this.ToolTip1.SetToolTip(this.cbxPreBoookings, "The field can still be accessed by pressing F2");
            // 
            // TabPage2
            // 
            this.TabPage2.Controls.Add(this.btnButtonLogo);
            this.TabPage2.Controls.Add(this.txtDocketLogo);
            this.TabPage2.Controls.Add(this.Label10);
            this.TabPage2.Controls.Add(this.btnSelectLabelPrinter);
            this.TabPage2.Controls.Add(this.txtLabelPrinter);
            this.TabPage2.Controls.Add(this.Label8);
            this.TabPage2.Controls.Add(this.Label7);
            this.TabPage2.Controls.Add(this.txtHireAgreementPrinter);
            this.TabPage2.Controls.Add(this.btnSelectCashDrawerPrinter);
            this.TabPage2.Controls.Add(this.txtCashDrawerPrinter);
            this.TabPage2.Controls.Add(this.Label6);
            this.TabPage2.Controls.Add(this.btnSelectAgreementPrinter);
            this.TabPage2.Controls.Add(this.txtCashDrawerOpenCode);
            this.TabPage2.Controls.Add(this.Label5);
            this.TabPage2.Controls.Add(this.cbCashDrawerPort);
            this.TabPage2.Controls.Add(this.Label4);
            this.TabPage2.Controls.Add(this.cbxCashDrawerFitted);
            this.TabPage2.Controls.Add(this.Label1);
            this.TabPage2.Controls.Add(this.udRegisterNumber);
            this.TabPage2.Location = new System.Drawing.Point(4, 22);
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.Size = new System.Drawing.Size(624, 454);
            this.TabPage2.TabIndex = 1;
            this.TabPage2.Text = "This Register Only";
            // 
            // btnButtonLogo
            // 
            this.btnButtonLogo.Location = new System.Drawing.Point(312, 240);
            this.btnButtonLogo.Name = "btnButtonLogo";
            this.btnButtonLogo.Size = new System.Drawing.Size(32, 23);
            this.btnButtonLogo.TabIndex = 44;
            this.btnButtonLogo.Text = "...";
            this.btnButtonLogo.Click += new System.EventHandler(this.btnButtonLogo_Click);
            // 
            // txtDocketLogo
            // 
            this.txtDocketLogo.Location = new System.Drawing.Point(176, 240);
            this.txtDocketLogo.Name = "txtDocketLogo";
            this.txtDocketLogo.Size = new System.Drawing.Size(120, 20);
            this.txtDocketLogo.TabIndex = 43;
            this.txtDocketLogo.Text = "";
            // 
            // Label10
            // 
            this.Label10.Location = new System.Drawing.Point(32, 240);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(128, 23);
            this.Label10.TabIndex = 42;
            this.Label10.Text = "Docket Logo";
            // 
            // btnSelectLabelPrinter
            // 
            this.btnSelectLabelPrinter.Location = new System.Drawing.Point(312, 208);
            this.btnSelectLabelPrinter.Name = "btnSelectLabelPrinter";
            this.btnSelectLabelPrinter.Size = new System.Drawing.Size(32, 23);
            this.btnSelectLabelPrinter.TabIndex = 39;
            this.btnSelectLabelPrinter.Text = "...";
            this.btnSelectLabelPrinter.Click += new System.EventHandler(this.btnSelectLabelPrinter_Click);
            // 
            // txtLabelPrinter
            // 
            this.txtLabelPrinter.Location = new System.Drawing.Point(176, 208);
            this.txtLabelPrinter.Name = "txtLabelPrinter";
            this.txtLabelPrinter.Size = new System.Drawing.Size(120, 20);
            this.txtLabelPrinter.TabIndex = 38;
            this.txtLabelPrinter.Text = "";
            // 
            // Label8
            // 
            this.Label8.Location = new System.Drawing.Point(32, 208);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(128, 23);
            this.Label8.TabIndex = 37;
            this.Label8.Text = "Label Printer";
            // 
            // Label7
            // 
            this.Label7.Location = new System.Drawing.Point(32, 176);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(128, 23);
            this.Label7.TabIndex = 36;
            this.Label7.Text = "Hire Agreement Printer";
            // 
            // txtHireAgreementPrinter
            // 
            this.txtHireAgreementPrinter.Location = new System.Drawing.Point(176, 176);
            this.txtHireAgreementPrinter.Name = "txtHireAgreementPrinter";
            this.txtHireAgreementPrinter.Size = new System.Drawing.Size(120, 20);
            this.txtHireAgreementPrinter.TabIndex = 35;
            this.txtHireAgreementPrinter.Text = "";
            // 
            // btnSelectCashDrawerPrinter
            // 
            this.btnSelectCashDrawerPrinter.Location = new System.Drawing.Point(312, 144);
            this.btnSelectCashDrawerPrinter.Name = "btnSelectCashDrawerPrinter";
            this.btnSelectCashDrawerPrinter.Size = new System.Drawing.Size(32, 23);
            this.btnSelectCashDrawerPrinter.TabIndex = 34;
            this.btnSelectCashDrawerPrinter.Text = "...";
            this.btnSelectCashDrawerPrinter.Click += new System.EventHandler(this.btnSelectPrinter_Click);
            // 
            // txtCashDrawerPrinter
            // 
            this.txtCashDrawerPrinter.Location = new System.Drawing.Point(176, 144);
            this.txtCashDrawerPrinter.Name = "txtCashDrawerPrinter";
            this.txtCashDrawerPrinter.Size = new System.Drawing.Size(120, 20);
            this.txtCashDrawerPrinter.TabIndex = 33;
            this.txtCashDrawerPrinter.Text = "";
            this.txtCashDrawerPrinter.Validating += new System.ComponentModel.CancelEventHandler(this.txtCashDrawerPrinter_Validating);
            // 
            // Label6
            // 
            this.Label6.Location = new System.Drawing.Point(32, 144);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(128, 23);
            this.Label6.TabIndex = 32;
            this.Label6.Text = "Cash Drawer Printer";
            // 
            // btnSelectAgreementPrinter
            // 
            this.btnSelectAgreementPrinter.Location = new System.Drawing.Point(312, 176);
            this.btnSelectAgreementPrinter.Name = "btnSelectAgreementPrinter";
            this.btnSelectAgreementPrinter.Size = new System.Drawing.Size(32, 23);
            this.btnSelectAgreementPrinter.TabIndex = 31;
            this.btnSelectAgreementPrinter.Text = "...";
            this.btnSelectAgreementPrinter.Click += new System.EventHandler(this.btnSelectAgreementPrinter_Click);
            // 
            // txtCashDrawerOpenCode
            // 
            this.txtCashDrawerOpenCode.Location = new System.Drawing.Point(176, 112);
            this.txtCashDrawerOpenCode.Name = "txtCashDrawerOpenCode";
            this.txtCashDrawerOpenCode.Size = new System.Drawing.Size(120, 20);
            this.txtCashDrawerOpenCode.TabIndex = 30;
            this.txtCashDrawerOpenCode.Text = "";
            this.txtCashDrawerOpenCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtCashDrawerOpenCode_Validating);
            // 
            // Label5
            // 
            this.Label5.Location = new System.Drawing.Point(32, 112);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(136, 23);
            this.Label5.TabIndex = 29;
            this.Label5.Text = "Cash Drawer Open Code";
            // 
            // cbCashDrawerPort
            // 
            this.cbCashDrawerPort.Items.AddRange(new object[] {
            "DOCKETPRINTER",
            "LPT1",
            "LPT2",
            "LPT3",
            "COM1",
            "COM2",
            "COM3",
            "COM4",
            "USB"});
            this.cbCashDrawerPort.Location = new System.Drawing.Point(176, 80);
            this.cbCashDrawerPort.Name = "cbCashDrawerPort";
            this.cbCashDrawerPort.Size = new System.Drawing.Size(121, 21);
            this.cbCashDrawerPort.TabIndex = 28;
            this.cbCashDrawerPort.Text = "DOCKETPRINTER";
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(32, 80);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(136, 23);
            this.Label4.TabIndex = 27;
            this.Label4.Text = "Cash Drawer Port";
            // 
            // cbxCashDrawerFitted
            // 
            this.cbxCashDrawerFitted.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxCashDrawerFitted.Location = new System.Drawing.Point(32, 48);
            this.cbxCashDrawerFitted.Name = "cbxCashDrawerFitted";
            this.cbxCashDrawerFitted.Size = new System.Drawing.Size(264, 24);
            this.cbxCashDrawerFitted.TabIndex = 26;
            this.cbxCashDrawerFitted.Text = "Cash Drawer Fitted";
            this.cbxCashDrawerFitted.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // TabPage3
            // 
            this.TabPage3.Controls.Add(this.udPrintQty);
            this.TabPage3.Controls.Add(this.Label12);
            this.TabPage3.Controls.Add(this.udHeaderHeight);
            this.TabPage3.Controls.Add(this.Label11);
            this.TabPage3.Controls.Add(this.cbxShowDocketHeader);
            this.TabPage3.Location = new System.Drawing.Point(4, 22);
            this.TabPage3.Name = "TabPage3";
            this.TabPage3.Size = new System.Drawing.Size(624, 454);
            this.TabPage3.TabIndex = 2;
            this.TabPage3.Text = "Docket Settings";
            // 
            // udPrintQty
            // 
            this.udPrintQty.Location = new System.Drawing.Point(296, 88);
            this.udPrintQty.Name = "udPrintQty";
            this.udPrintQty.Size = new System.Drawing.Size(48, 20);
            this.udPrintQty.TabIndex = 39;
            this.ToolTip1.SetToolTip(this.udPrintQty, "Anyone this age of above will be priced as an adult");
            // 
            // Label12
            // 
            this.Label12.Location = new System.Drawing.Point(16, 88);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(256, 23);
            this.Label12.TabIndex = 38;
            this.Label12.Text = "Number of Copies to Print on Final Payment";
            // 
            // udHeaderHeight
            // 
            this.udHeaderHeight.Location = new System.Drawing.Point(296, 56);
            this.udHeaderHeight.Name = "udHeaderHeight";
            this.udHeaderHeight.Size = new System.Drawing.Size(48, 20);
            this.udHeaderHeight.TabIndex = 37;
            this.ToolTip1.SetToolTip(this.udHeaderHeight, "Anyone this age of above will be priced as an adult");
            // 
            // Label11
            // 
            this.Label11.Location = new System.Drawing.Point(16, 56);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(264, 23);
            this.Label11.TabIndex = 36;
            this.Label11.Text = "Size of Header if Not Printing Location Details (mm)";
            // 
            // cbxShowDocketHeader
            // 
            this.cbxShowDocketHeader.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxShowDocketHeader.Location = new System.Drawing.Point(16, 24);
            this.cbxShowDocketHeader.Name = "cbxShowDocketHeader";
            this.cbxShowDocketHeader.Size = new System.Drawing.Size(296, 24);
            this.cbxShowDocketHeader.TabIndex = 27;
            this.cbxShowDocketHeader.Text = "Show Location Details in Docket Header";
            this.ToolTip1.SetToolTip(this.cbxShowDocketHeader, "To assist with selecting a pricing period");
            // 
            // tpDIN
            // 
            this.tpDIN.Controls.Add(this.cbxScanDINInfo);
            this.tpDIN.Controls.Add(this.cbxDINUnder10Correction);
            this.tpDIN.Controls.Add(this.udChildAge);
            this.tpDIN.Controls.Add(this.cbxChildPrice);
            this.tpDIN.Controls.Add(this.Label2);
            this.tpDIN.Location = new System.Drawing.Point(4, 22);
            this.tpDIN.Name = "tpDIN";
            this.tpDIN.Size = new System.Drawing.Size(624, 454);
            this.tpDIN.TabIndex = 3;
            this.tpDIN.Text = "DIN Settings";
            // 
            // cbxScanDINInfo
            // 
            this.cbxScanDINInfo.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxScanDINInfo.Location = new System.Drawing.Point(32, 112);
            this.cbxScanDINInfo.Name = "cbxScanDINInfo";
            this.cbxScanDINInfo.Size = new System.Drawing.Size(296, 24);
            this.cbxScanDINInfo.TabIndex = 47;
            this.cbxScanDINInfo.Text = "Use Barcodes To Enter Skier Information";
            this.ToolTip1.SetToolTip(this.cbxScanDINInfo, "Default is by stock then size.");
            // 
            // cbxDINUnder10Correction
            // 
            this.cbxDINUnder10Correction.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxDINUnder10Correction.Location = new System.Drawing.Point(32, 80);
            this.cbxDINUnder10Correction.Name = "cbxDINUnder10Correction";
            this.cbxDINUnder10Correction.Size = new System.Drawing.Size(296, 24);
            this.cbxDINUnder10Correction.TabIndex = 46;
            this.cbxDINUnder10Correction.Text = "Move Up DIN Chart One Row for Kids Under 10";
            this.ToolTip1.SetToolTip(this.cbxDINUnder10Correction, "Default is by stock then size.");
            // 
            // udChildAge
            // 
            this.udChildAge.Location = new System.Drawing.Point(280, 48);
            this.udChildAge.Name = "udChildAge";
            this.udChildAge.Size = new System.Drawing.Size(48, 20);
            this.udChildAge.TabIndex = 45;
            this.ToolTip1.SetToolTip(this.udChildAge, "Anyone this age of above will be priced as an adult");
            // 
            // cbxChildPrice
            // 
            this.cbxChildPrice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxChildPrice.Location = new System.Drawing.Point(32, 16);
            this.cbxChildPrice.Name = "cbxChildPrice";
            this.cbxChildPrice.Size = new System.Drawing.Size(296, 24);
            this.cbxChildPrice.TabIndex = 43;
            this.cbxChildPrice.Text = "Set Child Price from DIN Age";
            this.ToolTip1.SetToolTip(this.cbxChildPrice, "When you set the age for a DIN setting, it will apply the childs pricing based on" +
                    " the age below.");
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(96, 48);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(152, 23);
            this.Label2.TabIndex = 44;
            this.Label2.Text = "Maximum Age for Child Price";
            // 
            // TabPage4
            // 
            this.TabPage4.Controls.Add(this.cbxFormalWearHire);
            this.TabPage4.Controls.Add(this.txtStateTaxRate);
            this.TabPage4.Controls.Add(this.lblStateTax);
            this.TabPage4.Controls.Add(this.cbCountry);
            this.TabPage4.Controls.Add(this.Label14);
            this.TabPage4.Controls.Add(this.cbState);
            this.TabPage4.Controls.Add(this.Label3);
            this.TabPage4.Location = new System.Drawing.Point(4, 22);
            this.TabPage4.Name = "TabPage4";
            this.TabPage4.Size = new System.Drawing.Size(624, 454);
            this.TabPage4.TabIndex = 4;
            this.TabPage4.Text = "System Configuration";
            // 
            // cbxFormalWearHire
            // 
            this.cbxFormalWearHire.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxFormalWearHire.Location = new System.Drawing.Point(24, 120);
            this.cbxFormalWearHire.Name = "cbxFormalWearHire";
            this.cbxFormalWearHire.Size = new System.Drawing.Size(272, 24);
            this.cbxFormalWearHire.TabIndex = 56;
            this.cbxFormalWearHire.Text = "Formal Wear Hire";
            this.ToolTip1.SetToolTip(this.cbxFormalWearHire, "The field can still be accessed by pressing F2");
            // 
            // txtStateTaxRate
            // 
            this.txtStateTaxRate.Location = new System.Drawing.Point(216, 88);
            this.txtStateTaxRate.Name = "txtStateTaxRate";
            this.txtStateTaxRate.Size = new System.Drawing.Size(80, 20);
            this.txtStateTaxRate.TabIndex = 55;
            this.txtStateTaxRate.Text = "";
            this.txtStateTaxRate.Visible = false;
            // 
            // lblStateTax
            // 
            this.lblStateTax.Location = new System.Drawing.Point(24, 88);
            this.lblStateTax.Name = "lblStateTax";
            this.lblStateTax.Size = new System.Drawing.Size(128, 23);
            this.lblStateTax.TabIndex = 54;
            this.lblStateTax.Text = "State Tax Rate";
            this.lblStateTax.Visible = false;
            // 
            // cbCountry
            // 
            this.cbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCountry.Items.AddRange(new object[] {
            "Australia",
            "Canada",
            "New Zealand",
            "United Kingdom",
            "United States"});
            this.cbCountry.Location = new System.Drawing.Point(184, 24);
            this.cbCountry.Name = "cbCountry";
            this.cbCountry.Size = new System.Drawing.Size(112, 21);
            this.cbCountry.TabIndex = 53;
            // 
            // Label14
            // 
            this.Label14.Location = new System.Drawing.Point(24, 24);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(128, 23);
            this.Label14.TabIndex = 52;
            this.Label14.Text = "System Country";
            // 
            // cbState
            // 
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbState.Items.AddRange(new object[] {
            "ACT",
            "NSW",
            "NT",
            "QLD",
            "SA",
            "TAS",
            "VIC",
            "WA",
            "OTHER"});
            this.cbState.Location = new System.Drawing.Point(216, 56);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(80, 21);
            this.cbState.TabIndex = 51;
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(24, 56);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(128, 23);
            this.Label3.TabIndex = 50;
            this.Label3.Text = "Default Address State";
            // 
            // PrintDialog1
            // 
            this.PrintDialog1.AllowPrintToFile = false;
            // 
            // DocketLogoFileDialog
            // 
            this.DocketLogoFileDialog.DefaultExt = "*.gif";
            this.DocketLogoFileDialog.FileName = "logo.gif";
            this.DocketLogoFileDialog.Filter = "Image Files(*.GIF;*.JPG;*.BMP;*.PNG)|*.GIF;*.JPG;*.BMP;*.PNG|All files (*.*)|*.*";
            this.DocketLogoFileDialog.InitialDirectory = "c:\\program files\\evsato\\JaldeNo";
            // 
            // cbxUseDefaultTender
            // 
            this.cbxUseDefaultTender.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxUseDefaultTender.Location = new System.Drawing.Point(16, 120);
            this.cbxUseDefaultTender.Name = "cbxUseDefaultTender";
            this.cbxUseDefaultTender.Size = new System.Drawing.Size(272, 24);
            this.cbxUseDefaultTender.TabIndex = 64;
            this.cbxUseDefaultTender.Text = "Default to First Tender";
            this.ToolTip1.SetToolTip(this.cbxUseDefaultTender, "Set the payment amount to the current balance, rather than blank.");
            // 
            // TSystemDefaultsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(632, 574);
            this.Controls.Add(this.TabControl1);
            this.Name = "TSystemDefaultsForm";
            this.StatusText = "TEcoDialog";
            this.Text = "Set System Defaults";
            this.Load += new System.EventHandler(this.TSystemSettings_Load);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.sbStatus, 0);
            this.Controls.SetChildIndex(this.TabControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udRegisterNumber)).EndInit();
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.GroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udPickupEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udPickupStart)).EndInit();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udConfirmImportDays)).EndInit();
            this.TabPage2.ResumeLayout(false);
            this.TabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udPrintQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udHeaderHeight)).EndInit();
            this.tpDIN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udChildAge)).EndInit();
            this.TabPage4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		/// <summary>
		/// Runs after the constructor, so the country and state combo lists have already been
		/// replaced when their Text is set here.
		/// </summary>
		private void TSystemSettings_Load(object sender, System.EventArgs e)
		{
			// Up-downs with no Maximum set in the designer (register number, print quantity,
			// header height, child age) keep the NumericUpDown range of 0 to 100, and assigning a
			// stored value outside that range throws ArgumentOutOfRangeException.
			udRegisterNumber.Value = System.Convert.ToDecimal( EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.RegisterNumber );
			cbxCashDrawerFitted.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.CashDrawerFitted;
			// Any stored port string is shown as is, even one missing from the item list, because
			// this combo is editable.
			cbCashDrawerPort.Text = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.CashDrawerPort;
			txtCashDrawerOpenCode.Text = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.CashDrawerOpenCode;
			txtCashDrawerPrinter.Text = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.DocketPrinterName;
			txtHireAgreementPrinter.Text = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.AgreementPrinter;
			txtLabelPrinter.Text = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.LabelPrinter;
			txtFindScreenDelay.Text = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.FindScreenDelay.ToString();
			udPickupStart.Value = System.Convert.ToDecimal( EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.FindScreenPickupDaysStart );
			udPickupEnd.Value = System.Convert.ToDecimal( EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.FindScreenPickupDaysEnd );
			txtDocketLogo.Text = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.DocketLogo;
			cbxSizeThenStock.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.SortStockBySize;
			cbxShowDaysInNewHire.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.ShowDaysInNewHireScreen;
			cbxIncludePickupDay.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.IncludePickupDay;
			cbxIncludeReturnDay.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.IncludeReturnDay;
			cbxScanDINInfo.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.ScanDINInfo;
			// cbState and cbCountry are drop-down lists, so these assignments can only select one
			// of the items already in the lists.
			cbState.Text = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.DefaultAddressState;
			cbCountry.Text = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.SystemCountry;
			cbxChildPrice.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.ChildPriceFromDIN;
			// The setting is a time-of-day string written by OK as HH:mm:ss; Convert.ToDateTime
			// parses it using the current culture, and a string holding only a time gets today's
			// date, e.g. "14:00:00" gives 2:00 PM today.
			dtpEarlyPickup.Value = System.Convert.ToDateTime( EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.PickupDayPriorTime );
			cbxBondAtPickup.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.PromptForBondAtPickup;
			cbxShowDocketHeader.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.PrintAgreementHeader;
			cbxShowBond.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.UseCashBond;
			udPrintQty.Value = System.Convert.ToDecimal( EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.AgreementPrintQty );
			udHeaderHeight.Value = System.Convert.ToDecimal( EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.AgreementHeaderHeight );
			udChildAge.Value = System.Convert.ToDecimal( EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.MaximumAgeForChild );
			udConfirmImportDays.Value = System.Convert.ToDecimal( EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.AskForCustomerConfirmationDays );
			// The tax box is filled even while hidden, so OK converts back the loaded text unless
			// the user edited it.
			txtStateTaxRate.Text = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.TaxRate.ToString();
			cbxReferrer.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.ShowReferrer;
			cbxHolidayAddress.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.ShowHolidayAddress;
			cbxAskToAddBarcodes.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.AskToAddBarcodes;
			cbxDINUnder10Correction.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.DINUnder10Correction;
			cbxDeleteCreditCardBonds.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.AskToDeleteCreditCardBonds;
			cbxHideCustomerDiscount.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.HideDefaultDiscount;
			cbxDefaultPaymentAmount.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.DefaultPaymentAmountToBalance;
			cbxFormalWearHire.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.FormalWearHire;
			cbxUseExtraDaysRate.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.UseExtraDays;
			cbxPreBoookings.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.PreBookings;
			cbxAskToImport.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.AskToImport;
			cbxUseInAdditionToPackagePrice.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.UseInAdditionToPackagePrice;
            cbxUseDefaultTender.Checked = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.UseDefaultTender;
            // Cleared last, after every control above has been assigned.
            Loading = false;
		}

		/// <summary>
		/// Saves only when the delay parses; otherwise the dialog stays open with no setting
		/// changed.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			int findScreenDelay;
			// Input such as "1.5", "abc" or an empty box fails TryParse, shows the error box, puts
			// focus back on the delay field and returns.
			if (!int.TryParse( txtFindScreenDelay.Text, out findScreenDelay ))
			{
				uUtilities.GraniteErrorBox( this, "Find Screen Delay Must Be a Whole Number" );
				txtFindScreenDelay.Focus();
				return;
			}
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.RegisterNumber = System.Convert.ToInt32( udRegisterNumber.Value );
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.CashDrawerFitted = cbxCashDrawerFitted.Checked;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.CashDrawerPort = cbCashDrawerPort.Text;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.AgreementPrinter = txtHireAgreementPrinter.Text;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.LabelPrinter = txtLabelPrinter.Text;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.DocketLogo = txtDocketLogo.Text;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.SortStockBySize = cbxSizeThenStock.Checked;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.IncludePickupDay = cbxIncludePickupDay.Checked;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.IncludeReturnDay = cbxIncludeReturnDay.Checked;
			// The delay text was parsed at the start of this handler, before any setting changed.
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.FindScreenDelay = findScreenDelay;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.FindScreenPickupDaysStart = System.Convert.ToInt32( udPickupStart.Value );
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.FindScreenPickupDaysEnd = System.Convert.ToInt32( udPickupEnd.Value );
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.SystemCountry = cbCountry.Text;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.ShowReferrer = cbxReferrer.Checked;
			// Stored in 24-hour form with seconds, e.g. 2:00 PM becomes "14:00:00", which Load
			// parses back.
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.PickupDayPriorTime = dtpEarlyPickup.Value.ToString( "HH:mm:ss" );
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.AgreementPrintQty = System.Convert.ToInt32( udPrintQty.Value );
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.ChildPriceFromDIN = cbxChildPrice.Checked;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.CashDrawerOpenCode = txtCashDrawerOpenCode.Text;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.DocketPrinterName = txtCashDrawerPrinter.Text;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.HideDefaultDiscount = cbxHideCustomerDiscount.Checked;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.DefaultAddressState = cbState.Text;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.MaximumAgeForChild = System.Convert.ToInt32( udChildAge.Value );
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.ShowHolidayAddress = cbxHolidayAddress.Checked;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.PrintAgreementHeader = cbxShowDocketHeader.Checked;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.AgreementHeaderHeight = System.Convert.ToInt32( udHeaderHeight.Value );
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.PromptForBondAtPickup = cbxBondAtPickup.Checked;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.DINUnder10Correction = cbxDINUnder10Correction.Checked;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.ShowDaysInNewHireScreen = cbxShowDaysInNewHire.Checked;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.AskToDeleteCreditCardBonds = cbxDeleteCreditCardBonds.Checked;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.DefaultPaymentAmountToBalance = cbxDefaultPaymentAmount.Checked;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.AskForCustomerConfirmationDays = System.Convert.ToInt32( udConfirmImportDays.Value );
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.ScanDINInfo = cbxScanDINInfo.Checked;
			// Converts with the current culture; the text comes from TaxRate.ToString() in Load,
			// so an unedited value round-trips.
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.TaxRate = System.Convert.ToDouble( txtStateTaxRate.Text );
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.UseCashBond = cbxShowBond.Checked;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.FormalWearHire = cbxFormalWearHire.Checked;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.UseExtraDays = cbxUseExtraDaysRate.Checked;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.PreBookings = cbxPreBoookings.Checked;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.AskToImport = cbxAskToImport.Checked;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.AskToAddBarcodes = cbxAskToAddBarcodes.Checked;
			EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.UseInAdditionToPackagePrice = cbxUseInAdditionToPackagePrice.Checked;
            EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.UseDefaultTender = cbxUseDefaultTender.Checked;
			// Persists the changed settings through the dialog's eco space before the form closes.
			EcoSpace.UpdateDatabase();
			this.Close();
		}

		/// <summary>
		/// Handles the cash drawer printer button. A fresh PrinterSettings starts on the system
		/// default printer instead of the last one chosen; on Cancel the text box is left
		/// unchanged.
		/// </summary>
		private void btnSelectPrinter_Click(object sender, System.EventArgs e)
		{
			System.Drawing.Printing.PrinterSettings oPrinterSettings = new System.Drawing.Printing.PrinterSettings();
			PrintDialog1.PrinterSettings = oPrinterSettings;
			if (PrintDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				txtCashDrawerPrinter.Text = PrintDialog1.PrinterSettings.PrinterName;
		}

		/// <summary>
		/// Same pattern as the cash drawer printer button, filling the hire agreement printer box.
		/// </summary>
		private void btnSelectAgreementPrinter_Click(object sender, System.EventArgs e)
		{
			System.Drawing.Printing.PrinterSettings oPrinterSettings = new System.Drawing.Printing.PrinterSettings();
			PrintDialog1.PrinterSettings = oPrinterSettings;
			if (PrintDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				txtHireAgreementPrinter.Text = PrintDialog1.PrinterSettings.PrinterName;
		}

		/// <summary>
		/// Same pattern again, filling the label printer box.
		/// </summary>
		private void btnSelectLabelPrinter_Click(object sender, System.EventArgs e)
		{
			System.Drawing.Printing.PrinterSettings oPrinterSettings = new System.Drawing.Printing.PrinterSettings();
			PrintDialog1.PrinterSettings = oPrinterSettings;
			if (PrintDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				txtLabelPrinter.Text = PrintDialog1.PrinterSettings.PrinterName;
		}

		/// <summary>
		/// Resets the start folder to the application's startup path on each click, replacing the
		/// folder set in the designer; on OK the box receives the full path of the chosen file.
		/// </summary>
		private void btnButtonLogo_Click(object sender, System.EventArgs e)
		{
			DocketLogoFileDialog.InitialDirectory = System.Windows.Forms.Application.StartupPath;
			if (DocketLogoFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				txtDocketLogo.Text = DocketLogoFileDialog.FileName;
		}

		/// <summary>
		/// Runs when focus leaves the cash drawer printer box. A non-empty name that differs from
		/// the saved DocketPrinterName ticks Cash Drawer Fitted, e.g. saved "" and typed "Docket"
		/// ticks it; re-entering the saved name or clearing the box leaves the tick as it was, and
		/// nothing here unticks it.
		/// </summary>
		private void txtCashDrawerPrinter_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (txtCashDrawerPrinter.Text != EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.DocketPrinterName && txtCashDrawerPrinter.Text.Length > 0)
				cbxCashDrawerFitted.Checked = true;
		}

		/// <summary>
		/// Same rule as the printer box, comparing against the saved CashDrawerOpenCode.
		/// </summary>
		private void txtCashDrawerOpenCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (txtCashDrawerOpenCode.Text != EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.CashDrawerOpenCode && txtCashDrawerOpenCode.Text.Length > 0)
				cbxCashDrawerFitted.Checked = true;
		}

		/// <summary>
		/// Releases the component container when disposing managed resources, then lets TEcoDialog
		/// release the rest.
		/// </summary>
		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
                if (Components != null) Components.Dispose();
			}
			base.Dispose(Disposing);
		}

		/// <summary>
		/// Builds the controls only: the lists, tax fields, DIN tab and designer pickup ranges stay
		/// as InitializeComponent left them.
		/// </summary>
		public TSystemDefaultsForm() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Adjusts the designer-built form to the stored settings before Load copies values in.
		/// </summary>
		public TSystemDefaultsForm( IHireEcoSpace aEcoSpace) : base( aEcoSpace)
		{
			InitializeComponent();
			Loading = true;
			cbCountry.Items.Clear();
			// The designer's country items are replaced entirely by the settings object's
			// CountryList.
			cbCountry.Items.AddRange( EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.Country.CountryList);
			// For Australia the designer's state list stays; any other stored country swaps in
			// StateList and may show the tax fields.
			if (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.SystemCountry != "Australia")
			{
				cbState.Items.Clear();
				cbState.Items.AddRange( EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.StateList);
				// The tax label and box are shown only inside the non-Australia branch, so an
				// Australian system never shows them.
				if (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.Country.UseStateTax())
				{
					lblStateTax.Visible = true;
					txtStateTaxRate.Visible = true;
				}
			}
			// Removing the DIN tab can change the selected tab, so selection is reset to the first
			// tab.
			if (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.FormalWearHire)
			{
				TabControl1.TabPages.Remove( tpDIN);
				TabControl1.SelectedIndex = 0;
			}
			// Widened before Load assigns the stored values, so negative day offsets within these
			// bounds load without error.
			udPickupStart.Minimum = new decimal( (double)-540);
			udPickupStart.Maximum = new decimal( (double)365);
			udPickupEnd.Minimum = new decimal( (double)-365);
			udPickupEnd.Maximum = new decimal( (double)540);
		}


		/// <summary>
		/// Forces the static constructor of Units.SystemDefaultsForm to run before this form type
		/// is first used.
		/// </summary>
		static TSystemDefaultsForm()
        {
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(EvsaTo.JaldeNo.Units.SystemDefaultsForm).TypeHandle);
        }
	}
}
