/*
 * Prints a cash-up report of payments, grouped by register and then tender, with takings and
 * banking totals for each register and for all registers. PrepareData gathers payments not yet
 * tied to a key and creates a new Zkey. It links each payment to a ZkeyTenderSummary for its
 * tender and register, then points rhReportSource at the key and fills the titles through
 * SetLabels. The report binds to ehRoot, which lists the key's summaries ordered by tender name.
 * CloseData then saves the key for a Z-key report and deletes it for any other type. The Zkey
 * constructor shows an existing key without PrepareData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using EvsaTo.JaldeNo.Units;
using CoreClassesUnit;
using FinanceClassesUnit;
using Payment = FinanceClassesUnit.Payment;
using JaldeNoEcoSpace;
using uUtilities = EvsaTo.JaldeNo.Units.uUtilities;

namespace EvsaTo.JaldeNo
{
	[global::Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.XkeyReport")]
	public class TXkeyReport : global::EvsaTo.JaldeNo.TReportBase
	{
		private global::System.ComponentModel.Container Components;
		private global::DevExpress.XtraReports.UI.XRLabel xrlTitle1;
		private global::DevExpress.XtraReports.UI.XRLabel xrlGroupNumber;
		private global::DevExpress.XtraReports.UI.XRLabel XRLabel6;
		private global::DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
		private global::DevExpress.XtraReports.UI.XRLine xrHeaderLine;
		private global::DevExpress.XtraReports.UI.XRLabel xrlGroupNumberHeader;
		private global::DevExpress.XtraReports.UI.XRLabel xrlMemberNameHeader;
		private global::DevExpress.XtraReports.UI.XRLabel xrlStockCodeHeader;
		private global::DevExpress.XtraReports.UI.XRLabel xrlStockDescriptionHeader;
		private global::DevExpress.XtraReports.UI.XRLabel XRLabel3;
		private global::DevExpress.XtraReports.UI.XRLabel XRLabel5;
		private global::DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
		private global::DevExpress.XtraReports.UI.XRLabel xrlTitle2;
		private global::Elrevia.Eco.Handles.ReferenceHandle rhReportSource;
		private global::DevExpress.XtraReports.UI.XRLabel XRLabel1;
		private global::DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
		private global::DevExpress.XtraReports.UI.XRLabel XRLabel2;
		private global::DevExpress.XtraReports.UI.XRLabel XRLabel4;
		private global::DevExpress.XtraReports.UI.XRLabel XRLabel7;
		private global::DevExpress.XtraReports.UI.XRLabel XRLabel8;
		private global::DevExpress.XtraReports.UI.XRLabel XRLabel9;
		private global::DevExpress.XtraReports.UI.XRLabel XRLabel10;
		private global::DevExpress.XtraReports.UI.XRLabel XRLabel11;
		private global::DevExpress.XtraReports.UI.XRLabel XRLabel12;
		private global::DevExpress.XtraReports.UI.XRLabel XRLabel13;
		private global::DevExpress.XtraReports.UI.XRLabel XRLabel14;
		private global::DevExpress.XtraReports.UI.XRLine XRLine2;
		private global::DevExpress.XtraReports.UI.XRLine XRLine3;
		/// <summary>
		/// Set by the Zkey constructor or by PrepareData, and read by SetLabels, GetSummaryObject
		/// and CloseData, so one of those two must run first.
		/// </summary>
		internal Zkey FCurrentKey;
		/// <summary>
		/// Only ZKey_Report is tested; any other value gives X-Key titles and makes CloseData
		/// delete the key.
		/// </summary>
		internal KeyReportType FReportType;
		/// <summary>
		/// Set before PrepareData to record the staff on a new key; when null, the Z-key title
		/// shows "*Unknown*".
		/// </summary>
		public Staff FZkeyStaff;
		
		/// <summary>
		/// The Banking column yields Amount only when the tender's AddToBanking is true, else 0, so
		/// the "Total To Bank" sums count only those tenders. Register is the first payment's
		/// register as a string and is the group field. Group footer summaries run per register and
		/// report footer ones over all rows. PSHandle selects payments whose PaymentZkey is empty.
		/// </summary>
		private void  InitializeComponent()
		{
            global::DevExpress.XtraReports.UI.XRSummary summaryReportBanking;
            global::DevExpress.XtraReports.UI.XRSummary summaryReportAmount;
            global::DevExpress.XtraReports.UI.XRSummary summaryGroupAmount;
            global::DevExpress.XtraReports.UI.XRSummary summaryGroupBanking;
            global::DevExpress.XtraReports.UI.XRSummary summaryAmount;
            global::Elrevia.Eco.Handles.OclColumn colBanking;
            global::Elrevia.Eco.Handles.OclColumn colRegister;
            global::Elrevia.Eco.Handles.OclColumn colTenderName;

            colTenderName = new global::Elrevia.Eco.Handles.OclColumn();
            colRegister = new global::Elrevia.Eco.Handles.OclColumn();
            colBanking = new global::Elrevia.Eco.Handles.OclColumn();
            summaryAmount = new global::DevExpress.XtraReports.UI.XRSummary();
            summaryGroupBanking = new global::DevExpress.XtraReports.UI.XRSummary();
            summaryGroupAmount = new global::DevExpress.XtraReports.UI.XRSummary();
            summaryReportAmount = new global::DevExpress.XtraReports.UI.XRSummary();
            summaryReportBanking = new global::DevExpress.XtraReports.UI.XRSummary();
            this.xrlTitle1 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.xrlGroupNumber = new global::DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel6 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader1 = new global::DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrHeaderLine = new global::DevExpress.XtraReports.UI.XRLine();
            this.xrlGroupNumberHeader = new global::DevExpress.XtraReports.UI.XRLabel();
            this.xrlMemberNameHeader = new global::DevExpress.XtraReports.UI.XRLabel();
            this.xrlStockDescriptionHeader = new global::DevExpress.XtraReports.UI.XRLabel();
            this.xrlStockCodeHeader = new global::DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel3 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel5 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.GroupFooter1 = new global::DevExpress.XtraReports.UI.GroupFooterBand();
            this.XRLine3 = new global::DevExpress.XtraReports.UI.XRLine();
            this.XRLabel14 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel13 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel7 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel4 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel2 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel1 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.xrlTitle2 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.rhReportSource = new global::Elrevia.Eco.Handles.ReferenceHandle();
            this.ReportFooter = new global::DevExpress.XtraReports.UI.ReportFooterBand();
            this.XRLine2 = new global::DevExpress.XtraReports.UI.XRLine();
            this.XRLabel12 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel11 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel10 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel9 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel8 = new global::DevExpress.XtraReports.UI.XRLabel();
            ((global::System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.Detail.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
													 this.XRLabel6,
													 this.XRLabel5,
													 this.XRLabel3});
            this.Detail.Height = 64;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.Detail)).ParentStyleUsing.UseBackColor = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.Detail)).ParentStyleUsing.UseBorderColor = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.Detail)).ParentStyleUsing.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.PageHeader)).Borders = global::DevExpress.XtraPrinting.BorderSide.Bottom;
            this.PageHeader.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
													 this.xrlTitle2,
													 this.xrlTitle1});
            this.PageHeader.Height = 153;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.PageHeader)).ParentStyleUsing.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.PageFooter)).ParentStyleUsing.UseBorders = false;
            colTenderName.Expression = "self.ZkeyTender.TenderName";
            colTenderName.Name = "TenderName";
            colRegister.Expression = "self.ZkeyPayments->first.Register.asString";
            colRegister.Name = "Register";
            colBanking.Expression = "if self.ZkeyTender.AddToBanking then Amount else 0 endif";
            colBanking.Name = "Banking";
            this.ehRoot.Columns.AddRange(new global::Elrevia.Eco.Handles.AbstractColumn[] {
													 colTenderName,
													 colRegister,
													 colBanking});
            this.ehRoot.Expression = "self.zkeysummary->orderby(ZkeyTender.Tendername)";
            this.ehRoot.RootHandle = this.rhReportSource;
            this.PSHandle.Expression = "Payment.allInstances->select(PaymentZkey->isEmpty)";
            this.PSHandle.RootHandle = this.rhRoot;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRReportDateTime)).ParentStyleUsing.UseFont = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRPageNumbers)).ParentStyleUsing.UseFont = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlTitle1)).BorderWidth = 0;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlTitle1)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlTitle1)).Font = new global::System.Drawing.Font("Arial", 14F, global::System.Drawing.FontStyle.Underline | global::System.Drawing.FontStyle.Bold);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlTitle1)).Location = new global::System.Drawing.Point(466, 0);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlTitle1)).Name = "xrlTitle1";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlTitle1)).ParentStyleUsing.UseBorderWidth = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlTitle1)).ParentStyleUsing.UseFont = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlTitle1)).Size = new global::System.Drawing.Size(995, 64);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlTitle1)).Text = "Zkeys Report: ";
            this.xrlGroupNumber.DataBindings.AddRange(new global::DevExpress.XtraReports.UI.XRBinding[] {
													 new global::DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "Register", "")});
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlGroupNumber)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlGroupNumber)).Font = new global::System.Drawing.Font("Arial", 9.75F);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlGroupNumber)).Location = new global::System.Drawing.Point(339, 0);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlGroupNumber)).Name = "xrlGroupNumber";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlGroupNumber)).ParentStyleUsing.UseBackColor = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlGroupNumber)).ParentStyleUsing.UseFont = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlGroupNumber)).Size = new global::System.Drawing.Size(105, 64);
            this.XRLabel6.DataBindings.AddRange(new global::DevExpress.XtraReports.UI.XRBinding[] {
													 new global::DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "Amount", "{0:$0.00}")});
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel6)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel6)).Location = new global::System.Drawing.Point(762, 0);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel6)).Name = "XRLabel6";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel6)).Size = new global::System.Drawing.Size(211, 64);
            summaryAmount.FormatString = "{0:$0.00}";
            this.XRLabel6.Summary = summaryAmount;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel6)).Text = "XRLabel6";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel6)).TextAlignment = global::DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.GroupHeader1.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
													 this.xrHeaderLine,
													 this.xrlGroupNumber,
													 this.xrlGroupNumberHeader,
													 this.xrlMemberNameHeader,
													 this.xrlStockDescriptionHeader,
													 this.xrlStockCodeHeader});
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.GroupHeader1)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.GroupHeader1)).Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupHeader1.GroupFields.AddRange(new global::DevExpress.XtraReports.UI.GroupField[] {
													 new global::DevExpress.XtraReports.UI.GroupField("Register", global::DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader1.Height = 149;
            this.GroupHeader1.Name = "GroupHeader1";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.GroupHeader1)).ParentStyleUsing.UseBackColor = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.GroupHeader1)).ParentStyleUsing.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.GroupHeader1)).ParentStyleUsing.UseFont = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrHeaderLine)).Dpi = 254F;
            this.xrHeaderLine.LineWidth = 5;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrHeaderLine)).Location = new global::System.Drawing.Point(0, 127);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrHeaderLine)).Name = "xrHeaderLine";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrHeaderLine)).Size = new global::System.Drawing.Size(974, 21);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlGroupNumberHeader)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlGroupNumberHeader)).Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Bold);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlGroupNumberHeader)).Location = new global::System.Drawing.Point(0, 0);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlGroupNumberHeader)).Name = "xrlGroupNumberHeader";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlGroupNumberHeader)).ParentStyleUsing.UseFont = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlGroupNumberHeader)).Size = new global::System.Drawing.Size(318, 64);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlGroupNumberHeader)).Text = "Register Number:";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlMemberNameHeader)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlMemberNameHeader)).Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Bold);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlMemberNameHeader)).Location = new global::System.Drawing.Point(0, 64);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlMemberNameHeader)).Name = "xrlMemberNameHeader";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlMemberNameHeader)).ParentStyleUsing.UseFont = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlMemberNameHeader)).Size = new global::System.Drawing.Size(254, 64);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlMemberNameHeader)).Text = "Tender Name";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlStockDescriptionHeader)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlStockDescriptionHeader)).Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Bold);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlStockDescriptionHeader)).Location = new global::System.Drawing.Point(487, 64);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlStockDescriptionHeader)).Name = "xrlStockDescriptionHeader";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlStockDescriptionHeader)).ParentStyleUsing.UseFont = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlStockDescriptionHeader)).Size = new global::System.Drawing.Size(169, 64);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlStockDescriptionHeader)).Text = "Qty";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlStockDescriptionHeader)).TextAlignment = global::DevExpress.XtraPrinting.TextAlignment.TopRight;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlStockCodeHeader)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlStockCodeHeader)).Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Bold);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlStockCodeHeader)).Location = new global::System.Drawing.Point(762, 64);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlStockCodeHeader)).Name = "xrlStockCodeHeader";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlStockCodeHeader)).ParentStyleUsing.UseFont = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlStockCodeHeader)).Size = new global::System.Drawing.Size(214, 64);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlStockCodeHeader)).Text = "Amount";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlStockCodeHeader)).TextAlignment = global::DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.XRLabel3.DataBindings.AddRange(new global::DevExpress.XtraReports.UI.XRBinding[] {
													 new global::DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "Quantity", "")});
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel3)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel3)).Location = new global::System.Drawing.Point(487, 0);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel3)).Name = "XRLabel3";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel3)).Size = new global::System.Drawing.Size(170, 64);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel3)).Text = "XRLabel3";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel3)).TextAlignment = global::DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.XRLabel5.DataBindings.AddRange(new global::DevExpress.XtraReports.UI.XRBinding[] {
													 new global::DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "TenderName", "")});
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel5)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel5)).Location = new global::System.Drawing.Point(21, 0);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel5)).Name = "XRLabel5";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel5)).Size = new global::System.Drawing.Size(254, 64);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel5)).Text = "XRLabel5";
            this.GroupFooter1.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
													 this.XRLine3,
													 this.XRLabel14,
													 this.XRLabel13,
													 this.XRLabel7,
													 this.XRLabel4,
													 this.XRLabel2,
													 this.XRLabel1});
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.GroupFooter1)).Dpi = 254F;
            this.GroupFooter1.Height = 149;
            this.GroupFooter1.Name = "GroupFooter1";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLine3)).Dpi = 254F;
            this.XRLine3.LineWidth = 5;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLine3)).Location = new global::System.Drawing.Point(0, 0);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLine3)).Name = "XRLine3";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLine3)).Size = new global::System.Drawing.Size(974, 21);
            this.XRLabel14.DataBindings.AddRange(new global::DevExpress.XtraReports.UI.XRBinding[] {
													 new global::DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "Register", "")});
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel14)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel14)).Font = new global::System.Drawing.Font("Arial", 9.75F);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel14)).Location = new global::System.Drawing.Point(339, 21);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel14)).Name = "XRLabel14";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel14)).ParentStyleUsing.UseBackColor = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel14)).ParentStyleUsing.UseFont = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel14)).Size = new global::System.Drawing.Size(105, 64);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel13)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel13)).Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Bold);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel13)).Location = new global::System.Drawing.Point(0, 21);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel13)).Name = "XRLabel13";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel13)).ParentStyleUsing.UseFont = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel13)).Size = new global::System.Drawing.Size(318, 64);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel13)).Text = "Register Number:";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel7)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel7)).Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Bold);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel7)).Location = new global::System.Drawing.Point(444, 85);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel7)).Name = "XRLabel7";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel7)).ParentStyleUsing.UseFont = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel7)).Size = new global::System.Drawing.Size(275, 63);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel7)).Text = "Total To Bank:";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel4)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel4)).Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Bold);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel4)).Location = new global::System.Drawing.Point(444, 21);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel4)).Name = "XRLabel4";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel4)).ParentStyleUsing.UseFont = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel4)).Size = new global::System.Drawing.Size(275, 64);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel4)).Text = "Total Takings:";
            this.XRLabel2.DataBindings.AddRange(new global::DevExpress.XtraReports.UI.XRBinding[] {
													 new global::DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "Banking", "")});
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel2)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel2)).Location = new global::System.Drawing.Point(762, 85);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel2)).Name = "XRLabel2";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel2)).Size = new global::System.Drawing.Size(211, 64);
            summaryGroupBanking.FormatString = "{0:$0.00}";
            summaryGroupBanking.Running = global::DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.XRLabel2.Summary = summaryGroupBanking;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel2)).Text = "XRLabel6";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel2)).TextAlignment = global::DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.XRLabel1.DataBindings.AddRange(new global::DevExpress.XtraReports.UI.XRBinding[] {
													 new global::DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "Amount", "")});
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel1)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel1)).Location = new global::System.Drawing.Point(762, 21);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel1)).Name = "XRLabel1";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel1)).Size = new global::System.Drawing.Size(211, 64);
            summaryGroupAmount.FormatString = "{0:$0.00}";
            summaryGroupAmount.Running = global::DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.XRLabel1.Summary = summaryGroupAmount;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel1)).Text = "XRLabel6";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel1)).TextAlignment = global::DevExpress.XtraPrinting.TextAlignment.TopRight;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlTitle2)).BorderWidth = 0;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlTitle2)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlTitle2)).Location = new global::System.Drawing.Point(466, 85);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlTitle2)).Name = "xrlTitle2";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlTitle2)).ParentStyleUsing.UseBorders = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlTitle2)).ParentStyleUsing.UseBorderWidth = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlTitle2)).Size = new global::System.Drawing.Size(1397, 63);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.xrlTitle2)).Text = "xrlTitle2";
            ((global::Elrevia.Eco.Handles.RootHandle)(this.rhReportSource)).EcoSpaceType = typeof(global::JaldeNoEcoSpace.TJaldeNoEcoSpace);
            this.rhReportSource.StaticValueTypeName = "Zkey";
            this.ReportFooter.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
													 this.XRLine2,
													 this.XRLabel12,
													 this.XRLabel11,
													 this.XRLabel10,
													 this.XRLabel9,
													 this.XRLabel8});
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.ReportFooter)).Dpi = 254F;
            this.ReportFooter.Height = 149;
            this.ReportFooter.Name = "ReportFooter";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLine2)).Dpi = 254F;
            this.XRLine2.LineWidth = 5;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLine2)).Location = new global::System.Drawing.Point(0, 0);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLine2)).Name = "XRLine2";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLine2)).Size = new global::System.Drawing.Size(974, 21);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel12)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel12)).Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Bold);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel12)).Location = new global::System.Drawing.Point(21, 21);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel12)).Name = "XRLabel12";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel12)).ParentStyleUsing.UseFont = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel12)).Size = new global::System.Drawing.Size(317, 64);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel12)).Text = "All Registers";
            this.XRLabel11.DataBindings.AddRange(new global::DevExpress.XtraReports.UI.XRBinding[] {
													 new global::DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "Amount", "")});
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel11)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel11)).Location = new global::System.Drawing.Point(762, 21);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel11)).Name = "XRLabel11";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel11)).Size = new global::System.Drawing.Size(211, 64);
            summaryReportAmount.FormatString = "{0:$0.00}";
            summaryReportAmount.Running = global::DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.XRLabel11.Summary = summaryReportAmount;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel11)).Text = "XRLabel6";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel11)).TextAlignment = global::DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.XRLabel10.DataBindings.AddRange(new global::DevExpress.XtraReports.UI.XRBinding[] {
													 new global::DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "Banking", "")});
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel10)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel10)).Location = new global::System.Drawing.Point(762, 85);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel10)).Name = "XRLabel10";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel10)).Size = new global::System.Drawing.Size(211, 64);
            summaryReportBanking.FormatString = "{0:$0.00}";
            summaryReportBanking.Running = global::DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.XRLabel10.Summary = summaryReportBanking;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel10)).Text = "XRLabel6";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel10)).TextAlignment = global::DevExpress.XtraPrinting.TextAlignment.TopRight;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel9)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel9)).Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Bold);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel9)).Location = new global::System.Drawing.Point(444, 21);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel9)).Name = "XRLabel9";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel9)).ParentStyleUsing.UseFont = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel9)).Size = new global::System.Drawing.Size(276, 64);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel9)).Text = "Total Takings:";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel8)).Dpi = 254F;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel8)).Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Bold);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel8)).Location = new global::System.Drawing.Point(444, 85);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel8)).Name = "XRLabel8";
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel8)).ParentStyleUsing.UseFont = false;
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel8)).Size = new global::System.Drawing.Size(276, 63);
            ((global::DevExpress.XtraReports.UI.IXRControl)(this.XRLabel8)).Text = "Total To Bank:";
            this.Bands.AddRange(new global::DevExpress.XtraReports.UI.Band[] {
													 this.GroupHeader1,
													 this.GroupFooter1,
													 this.ReportFooter});
            this.DataSource = this.ehRoot;
            this.DefaultPrinterSettingsUsing.UsePaperKind = true;
            this.Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((global::System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        /// <summary>
        /// Disposes Components only when disposing and it exists, then lets the base release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool Disposing)
		{

            if (Disposing && Components != null)
                Components.Dispose();
            base.Dispose(Disposing);
		}

        public TXkeyReport() : base()
		{

            InitializeComponent();
        }

        /// <summary>
        /// This overload builds the bands, columns and handles and sets the report source on the
        /// space; the report type is left at its default, an X-key.
        /// </summary>
        public TXkeyReport(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
		{
			InitializeComponent();
            // Ties the source handle to this report's space so its expressions see the objects
            // PrepareData creates.
            rhReportSource.EcoSpaceType = EcoSpace.GetType();
            rhReportSource.EcoSpace = EcoSpace as EcoSpace;
		}

        /// <summary>
        /// Scans every summary of FCurrentKey and returns the last one matching the payment's
        /// tender and register, or null, so PrepareData builds one summary per tender and register
        /// pair.
        /// </summary>
        internal ZkeyTenderSummary GetSummaryObject(Payment aPayment)
		{

            ZkeyTenderSummary summary;
            ZkeyTenderSummary found = null;
            foreach (object item in FCurrentKey.ZkeySummary)
            {
                summary = item as ZkeyTenderSummary;
                if (Equals(summary.ZkeyTender, aPayment.PaymentTender) && summary.Register == aPayment.Register)
                    found = summary;
            }

            return found;
        }

        internal void SetLabels()
		{

            // Short date pattern "d"; a Z-key title1 reads "Z-Key " + start + " - " + end.
            string startText = FCurrentKey.StartDate.ToString("d");
            string endText = FCurrentKey.EndDate.ToString("d");
            string keyPrefix;
            string staffName = "*Unknown*";
            if (FZkeyStaff != null)
                staffName = FZkeyStaff.FullName;

            if (FReportType == KeyReportType.ZKey_Report)
            {
                keyPrefix = "Z-Key ";
                xrlTitle2.Text = keyPrefix + "Created " + FCurrentKey.ZkeyDateTime + " by " + staffName;
            }
            else
            {
                keyPrefix = "X-Key ";
                xrlTitle2.Text = keyPrefix + "Created " + FCurrentKey.ZkeyDateTime;
            }

            xrlTitle1.Text = keyPrefix + startText + " - " + endText;
        }

        public TXkeyReport(IHireEcoSpace aEcoSpace, KeyReportType aReportType) : base(aEcoSpace)
		{

            InitializeComponent();
            rhReportSource.EcoSpaceType = EcoSpace.GetType();
            rhReportSource.EcoSpace = EcoSpace as EcoSpace;
            // FCurrentKey stays unset here, so PrepareData must run before printing or CloseData.
            FReportType = aReportType;
        }

        public TXkeyReport(IHireEcoSpace aEcoSpace, Zkey aZkey) : base(aEcoSpace)
        {

            InitializeComponent();
            FCurrentKey = aZkey;
            rhReportSource.EcoSpaceType = EcoSpace.GetType();
            rhReportSource.EcoSpace = EcoSpace as EcoSpace;
            rhReportSource.SetElement(FCurrentKey.AsIObject());
            // Forced to Z-key so CloseData saves the existing key rather than deleting it.
            FReportType = KeyReportType.ZKey_Report;
            FZkeyStaff = FCurrentKey.ZkeyStaff as Staff;
            SetLabels();
        }

        /// <summary>
        /// Call once the report is done: a Z-key writes the space's pending changes, including the
        /// new key and links; other types delete the key object.
        /// </summary>
        public void CloseData()
		{

            if (FReportType == KeyReportType.ZKey_Report)
                EcoSpace.UpdateDatabase();
            else
                ((IObject)FCurrentKey.AsIObject()).Delete();
        }

        public bool PrepareData()
		{

            PSHandle.Execute();
            // With no unassigned payments this returns false after a message, leaving FCurrentKey
            // as it was.
            if (PSHandle.Element.GetAsCollection().Count == 0)
            {
                uUtilities.GraniteInfoBox("There are No Payments to Process");
                return false;
            }

            FCurrentKey = new Zkey(EcoSpace);
            FCurrentKey.ZkeyDateTime = DateTime.Now;
            // StartDate starts at now and EndDate at 2000-01-01, so payments on day 3 and day 5
            // end with start day 3 and end day 5.
            FCurrentKey.StartDate = DateTime.Now;
            FCurrentKey.EndDate = new DateTime(2000, 1, 1);
            if (FZkeyStaff != null)
                FCurrentKey.ZkeyStaff = FZkeyStaff;

            int first = 0;
            Payment payment;
            ZkeyTenderSummary summary;
            // limit becomes Count, so the do-while visits 0 to Count-1; with 3 payments limit goes
            // 2 to 3 and handles 0, 1, 2.
            int limit = PSHandle.Element.GetAsCollection().Count - 1;
            int index = first;
            if (limit >= index)
            {
                limit++;
                do
                {
                    payment = PSHandle.Element.GetAsCollection()[index].AsObject as Payment;
                    summary = GetSummaryObject(payment);
                    if (summary == null)
                    {
                        summary = new ZkeyTenderSummary(EcoSpace);
                        summary.ZkeyTender = payment.PaymentTender;
                        summary.Register = payment.Register;
                        summary.Zkey = FCurrentKey;
                    }

                    // Linking the payment to a summary takes it out of PSHandle's selection for
                    // later keys.
                    payment.PaymentZkey = summary;
                    if (payment.PaymentDate < FCurrentKey.StartDate)
                        FCurrentKey.StartDate = payment.PaymentDate;

                    if (payment.PaymentDate > FCurrentKey.EndDate)
                        FCurrentKey.EndDate = payment.PaymentDate;

                    index++;
                } while (index != limit);
            }

            // Points the source handle at the new key so ehRoot lists its summaries.
            rhReportSource.SetElement(FCurrentKey.AsIObject());
            SetLabels();
            return true;
        }
	}
}
