using System;
using System.Drawing;
using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

namespace EvsaTo.JaldeNo
{
  public partial class THiresDuringPeriodByStockReport : EvsaTo.JaldeNo.TReportDatesBase
  {
    private DevExpress.XtraReports.UI.XRLabel XRLpriceHeader;
    
    private DevExpress.XtraReports.UI.XRLabel XRLabel2;
    
    private DevExpress.XtraReports.UI.XRLabel XRLSubTotalHeader;
    
    private DevExpress.XtraReports.UI.XRLabel XRLSubTotal;
    
    private DevExpress.XtraReports.UI.XRLabel xrlQtyHeader;
    
    private DevExpress.XtraReports.UI.XRLabel XRLQty;

    private void InitializeComponent()
    {
      this.XRLabel2 = new DevExpress.XtraReports.UI.XRLabel();
      this.XRTitleLabel = new DevExpress.XtraReports.UI.XRLabel();
      this.xrlGroupNumber = new DevExpress.XtraReports.UI.XRLabel();
      this.xrlGroupName = new DevExpress.XtraReports.UI.XRLabel();
      this.XRLabel4 = new DevExpress.XtraReports.UI.XRLabel();
      this.XRLStockcode = new DevExpress.XtraReports.UI.XRLabel();
      this.XRLStockDescription = new DevExpress.XtraReports.UI.XRLabel();
      this.XRLabel8 = new DevExpress.XtraReports.UI.XRLabel();
      this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
      this.XRLQty = new DevExpress.XtraReports.UI.XRLabel();
      this.xrlQtyHeader = new DevExpress.XtraReports.UI.XRLabel();
      this.XRLSubTotal = new DevExpress.XtraReports.UI.XRLabel();
      this.XRLSubTotalHeader = new DevExpress.XtraReports.UI.XRLabel();
      this.XRLpriceHeader = new DevExpress.XtraReports.UI.XRLabel();
      this.xrlSizeHeader = new DevExpress.XtraReports.UI.XRLabel();
      this.xrlStockDescriptionHeader = new DevExpress.XtraReports.UI.XRLabel();
      this.xrlStockCodeHeader = new DevExpress.XtraReports.UI.XRLabel();
      this.xrlMemberNameHeader = new DevExpress.XtraReports.UI.XRLabel();
      this.xrlGroupNameHeader = new DevExpress.XtraReports.UI.XRLabel();
      this.xrlGroupNumberHeader = new DevExpress.XtraReports.UI.XRLabel();
      this.xrHeaderLine = new DevExpress.XtraReports.UI.XRLine();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      // 
      // Detail
      // 
      this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.XRLabel2,
            this.xrlGroupName,
            this.xrlGroupNumber,
            this.XRLabel8,
            this.XRLabel4});
      this.Detail.Height = 64;
      this.Detail.ParentStyleUsing.UseBackColor = false;
      this.Detail.ParentStyleUsing.UseBorderColor = false;
      this.Detail.ParentStyleUsing.UseBorders = false;
      this.PageHeader.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
      this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
              this.XRTitleLabel});
      this.PageHeader.Height = 85;
      this.PageHeader.ParentStyleUsing.UseBorders = false;
      this.PageFooter.ParentStyleUsing.UseBorders = false;
      // 
      // ehRoot
      // 
      ((Elrevia.Eco.Handles.ElementHandle)(this.ehRoot)).Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
            new Elrevia.Eco.Handles.OclColumn() { Expression = "self.HiredStockItem.ParentStock.StockCode", Name = "StockCode" },
            new Elrevia.Eco.Handles.OclColumn() { Expression = "self.HiredStockItem.ParentStock.StockDescription", Name = "StockDescription" },
            new Elrevia.Eco.Handles.OclColumn() { Expression = "self.ItemMember.MemberHire.GroupNumber", Name = "GroupNumber" },
            new Elrevia.Eco.Handles.OclColumn() { Expression = "self.ItemMember.MemberHire.GroupName", Name = "GroupName" },
            new Elrevia.Eco.Handles.OclColumn() { Expression = "self.HiredStockItem.ItemSize", Name = "ItemSize" },
            new Elrevia.Eco.Handles.OclColumn() { Expression = "self.ItemMember.MemberCustomer.FullName", Name = "Fullname" }});
      ((Elrevia.Eco.Handles.ElementHandle)(this.ehRoot)).Enabled = false;
      this.ehRoot.Expression = "HiredItem.allInstances";
      ((Elrevia.Eco.Handles.RootedHandle)(this.ehRoot)).RootHandle = this.PSHandle;
      // 
      // PSHandle
      // 
      this.PSHandle.Expression = "HiredItem.allInstances";
      ((Elrevia.Eco.Handles.RootedHandle)(this.PSHandle)).RootHandle = this.rhRoot;
      // 
      // XRReportDateTime
      // 
      this.XRReportDateTime.Location = new System.Drawing.Point(64, 21);
      this.XRReportDateTime.ParentStyleUsing.UseFont = false;
      // 
      // XRLine1
      // 
      this.XRLine1.Location = new System.Drawing.Point(64, 0);
      this.XRLine1.Size = new System.Drawing.Size(1854, 21);
      // 
      // XRPageNumbers
      // 
      this.XRPageNumbers.Location = new System.Drawing.Point(1672, 21);
      this.XRPageNumbers.ParentStyleUsing.UseFont = false;
      // 
      // XRTitleLabel
      // 
      this.XRTitleLabel.BorderWidth = 0;
      this.XRTitleLabel.Dpi = 254F;
      this.XRTitleLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
      this.XRTitleLabel.Location = new System.Drawing.Point(254, 21);
      this.XRTitleLabel.Name = "XRTitleLabel";
      this.XRTitleLabel.ParentStyleUsing.UseBorderWidth = false;
      this.XRTitleLabel.ParentStyleUsing.UseFont = false;
      this.XRTitleLabel.Size = new System.Drawing.Size(1524, 64);
      this.XRTitleLabel.Text = "(Hires During) Period Stock Report -";
      this.XRTitleLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
      // 
      // xrlGroupNumber
      // 
      this.xrlGroupNumber.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "GroupNumber", "")});
      this.xrlGroupNumber.Dpi = 254F;
      this.xrlGroupNumber.Font = new System.Drawing.Font("Arial", 9.75F);
      this.xrlGroupNumber.Location = new System.Drawing.Point(64, 0);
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
      this.xrlGroupName.Location = new System.Drawing.Point(360, 0);
      this.xrlGroupName.Name = "xrlGroupName";
      this.xrlGroupName.Size = new System.Drawing.Size(358, 64);
      this.xrlGroupName.Text = "xrlGroupName";
      // 
      // XRLabel4
      // 
      this.XRLabel4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "Fullname", "")});
      this.XRLabel4.Dpi = 254F;
      this.XRLabel4.Location = new System.Drawing.Point(783, 0);
      this.XRLabel4.Name = "XRLabel4";
      this.XRLabel4.Size = new System.Drawing.Size(593, 64);
      this.XRLabel4.Text = "XRLabel4";
      // 
      // XRLStockcode
      // 
      this.XRLStockcode.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "StockCode", "")});
      this.XRLStockcode.Dpi = 254F;
      this.XRLStockcode.Location = new System.Drawing.Point(64, 64);
      this.XRLStockcode.Name = "XRLStockcode";
      this.XRLStockcode.Size = new System.Drawing.Size(254, 64);
      this.XRLStockcode.Text = "XRlStockcode";
      // 
      // XRLStockDescription
      // 
      this.XRLStockDescription.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "StockDescription", "")});
      this.XRLStockDescription.Dpi = 254F;
      this.XRLStockDescription.Location = new System.Drawing.Point(339, 64);
      this.XRLStockDescription.Name = "XRLStockDescription";
      this.XRLStockDescription.Size = new System.Drawing.Size(952, 63);
      this.XRLStockDescription.Text = "XRLStockDescription";
      // 
      // XRLabel8
      // 
      this.XRLabel8.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "ItemSize", "")});
      this.XRLabel8.Dpi = 254F;
      this.XRLabel8.Location = new System.Drawing.Point(1397, 0);
      this.XRLabel8.Name = "XRLabel8";
      this.XRLabel8.Size = new System.Drawing.Size(214, 64);
      this.XRLabel8.Text = "XRLabel8";
      // 
      // GroupHeader1
      // 
      this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.XRLQty,
            this.xrlQtyHeader,
            this.XRLSubTotal,
            this.XRLSubTotalHeader,
            this.XRLpriceHeader,
            this.XRLStockDescription,
            this.XRLStockcode,
            this.xrlSizeHeader,
            this.xrlStockDescriptionHeader,
            this.xrlStockCodeHeader,
            this.xrlMemberNameHeader,
            this.xrlGroupNameHeader,
            this.xrlGroupNumberHeader,
            this.xrHeaderLine});
      this.GroupHeader1.Dpi = 254F;
      this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("StockCode", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
      this.GroupHeader1.Height = 218;
      this.GroupHeader1.Name = "GroupHeader1";
      this.GroupHeader1.ParentStyleUsing.UseBackColor = false;
      this.GroupHeader1.ParentStyleUsing.UseBorders = false;
      // 
      // XRLQty
      // 
      this.XRLQty.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "StockCode", "")});
      this.XRLQty.Dpi = 254F;
      this.XRLQty.Location = new System.Drawing.Point(1312, 64);
      this.XRLQty.Name = "XRLQty";
      this.XRLQty.Size = new System.Drawing.Size(171, 64);
      this.XRLQty.Summary = new DevExpress.XtraReports.UI.XRSummary() { Func = DevExpress.XtraReports.UI.SummaryFunc.Count, Running = DevExpress.XtraReports.UI.SummaryRunning.Group };
      this.XRLQty.Text = "XRLQty";
      // 
      // xrlQtyHeader
      // 
      this.xrlQtyHeader.Dpi = 254F;
      this.xrlQtyHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.xrlQtyHeader.Location = new System.Drawing.Point(1312, 0);
      this.xrlQtyHeader.Name = "xrlQtyHeader";
      this.xrlQtyHeader.ParentStyleUsing.UseFont = false;
      this.xrlQtyHeader.Size = new System.Drawing.Size(170, 64);
      this.xrlQtyHeader.Text = "Qty";
      // 
      // XRLSubTotal
      // 
      this.XRLSubTotal.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "ActualPrice", "")});
      this.XRLSubTotal.Dpi = 254F;
      this.XRLSubTotal.Location = new System.Drawing.Point(1630, 64);
      this.XRLSubTotal.Name = "XRLSubTotal";
      this.XRLSubTotal.Size = new System.Drawing.Size(296, 63);
      this.XRLSubTotal.Summary = new DevExpress.XtraReports.UI.XRSummary() { FormatString = "{0:$0.00}", Running = DevExpress.XtraReports.UI.SummaryRunning.Group };
      this.XRLSubTotal.Text = "XRLabel6";
      this.XRLSubTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      // 
      // XRLSubTotalHeader
      // 
      this.XRLSubTotalHeader.Dpi = 254F;
      this.XRLSubTotalHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.XRLSubTotalHeader.Location = new System.Drawing.Point(1630, 0);
      this.XRLSubTotalHeader.Name = "XRLSubTotalHeader";
      this.XRLSubTotalHeader.ParentStyleUsing.UseFont = false;
      this.XRLSubTotalHeader.Size = new System.Drawing.Size(296, 64);
      this.XRLSubTotalHeader.Text = "Sub-Total";
      this.XRLSubTotalHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      // 
      // XRLpriceHeader
      // 
      this.XRLpriceHeader.Dpi = 254F;
      this.XRLpriceHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.XRLpriceHeader.Location = new System.Drawing.Point(1630, 148);
      this.XRLpriceHeader.Name = "XRLpriceHeader";
      this.XRLpriceHeader.ParentStyleUsing.UseFont = false;
      this.XRLpriceHeader.Size = new System.Drawing.Size(296, 64);
      this.XRLpriceHeader.Text = "Price";
      this.XRLpriceHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      // 
      // xrlSizeHeader
      // 
      this.xrlSizeHeader.Dpi = 254F;
      this.xrlSizeHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.xrlSizeHeader.Location = new System.Drawing.Point(1397, 148);
      this.xrlSizeHeader.Name = "xrlSizeHeader";
      this.xrlSizeHeader.ParentStyleUsing.UseFont = false;
      this.xrlSizeHeader.Size = new System.Drawing.Size(212, 64);
      this.xrlSizeHeader.Text = "Size";
      // 
      // xrlStockDescriptionHeader
      // 
      this.xrlStockDescriptionHeader.Dpi = 254F;
      this.xrlStockDescriptionHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.xrlStockDescriptionHeader.Location = new System.Drawing.Point(339, 0);
      this.xrlStockDescriptionHeader.Name = "xrlStockDescriptionHeader";
      this.xrlStockDescriptionHeader.ParentStyleUsing.UseFont = false;
      this.xrlStockDescriptionHeader.Size = new System.Drawing.Size(551, 64);
      this.xrlStockDescriptionHeader.Text = "Stock Description";
      // 
      // xrlStockCodeHeader
      // 
      this.xrlStockCodeHeader.Dpi = 254F;
      this.xrlStockCodeHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.xrlStockCodeHeader.Location = new System.Drawing.Point(64, 0);
      this.xrlStockCodeHeader.Name = "xrlStockCodeHeader";
      this.xrlStockCodeHeader.ParentStyleUsing.UseFont = false;
      this.xrlStockCodeHeader.Size = new System.Drawing.Size(214, 64);
      this.xrlStockCodeHeader.Text = "Stock Code";
      // 
      // xrlMemberNameHeader
      // 
      this.xrlMemberNameHeader.Dpi = 254F;
      this.xrlMemberNameHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.xrlMemberNameHeader.Location = new System.Drawing.Point(783, 148);
      this.xrlMemberNameHeader.Name = "xrlMemberNameHeader";
      this.xrlMemberNameHeader.ParentStyleUsing.UseFont = false;
      this.xrlMemberNameHeader.Size = new System.Drawing.Size(254, 64);
      this.xrlMemberNameHeader.Text = "Member Name";
      // 
      // xrlGroupNameHeader
      // 
      this.xrlGroupNameHeader.Dpi = 254F;
      this.xrlGroupNameHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.xrlGroupNameHeader.Location = new System.Drawing.Point(360, 148);
      this.xrlGroupNameHeader.Name = "xrlGroupNameHeader";
      this.xrlGroupNameHeader.ParentStyleUsing.UseFont = false;
      this.xrlGroupNameHeader.Size = new System.Drawing.Size(358, 64);
      this.xrlGroupNameHeader.Text = "Group Name";
      // 
      // xrlGroupNumberHeader
      // 
      this.xrlGroupNumberHeader.Dpi = 254F;
      this.xrlGroupNumberHeader.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.xrlGroupNumberHeader.Location = new System.Drawing.Point(64, 148);
      this.xrlGroupNumberHeader.Name = "xrlGroupNumberHeader";
      this.xrlGroupNumberHeader.ParentStyleUsing.UseFont = false;
      this.xrlGroupNumberHeader.Size = new System.Drawing.Size(254, 64);
      this.xrlGroupNumberHeader.Text = "Group Number";
      // 
      // xrHeaderLine
      // 
      this.xrHeaderLine.Dpi = 254F;
      this.xrHeaderLine.LineWidth = 5;
      this.xrHeaderLine.Location = new System.Drawing.Point(64, 42);
      this.xrHeaderLine.Name = "xrHeaderLine";
      this.xrHeaderLine.Size = new System.Drawing.Size(1854, 22);
      // 
      // XRLabel2
      // 
      this.XRLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "ActualPrice", "{0:$0.00}")});
      this.XRLabel2.Dpi = 254F;
      this.XRLabel2.Location = new System.Drawing.Point(1630, 0);
      this.XRLabel2.Name = "XRLabel2";
      this.XRLabel2.Size = new System.Drawing.Size(296, 64);
      this.XRLabel2.Text = "XRLabel8";
      this.XRLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      // 
      // THiresDuringPeriodByStockReport
      // 
      this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.GroupHeader1});
      this.DataSource = this.ehRoot;
      this.DefaultPrinterSettingsUsing.UsePaperKind = true;
      this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Margins = new System.Drawing.Printing.Margins(80, 80, 80, 80);
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

    }
  }
}
