/*
 * Builds a hire report on top of the due-back report that lists hired items whose hires fall in a
 * chosen period, with each group's hire total and balance. InitializeComponent adds two OCL
 * columns to ehRoot and binds four group-header labels to them. ExecuteExpression then offers a
 * detail or groups-only layout and reshapes the bands for the second. It builds the period
 * strings, runs the query through PSHandle and only then enables ehRoot. GetExpressionString reads
 * those strings, so they must be set before it runs.
 */
namespace EvsaTo.JaldeNo
{
    using Elrevia.Delphi;
    using Elrevia.Eco.Handles;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [TUnitName("EvsaTo.JaldeNo.HiresDuringPeriodReport")]
    public class THiresDuringPeriodReport : THiresDueBackReport
    {
        /// <summary>
        /// Headings sit at the top of the group header and the matching value labels sit directly
        /// below them.
        /// </summary>
        private XRLabel lblHireTotal;
        private XRLabel lblHireTotalValue;
        private XRLabel lblBalance;
        private XRLabel lblBalanceValue;

        /// <summary>
        /// The HireTotal and HireBalance columns are evaluated for each ehRoot row, and the value
        /// labels bind to them by name. With the {0:$0.00} format, a total of 12.5 prints as
        /// $12.50.
        /// </summary>
        private void InitializeComponent()
        {
            lblHireTotal = new XRLabel();
            lblHireTotalValue = new XRLabel();
            lblBalance = new XRLabel();
            lblBalanceValue = new XRLabel();
            ((ISupportInitialize) this).BeginInit();
            xrlGroupNumber.ParentStyleUsing.UseBackColor = false;
            xrlGroupNumber.ParentStyleUsing.UseFont = false;
            GroupHeader1.Controls.AddRange(new XRControl[] { lblHireTotal, lblHireTotalValue, lblBalance, lblBalanceValue });
            GroupHeader1.ParentStyleUsing.UseBackColor = false;
            GroupHeader1.ParentStyleUsing.UseBorders = false;
            xrlGroupNumberHeader.ParentStyleUsing.UseFont = false;
            xrlGroupNameHeader.ParentStyleUsing.UseFont = false;
            xrlReturnDateHeader.ParentStyleUsing.UseFont = false;
            xrlMemberNameHeader.ParentStyleUsing.UseFont = false;
            xrlStockCodeHeader.ParentStyleUsing.UseFont = false;
            xrlStockDescriptionHeader.ParentStyleUsing.UseFont = false;
            xrlSizeHeader.ParentStyleUsing.UseFont = false;
            XRTitleLabel.Location = new Point(190, 0x15);
            XRTitleLabel.ParentStyleUsing.UseBorderWidth = false;
            XRTitleLabel.ParentStyleUsing.UseFont = false;
            XRTitleLabel.Size = new Size(0x65e, 0x40);
            Detail.ParentStyleUsing.UseBackColor = false;
            Detail.ParentStyleUsing.UseBorderColor = false;
            Detail.ParentStyleUsing.UseBorders = false;
            PageHeader.Height = 0x55;
            PageHeader.ParentStyleUsing.UseBorders = false;
            PageFooter.ParentStyleUsing.UseBorders = false;

            OclColumn column = new OclColumn();
            column.Expression = "self.ItemMember.MemberHire.TotalPrice";
            column.Name = "HireTotal";

            OclColumn column2 = new OclColumn();
            column2.Expression = "self.ItemMember.MemberHire.TotalBalance";
            column2.Name = "HireBalance";

            ehRoot.Columns.AddRange(new AbstractColumn[] { column, column2 });
            XRReportDateTime.ParentStyleUsing.UseFont = false;
            XRPageNumbers.ParentStyleUsing.UseFont = false;

            lblHireTotal.Dpi = 254;
            lblHireTotal.Font = new Font("Arial", 9.75f, FontStyle.Bold);
            lblHireTotal.Location = new Point(0x477, 0);
            lblHireTotal.Name = "lblHireTotal";
            lblHireTotal.ParentStyleUsing.UseFont = false;
            lblHireTotal.Size = new Size(0xfe, 0x40);
            lblHireTotal.Text = "Hire Total";
            lblHireTotal.TextAlignment = TextAlignment.TopRight;

            lblHireTotalValue.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "HireTotal", "{0:$0.00}") });

            lblHireTotalValue.Dpi = 254;
            lblHireTotalValue.Font = new Font("Arial", 9.75f);
            lblHireTotalValue.Location = new Point(0x477, 0x40);
            lblHireTotalValue.Name = "lblHireTotalValue";
            lblHireTotalValue.ParentStyleUsing.UseFont = false;
            lblHireTotalValue.Size = new Size(0xfe, 0x3f);
            lblHireTotalValue.Text = "lblHireTotalValue";
            lblHireTotalValue.TextAlignment = TextAlignment.TopRight;

            lblBalance.Dpi = 254;
            lblBalance.Font = new Font("Arial", 9.75f, FontStyle.Bold);
            lblBalance.Location = new Point(0x5ca, 0);
            lblBalance.Name = "lblBalance";
            lblBalance.ParentStyleUsing.UseFont = false;
            lblBalance.Size = new Size(0xfe, 0x40);
            lblBalance.Text = "Balance";
            lblBalance.TextAlignment = TextAlignment.TopRight;

            lblBalanceValue.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "HireBalance", "{0:$0.00}") });

            lblBalanceValue.Dpi = 254;
            lblBalanceValue.Font = new Font("Arial", 9.75f);
            lblBalanceValue.Location = new Point(0x5ca, 0x40);
            lblBalanceValue.Name = "lblBalanceValue";
            lblBalanceValue.ParentStyleUsing.UseFont = false;
            lblBalanceValue.Size = new Size(0xfe, 0x3f);
            lblBalanceValue.TextAlignment = TextAlignment.TopRight;

            DefaultPrinterSettingsUsing.UsePaperKind = true;
            ((ISupportInitialize) this).EndInit();
        }

        public THiresDuringPeriodReport() : base()
        {
            InitializeComponent();
        }

        public THiresDuringPeriodReport(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
        {
            // Set before InitializeComponent; ExecuteExpression later appends the period to this
            // prefix.
            XRTitleLabel.Text = "(Hires During) Period Groups Report - ";
            InitializeComponent();
        }

        public override void ExecuteExpression()
        {
            // Reset on each run, so the flag is true only when the groups layout is taken below.
            FIsSummaryReport = false;
            TOptionBox box = new TOptionBox("Report Format", "Show All Detail or Just Groups", "Detail", "Groups");
            box.ShowDialog();
            // A ButtonPressed of 2 hides the detail band and moves the column headings into the
            // page header. Each group then prints as a single header row with its total and
            // balance.
            if (box.ButtonPressed == 2)
            {
                Detail.Height = 0;
                Detail.Visible = false;
                PageHeader.Height = 150;
                xrlGroupNumberHeader.Location = new Point(20, 0x50);
                xrlGroupNameHeader.Location = new Point(330, 80);
                xrlReturnDateHeader.Location = new Point(0x2e1, 80);
                PageHeader.Controls.AddRange(new XRControl[] { xrlReturnDateHeader, xrlGroupNameHeader, xrlGroupNumberHeader });
                GroupHeader1.Controls.Remove(xrlMemberNameHeader);
                GroupHeader1.Controls.Remove(xrlStockCodeHeader);
                GroupHeader1.Controls.Remove(xrlSizeHeader);
                GroupHeader1.Controls.Remove(xrlStockDescriptionHeader);
                GroupHeader1.Controls.Remove(xrHeaderLine);
                xrlGroupNumber.Location = new Point(20, 0);
                xrlGroupName.Location = new Point(330, 0);
                xrlReturnDate.Location = new Point(0x2e1, 0);
                GroupHeader1.Height = 0x44;
                FIsSummaryReport = true;
                lblHireTotal.Location = new Point(0x477, 80);
                lblBalance.Location = new Point(0x5ca, 80);
                PageHeader.Controls.AddRange(new XRControl[] { lblHireTotal, lblBalance });
                lblHireTotalValue.Location = new Point(0x477, 0);
                lblBalanceValue.Location = new Point(0x5ca, 0);
                GroupHeader1.Height = 0x44;
            }
            XRTitleLabel.Text = XRTitleLabel.Text + FStartDate.ToString("d") + " to " + FEndDate.ToString("d");
            // The invariant culture keeps these strings culture-independent, and the fixed times
            // stretch the range from the start of the first day to the end of the last.
            FReturnStartDateString = FStartDate.ToString("MM/dd/yyyy 00:00", System.Globalization.CultureInfo.InvariantCulture);
            FReturnEndDateString = FEndDate.ToString("MM/dd/yyyy 23:59", System.Globalization.CultureInfo.InvariantCulture);
            // This must follow the two string assignments above, because the query is built from
            // them.
            PSHandle.Expression = GetExpressionString();
            PSHandle.Execute();
            // Package items are rejected, and the rest are sorted by group number joined with the
            // customer's full name.
            ehRoot.Expression = "self->reject(HiredStockItem.ParentStock->oclIsKindOf(Package))->orderby(ItemMember.MemberHire.GroupNumber + ItemMember.MemberCustomer.FullName)";
            ehRoot.Enabled = true;
            // Non-Australian date settings rebind the return date with the country's own format
            // string.
            if (Units.frmMain.SystemDefaults.Country.NonAustralianDateFormat)
            {
                xrlReturnDate.DataBindings.Clear();
                xrlReturnDate.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "ReturnDate", "{0:" + Units.frmMain.SystemDefaults.Country.DateFormat + "}") });
            }
        }

        /// <summary>
        /// Either date inside the range includes the hire, and a hire picked up before the start and
        /// returned after the end is included as well.
        /// </summary>
        protected internal override string GetExpressionString() =>
            ("HiredItem.allInstances->select(((ItemMember.MemberHire.PickupDate >= '" + this.FReturnStartDateString + "') and (ItemMember.MemberHire.PickupDate <= '" + this.FReturnEndDateString + "')) or ((ItemMember.MemberHire.ReturnDate >= '" + this.FReturnStartDateString + "') and (ItemMember.MemberHire.ReturnDate <= '" + this.FReturnEndDateString + "')) or ((ItemMember.MemberHire.PickupDate <= '" + this.FReturnStartDateString + "') and (ItemMember.MemberHire.ReturnDate >= '" + this.FReturnEndDateString + "')))");

    }
}
