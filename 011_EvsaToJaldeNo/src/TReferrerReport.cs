/*
 * Builds a DevExpress report of hires booked within a date range, grouped by referrer with a value
 * total for each group. A chain of OCL handles supplies the rows: rhRoot feeds PSHandle, which
 * feeds ehRoot. ehRoot drops hires whose Referrer is empty and serves as the report's data source.
 * The base class supplies the date range and the handles. ExecuteExpression narrows PSHandle to
 * the range, enables ehRoot, and then asks whether to hide the detail rows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using EvsaTo.JaldeNo.Units;
using DevExpress.XtraReports.UI;
using System.Drawing.Printing;
using System.Drawing.Imaging;

namespace EvsaTo.JaldeNo
{
	[TUnitName("EvsaTo.JaldeNo.ReferrerReport")]
	public class TReferrerReport : TReportDatesBase
	{
		private System.ComponentModel.Container Components;

		private XRLabel XRTitleLabel;

		private XRLabel xrlGroupNumber;
		private XRLabel xrlStockCode;
		private XRLabel XRLabel6;
        private GroupHeaderBand GroupHeader1;
        private XRLine xrHeaderLine;
        private XRLabel xrlPackageCodeTitle;
        private XRLabel xrValueTitle;
        private XRLabel xrlValue;
        private GroupHeaderBand GroupHeader2;
        private XRLabel xrlBookingDate;
        private XRLabel XRLabel5;
        /// <summary>
        /// ehRoot is created disabled here and is enabled only in ExecuteExpression, after PSHandle
        /// has its date filter.
        /// </summary>
        private void  InitializeComponent()
        {
            Elrevia.Eco.Handles.OclColumn oclColumn1 = new Elrevia.Eco.Handles.OclColumn();
            Elrevia.Eco.Handles.OclColumn oclColumn2 = new Elrevia.Eco.Handles.OclColumn();
            Elrevia.Eco.Handles.OclColumn oclColumn3 = new Elrevia.Eco.Handles.OclColumn();
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            this.XRTitleLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlGroupNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlStockCode = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.XRLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlValue = new DevExpress.XtraReports.UI.XRLabel();
            this.xrValueTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPackageCodeTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrHeaderLine = new DevExpress.XtraReports.UI.XRLine();
            this.GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrlBookingDate = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrlBookingDate,
            this.xrlStockCode,
            this.xrlGroupNumber,
            this.XRLabel6});
            this.Detail.Height = 50;
            this.Detail.ParentStyleUsing.UseBackColor = false;
            this.Detail.ParentStyleUsing.UseBorderColor = false;
            this.Detail.ParentStyleUsing.UseBorders = false;
            // 
            // PageHeader
            // 
            this.PageHeader.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.XRTitleLabel});
            this.PageHeader.Height = 87;
            this.PageHeader.ParentStyleUsing.UseBorders = false;
            //
            // PageFooter
            //
            this.PageFooter.ParentStyleUsing.UseBorders = false;
            // Columns
            //
            oclColumn1.Expression = "self.HiredStockItem.ParentStock.StockCode";
            oclColumn1.Name = "Stockcode";
            oclColumn2.Expression = "self.HiredStockItem.ParentStock.StockDescription";
            oclColumn2.Name = "StockDescription";
            oclColumn3.Expression = "1";
            oclColumn3.Name = "Qty";
            this.ehRoot.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
                                                                                       oclColumn1,
                                                                                       oclColumn2,
                                                                                       oclColumn3});
            // 
            // ehRoot
            // 
            this.ehRoot.Enabled = false;
            this.ehRoot.Expression = "self->reject(Referrer.length = 0)";
            this.ehRoot.RootHandle = this.PSHandle;
            this.PSHandle.Expression = "Hire.allInstances";
            this.PSHandle.RootHandle = this.rhRoot;
             // 
            // XRReportDateTime
            // 
            this.XRReportDateTime.ParentStyleUsing.UseFont = false;
            // 
            // XRLine1
            // 
            this.XRLine1.Size = new System.Drawing.Size(2053, 21);
            // 
            // XRPageNumbers
            // 
            this.XRPageNumbers.Location = new System.Drawing.Point(1799, 21);
            this.XRPageNumbers.ParentStyleUsing.UseFont = false;
            // 
            // XRTitleLabel
            // 
            this.XRTitleLabel.BorderWidth = 0;
            this.XRTitleLabel.Dpi = 254F;
            this.XRTitleLabel.Font = new System.Drawing.Font("Arial", 14F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)));
            this.XRTitleLabel.Location = new System.Drawing.Point(381, 21);
            this.XRTitleLabel.Name = "XRTitleLabel";
            this.XRTitleLabel.ParentStyleUsing.UseBorderWidth = false;
            this.XRTitleLabel.ParentStyleUsing.UseFont = false;
            this.XRTitleLabel.Size = new System.Drawing.Size(1291, 63);
            this.XRTitleLabel.Text = "Referrer Report -";
            this.XRTitleLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrlGroupNumber
            // 
            this.xrlGroupNumber.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "GroupName", "")});
            this.xrlGroupNumber.Dpi = 254F;
            this.xrlGroupNumber.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrlGroupNumber.Location = new System.Drawing.Point(572, 0);
            this.xrlGroupNumber.Name = "xrlGroupNumber";
            this.xrlGroupNumber.ParentStyleUsing.UseBackColor = false;
            this.xrlGroupNumber.ParentStyleUsing.UseFont = false;
            this.xrlGroupNumber.Size = new System.Drawing.Size(508, 50);
            this.xrlGroupNumber.Text = "xrlGroupNumber";
            // 
            // xrlStockCode
            // 
            this.xrlStockCode.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "GroupNumber", "")});
            this.xrlStockCode.Dpi = 254F;
            this.xrlStockCode.Location = new System.Drawing.Point(233, 0);
            this.xrlStockCode.Name = "xrlStockCode";
            this.xrlStockCode.Size = new System.Drawing.Size(254, 50);
            this.xrlStockCode.Text = "xrlStockCode";
            // 
            // XRLabel6
            // 
            this.XRLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "TotalPrice", "{0:$0.00}")});
            this.XRLabel6.Dpi = 254F;
            this.XRLabel6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XRLabel6.Location = new System.Drawing.Point(1588, 0);
            this.XRLabel6.Name = "XRLabel6";
            this.XRLabel6.ParentStyleUsing.UseFont = false;
            this.XRLabel6.Size = new System.Drawing.Size(254, 50);
            this.XRLabel6.Text = "XRLabel6";
            this.XRLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            //
            // GroupHeader1
            //
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.XRLabel5,
            this.xrlValue});
            this.GroupHeader1.Dpi = 254F;
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("Referrer", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader1.Height = 50;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.ParentStyleUsing.UseBackColor = false;
            this.GroupHeader1.ParentStyleUsing.UseBorders = false;
            // 
            // XRLabel5
            // 
            this.XRLabel5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "Referrer", "")});
            this.XRLabel5.Dpi = 254F;
            this.XRLabel5.Location = new System.Drawing.Point(21, 0);
            this.XRLabel5.Name = "XRLabel5";
            this.XRLabel5.Size = new System.Drawing.Size(254, 50);
            this.XRLabel5.Text = "xrlStockCode";
            // 
            // xrlValue
            // 
            this.xrlValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "TotalPrice", "")});
            this.xrlValue.Dpi = 254F;
            this.xrlValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrlValue.Location = new System.Drawing.Point(1588, 0);
            this.xrlValue.Name = "xrlValue";
            this.xrlValue.ParentStyleUsing.UseFont = false;
            this.xrlValue.Size = new System.Drawing.Size(251, 50);
            xrSummary1.FormatString = "{0:$0.00}";
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.xrlValue.Summary = xrSummary1;
            this.xrlValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrValueTitle
            // 
            this.xrValueTitle.Dpi = 254F;
            this.xrValueTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrValueTitle.Location = new System.Drawing.Point(1482, 0);
            this.xrValueTitle.Name = "xrValueTitle";
            this.xrValueTitle.ParentStyleUsing.UseFont = false;
            this.xrValueTitle.Size = new System.Drawing.Size(358, 64);
            this.xrValueTitle.Text = "Value";
            this.xrValueTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlPackageCodeTitle
            // 
            this.xrlPackageCodeTitle.Dpi = 254F;
            this.xrlPackageCodeTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrlPackageCodeTitle.Location = new System.Drawing.Point(21, 0);
            this.xrlPackageCodeTitle.Name = "xrlPackageCodeTitle";
            this.xrlPackageCodeTitle.ParentStyleUsing.UseFont = false;
            this.xrlPackageCodeTitle.Size = new System.Drawing.Size(254, 64);
            this.xrlPackageCodeTitle.Text = "Referrer";
            // 
            // xrHeaderLine
            // 
            this.xrHeaderLine.Dpi = 254F;
            this.xrHeaderLine.LineWidth = 5;
            this.xrHeaderLine.Location = new System.Drawing.Point(0, 42);
            this.xrHeaderLine.Name = "xrHeaderLine";
            this.xrHeaderLine.Size = new System.Drawing.Size(2007, 20);
            // 
            // GroupHeader2
            // 
            this.GroupHeader2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrHeaderLine,
            this.xrValueTitle,
            this.xrlPackageCodeTitle});
            this.GroupHeader2.Dpi = 254F;
            this.GroupHeader2.Height = 64;
            this.GroupHeader2.Level = 1;
            this.GroupHeader2.Name = "GroupHeader2";
            //
            // xrlBookingDate
            //
            this.xrlBookingDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "BookingDate", "{0:dd/MM/yyyy}")});
            this.xrlBookingDate.Dpi = 254F;
            this.xrlBookingDate.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrlBookingDate.Location = new System.Drawing.Point(1143, 0);
            this.xrlBookingDate.Name = "xrlBookingDate";
            this.xrlBookingDate.ParentStyleUsing.UseBackColor = false;
            this.xrlBookingDate.ParentStyleUsing.UseFont = false;
            this.xrlBookingDate.Size = new System.Drawing.Size(296, 50);
            // 
            // ReferrerReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.GroupHeader1,
            this.GroupHeader2});
            this.DataSource = this.ehRoot;
            this.DefaultPrinterSettingsUsing.UsePaperKind = true;
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margins = new System.Drawing.Printing.Margins(20, 20, 35, 58);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
		protected override void Dispose( bool Disposing )
		{
            // InitializeComponent never assigns Components, so it can still be null here.
            if (Disposing && Components != null)
            {
                Components.Dispose();
            }
			base.Dispose(Disposing);
		}
        public TReferrerReport()
        {
            InitializeComponent();
        }

        public TReferrerReport(IHireEcoSpace aEcoSpace)
            : base(aEcoSpace)
        {
            InitializeComponent();
            // Clear removes the fixed dd/MM/yyyy binding, so only the configured country format is
            // bound to Text.
            if (frmMain.SystemDefaults.Country.NonAustralianDateFormat)
            {
                xrlBookingDate.DataBindings.Clear();
                xrlBookingDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                    new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "BookingDate", "{0:" + frmMain.SystemDefaults.Country.DateFormat + "}")});
            }
        }


		public override void  ExecuteExpression()
		{
            XRTitleLabel.Text += FStartDate.ToString("d") + " to " + FEndDate.ToString("d");
            TOptionBox optionbox = new TOptionBox("Report Format",
            "Show All Details of Each Hire or Just Summary", "Detail", "Summary");
            DateTime xDateStartTime = FStartDate;
            DateTime xDateEndTime = FEndDate;
            // The invariant culture and the fixed 00:00 and 23:59 times make the filter span every
            // minute from the start of the first day to the end of the last day.
            string StartDateTimeString = xDateStartTime.ToString("MM/dd/yyyy 00:00", System.Globalization.CultureInfo.InvariantCulture);
            string EndDateTimeString = xDateEndTime.ToString("MM/dd/yyyy 23:59", System.Globalization.CultureInfo.InvariantCulture);

            PSHandle.Expression = "Hire.allInstances->select(" +
                "(BookingDate >= '" + StartDateTimeString + "') and " +
                "(BookingDate <= '" + EndDateTimeString + "'))";
            PSHandle.Execute();
            ehRoot.Enabled = true;
            // The dialog appears only after the query has run, and pressing button 2 collapses and
            // hides the Detail band.
            optionbox.ShowDialog();
            if (optionbox.ButtonPressed == 2)
            {
                Detail.Height = 0;
                Detail.Visible = false;
            }
        }

	}
}
