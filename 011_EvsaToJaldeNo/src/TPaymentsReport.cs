/*
 * Builds a DevExpress payments report for a date range, grouped by group number, with a per-group
 * total of amounts. InitializeComponent lays out the bands and binds the labels to ehRoot. The OCL
 * columns on ehRoot pull the tender name, group name and group number from each payment. ehRoot
 * sits on PSHandle and starts disabled. ExecuteExpression picks a detail or totals layout, filters
 * PSHandle by the base class's start and end dates, then orders and enables ehRoot.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Elrevia.Eco.Handles;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo {
    [Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.PaymentsReport")]
    public class TPaymentsReport : TReportDatesBase {
        public TPaymentsReport() {
            InitializeComponent();
        }

        public TPaymentsReport(IHireEcoSpace aEcoSpace)
            : base(aEcoSpace) {
            InitializeComponent();
        }

        protected override void Dispose(bool Disposing) {
            if (Disposing) {
                if (this.Components != null) {
                    this.Components.Dispose();
                }
            }

            base.Dispose(Disposing);
        }

        #region Component Designer generated code
        //Required by the Together Designer
        private System.ComponentModel.Container Components;

        private DevExpress.XtraReports.UI.XRLabel XRTitleLabel;
        private DevExpress.XtraReports.UI.XRLabel xrlGroupNumber;
        private DevExpress.XtraReports.UI.XRLabel xrlGroupName;
        private DevExpress.XtraReports.UI.XRLabel XRLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrlPaymentDate;
        private DevExpress.XtraReports.UI.XRLabel XRLabel6;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRLine xrHeaderLine;
        private DevExpress.XtraReports.UI.XRLabel xrlGroupNumberHeader;
        private DevExpress.XtraReports.UI.XRLabel xrlGroupNameHeader;
        private DevExpress.XtraReports.UI.XRLabel xrlPaymentDateHeader;
        private DevExpress.XtraReports.UI.XRLabel xrlAmountPaidHeader;
        /// <summary>
        /// Group-header label that shows a summary of Amount, reset for each group and formatted as
        /// "$0.00".
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrlAmountPaid;

        /// <summary>
        /// The group header sorts rows by GroupNumber in ascending order. ehRoot stays disabled
        /// here, so it yields no data until ExecuteExpression enables it.
        /// </summary>
        private void InitializeComponent() {
            OclColumn tmpOclColumn;
            OclColumn tmpOclColumn1;
            OclColumn tmpOclColumn2;

            tmpOclColumn = new OclColumn();
            tmpOclColumn1 = new OclColumn();
            tmpOclColumn2 = new Elrevia.Eco.Handles.OclColumn();
            DevExpress.XtraReports.UI.XRSummary summary = new DevExpress.XtraReports.UI.XRSummary();
            this.XRTitleLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlGroupNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlGroupName = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPaymentDate = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrlAmountPaid = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlAmountPaidHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlPaymentDateHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlGroupNameHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlGroupNumberHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.xrHeaderLine = new DevExpress.XtraReports.UI.XRLine();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            //
            // Detail
            //
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
						this.XRLabel6,
						this.XRLabel4});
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
            this.PageHeader.Height = 84;
            this.PageHeader.ParentStyleUsing.UseBorders = false;
            //
            // PageFooter
            //
            this.PageFooter.ParentStyleUsing.UseBorders = false;
            //
            // ehRoot
            //
            tmpOclColumn.Expression = "self.PaymentTender.TenderName";
            tmpOclColumn.Name = "TenderName";
            tmpOclColumn1.Expression = "self.PaymentHire.GroupName";
            tmpOclColumn1.Name = "GroupName";
            tmpOclColumn2.Expression = "self.PaymentHire.GroupNumber";
            tmpOclColumn2.Name = "GroupNumber";
            this.ehRoot.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
						tmpOclColumn,
						tmpOclColumn1,
						tmpOclColumn2});
            this.ehRoot.Enabled = false;
            this.ehRoot.Expression = "Payment.allInstances";
            this.ehRoot.RootHandle = this.PSHandle;
            //
            // PSHandle
            //
            this.PSHandle.Expression = "Payment.allInstances";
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
            this.XRTitleLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.XRTitleLabel.Location = new System.Drawing.Point(381, 21);
            this.XRTitleLabel.Name = "XRTitleLabel";
            this.XRTitleLabel.ParentStyleUsing.UseBorderWidth = false;
            this.XRTitleLabel.ParentStyleUsing.UseFont = false;
            this.XRTitleLabel.Size = new System.Drawing.Size(1291, 63);
            this.XRTitleLabel.Text = "Payments Report -";
            this.XRTitleLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            //
            // xrlGroupNumber
            //
            this.xrlGroupNumber.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
						new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "GroupNumber", "")});
            this.xrlGroupNumber.Dpi = 254F;
            this.xrlGroupNumber.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrlGroupNumber.Location = new System.Drawing.Point(635, 64);
            this.xrlGroupNumber.Name = "xrlGroupNumber";
            this.xrlGroupNumber.ParentStyleUsing.UseBackColor = false;
            this.xrlGroupNumber.ParentStyleUsing.UseFont = false;
            this.xrlGroupNumber.Size = new System.Drawing.Size(254, 64);
            this.xrlGroupNumber.Text = "xrlGroupNumber";
            //
            // xrlGroupName
            //
            this.xrlGroupName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
						new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "GroupName", "")});
            this.xrlGroupName.Dpi = 254F;
            this.xrlGroupName.Location = new System.Drawing.Point(952, 64);
            this.xrlGroupName.Name = "xrlGroupName";
            this.xrlGroupName.Size = new System.Drawing.Size(358, 64);
            this.xrlGroupName.Text = "xrlGroupName";
            //
            // XRLabel4
            //
            this.XRLabel4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
						new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "TenderName", "")});
            this.XRLabel4.Dpi = 254F;
            this.XRLabel4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.XRLabel4.Location = new System.Drawing.Point(952, 0);
            this.XRLabel4.Name = "XRLabel4";
            this.XRLabel4.ParentStyleUsing.UseFont = false;
            this.XRLabel4.Size = new System.Drawing.Size(381, 50);
            this.XRLabel4.Text = "XRLabel4";
            //
            // xrlPaymentDate
            //
            this.xrlPaymentDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
						new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "PaymentDate", "")});
            this.xrlPaymentDate.Dpi = 254F;
            this.xrlPaymentDate.Location = new System.Drawing.Point(21, 64);
            this.xrlPaymentDate.Name = "xrlPaymentDate";
            this.xrlPaymentDate.Size = new System.Drawing.Size(593, 63);
            this.xrlPaymentDate.Text = "xrlPaymentDate";
            //
            // XRLabel6
            //
            this.XRLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
						new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "Amount", "{0:$0.00}")});
            this.XRLabel6.Dpi = 254F;
            this.XRLabel6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.XRLabel6.Location = new System.Drawing.Point(1482, 0);
            this.XRLabel6.Name = "XRLabel6";
            this.XRLabel6.ParentStyleUsing.UseFont = false;
            this.XRLabel6.Size = new System.Drawing.Size(254, 50);
            this.XRLabel6.Text = "XRLabel6";
            this.XRLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            //
            // GroupHeader1
            //
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
						this.xrlAmountPaid,
						this.xrlAmountPaidHeader,
						this.xrlPaymentDateHeader,
						this.xrlGroupNameHeader,
						this.xrlGroupNumber,
						this.xrlGroupNumberHeader,
						this.xrHeaderLine,
						this.xrlPaymentDate,
						this.xrlGroupName});
            this.GroupHeader1.Dpi = 254F;
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
						new DevExpress.XtraReports.UI.GroupField("GroupNumber", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader1.Height = 128;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.ParentStyleUsing.UseBackColor = false;
            this.GroupHeader1.ParentStyleUsing.UseBorders = false;
            //
            // xrlAmountPaid
            //
            this.xrlAmountPaid.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
						new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "Amount", "")});
            this.xrlAmountPaid.Dpi = 254F;
            this.xrlAmountPaid.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.xrlAmountPaid.Location = new System.Drawing.Point(1376, 64);
            this.xrlAmountPaid.Name = "xrlAmountPaid";
            this.xrlAmountPaid.ParentStyleUsing.UseFont = false;
            this.xrlAmountPaid.Size = new System.Drawing.Size(358, 64);
            summary.FormatString = "{0:$0.00}";
            summary.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.xrlAmountPaid.Summary = summary;
            this.xrlAmountPaid.Text = "xrlGroupName";
            this.xrlAmountPaid.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            //
            // xrlAmountPaidHeader
            //
            this.xrlAmountPaidHeader.Dpi = 254F;
            this.xrlAmountPaidHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrlAmountPaidHeader.Location = new System.Drawing.Point(1376, 0);
            this.xrlAmountPaidHeader.Name = "xrlAmountPaidHeader";
            this.xrlAmountPaidHeader.ParentStyleUsing.UseFont = false;
            this.xrlAmountPaidHeader.Size = new System.Drawing.Size(358, 64);
            this.xrlAmountPaidHeader.Text = "Amount Paid";
            this.xrlAmountPaidHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            //
            // xrlPaymentDateHeader
            //
            this.xrlPaymentDateHeader.Dpi = 254F;
            this.xrlPaymentDateHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrlPaymentDateHeader.Location = new System.Drawing.Point(21, 0);
            this.xrlPaymentDateHeader.Name = "xrlPaymentDateHeader";
            this.xrlPaymentDateHeader.ParentStyleUsing.UseFont = false;
            this.xrlPaymentDateHeader.Size = new System.Drawing.Size(254, 64);
            this.xrlPaymentDateHeader.Text = "Date Time";
            //
            // xrlGroupNameHeader
            //
            this.xrlGroupNameHeader.Dpi = 254F;
            this.xrlGroupNameHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrlGroupNameHeader.Location = new System.Drawing.Point(952, 0);
            this.xrlGroupNameHeader.Name = "xrlGroupNameHeader";
            this.xrlGroupNameHeader.ParentStyleUsing.UseFont = false;
            this.xrlGroupNameHeader.Size = new System.Drawing.Size(358, 64);
            this.xrlGroupNameHeader.Text = "Group Name";
            //
            // xrlGroupNumberHeader
            //
            this.xrlGroupNumberHeader.Dpi = 254F;
            this.xrlGroupNumberHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrlGroupNumberHeader.Location = new System.Drawing.Point(635, 0);
            this.xrlGroupNumberHeader.Name = "xrlGroupNumberHeader";
            this.xrlGroupNumberHeader.ParentStyleUsing.UseFont = false;
            this.xrlGroupNumberHeader.Size = new System.Drawing.Size(254, 64);
            this.xrlGroupNumberHeader.Text = "Group Number";
            //
            // xrHeaderLine
            //
            this.xrHeaderLine.Dpi = 254F;
            this.xrHeaderLine.LineWidth = 5;
            this.xrHeaderLine.Location = new System.Drawing.Point(0, 51);
            this.xrHeaderLine.Name = "xrHeaderLine";
            this.xrHeaderLine.Size = new System.Drawing.Size(2007, 20);
            //
            // TPaymentsReport
            //
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
						this.GroupHeader1});
            this.DataSource = this.ehRoot;
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Margins = new System.Drawing.Printing.Margins(20, 20, 35, 58);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion

        public override void ExecuteExpression() {
            var options = new TOptionBox("Report Format", "Show Tender Detail or Total Payments", "Detail", "Totals");
            options.ShowDialog();
            // A result of 2 selects the totals layout. The detail rows are hidden. The column
            // headings move into the page header, so they print once per page. The group values
            // move to the top of a shorter group band.
            if (options.ButtonPressed == 2) {
                this.Detail.Height = 0;
                this.Detail.Visible = false;
                this.PageHeader.Height = 150;
                this.xrlPaymentDateHeader.Location = new Point(21, 80);
                this.xrlGroupNumberHeader.Location = new Point(635, 80);
                this.xrlGroupNameHeader.Location = new Point(952, 80);
                this.xrlAmountPaidHeader.Location = new Point(1375, 80);
                this.PageHeader.Controls.AddRange(new[]
				    {this.xrlPaymentDateHeader, this.xrlGroupNameHeader, this.xrlGroupNumberHeader, this.xrlAmountPaidHeader});
                this.GroupHeader1.Controls.Remove(this.xrHeaderLine);
                this.xrlPaymentDate.Location = new Point(21, 0);
                this.xrlGroupNumber.Location = new Point(635, 0);
                this.xrlGroupName.Location = new Point(952, 0);
                this.xrlAmountPaid.Location = new Point(1375, 0);
                this.GroupHeader1.Height = 68;
                this.xrlAmountPaid.Font = new Font("Arial", 9.75F);
            }
            // The title text already ends in "-", so the dates are appended with no space, in the
            // current culture's short date format.
            this.XRTitleLabel.Text = this.XRTitleLabel.Text + this.FStartDate.ToString("d") + " to "
                                     + this.FEndDate.ToString("d");
            // The invariant culture keeps the OCL literal independent of user settings. The start
            // date is pinned to 00:00 and the end date to 23:59, so the end day is included.
            String lStartDate = this.FStartDate.ToString("MM/dd/yyyy 00:00", System.Globalization.CultureInfo.InvariantCulture);
            String lEndDate = this.FEndDate.ToString("MM/dd/yyyy 23:59", System.Globalization.CultureInfo.InvariantCulture);
            this.PSHandle.Expression = "Payment.allInstances->select((PaymentDate >= '" + lStartDate + "') and (PaymentDate <= '" + lEndDate + "'))";
            // PSHandle is executed before ehRoot, which is rooted on it, is given its ordering and
            // enabled.
            this.PSHandle.Execute();
            this.ehRoot.Expression = "self->orderby(PaymentDate)";
            this.ehRoot.Enabled = true;
        }
    }
}
