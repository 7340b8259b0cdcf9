/*
 * Prints the hired items due back within a date range, grouped by hire group number.
 * ExecuteExpression asks the user for a full-detail or groups-only layout and rearranges the bands
 * for the groups-only choice. It then sets the return-date bounds and runs the OCL filter on
 * PSHandle. Finally it enables ehRoot, whose columns, declared in InitializeComponent, feed every
 * bound label. GetExpressionString reads the two date-string fields, so they must be filled before
 * the filter is built.
 */
namespace EvsaTo.JaldeNo
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using Elrevia.Eco.Handles;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;

    [global::Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.HiresDueBackReport")]
	public class THiresDueBackReport : EvsaTo.JaldeNo.TReportDatesBase
    {
        protected global::System.ComponentModel.Container Components;
        protected global::DevExpress.XtraReports.UI.XRLabel xrlGroupNumber;
        protected global::DevExpress.XtraReports.UI.XRLabel xrlGroupName;
        protected global::DevExpress.XtraReports.UI.XRLabel XRLabel4;
        protected global::DevExpress.XtraReports.UI.XRLabel xrlReturnDate;
        protected global::DevExpress.XtraReports.UI.XRLabel XRLabel6;
        protected global::DevExpress.XtraReports.UI.XRLabel XRLabel7;
        protected global::DevExpress.XtraReports.UI.XRLabel XRLabel8;
        protected global::DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        protected global::DevExpress.XtraReports.UI.XRLine xrHeaderLine;
        protected global::DevExpress.XtraReports.UI.XRLabel xrlGroupNumberHeader;
        protected global::DevExpress.XtraReports.UI.XRLabel xrlGroupNameHeader;
        protected global::DevExpress.XtraReports.UI.XRLabel xrlReturnDateHeader;
        protected global::DevExpress.XtraReports.UI.XRLabel xrlMemberNameHeader;
        protected global::DevExpress.XtraReports.UI.XRLabel xrlStockCodeHeader;
        protected global::DevExpress.XtraReports.UI.XRLabel xrlStockDescriptionHeader;
        protected global::DevExpress.XtraReports.UI.XRLabel xrlSizeHeader;
		
		protected internal global::DevExpress.XtraReports.UI.XRLabel XRTitleLabel;
        protected internal string FReturnStartDateString;
        protected internal string FReturnEndDateString;
        protected internal bool FIsSummaryReport;

        private global::DevExpress.XtraReports.UI.XRLabel xrlMobileHeader;
        private global::DevExpress.XtraReports.UI.XRLabel xrlMobile;
        /// <summary>
        /// Keeps items whose hire return date lies between the two bounds inclusive and whose
        /// parent stock is not a non-stock item. It then rejects any item that has a RETURN status
        /// or has no PICKUP status, so only items that were picked up and not yet returned remain.
        /// </summary>
        protected internal virtual string GetExpressionString() => "HiredItem.allInstances->select((ItemMember.MemberHire.ReturnDate >= \'" + FReturnStartDateString + "\') and (ItemMember.MemberHire.ReturnDate <= \'" + FReturnEndDateString + "\'))->reject(HiredStockItem.ParentStock.NonStockItem)->reject((HiredItemStatuses->exists(StatusName = \'" + "RETURN" + "\')) or " + "not " + "(HiredItemStatuses->exists(StatusName = \'" + "PICKUP" + "\')))";
        /// <summary>
        /// Disposes Components only on an explicit dispose and always passes the call on to the
        /// base report.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
            if (Disposing && (Components != null))
                Components.Dispose();
            base.Dispose(Disposing);
        }

        public THiresDueBackReport() : base()
        {
            InitializeComponent();
        }

        public THiresDueBackReport(EvsaTo.JaldeNo.IHireEcoSpace aEcoSpace)
        : base(aEcoSpace)
        {
            InitializeComponent();
        }

        public override void ExecuteExpression()
        {
            FIsSummaryReport = false;
            var OptionForm = new TOptionBox("Report Format", "Show All Detail or Just Groups", "Detail", "Groups");
            OptionForm.ShowDialog();
            // A result of 2 switches to the groups-only layout; any other result keeps the
            // designer layout with detail rows.
            if (OptionForm.ButtonPressed == 2)
            {
                // Zero height plus hidden leaves only group rows in the output.
                this.Detail.Height = 0;
                this.Detail.Visible = false;
                // The page header grows from 84 so the column headings fit below the title and
                // repeat on each page rather than per group.
                this.PageHeader.Height = 150;
                this.xrlGroupNumberHeader.Location = new Point(20, 80);
                this.xrlGroupNameHeader.Location = new Point(330, 80);
                this.xrlReturnDateHeader.Location = new Point(737, 80);
                this.xrlMobileHeader.Location = new Point(1143, 80);

                this.PageHeader.Controls.AddRange(new XRControl[] { xrlReturnDateHeader, xrlGroupNameHeader, xrlGroupNumberHeader, xrlMobileHeader });
                
                // These headings label the per-item columns, which no longer print.
                this.GroupHeader1.Controls.Remove(this.xrlMemberNameHeader);
                this.GroupHeader1.Controls.Remove(this.xrlStockCodeHeader);
                this.GroupHeader1.Controls.Remove(this.xrlSizeHeader);
                this.GroupHeader1.Controls.Remove(this.xrlStockDescriptionHeader);
                this.GroupHeader1.Controls.Remove(this.xrHeaderLine);

                // Group values move to the band top, at the same x as their new headings, so each
                // value sits under its heading; the band then shrinks from 218.
                this.xrlGroupNumber.Location = new Point(20, 0);
                this.xrlGroupName.Location = new Point(330, 0);
                this.xrlReturnDate.Location = new Point(737, 0);
                this.xrlMobile.Location = new Point(1143, 0);

                this.GroupHeader1.Height = 68;

                FIsSummaryReport = true;                    
            }
			
			// Add Start and End Dates to Report Title
            XRTitleLabel.Text += FStartDate.ToString("d") + " to " + FEndDate.ToString("d");
            
            // Invariant culture keeps the month-first order fixed. Pairing midnight with 23:59
            // makes both end days count in full.
            FReturnStartDateString = FStartDate.ToString("MM/dd/yyyy 00:00", System.Globalization.CultureInfo.InvariantCulture);
            FReturnEndDateString = FEndDate.ToString("MM/dd/yyyy 23:59", System.Globalization.CultureInfo.InvariantCulture);
            
            // Must follow the two assignments above, since the expression embeds those strings.
            PSHandle.Expression = GetExpressionString();
            
            PSHandle.Execute();
            
            // Sorts by group number joined with member name. ehRoot starts disabled, so no rows
            // load until this point.
            ehRoot.Expression = "self->orderby(ItemMember.MemberHire.GroupNumber + ItemMember.MemberCustomer.FullName)";
            
            ehRoot.Enabled = true;

            // Replaces the designer's dd/MM/yyyy binding with the country's configured date
            // format.
            if (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.Country.NonAustralianDateFormat)
            {
                xrlReturnDate.DataBindings.Clear();
                xrlReturnDate.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "ReturnDate", "{0:" + EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.Country.DateFormat + "}") });
            }
        }

        /// <summary>
        /// Hidden from the property grid; returns the filter as it stands, with empty bounds before
        /// ExecuteExpression runs.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.String ExpressionString
        {
            get
            {
                return GetExpressionString();
            }
        }

        /// <summary>
        /// The OclColumn names are the data members used by the label bindings and the group field.
        /// The handle chain runs rhRoot, then PSHandle, then ehRoot, which is the report's
        /// DataSource.
        /// </summary>
        private void InitializeComponent()
        {
            global::Elrevia.Eco.Handles.OclColumn FullName;
            global::Elrevia.Eco.Handles.OclColumn GroupNumber;
            global::Elrevia.Eco.Handles.OclColumn GroupName;
            global::Elrevia.Eco.Handles.OclColumn StockCode;
            global::Elrevia.Eco.Handles.OclColumn StockDescription;
            global::Elrevia.Eco.Handles.OclColumn ReturnDate;
            global::Elrevia.Eco.Handles.OclColumn ItemSize;
            global::Elrevia.Eco.Handles.OclColumn Mobile;

            FullName = new global::Elrevia.Eco.Handles.OclColumn();
            GroupNumber = new global::Elrevia.Eco.Handles.OclColumn();
            GroupName = new global::Elrevia.Eco.Handles.OclColumn();
            StockCode = new global::Elrevia.Eco.Handles.OclColumn();
            StockDescription = new global::Elrevia.Eco.Handles.OclColumn();
            ReturnDate = new global::Elrevia.Eco.Handles.OclColumn();
            ItemSize = new global::Elrevia.Eco.Handles.OclColumn();
            Mobile = new global::Elrevia.Eco.Handles.OclColumn();
            this.XRTitleLabel = new global::DevExpress.XtraReports.UI.XRLabel();
            this.xrlGroupNumber = new global::DevExpress.XtraReports.UI.XRLabel();
            this.xrlGroupName = new global::DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel4 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.xrlReturnDate = new global::DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel6 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel7 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel8 = new global::DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader1 = new global::DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrlMobile = new global::DevExpress.XtraReports.UI.XRLabel();
            this.xrlMobileHeader = new global::DevExpress.XtraReports.UI.XRLabel();
            this.xrlSizeHeader = new global::DevExpress.XtraReports.UI.XRLabel();
            this.xrlStockDescriptionHeader = new global::DevExpress.XtraReports.UI.XRLabel();
            this.xrlStockCodeHeader = new global::DevExpress.XtraReports.UI.XRLabel();
            this.xrlMemberNameHeader = new global::DevExpress.XtraReports.UI.XRLabel();
            this.xrlReturnDateHeader = new global::DevExpress.XtraReports.UI.XRLabel();
            this.xrlGroupNameHeader = new global::DevExpress.XtraReports.UI.XRLabel();
            this.xrlGroupNumberHeader = new global::DevExpress.XtraReports.UI.XRLabel();
            this.xrHeaderLine = new global::DevExpress.XtraReports.UI.XRLine();
            ((global::System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
            this.Detail.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
						this.XRLabel8,
						this.XRLabel7,
						this.XRLabel6,
						this.XRLabel4});
            this.Detail.Height = 64;
            this.Detail.ParentStyleUsing.UseBackColor = false;
            this.Detail.ParentStyleUsing.UseBorderColor = false;
            this.Detail.ParentStyleUsing.UseBorders = false;
			// 
			// PageHeader
			// 
            this.PageHeader.Borders = global::DevExpress.XtraPrinting.BorderSide.Bottom;
            this.PageHeader.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
						this.XRTitleLabel});
            this.PageHeader.Height = 84;
            this.PageHeader.ParentStyleUsing.UseBorders = false;
			// 
			// PageFooter
			// 
            this.PageFooter.ParentStyleUsing.UseBorders = false;
			// 
			// FullName
			// 
            FullName.Expression = "self.ItemMember.MemberCustomer.FullName";
            FullName.Name = "FullName";
			// 
			// GroupNumber
			// 
            GroupNumber.Expression = "self.ItemMember.MemberHire.GroupNumber";
            GroupNumber.Name = "GroupNumber";
			// 
			// GroupName
			// 
            GroupName.Expression = "self.ItemMember.MemberHire.GroupName";
            GroupName.Name = "GroupName";
			// 
			// StockCode
			// 
            StockCode.Expression = "self.HiredStockItem.ParentStock.StockCode";
            StockCode.Name = "StockCode";
			// 
			// StockDescription
			// 
            StockDescription.Expression = "self.HiredStockItem.ParentStock.StockDescription";
            StockDescription.Name = "StockDescription";
			// 
			// ReturnDate
			// 
            ReturnDate.Expression = "self.ItemMember.MemberHire.ReturnDate";
            ReturnDate.Name = "ReturnDate";
			// 
			// ItemSize
			// 
            ItemSize.Expression = "self.HiredStockItem.ItemSize";
            ItemSize.Name = "ItemSize";
			// 
			// Mobile
			// 
            Mobile.Expression  = "self.ItemMember.MemberHire.PrimaryHirer.MemberCustomer.MobilePhone";
            Mobile.Name = "Mobile";
			// 
			// ehRoot
			// 
            this.ehRoot.Columns.AddRange(new global::Elrevia.Eco.Handles.AbstractColumn[] {
						FullName,
						GroupNumber,
						GroupName,
						StockCode,
						StockDescription,
						ReturnDate,
						ItemSize,
						Mobile});
            this.ehRoot.Enabled = false;
            ehRoot.Expression = "HiredItem.allInstances";
            this.ehRoot.RootHandle = this.PSHandle;
			// 
			// PSHandle
			// 
            PSHandle.Expression = "HiredItems.allInstances";
            this.PSHandle.RootHandle = this.rhRoot;
			// 
			// XRReportDateTime
			// 
            this.XRReportDateTime.Location = new Point(64, 21);
            this.XRReportDateTime.ParentStyleUsing.UseFont = false;
			// 
			// XRLine1
			// 
            this.XRLine1.Location = new Point(64, 0);
            this.XRLine1.Size = new System.Drawing.Size(1854, 21);
			// 
			// XRPageNumbers
			// 
            this.XRPageNumbers.Location = new Point(1672, 21);
            this.XRPageNumbers.ParentStyleUsing.UseFont = false;
			// 
			// XRTitleLabel
			// 
            this.XRTitleLabel.BorderWidth = 0;
            this.XRTitleLabel.Dpi = 254F;
            this.XRTitleLabel.Font = new Font("Arial", 14F, (FontStyle.Bold | FontStyle.Underline));
            this.XRTitleLabel.Location = new Point(381, 21);
            this.XRTitleLabel.Name = "XRTitleLabel";
            this.XRTitleLabel.ParentStyleUsing.UseBorderWidth = false;
            this.XRTitleLabel.ParentStyleUsing.UseFont = false;
            this.XRTitleLabel.Size = new System.Drawing.Size(1291, 63);
            this.XRTitleLabel.Text = "Hires Due Back Report -";
            this.XRTitleLabel.TextAlignment = global::DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// xrlGroupNumber
			// 
            this.xrlGroupNumber.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.ehRoot, "GroupNumber", "") });
            this.xrlGroupNumber.Dpi = 254F;
            this.xrlGroupNumber.Font = new Font("Arial", 9.75F);
            this.xrlGroupNumber.Location = new Point(64, 71);
            this.xrlGroupNumber.Name = "xrlGroupNumber";
            this.xrlGroupNumber.ParentStyleUsing.UseBackColor = false;
            this.xrlGroupNumber.ParentStyleUsing.UseFont = false;
            this.xrlGroupNumber.Size = new System.Drawing.Size(254, 64);
            this.xrlGroupNumber.Text = "xrlGroupNumber";
			// 
			// xrlGroupName
			// 
            this.xrlGroupName.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.ehRoot, "GroupName", "") });
            this.xrlGroupName.Dpi = 254F;
            this.xrlGroupName.Location = new Point(373, 71);
            this.xrlGroupName.Name = "xrlGroupName";
            this.xrlGroupName.Size = new System.Drawing.Size(358, 64);
            this.xrlGroupName.Text = "xrlGroupName";
			// 
			// XRLabel4
			// 
            this.XRLabel4.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.ehRoot, "FullName", "") });
            this.XRLabel4.Dpi = 254F;
            this.XRLabel4.Location = new Point(64, 0);
            this.XRLabel4.Name = "XRLabel4";
            this.XRLabel4.Size = new System.Drawing.Size(635, 64);
            this.XRLabel4.Text = "XRLabel4";
			// 
			// xrlReturnDate
			// 
            this.xrlReturnDate.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.ehRoot, "ReturnDate", "{0:dd/MM/yyyy}") });
            this.xrlReturnDate.Dpi = 254F;
            this.xrlReturnDate.Location = new Point(781, 71);
            this.xrlReturnDate.Name = "xrlReturnDate";
            this.xrlReturnDate.Size = new System.Drawing.Size(254, 64);
            this.xrlReturnDate.Text = "xrlReturnDate";
			// 
			// XRLabel6
			// 
            this.XRLabel6.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.ehRoot, "StockCode", "") });
            this.XRLabel6.Dpi = 254F;
            this.XRLabel6.Location = new Point(720, 0);
            this.XRLabel6.Name = "XRLabel6";
            this.XRLabel6.Size = new System.Drawing.Size(254, 64);
            this.XRLabel6.Text = "XRLabel6";
			// 
			// XRLabel7
			// 
            this.XRLabel7.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.ehRoot, "StockDescription", "") });
            this.XRLabel7.Dpi = 254F;
            this.XRLabel7.Location = new Point(1016, 0);
            this.XRLabel7.Name = "XRLabel7";
            this.XRLabel7.Size = new System.Drawing.Size(614, 64);
            this.XRLabel7.Text = "XRLabel7";
			// 
			// XRLabel8
			// 
            this.XRLabel8.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.ehRoot, "ItemSize", "") });
            this.XRLabel8.Dpi = 254F;
            this.XRLabel8.Location = new Point(1651, 0);
            this.XRLabel8.Name = "XRLabel8";
            this.XRLabel8.Size = new System.Drawing.Size(171, 64);
            this.XRLabel8.Text = "XRLabel8";
			// 
			// GroupHeader1
			// 
            this.GroupHeader1.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
						this.xrlMobile,
						this.xrlMobileHeader,
						this.xrlSizeHeader,
						this.xrlStockDescriptionHeader,
						this.xrlStockCodeHeader,
						this.xrlMemberNameHeader,
						this.xrlReturnDateHeader,
						this.xrlGroupNameHeader,
						this.xrlGroupNumber,
						this.xrlGroupNumberHeader,
						this.xrHeaderLine,
						this.xrlReturnDate,
						this.xrlGroupName});
            this.GroupHeader1.Dpi = 254F;
            this.GroupHeader1.GroupFields.AddRange(new global::DevExpress.XtraReports.UI.GroupField[] {
						new DevExpress.XtraReports.UI.GroupField("GroupNumber", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader1.Height = 218;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.ParentStyleUsing.UseBackColor = false;
            this.GroupHeader1.ParentStyleUsing.UseBorders = false;
			// 
			// xrlMobile
			// 
            this.xrlMobile.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.ehRoot, "Mobile", "") });
            this.xrlMobile.Dpi = 254F;
            this.xrlMobile.Location = new Point(1143, 64);
            this.xrlMobile.Name = "xrlMobile";
            this.xrlMobile.Size = new System.Drawing.Size(254, 64);
            this.xrlMobile.Text = "xrlReturnDate";
			// 
			// xrlMobileHeader
			// 
            this.xrlMobileHeader.Dpi = 254F;
            this.xrlMobileHeader.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.xrlMobileHeader.Location = new Point(1143, 0);
            this.xrlMobileHeader.Name = "xrlMobileHeader";
            this.xrlMobileHeader.ParentStyleUsing.UseFont = false;
            this.xrlMobileHeader.Size = new System.Drawing.Size(254, 64);
            this.xrlMobileHeader.Text = "Mobile";
			// 
			// xrlSizeHeader
			// 
            this.xrlSizeHeader.Dpi = 254F;
            this.xrlSizeHeader.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.xrlSizeHeader.Location = new Point(1651, 148);
            this.xrlSizeHeader.Name = "xrlSizeHeader";
            this.xrlSizeHeader.ParentStyleUsing.UseFont = false;
            this.xrlSizeHeader.Size = new System.Drawing.Size(254, 64);
            this.xrlSizeHeader.Text = "Size";
			// 
			// xrlStockDescriptionHeader
			// 
            this.xrlStockDescriptionHeader.Dpi = 254F;
            this.xrlStockDescriptionHeader.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.xrlStockDescriptionHeader.Location = new Point(1016, 148);
            this.xrlStockDescriptionHeader.Name = "xrlStockDescriptionHeader";
            this.xrlStockDescriptionHeader.ParentStyleUsing.UseFont = false;
            this.xrlStockDescriptionHeader.Size = new System.Drawing.Size(551, 64);
            this.xrlStockDescriptionHeader.Text = "Stock Description";
			// 
			// xrlStockCodeHeader
			// 
            this.xrlStockCodeHeader.Dpi = 254F;
            this.xrlStockCodeHeader.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.xrlStockCodeHeader.Location = new Point(720, 148);
            this.xrlStockCodeHeader.Name = "xrlStockCodeHeader";
            this.xrlStockCodeHeader.ParentStyleUsing.UseFont = false;
            this.xrlStockCodeHeader.Size = new System.Drawing.Size(214, 64);
            this.xrlStockCodeHeader.Text = "Stock Code";
			// 
			// xrlMemberNameHeader
			// 
            this.xrlMemberNameHeader.Dpi = 254F;
            this.xrlMemberNameHeader.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.xrlMemberNameHeader.Location = new Point(64, 148);
            this.xrlMemberNameHeader.Name = "xrlMemberNameHeader";
            this.xrlMemberNameHeader.ParentStyleUsing.UseFont = false;
            this.xrlMemberNameHeader.Size = new System.Drawing.Size(254, 64);
            this.xrlMemberNameHeader.Text = "Member Name";
			// 
			// xrlReturnDateHeader
			// 
            this.xrlReturnDateHeader.Dpi = 254F;
            this.xrlReturnDateHeader.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.xrlReturnDateHeader.Location = new Point(781, 0);
            this.xrlReturnDateHeader.Name = "xrlReturnDateHeader";
            this.xrlReturnDateHeader.ParentStyleUsing.UseFont = false;
            this.xrlReturnDateHeader.Size = new System.Drawing.Size(254, 64);
            this.xrlReturnDateHeader.Text = "Return Date";
			// 
			// xrlGroupNameHeader
			// 
            this.xrlGroupNameHeader.Dpi = 254F;
            this.xrlGroupNameHeader.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.xrlGroupNameHeader.Location = new Point(373, 0);
            this.xrlGroupNameHeader.Name = "xrlGroupNameHeader";
            this.xrlGroupNameHeader.ParentStyleUsing.UseFont = false;
            this.xrlGroupNameHeader.Size = new System.Drawing.Size(358, 64);
            this.xrlGroupNameHeader.Text = "Group Name";
			// 
			// xrlGroupNumberHeader
			// 
            this.xrlGroupNumberHeader.Dpi = 254F;
            this.xrlGroupNumberHeader.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.xrlGroupNumberHeader.Location = new Point(64, 0);
            this.xrlGroupNumberHeader.Name = "xrlGroupNumberHeader";
            this.xrlGroupNumberHeader.ParentStyleUsing.UseFont = false;
            this.xrlGroupNumberHeader.Size = new System.Drawing.Size(254, 64);
            this.xrlGroupNumberHeader.Text = "Group Number";
			// 
			// xrHeaderLine
			// 
            this.xrHeaderLine.Dpi = 254F;
            this.xrHeaderLine.LineWidth = 5;
            this.xrHeaderLine.Location = new Point(64, 42);
            this.xrHeaderLine.Name = "xrHeaderLine";
            this.xrHeaderLine.Size = new System.Drawing.Size(1854, 22);
			// 
			// THiresDueBackReport
			// 
            this.Bands.AddRange(new global::DevExpress.XtraReports.UI.Band[] {
						this.GroupHeader1});
			this.DataSource = this.ehRoot;
            this.DefaultPrinterSettingsUsing.UsePaperKind = true;
            this.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margins = new System.Drawing.Printing.Margins(80, 80, 80, 80);
            ((global::System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
