/*
 * Lists hired package items in a DevExpress report, one line per stock code, with per-group and
 * whole-report totals of quantity and price. PSHandle selects hired items, and ehRoot narrows them
 * to items whose parent stock is a Package, ordered by stock code and item size. The report groups
 * ehRoot's rows by Stockcode and hides the detail band. ExecuteExpression must run before
 * printing: it sets the date filter and only then enables ehRoot.
 */
using System;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Elrevia.Eco.Handles;

namespace EvsaTo.JaldeNo
{
  public class TPackagesReport : TReportDatesBase
  {
    private System.ComponentModel.Container Components;

    private DevExpress.XtraReports.UI.XRLabel XRTitleLabel;
    private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
    private DevExpress.XtraReports.UI.XRLabel xrlGroupNumber;
    private DevExpress.XtraReports.UI.XRLabel xrlQty;
    private DevExpress.XtraReports.UI.XRLabel xrlStockCode;
    private DevExpress.XtraReports.UI.XRLabel XRLabel6;
    private DevExpress.XtraReports.UI.XRLabel xrlValue;
    private DevExpress.XtraReports.UI.XRLine xrHeaderLine;
    private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
    private DevExpress.XtraReports.UI.XRLabel xrValueTitle;
    private DevExpress.XtraReports.UI.XRLabel xrlQtyTitle;
    private DevExpress.XtraReports.UI.XRLabel xrlPackageDescrTitle;
    private DevExpress.XtraReports.UI.XRLabel xrlPackageCodeTitle;
    private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
    private DevExpress.XtraReports.UI.GroupFooterBand GroupFooterBand1;
    private DevExpress.XtraReports.UI.XRLabel XRLabel1;
    private DevExpress.XtraReports.UI.XRLabel XRLabel2;
    private DevExpress.XtraReports.UI.XRLine XRLine2;
    private DevExpress.XtraReports.UI.XRLabel XRLabel3;

    private void InitializeComponent()
    {
      DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
      DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
      DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
      DevExpress.XtraReports.UI.XRSummary xrSummary4 = new DevExpress.XtraReports.UI.XRSummary();
      OclColumn oclColumn1 = new OclColumn();
      OclColumn oclColumn2 = new OclColumn();
      OclColumn oclColumn3 = new OclColumn();
      this.XRTitleLabel = new DevExpress.XtraReports.UI.XRLabel();
      this.xrlGroupNumber = new DevExpress.XtraReports.UI.XRLabel();
      this.xrlQty = new DevExpress.XtraReports.UI.XRLabel();
      this.xrlStockCode = new DevExpress.XtraReports.UI.XRLabel();
      this.XRLabel6 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrlValue = new DevExpress.XtraReports.UI.XRLabel();
      this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
      this.xrHeaderLine = new DevExpress.XtraReports.UI.XRLine();
      this.xrValueTitle = new DevExpress.XtraReports.UI.XRLabel();
      this.xrlQtyTitle = new DevExpress.XtraReports.UI.XRLabel();
      this.xrlPackageDescrTitle = new DevExpress.XtraReports.UI.XRLabel();
      this.xrlPackageCodeTitle = new DevExpress.XtraReports.UI.XRLabel();
      this.GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
      this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
      this.GroupFooterBand1 = new DevExpress.XtraReports.UI.GroupFooterBand();
      this.XRLabel3 = new DevExpress.XtraReports.UI.XRLabel();
      this.XRLine2 = new DevExpress.XtraReports.UI.XRLine();
      this.XRLabel2 = new DevExpress.XtraReports.UI.XRLabel();
      this.XRLabel1 = new DevExpress.XtraReports.UI.XRLabel();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      // 
      // Detail
      // 
      this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                                                                                this.XRLabel6});
      this.Detail.Height = 50;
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
      this.PageHeader.Height = 119;
      this.PageHeader.ParentStyleUsing.UseBorders = false;
      // 
      // PageFooter
      // 
      this.PageFooter.ParentStyleUsing.UseBorders = false;
      // 
      // oclColumn1
      // 
      oclColumn1.Expression = "self.HiredStockItem.ParentStock.StockCode";
      oclColumn1.Name = "Stockcode";
      // 
      // oclColumn2
      // 
      oclColumn2.Expression = "self.HiredStockItem.ParentStock.StockDescription";
      oclColumn2.Name = "StockDescription";
      // 
      // oclColumn3
      // 
      oclColumn3.Expression = "1";
      oclColumn3.Name = "Qty";
      // 
      // ehRoot
      // 
      this.ehRoot.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
                                                                              oclColumn1,
                                                                              oclColumn2,
                                                                              oclColumn3});
      this.ehRoot.Enabled = false;
      this.ehRoot.Expression = "self->select(HiredStockItem.ParentStock.OclIsKindOf(Package))->Orderby(HiredStock" +
        "Item.ParentStock.StockCode + HiredStockItem.ItemSize)";
      this.ehRoot.RootHandle = this.PSHandle;
      // 
      // PSHandle
      // 
      this.PSHandle.Expression = "HiredItem.allInstances->select(not PackageHeader.IsNull)";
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
      this.XRTitleLabel.Dpi = 254;
      this.XRTitleLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
      this.XRTitleLabel.Location = new System.Drawing.Point(381, 21);
      this.XRTitleLabel.Name = "XRTitleLabel";
      this.XRTitleLabel.ParentStyleUsing.UseBorderWidth = false;
      this.XRTitleLabel.ParentStyleUsing.UseFont = false;
      this.XRTitleLabel.Size = new System.Drawing.Size(1291, 63);
      this.XRTitleLabel.Text = "Packages Report -";
      this.XRTitleLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
      // 
      // xrlGroupNumber
      // 
      this.xrlGroupNumber.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                            new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "StockDescription", "")});
      this.xrlGroupNumber.Dpi = 254;
      this.xrlGroupNumber.Font = new System.Drawing.Font("Arial", 9.75F);
      this.xrlGroupNumber.Location = new System.Drawing.Point(318, 0);
      this.xrlGroupNumber.Name = "xrlGroupNumber";
      this.xrlGroupNumber.ParentStyleUsing.UseBackColor = false;
      this.xrlGroupNumber.ParentStyleUsing.UseFont = false;
      this.xrlGroupNumber.Size = new System.Drawing.Size(719, 50);
      this.xrlGroupNumber.Text = "xrlGroupNumber";
      // 
      // xrlQty
      // 
      this.xrlQty.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                    new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "Qty", "")});
      this.xrlQty.Dpi = 254;
      this.xrlQty.Location = new System.Drawing.Point(1101, 0);
      this.xrlQty.Name = "xrlQty";
      this.xrlQty.Size = new System.Drawing.Size(233, 50);
      xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
      this.xrlQty.Summary = xrSummary1;
      this.xrlQty.Text = "xrlQty";
      this.xrlQty.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      // 
      // xrlStockCode
      // 
      this.xrlStockCode.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                          new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "Stockcode", "")});
      this.xrlStockCode.Dpi = 254;
      this.xrlStockCode.Location = new System.Drawing.Point(0, 0);
      this.xrlStockCode.Name = "xrlStockCode";
      this.xrlStockCode.Size = new System.Drawing.Size(254, 50);
      this.xrlStockCode.Text = "xrlStockCode";
      // 
      // XRLabel6
      // 
      this.XRLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                      new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "Amount", "{0:$0.00}")});
      this.XRLabel6.Dpi = 254;
      this.XRLabel6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.XRLabel6.Location = new System.Drawing.Point(1588, 0);
      this.XRLabel6.Name = "XRLabel6";
      this.XRLabel6.ParentStyleUsing.UseFont = false;
      this.XRLabel6.Size = new System.Drawing.Size(254, 50);
      this.XRLabel6.Text = "XRLabel6";
      this.XRLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      // 
      // xrlValue
      // 
      this.xrlValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                      new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "ActualPrice", "")});
      this.xrlValue.Dpi = 254;
      this.xrlValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.xrlValue.Location = new System.Drawing.Point(1482, 0);
      this.xrlValue.Name = "xrlValue";
      this.xrlValue.ParentStyleUsing.UseFont = false;
      this.xrlValue.Size = new System.Drawing.Size(358, 50);
      xrSummary2.FormatString = "{0:$0.00}";
      xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
      this.xrlValue.Summary = xrSummary2;
      this.xrlValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      // 
      // GroupHeader1
      // 
      this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                                                                                      this.xrlValue,
                                                                                      this.xrlGroupNumber,
                                                                                      this.xrlStockCode,
                                                                                      this.xrlQty});
      this.GroupHeader1.Dpi = 254;
      this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
                                                                                          new DevExpress.XtraReports.UI.GroupField("Stockcode", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
      this.GroupHeader1.Height = 50;
      this.GroupHeader1.Name = "GroupHeader1";
      this.GroupHeader1.ParentStyleUsing.UseBackColor = false;
      this.GroupHeader1.ParentStyleUsing.UseBorders = false;
      // 
      // xrHeaderLine
      // 
      this.xrHeaderLine.Dpi = 254;
      this.xrHeaderLine.LineWidth = 5;
      this.xrHeaderLine.Location = new System.Drawing.Point(0, 42);
      this.xrHeaderLine.Name = "xrHeaderLine";
      this.xrHeaderLine.Size = new System.Drawing.Size(2007, 20);
      // 
      // xrValueTitle
      // 
      this.xrValueTitle.Dpi = 254;
      this.xrValueTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.xrValueTitle.Location = new System.Drawing.Point(1482, 0);
      this.xrValueTitle.Name = "xrValueTitle";
      this.xrValueTitle.ParentStyleUsing.UseFont = false;
      this.xrValueTitle.Size = new System.Drawing.Size(358, 64);
      this.xrValueTitle.Text = "Value";
      this.xrValueTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      // 
      // xrlQtyTitle
      // 
      this.xrlQtyTitle.Dpi = 254;
      this.xrlQtyTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.xrlQtyTitle.Location = new System.Drawing.Point(1101, 0);
      this.xrlQtyTitle.Name = "xrlQtyTitle";
      this.xrlQtyTitle.ParentStyleUsing.UseFont = false;
      this.xrlQtyTitle.Size = new System.Drawing.Size(233, 64);
      this.xrlQtyTitle.Text = "Qty";
      this.xrlQtyTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      // 
      // xrlPackageDescrTitle
      // 
      this.xrlPackageDescrTitle.Dpi = 254;
      this.xrlPackageDescrTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.xrlPackageDescrTitle.Location = new System.Drawing.Point(318, 0);
      this.xrlPackageDescrTitle.Name = "xrlPackageDescrTitle";
      this.xrlPackageDescrTitle.ParentStyleUsing.UseFont = false;
      this.xrlPackageDescrTitle.Size = new System.Drawing.Size(719, 64);
      this.xrlPackageDescrTitle.Text = "Package Description";
      // 
      // xrlPackageCodeTitle
      // 
      this.xrlPackageCodeTitle.Dpi = 254;
      this.xrlPackageCodeTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.xrlPackageCodeTitle.Location = new System.Drawing.Point(0, 0);
      this.xrlPackageCodeTitle.Name = "xrlPackageCodeTitle";
      this.xrlPackageCodeTitle.ParentStyleUsing.UseFont = false;
      this.xrlPackageCodeTitle.Size = new System.Drawing.Size(254, 64);
      this.xrlPackageCodeTitle.Text = "StockCode";
      // 
      // GroupHeader2
      // 
      this.GroupHeader2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                                                                                      this.xrHeaderLine,
                                                                                      this.xrValueTitle,
                                                                                      this.xrlQtyTitle,
                                                                                      this.xrlPackageDescrTitle,
                                                                                      this.xrlPackageCodeTitle});
      this.GroupHeader2.Dpi = 254;
      this.GroupHeader2.Height = 64;
      this.GroupHeader2.Level = 1;
      this.GroupHeader2.Name = "GroupHeader2";
      // 
      // GroupFooter1
      // 
      this.GroupFooter1.Dpi = 254;
      this.GroupFooter1.Height = 56;
      this.GroupFooter1.Name = "GroupFooter1";
      this.GroupFooter1.Visible = false;
      // 
      // GroupFooterBand1
      // 
      this.GroupFooterBand1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                                                                                          this.XRLabel3,
                                                                                          this.XRLine2,
                                                                                          this.XRLabel2,
                                                                                          this.XRLabel1});
      this.GroupFooterBand1.Dpi = 254;
      this.GroupFooterBand1.Height = 71;
      this.GroupFooterBand1.Level = 1;
      this.GroupFooterBand1.Name = "GroupFooterBand1";
      // 
      // XRLabel3
      // 
      this.XRLabel3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                      new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "Qty", "")});
      this.XRLabel3.Dpi = 254;
      this.XRLabel3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.XRLabel3.Location = new System.Drawing.Point(1122, 21);
      this.XRLabel3.Name = "XRLabel3";
      this.XRLabel3.ParentStyleUsing.UseFont = false;
      this.XRLabel3.Size = new System.Drawing.Size(212, 50);
      xrSummary3.FormatString = "{0:#,#}";
      xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
      this.XRLabel3.Summary = xrSummary3;
      this.XRLabel3.Text = "XRLabel3";
      this.XRLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      // 
      // XRLine2
      // 
      this.XRLine2.Dpi = 254;
      this.XRLine2.LineWidth = 5;
      this.XRLine2.Location = new System.Drawing.Point(0, 0);
      this.XRLine2.Name = "XRLine2";
      this.XRLine2.Size = new System.Drawing.Size(2007, 20);
      // 
      // XRLabel2
      // 
      this.XRLabel2.Dpi = 254;
      this.XRLabel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
      this.XRLabel2.Location = new System.Drawing.Point(677, 21);
      this.XRLabel2.Name = "XRLabel2";
      this.XRLabel2.ParentStyleUsing.UseFont = false;
      this.XRLabel2.Size = new System.Drawing.Size(358, 50);
      this.XRLabel2.Text = "Total";
      this.XRLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      // 
      // XRLabel1
      // 
      this.XRLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                      new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "ActualPrice", "")});
      this.XRLabel1.Dpi = 254;
      this.XRLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.XRLabel1.Location = new System.Drawing.Point(1482, 21);
      this.XRLabel1.Name = "XRLabel1";
      this.XRLabel1.ParentStyleUsing.UseFont = false;
      this.XRLabel1.Size = new System.Drawing.Size(358, 50);
      xrSummary4.FormatString = "{0:$0.00}";
      xrSummary4.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
      this.XRLabel1.Summary = xrSummary4;
      this.XRLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      // 
      // _Bands
      // 
      this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                                                                 this.GroupHeader1,
                                                                 this.GroupHeader2,
                                                                 this.GroupFooter1,
                                                                 this.GroupFooterBand1});
      // 
      // _Self
      // 
      this.DataSource = this.ehRoot;
      this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.Margins = new System.Drawing.Printing.Margins(20, 20, 35, 58);
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

    }
    #region Cleanup
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool Disposing)
    {
      if (Disposing && (Components != null))
      {
        Components.Dispose();
      }
      base.Dispose(Disposing);
    }
    #endregion

    public TPackagesReport()
    {
      InitializeComponent();
    }

    public TPackagesReport(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
    {
      InitializeComponent();
    }

    public override void ExecuteExpression()
    {
      // The range is appended rather than assigned, so each further call adds another range to the
      // title.
      XRTitleLabel.Text += FStartDate.ToString("d") + " to " + FEndDate.ToString("d");
      // Invariant culture keeps the month/day/year order fixed in the query text whatever the
      // user's locale; the two bounds cover whole days.
      String lStart = FStartDate.ToString("MM/dd/yyyy 00:00", System.Globalization.CultureInfo.InvariantCulture);
      String lEnd = FEndDate.ToString("MM/dd/yyyy 23:59", System.Globalization.CultureInfo.InvariantCulture);
      // This replaces the designer's expression and keeps hires that overlap the range: returned
      // on or after its start and picked up on or before its end.
      PSHandle.Expression = "HiredItem.allInstances->select((ItemMember.MemberHire.ReturnDate >= '" + lStart + "') and (ItemMember.MemberHire.PickupDate <= '" + lEnd + "'))";
      PSHandle.Execute();
      // ehRoot is enabled only after PSHandle has executed, so it filters the date-limited set.
      ehRoot.Enabled = true;
    }
  }
}
