/*
 * Builds a printed report of payments whose Zkey date falls in a chosen range. The rows are
 * grouped by date, then by register, then by tender. Each tender line shows a running sum of
 * Amount and a count of payments for that group. The detail band is hidden. ExecuteExpression must
 * run before the data loads: it puts the date range into PSHandle's query and only then enables
 * ehRoot, which is the report's data source.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Services;
using Elrevia.Delphi;


namespace EvsaTo.JaldeNo {
	[Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.ZkeysReport")]
	public class TZkeysReport : TReportDatesBase {
		private DevExpress.XtraReports.UI.XRLabel XRTitleLabel;
		
		private DevExpress.XtraReports.UI.XRLabel xrlGroupNumber;
		private DevExpress.XtraReports.UI.XRLabel XRLabel4;
		private DevExpress.XtraReports.UI.XRLabel XRLabel6;
		private DevExpress.XtraReports.UI.XRLabel XRLabel7;
		private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
		private DevExpress.XtraReports.UI.XRLine xrHeaderLine;
		private DevExpress.XtraReports.UI.XRLabel xrlGroupNumberHeader;
		private DevExpress.XtraReports.UI.XRLabel xrlMemberNameHeader;
		private DevExpress.XtraReports.UI.XRLabel xrlStockCodeHeader;
		private DevExpress.XtraReports.UI.XRLabel xrlStockDescriptionHeader;
		private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
		private DevExpress.XtraReports.UI.XRLabel XRLabel1;
		private DevExpress.XtraReports.UI.XRLabel XRLabel2;
		private DevExpress.XtraReports.UI.XRLine XRLine2;
		private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader3;
		private DevExpress.XtraReports.UI.XRLabel XRLabel3;
		private DevExpress.XtraReports.UI.XRLabel XRLabel5;
		private System.ComponentModel.Container Components = null;

		/// <summary>
		/// The GroupHeader Level values set the nesting order: GroupHeader2 (date) is outermost,
		/// GroupHeader1 (date plus register) is next, and GroupHeader3 (tender) is innermost.
		/// </summary>
		private void InitializeComponent() {
			DevExpress.XtraReports.UI.XRSummary countSummary;
			DevExpress.XtraReports.UI.XRSummary amountSummary;
			OclColumn tenderNameColumn;
			tenderNameColumn = new OclColumn();
			tenderNameColumn.Expression = "self.PaymentTender.TenderName";
			tenderNameColumn.Name = "TenderName";
			OclColumn zkeyDateColumn;
			zkeyDateColumn = new OclColumn();
			zkeyDateColumn.Expression = "self.PaymentZkey.Zkey.ZkeyDateTime";
			zkeyDateColumn.Name = "ZkeyDate";
			amountSummary = new DevExpress.XtraReports.UI.XRSummary();
			countSummary = new DevExpress.XtraReports.UI.XRSummary();
			this.XRTitleLabel = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlGroupNumber = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel4 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel6 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel7 = new DevExpress.XtraReports.UI.XRLabel();
			this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.xrlStockDescriptionHeader = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlStockCodeHeader = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlMemberNameHeader = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlGroupNumberHeader = new DevExpress.XtraReports.UI.XRLabel();
			this.xrHeaderLine = new DevExpress.XtraReports.UI.XRLine();
			this.GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.XRLine2 = new DevExpress.XtraReports.UI.XRLine();
			this.XRLabel2 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel1 = new DevExpress.XtraReports.UI.XRLabel();
			this.GroupHeader3 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.XRLabel3 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel5 = new DevExpress.XtraReports.UI.XRLabel();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																						this.XRLabel5,
																						this.XRLabel3});
			this.Detail.Height = 64;
			this.Detail.ParentStyleUsing.UseBackColor = false;
			this.Detail.ParentStyleUsing.UseBorderColor = false;
			this.Detail.ParentStyleUsing.UseBorders = false;
			this.Detail.Visible = false;
			// 
			// PageHeader
			// 
			this.PageHeader.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							this.XRTitleLabel});
			this.PageHeader.Height = 85;
			this.PageHeader.ParentStyleUsing.UseBorders = false;
			// 
			// PageFooter
			// 
			this.PageFooter.ParentStyleUsing.UseBorders = false;
			// 
			// ehRoot
			// 
			this.ehRoot.Columns.AddRange(new OclColumn[] {
															tenderNameColumn,
															zkeyDateColumn});
			this.ehRoot.Enabled = false;
			this.ehRoot.Expression = "self->orderby(paymentzkey.Zkey.ZkeyDateTime.asString + Register.asString + Paymen" +
				"tTender.Tendername)";
			this.ehRoot.RootHandle = this.PSHandle;
			// 
			// PSHandle
			// 
			this.PSHandle.Expression = "Payment.allInstances->select((Paymentzkey.zkey.ZkeyDateTime >= \'08/01/2005\') and" +
				" (PaymentZkey.Zkey.ZkeyDateTime <= \'08/31/2005\'))";
			this.PSHandle.RootHandle = this.rhRoot;
			// 
			// XRReportDateTime
			// 
			this.XRReportDateTime.ParentStyleUsing.UseFont = false;
			// 
			// XRPageNumbers
			// 
			this.XRPageNumbers.ParentStyleUsing.UseFont = false;
			this.XRPageNumbers.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// XRTitleLabel
			// 
			this.XRTitleLabel.BorderWidth = 0;
			this.XRTitleLabel.Dpi = 254F;
			this.XRTitleLabel.Font = new System.Drawing.Font("Arial", 14F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
			this.XRTitleLabel.Location = new System.Drawing.Point(529, 0);
			this.XRTitleLabel.Name = "XRTitleLabel";
			this.XRTitleLabel.ParentStyleUsing.UseBorderWidth = false;
			this.XRTitleLabel.ParentStyleUsing.UseFont = false;
			this.XRTitleLabel.Size = new System.Drawing.Size(995, 64);
			this.XRTitleLabel.Text = "Zkeys Report: ";
			// 
			// xrlGroupNumber
			// 
			this.xrlGroupNumber.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																									new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "Register", "")});
			this.xrlGroupNumber.Dpi = 254F;
			this.xrlGroupNumber.Font = new System.Drawing.Font("Arial", 9.75F);
			this.xrlGroupNumber.Location = new System.Drawing.Point(381, 0);
			this.xrlGroupNumber.Name = "xrlGroupNumber";
			this.xrlGroupNumber.ParentStyleUsing.UseBackColor = false;
			this.xrlGroupNumber.ParentStyleUsing.UseFont = false;
			this.xrlGroupNumber.Size = new System.Drawing.Size(254, 64);
			this.xrlGroupNumber.Text = "xrlGroupNumber";
			// 
			// XRLabel4
			// 
			this.XRLabel4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																							  new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "TenderName", "")});
			this.XRLabel4.Dpi = 254F;
			this.XRLabel4.Location = new System.Drawing.Point(21, 0);
			this.XRLabel4.Name = "XRLabel4";
			this.XRLabel4.Size = new System.Drawing.Size(423, 64);
			this.XRLabel4.Text = "XRLabel4";
			// 
			// XRLabel6
			// 
			this.XRLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																							  new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "Amount", "")});
			this.XRLabel6.Dpi = 254F;
			this.XRLabel6.Location = new System.Drawing.Point(487, 0);
			this.XRLabel6.Name = "XRLabel6";
			this.XRLabel6.Size = new System.Drawing.Size(211, 64);
			amountSummary.FormatString = "{0:$0.00}";
			amountSummary.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
			this.XRLabel6.Summary = amountSummary;
			this.XRLabel6.Text = "XRLabel6";
			// 
			// XRLabel7
			// 
			this.XRLabel7.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																							  new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "Amount", "")});
			this.XRLabel7.Dpi = 254F;
			this.XRLabel7.Location = new System.Drawing.Point(762, 0);
			this.XRLabel7.Name = "XRLabel7";
			this.XRLabel7.Size = new System.Drawing.Size(169, 64);
			countSummary.FormatString = "{0}";
			countSummary.Func = DevExpress.XtraReports.UI.SummaryFunc.Count;
			countSummary.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
			this.XRLabel7.Summary = countSummary;
			this.XRLabel7.Text = "XRLabel7";
			// 
			// GroupHeader1
			// 
			this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.xrlStockDescriptionHeader,
																							  this.xrlStockCodeHeader,
																							  this.xrlMemberNameHeader,
																							  this.xrlGroupNumber,
																							  this.xrlGroupNumberHeader,
																							  this.xrHeaderLine});
			this.GroupHeader1.Dpi = 254F;
			this.GroupHeader1.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
																								  new DevExpress.XtraReports.UI.GroupField("ZkeyDate", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
																								  new DevExpress.XtraReports.UI.GroupField("Register", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
			this.GroupHeader1.Height = 149;
			this.GroupHeader1.Level = 1;
			this.GroupHeader1.Name = "GroupHeader1";
			this.GroupHeader1.ParentStyleUsing.UseBackColor = false;
			this.GroupHeader1.ParentStyleUsing.UseBorders = false;
			this.GroupHeader1.ParentStyleUsing.UseFont = false;
			// 
			// xrlStockDescriptionHeader
			// 
			this.xrlStockDescriptionHeader.Dpi = 254F;
			this.xrlStockDescriptionHeader.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.xrlStockDescriptionHeader.Location = new System.Drawing.Point(762, 85);
			this.xrlStockDescriptionHeader.Name = "xrlStockDescriptionHeader";
			this.xrlStockDescriptionHeader.ParentStyleUsing.UseFont = false;
			this.xrlStockDescriptionHeader.Size = new System.Drawing.Size(169, 64);
			this.xrlStockDescriptionHeader.Text = "Qty";
			// 
			// xrlStockCodeHeader
			// 
			this.xrlStockCodeHeader.Dpi = 254F;
			this.xrlStockCodeHeader.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.xrlStockCodeHeader.Location = new System.Drawing.Point(487, 85);
			this.xrlStockCodeHeader.Name = "xrlStockCodeHeader";
			this.xrlStockCodeHeader.ParentStyleUsing.UseFont = false;
			this.xrlStockCodeHeader.Size = new System.Drawing.Size(214, 64);
			this.xrlStockCodeHeader.Text = "Amount";
			// 
			// xrlMemberNameHeader
			// 
			this.xrlMemberNameHeader.Dpi = 254F;
			this.xrlMemberNameHeader.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.xrlMemberNameHeader.Location = new System.Drawing.Point(21, 85);
			this.xrlMemberNameHeader.Name = "xrlMemberNameHeader";
			this.xrlMemberNameHeader.ParentStyleUsing.UseFont = false;
			this.xrlMemberNameHeader.Size = new System.Drawing.Size(254, 64);
			this.xrlMemberNameHeader.Text = "Tender Name";
			// 
			// xrlGroupNumberHeader
			// 
			this.xrlGroupNumberHeader.Dpi = 254F;
			this.xrlGroupNumberHeader.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.xrlGroupNumberHeader.Location = new System.Drawing.Point(21, 0);
			this.xrlGroupNumberHeader.Name = "xrlGroupNumberHeader";
			this.xrlGroupNumberHeader.ParentStyleUsing.UseFont = false;
			this.xrlGroupNumberHeader.Size = new System.Drawing.Size(318, 64);
			this.xrlGroupNumberHeader.Text = "Register Number:";
			// 
			// xrHeaderLine
			// 
			this.xrHeaderLine.Dpi = 254F;
			this.xrHeaderLine.LineWidth = 5;
			this.xrHeaderLine.Location = new System.Drawing.Point(0, 50);
			this.xrHeaderLine.Name = "xrHeaderLine";
			this.xrHeaderLine.Size = new System.Drawing.Size(952, 21);
			// 
			// GroupHeader2
			// 
			this.GroupHeader2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.XRLine2,
																							  this.XRLabel2,
																							  this.XRLabel1});
			this.GroupHeader2.Dpi = 254F;
			this.GroupHeader2.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
																								  new DevExpress.XtraReports.UI.GroupField("ZkeyDate", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
			this.GroupHeader2.Height = 80;
			this.GroupHeader2.Level = 2;
			this.GroupHeader2.Name = "GroupHeader2";
			// 
			// XRLine2
			// 
			this.XRLine2.Dpi = 254F;
			this.XRLine2.LineWidth = 5;
			this.XRLine2.Location = new System.Drawing.Point(0, 58);
			this.XRLine2.Name = "XRLine2";
			this.XRLine2.Size = new System.Drawing.Size(1926, 21);
			// 
			// XRLabel2
			// 
			this.XRLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																							  new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "ZkeyDate", "")});
			this.XRLabel2.Dpi = 254F;
			this.XRLabel2.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.XRLabel2.Location = new System.Drawing.Point(190, 0);
			this.XRLabel2.Name = "XRLabel2";
			this.XRLabel2.ParentStyleUsing.UseFont = false;
			this.XRLabel2.Size = new System.Drawing.Size(741, 64);
			this.XRLabel2.Text = "XRLabel2";
			// 
			// XRLabel1
			// 
			this.XRLabel1.Dpi = 254F;
			this.XRLabel1.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.XRLabel1.Location = new System.Drawing.Point(21, 0);
			this.XRLabel1.Name = "XRLabel1";
			this.XRLabel1.ParentStyleUsing.UseFont = false;
			this.XRLabel1.Size = new System.Drawing.Size(148, 64);
			this.XRLabel1.Text = "Date: ";
			// 
			// GroupHeader3
			// 
			this.GroupHeader3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.XRLabel7,
																							  this.XRLabel6,
																							  this.XRLabel4});
			this.GroupHeader3.Dpi = 254F;
			this.GroupHeader3.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
																								  new DevExpress.XtraReports.UI.GroupField("TenderName", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
			this.GroupHeader3.Height = 77;
			this.GroupHeader3.Name = "GroupHeader3";
			// 
			// XRLabel3
			// 
			this.XRLabel3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																							  new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "Amount", "")});
			this.XRLabel3.Dpi = 254F;
			this.XRLabel3.Location = new System.Drawing.Point(487, 0);
			this.XRLabel3.Name = "XRLabel3";
			this.XRLabel3.Size = new System.Drawing.Size(254, 64);
			this.XRLabel3.Text = "XRLabel3";
			// 
			// XRLabel5
			// 
			this.XRLabel5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																							  new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "TenderName", "")});
			this.XRLabel5.Dpi = 254F;
			this.XRLabel5.Location = new System.Drawing.Point(21, 0);
			this.XRLabel5.Name = "XRLabel5";
			this.XRLabel5.Size = new System.Drawing.Size(254, 64);
			this.XRLabel5.Text = "XRLabel5";
			// 
			// TZkeysReport
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
																		 this.GroupHeader1,
																		 this.GroupHeader2,
																		 this.GroupHeader3});
			this.DataSource = this.ehRoot;
			this.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		protected override void Dispose(bool Disposing) {
			if (Disposing && (Components != null))
				Components.Dispose();
			base.Dispose(Disposing);
		}


		public TZkeysReport() {
			InitializeComponent();
		}
		public TZkeysReport(IHireEcoSpace aEcoSpace) : base(aEcoSpace) {
			InitializeComponent();
		}
		public override void ExecuteExpression() {
			string str1;
			string str2;
			// When the range is inverted, the method shows a message, sets OKToPrint false and
			// returns without running the query.
			if (FStartDate > FEndDate) {
				Units.uUtilities.GraniteInfoBox("Start Date Must Be Before End Date");
				OKToPrint = false;
				return;
			}
			// The invariant culture keeps the MM/dd/yyyy text the same on every locale. The end
			// bound uses 23:59, so payments up to that minute on the end day are included.
			str1 = FStartDate.ToString("MM/dd/yyyy 00:00", System.Globalization.CultureInfo.InvariantCulture);
			str2 = FEndDate.ToString("MM/dd/yyyy 23:59", System.Globalization.CultureInfo.InvariantCulture);
			XRTitleLabel.Text = XRTitleLabel.Text + FStartDate.ToString("d") + " - " + FEndDate.ToString("d");
			PSHandle.Expression = "Payment.allInstances->select((PaymentZkey.Zkey.ZkeyDateTime >= \'" + str1 + "\') and (PaymentZkey.Zkey.ZkeyDateTime <= \'" + str2 + "\'))";
			PSHandle.Execute();
			// ehRoot starts disabled, so it reads nothing until this point, after PSHandle has run
			// with the real range.
			ehRoot.Enabled = true;
			return;
		}
		/// <summary>
		/// Forces the type initializer of Units.ZkeysReport to run before this class is used.
		/// </summary>
		static TZkeysReport() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.ZkeysReport).TypeHandle);
		}
	}
}
