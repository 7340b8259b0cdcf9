namespace EvsaTo.JaldeNo
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Printing;
	using Elrevia.Delphi;
	using Elrevia.Eco;
	using Elrevia.Eco.Handles;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Persistence;
	using Elrevia.Eco.Services;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraReports.UI;
	using CoreClassesUnit;

	public partial class TPickingListReport
	{
        private System.ComponentModel.Container Components;
        private XRLabel XRTitleLabel;
        private XRLabel XRLabel2;
        private XRLabel XRLabel3;
        private XRLabel XRLabel4;
        private XRLabel xrPickupDate;
        private XRLabel XRLabel8;
        private XRLabel XRLabel7;
        private XRLabel XRLabel6;
        private GroupHeaderBand GroupHeader1;
        private XRLine XRLine3;
        private XRLabel XRLabel15;
        private XRLabel XRLabel14;
        private XRLabel XRLabel13;
        private XRLabel XRLabel12;
        private XRLabel XRLabel11;
        private XRLabel XRLabel9;
        private XRLine XRLine2;
        private XRLabel xrReturnDate;
        private XRLabel XRLabel16;
        private GroupHeaderBand GroupHeader2;
        private XRLine XRLine4;
        private GroupFooterBand GroupFooter1;
        private XRLabel xrlSettings;
        private GroupFooterBand GroupFooter2;
        private XRLabel XRLComments;
        private XRLabel xrlComment0;

		private void InitializeComponent()
		{
            Elrevia.Eco.Handles.OclColumn colFullName = new Elrevia.Eco.Handles.OclColumn ();
            Elrevia.Eco.Handles.OclColumn colGroupNumber = new Elrevia.Eco.Handles.OclColumn ();
            Elrevia.Eco.Handles.OclColumn colGroupName = new Elrevia.Eco.Handles.OclColumn ();
            Elrevia.Eco.Handles.OclColumn colStockCode = new Elrevia.Eco.Handles.OclColumn ();
            Elrevia.Eco.Handles.OclColumn colStockDescription = new Elrevia.Eco.Handles.OclColumn ();
            Elrevia.Eco.Handles.OclColumn colItemSize = new Elrevia.Eco.Handles.OclColumn ();
            Elrevia.Eco.Handles.OclColumn colPickupDate = new Elrevia.Eco.Handles.OclColumn ();
            Elrevia.Eco.Handles.OclColumn colReturnDate = new Elrevia.Eco.Handles.OclColumn ();
            Elrevia.Eco.Handles.OclColumn colSettings = new Elrevia.Eco.Handles.OclColumn ();
            Elrevia.Eco.Handles.OclColumn colComments = new Elrevia.Eco.Handles.OclColumn ();
            Elrevia.Eco.Handles.OclColumn colSuitLengths = new Elrevia.Eco.Handles.OclColumn ();
            this.XRTitleLabel = new DevExpress.XtraReports.UI.XRLabel ();
            this.XRLabel2 = new DevExpress.XtraReports.UI.XRLabel ();
            this.XRLabel3 = new DevExpress.XtraReports.UI.XRLabel ();
            this.XRLabel4 = new DevExpress.XtraReports.UI.XRLabel ();
            this.xrPickupDate = new DevExpress.XtraReports.UI.XRLabel ();
            this.XRLabel6 = new DevExpress.XtraReports.UI.XRLabel ();
            this.XRLabel7 = new DevExpress.XtraReports.UI.XRLabel ();
            this.XRLabel8 = new DevExpress.XtraReports.UI.XRLabel ();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand ();
            this.XRLine3 = new DevExpress.XtraReports.UI.XRLine ();
            this.XRLabel15 = new DevExpress.XtraReports.UI.XRLabel ();
            this.XRLabel14 = new DevExpress.XtraReports.UI.XRLabel ();
            this.XRLabel13 = new DevExpress.XtraReports.UI.XRLabel ();
            this.XRLabel12 = new DevExpress.XtraReports.UI.XRLabel ();
            this.XRLabel11 = new DevExpress.XtraReports.UI.XRLabel ();
            this.XRLabel9 = new DevExpress.XtraReports.UI.XRLabel ();
            this.XRLine2 = new DevExpress.XtraReports.UI.XRLine ();
            this.xrReturnDate = new DevExpress.XtraReports.UI.XRLabel ();
            this.XRLabel16 = new DevExpress.XtraReports.UI.XRLabel ();
            this.GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand ();
            this.XRLine4 = new DevExpress.XtraReports.UI.XRLine ();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand ();
            this.xrlSettings = new DevExpress.XtraReports.UI.XRLabel ();
            this.GroupFooter2 = new DevExpress.XtraReports.UI.GroupFooterBand ();
            this.xrlComment0 = new DevExpress.XtraReports.UI.XRLabel ();
            this.XRLComments = new DevExpress.XtraReports.UI.XRLabel ();
            ((System.ComponentModel.ISupportInitialize) (this)).BeginInit ();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange (new DevExpress.XtraReports.UI.XRControl[] {
                this.XRLabel8,
                this.XRLabel7,
                this.XRLabel6});
            this.Detail.Height = 50;
            // 
            // PageHeader
            // 
            this.PageHeader.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.PageHeader.Controls.AddRange (new DevExpress.XtraReports.UI.XRControl[] {
                this.XRLabel16,
                this.XRLabel11,
                this.XRLabel9,
                this.XRTitleLabel});
            this.PageHeader.Height = 145;
            this.PageHeader.ParentStyleUsing.UseBorders = false;
            // 
            // PageFooter
            // 
            this.PageFooter.ParentStyleUsing.UseBorders = false;
            // 
            // ehRoot
            // 
            colFullName.Expression = "self.ItemMember.MemberCustomer.FullName";
            colFullName.Name = "FullName";
            colGroupNumber.Expression = "self.ItemMember.MemberHire.GroupNumber";
            colGroupNumber.Name = "GroupNumber";
            colGroupName.Expression = "self.ItemMember.MemberHire.GroupName.toUpper";
            colGroupName.Name = "GroupName";
            colStockCode.Expression = "self.HiredStockItem.ParentStock.StockCode";
            colStockCode.Name = "StockCode";
            colStockDescription.Expression = "self.HiredStockItem.ParentStock.StockDescription";
            colStockDescription.Name = "StockDescription";
            colItemSize.Expression = "self.HiredStockItem.ItemSize";
            colItemSize.Name = "ItemSize";
            colPickupDate.Expression = "self.ItemMember.MemberHire.PickupDate";
            colPickupDate.Name = "PickupDate";
            colReturnDate.Expression = "self.ItemMember.MemberHire.ReturnDate";
            colReturnDate.Name = "ReturnDate";
            colSettings.Expression = "if (not self.ItemMember.MemberSkier.IsNull) then 'DIN: ' + self.ItemMember.MemberSkier.DIN.asString + ', Height:' + self.ItemMember.MemberSkier.Height.asString +  ', Weight:' + self.ItemMember.MemberSkier.Weight.asString + ', Age:' + self.ItemMember.MemberSkier.Age.asString + ', Boot:' + self.ItemMember.MemberSkier.BootSize.asString + ', Skier:' + self.ItemMember.MemberSkier.SkierType else (if (not self.ItemMember.MemberBoarder.IsNull) then 'Stance: ' + self.ItemMember.MemberBoarder.Stance + ', Binding Angle: ' + self.ItemMember.MemberBoarder.BindingAngle + ', Boot: ' + self.ItemMember.MemberBoarder.BootSize.asString else '' endif) endif";
            colSettings.Name = "Settings";
            colComments.Expression = "if (self.ItemMember.MemberHire.Comments->size = 0) then '' else self.ItemMember.MemberHire.Comments.Details endif ";
            colComments.Name = "Comments";
            colSuitLengths.Expression = "if (not self.ItemMember.SuitDetail.IsNull) then 'Sleeve Length: ' + self.ItemMember.SuitDetail.SleeveLength.asString + ', Outside Leg:' + self.ItemMember.SuitDetail.OutsideLeg.asString else '' endif";
            colSuitLengths.Name = "SuitLengths";
            this.ehRoot.Columns.AddRange (new Elrevia.Eco.Handles.AbstractColumn[] {
                colFullName,
                colGroupNumber,
                colGroupName,
                colStockCode,
                colStockDescription,
                colItemSize,
                colPickupDate,
                colReturnDate,
                colSettings,
                colComments,
                colSuitLengths});
            this.ehRoot.Enabled = false;
            this.ehRoot.Expression = "self->orderby(ItemMember.MemberHire.GroupNumber + ItemMember.MemberCustomer.FullName)";
            this.ehRoot.RootHandle = this.PSHandle;
            // 
            // PSHandle
            // 
            this.PSHandle.Expression = "HiredItem.allInstances->select(HiredStockItem.ParentStock.StockCategory.PrintPickingListLabels)";
            this.PSHandle.RootHandle = this.rhRoot;
            // 
            // XRReportDateTime
            // 
            this.XRReportDateTime.ParentStyleUsing.UseFont = false;
            // 
            // XRPageNumbers
            // 
            this.XRPageNumbers.ParentStyleUsing.UseFont = false;
            // 
            // XRTitleLabel
            // 
            this.XRTitleLabel.BorderWidth = 0;
            this.XRTitleLabel.Dpi = 254F;
            this.XRTitleLabel.Font = new System.Drawing.Font ("Arial", 14F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.XRTitleLabel.Location = new System.Drawing.Point (487, 0);
            this.XRTitleLabel.Name = "XRTitleLabel";
            this.XRTitleLabel.ParentStyleUsing.UseBorderWidth = false;
            this.XRTitleLabel.ParentStyleUsing.UseFont = false;
            this.XRTitleLabel.Size = new System.Drawing.Size (1101, 64);
            this.XRTitleLabel.Text = "Picking List Report:  ";
            // 
            // XRLabel2
            // 
            this.XRLabel2.DataBindings.AddRange (new DevExpress.XtraReports.UI.XRBinding[] {
                new DevExpress.XtraReports.UI.XRBinding ("Text", this.ehRoot, "GroupNumber", "")});
            this.XRLabel2.Dpi = 254F;
            this.XRLabel2.Font = new System.Drawing.Font ("Arial", 11F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.XRLabel2.Location = new System.Drawing.Point (0, 21);
            this.XRLabel2.Name = "XRLabel2";
            this.XRLabel2.ParentStyleUsing.UseFont = false;
            this.XRLabel2.Size = new System.Drawing.Size (212, 63);
            this.XRLabel2.Text = "XRLabel2";
            // 
            // XRLabel3
            // 
            this.XRLabel3.DataBindings.AddRange (new DevExpress.XtraReports.UI.XRBinding[] {
                new DevExpress.XtraReports.UI.XRBinding ("Text", this.ehRoot, "GroupName", "")});
            this.XRLabel3.Dpi = 254F;
            this.XRLabel3.Font = new System.Drawing.Font ("Arial", 11F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.XRLabel3.Location = new System.Drawing.Point (233, 21);
            this.XRLabel3.Name = "XRLabel3";
            this.XRLabel3.ParentStyleUsing.UseFont = false;
            this.XRLabel3.Size = new System.Drawing.Size (423, 63);
            this.XRLabel3.Text = "XRLabel3";
            // 
            // XRLabel4
            // 
            this.XRLabel4.DataBindings.AddRange (new DevExpress.XtraReports.UI.XRBinding[] {
                new DevExpress.XtraReports.UI.XRBinding ("Text", this.ehRoot, "FullName", "")});
            this.XRLabel4.Dpi = 254F;
            this.XRLabel4.Font = new System.Drawing.Font ("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.XRLabel4.Location = new System.Drawing.Point (233, 21);
            this.XRLabel4.Name = "XRLabel4";
            this.XRLabel4.ParentStyleUsing.UseFont = false;
            this.XRLabel4.Size = new System.Drawing.Size (593, 63);
            this.XRLabel4.Text = "XRLabel4";
            // 
            // xrPickupDate
            // 
            this.xrPickupDate.DataBindings.AddRange (new DevExpress.XtraReports.UI.XRBinding[] {
                new DevExpress.XtraReports.UI.XRBinding ("Text", this.ehRoot, "PickupDate", "{0:dd/MM/yyyy}")});
            this.xrPickupDate.Dpi = 254F;
            this.xrPickupDate.Font = new System.Drawing.Font ("Arial", 11F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.xrPickupDate.Location = new System.Drawing.Point (698, 21);
            this.xrPickupDate.Name = "xrPickupDate";
            this.xrPickupDate.ParentStyleUsing.UseFont = false;
            this.xrPickupDate.Size = new System.Drawing.Size (254, 64);
            this.xrPickupDate.Text = "xrPickupDate";
            // 
            // XRLabel6
            // 
            this.XRLabel6.DataBindings.AddRange (new DevExpress.XtraReports.UI.XRBinding[] {
                new DevExpress.XtraReports.UI.XRBinding ("Text", this.ehRoot, "StockCode", "")});
            this.XRLabel6.Dpi = 254F;
            this.XRLabel6.Location = new System.Drawing.Point (698, 0);
            this.XRLabel6.Name = "XRLabel6";
            this.XRLabel6.Size = new System.Drawing.Size (211, 50);
            this.XRLabel6.Text = "XRLabel6";
            // 
            // XRLabel7
            // 
            this.XRLabel7.DataBindings.AddRange (new DevExpress.XtraReports.UI.XRBinding[] {
                new DevExpress.XtraReports.UI.XRBinding ("Text", this.ehRoot, "StockDescription", "")});
            this.XRLabel7.Dpi = 254F;
            this.XRLabel7.Location = new System.Drawing.Point (995, 0);
            this.XRLabel7.Name = "XRLabel7";
            this.XRLabel7.Size = new System.Drawing.Size (636, 50);
            this.XRLabel7.Text = "XRLabel7";
            // 
            // XRLabel8
            // 
            this.XRLabel8.DataBindings.AddRange (new DevExpress.XtraReports.UI.XRBinding[] {
                new DevExpress.XtraReports.UI.XRBinding ("Text", this.ehRoot, "ItemSize", "")});
            this.XRLabel8.Dpi = 254F;
            this.XRLabel8.Location = new System.Drawing.Point (1651, 0);
            this.XRLabel8.Name = "XRLabel8";
            this.XRLabel8.Size = new System.Drawing.Size (171, 50);
            this.XRLabel8.Text = "XRLabel8";
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange (new DevExpress.XtraReports.UI.XRControl[] {
                this.XRLine3,
                this.XRLabel4});
            this.GroupHeader1.Dpi = 254F;
            this.GroupHeader1.GroupFields.AddRange (new DevExpress.XtraReports.UI.GroupField[] {
                new DevExpress.XtraReports.UI.GroupField ("FullName", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader1.Height = 84;
            this.GroupHeader1.Name = "GroupHeader1";
            // 
            // XRLine3
            // 
            this.XRLine3.Dpi = 254F;
            this.XRLine3.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.XRLine3.LineWidth = 3;
            this.XRLine3.Location = new System.Drawing.Point (233, 0);
            this.XRLine3.Name = "XRLine3";
            this.XRLine3.ParentStyleUsing.UseForeColor = false;
            this.XRLine3.Size = new System.Drawing.Size (1609, 21);
            // 
            // XRLabel15
            // 
            this.XRLabel15.Dpi = 254F;
            this.XRLabel15.Font = new System.Drawing.Font ("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.XRLabel15.Location = new System.Drawing.Point (1651, 85);
            this.XRLabel15.Name = "XRLabel15";
            this.XRLabel15.ParentStyleUsing.UseFont = false;
            this.XRLabel15.Size = new System.Drawing.Size (169, 60);
            this.XRLabel15.Text = "Size:";
            // 
            // XRLabel14
            // 
            this.XRLabel14.Dpi = 254F;
            this.XRLabel14.Font = new System.Drawing.Font ("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.XRLabel14.Location = new System.Drawing.Point (995, 85);
            this.XRLabel14.Name = "XRLabel14";
            this.XRLabel14.ParentStyleUsing.UseFont = false;
            this.XRLabel14.Size = new System.Drawing.Size (614, 60);
            this.XRLabel14.Text = "Stock Description:";
            // 
            // XRLabel13
            // 
            this.XRLabel13.Dpi = 254F;
            this.XRLabel13.Font = new System.Drawing.Font ("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.XRLabel13.Location = new System.Drawing.Point (698, 85);
            this.XRLabel13.Name = "XRLabel13";
            this.XRLabel13.ParentStyleUsing.UseFont = false;
            this.XRLabel13.Size = new System.Drawing.Size (214, 60);
            this.XRLabel13.Text = "Stock Code:";
            // 
            // XRLabel12
            // 
            this.XRLabel12.Dpi = 254F;
            this.XRLabel12.Font = new System.Drawing.Font ("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.XRLabel12.Location = new System.Drawing.Point (233, 85);
            this.XRLabel12.Name = "XRLabel12";
            this.XRLabel12.ParentStyleUsing.UseFont = false;
            this.XRLabel12.Size = new System.Drawing.Size (275, 60);
            this.XRLabel12.Text = "Member Name:";
            // 
            // XRLabel11
            // 
            this.XRLabel11.BorderWidth = 0;
            this.XRLabel11.Dpi = 254F;
            this.XRLabel11.Font = new System.Drawing.Font ("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.XRLabel11.Location = new System.Drawing.Point (698, 85);
            this.XRLabel11.Name = "XRLabel11";
            this.XRLabel11.ParentStyleUsing.UseBorderWidth = false;
            this.XRLabel11.ParentStyleUsing.UseFont = false;
            this.XRLabel11.Size = new System.Drawing.Size (254, 60);
            this.XRLabel11.Text = "Pickup";
            // 
            // XRLabel9
            // 
            this.XRLabel9.BorderWidth = 0;
            this.XRLabel9.Dpi = 254F;
            this.XRLabel9.Font = new System.Drawing.Font ("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.XRLabel9.Location = new System.Drawing.Point (0, 85);
            this.XRLabel9.Name = "XRLabel9";
            this.XRLabel9.ParentStyleUsing.UseBorderWidth = false;
            this.XRLabel9.ParentStyleUsing.UseFont = false;
            this.XRLabel9.Size = new System.Drawing.Size (529, 60);
            this.XRLabel9.Text = "Group Number & Name";
            // 
            // XRLine2
            // 
            this.XRLine2.Dpi = 254F;
            this.XRLine2.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.XRLine2.LineWidth = 3;
            this.XRLine2.Location = new System.Drawing.Point (0, 0);
            this.XRLine2.Name = "XRLine2";
            this.XRLine2.ParentStyleUsing.UseForeColor = false;
            this.XRLine2.Size = new System.Drawing.Size (1842, 19);
            // 
            // xrReturnDate
            // 
            this.xrReturnDate.DataBindings.AddRange (new DevExpress.XtraReports.UI.XRBinding[] {
                new DevExpress.XtraReports.UI.XRBinding ("Text", this.ehRoot, "ReturnDate", "{0:dd/MM/yyyy}")});
            this.xrReturnDate.Dpi = 254F;
            this.xrReturnDate.Font = new System.Drawing.Font ("Arial", 11F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.xrReturnDate.Location = new System.Drawing.Point (995, 21);
            this.xrReturnDate.Name = "xrReturnDate";
            this.xrReturnDate.ParentStyleUsing.UseFont = false;
            this.xrReturnDate.Size = new System.Drawing.Size (254, 63);
            this.xrReturnDate.Text = "xrReturnDate";
            // 
            // XRLabel16
            // 
            this.XRLabel16.BorderWidth = 0;
            this.XRLabel16.Dpi = 254F;
            this.XRLabel16.Font = new System.Drawing.Font ("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.XRLabel16.Location = new System.Drawing.Point (995, 85);
            this.XRLabel16.Name = "XRLabel16";
            this.XRLabel16.ParentStyleUsing.UseBorderWidth = false;
            this.XRLabel16.ParentStyleUsing.UseFont = false;
            this.XRLabel16.Size = new System.Drawing.Size (254, 60);
            this.XRLabel16.Text = "Return";
            // 
            // GroupHeader2
            // 
            this.GroupHeader2.Controls.AddRange (new DevExpress.XtraReports.UI.XRControl[] {
                this.XRLabel15,
                this.XRLabel14,
                this.XRLabel13,
                this.XRLabel12,
                this.XRLine4,
                this.XRLabel3,
                this.xrPickupDate,
                this.xrReturnDate,
                this.XRLine2,
                this.XRLabel2});
            this.GroupHeader2.Dpi = 254F;
            this.GroupHeader2.GroupFields.AddRange (new DevExpress.XtraReports.UI.GroupField[] {
                new DevExpress.XtraReports.UI.GroupField ("GroupNumber", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader2.Height = 145;
            this.GroupHeader2.Level = 1;
            this.GroupHeader2.Name = "GroupHeader2";
            // 
            // XRLine4
            // 
            this.XRLine4.Dpi = 254F;
            this.XRLine4.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.XRLine4.LineWidth = 3;
            this.XRLine4.Location = new System.Drawing.Point (0, 64);
            this.XRLine4.Name = "XRLine4";
            this.XRLine4.ParentStyleUsing.UseForeColor = false;
            this.XRLine4.Size = new System.Drawing.Size (1842, 21);
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange (new DevExpress.XtraReports.UI.XRControl[] {
                this.xrlSettings});
            this.GroupFooter1.Dpi = 254F;
            this.GroupFooter1.Height = 50;
            this.GroupFooter1.Name = "GroupFooter1";
            this.GroupFooter1.BeforePrint += new System.Drawing.Printing.PrintEventHandler (this.GroupFooter1_BeforePrint);
            // 
            // xrlSettings
            // 
            this.xrlSettings.DataBindings.AddRange (new DevExpress.XtraReports.UI.XRBinding[] {
                new DevExpress.XtraReports.UI.XRBinding ("Text", this.ehRoot, "Settings", "")});
            this.xrlSettings.Dpi = 254F;
            this.xrlSettings.Location = new System.Drawing.Point (233, 0);
            this.xrlSettings.Name = "xrlSettings";
            this.xrlSettings.Size = new System.Drawing.Size (1587, 50);
            this.xrlSettings.Text = "xrlSettings";
            // 
            // GroupFooter2
            // 
            this.GroupFooter2.Controls.AddRange (new DevExpress.XtraReports.UI.XRControl[] {
                this.xrlComment0,
                this.XRLComments});
            this.GroupFooter2.Dpi = 254F;
            this.GroupFooter2.Height = 64;
            this.GroupFooter2.Level = 1;
            this.GroupFooter2.Name = "GroupFooter2";
            this.GroupFooter2.BeforePrint += new System.Drawing.Printing.PrintEventHandler (this.GroupFooter2_BeforePrint);
            // 
            // xrlComment0
            // 
            this.xrlComment0.Dpi = 254F;
            this.xrlComment0.Location = new System.Drawing.Point (233, 0);
            this.xrlComment0.Name = "xrlComment0";
            this.xrlComment0.Size = new System.Drawing.Size (1651, 64);
            this.xrlComment0.Text = "xrlComment0";
            // 
            // XRLComments
            // 
            this.XRLComments.Dpi = 254F;
            this.XRLComments.Font = new System.Drawing.Font ("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.XRLComments.Location = new System.Drawing.Point (0, 0);
            this.XRLComments.Name = "XRLComments";
            this.XRLComments.ParentStyleUsing.UseFont = false;
            this.XRLComments.Size = new System.Drawing.Size (212, 56);
            this.XRLComments.Text = "Comments:";
            // 
            // TPickingListReport
            // 
            this.Bands.AddRange (new DevExpress.XtraReports.UI.Band[] {
                this.GroupHeader1,
                this.GroupHeader2,
                this.GroupFooter1,
                this.GroupFooter2});
            this.DataSource = this.ehRoot;
            this.DefaultPrinterSettingsUsing.UsePaperKind = true;
            this.Font = new System.Drawing.Font ("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.Margins = new System.Drawing.Printing.Margins (90, 90, 50, 50);
            ((System.ComponentModel.ISupportInitialize) (this)).EndInit ();
		}

        protected override void Dispose (bool Disposing)
        {
            if (Disposing && (Components != null))
            {
                Components.Dispose();
            }
            base.Dispose(Disposing);
        }

		private void GroupFooter2_BeforePrint ( object sender, PrintEventArgs e )
		{
            HiredItem hi = (HiredItem) ((IElementProvider) GetCurrentRow()).Element.AsObject;
			if ( hi.ItemMember.MemberHire.Comments.Count == 0 ) e.Cancel = true;
			else {
				for ( int i=GroupFooter2.Controls.Count - 1; i != -1; i-- )
					if (!Equals ( GroupFooter2.Controls[i], XRLComments ) && !Equals ( GroupFooter2.Controls[i], xrlComment0 )) GroupFooter2.Controls.RemoveAt(i);
				
				GroupFooter2.Height = 64;

				for (int i=0, cnt=hi.ItemMember.MemberHire.Comments.Count; i!=cnt; ++i) {
					Comment Col = hi.ItemMember.MemberHire.Comments[i];
					if (i == 0) xrlComment0.Text = Col.CommentDate + " " + Col.Details + " " + Col.CommentStaff.FullName;
					else {
						XRLabel xrlComment = new XRLabel();
						xrlComment.Dpi = 254f;
						xrlComment.Location = new System.Drawing.Point(233,GroupFooter2.Height);
						xrlComment.Size = new System.Drawing.Size(1587, 55);
						xrlComment.Text = Col.CommentDate + " " + Col.Details + " " + Col.CommentStaff.FullName;
						xrlComment.Font = new System.Drawing.Font("Arial", 10f, FontStyle.Regular);
						xrlComment.Name = "xrlComment" + i;
						GroupFooter2.Height = (i+1)*xrlComment.Height;
						GroupFooter2.Controls.Add(xrlComment);
					}
				}
			}
		}
	}
}
