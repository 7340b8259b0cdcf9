/*
 * Builds a stock valuation report over stock items whose quantity owned is above zero, ordered by
 * stock code plus item size. Rows are grouped by stock code inside category, and each group header
 * sums quantity and valuation. An outermost band holds the report-wide total.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Elrevia.Eco.Handles;
using Elrevia.Delphi;

using Elrevia.Eco.Persistence;

namespace EvsaTo.JaldeNo
{

  [TUnitName(@"EvsaTo.JaldeNo.StockValuationReport")]
  public class TStockValuationReport : TReportBase
  {

    public TStockValuationReport()
    {
      InitializeComponent();
    }

    public TStockValuationReport(IHireEcoSpace aEcoSpace)
      : base(aEcoSpace)
    {
      InitializeComponent();
      // Today's date, in short date format, is appended after the title's trailing dash.
      XRTitleLabel.Text = XRTitleLabel.Text + System.DateTime.Today.ToString("d");
      // ehRoot takes its rows from PSHandle, so the query runs before ehRoot is enabled.
      PSHandle.Execute();
      ehRoot.Enabled = true;

      TOptionBox OptionBox = new TOptionBox("Report Format", "Show Sizes or Stock Summary", "Sizes", "Summary");
      OptionBox.ShowDialog();
      // Button 2 is "Summary": hiding the detail band leaves only the group and report totals.
      if (OptionBox.ButtonPressed == 2)
      {
        Detail.Height = 0;
        Detail.Visible = false;
        xrHeaderLine.Visible = false;
      }
    }

    protected override void Dispose(bool Disposing)
    {
      if (Disposing && (Components != null))
        Components.Dispose();
      base.Dispose(Disposing);
    }

    #region Designer generated code
    private Container Components = null;
    private XRLabel XRTitleLabel;
    private XRLabel xrlStockDescription;
    private XRLabel XRLabel4;
    private XRLabel xrlStockcode;
    private XRLabel XRLabel6;
    private GroupHeaderBand GroupHeader1;
    private XRLine xrHeaderLine;
    private XRLabel xrlValuation;
    private XRLabel XRLabel1;
    private XRLabel XRLabel2;
    private GroupHeaderBand GroupHeader2;
    private XRLabel XRLabel3;
    private XRLabel XRLabel5;
    private XRLine XRLine2;
    private GroupHeaderBand GroupHeaderBand1;
    private XRLabel XRLabel7;
    private XRLabel XRLabel8;
    private XRLine XRLine3;
    private XRLabel XRLabel9;
    private XRLabel XRLabel10;
    private XRLabel XRLabel11;
    private XRLabel XRLabel12;
    
    /// <summary>
    /// Valuation is QuantityOwned times AverageCost, so 4 owned at 2.50 shows $10.00.
    /// </summary>
    private void InitializeComponent()
    {
      OclColumn LocalColumn241 = new OclColumn();
      OclColumn LocalColumn242 = new OclColumn();
      OclColumn LocalColumn243 = new OclColumn();
      OclColumn LocalColumn244 = new OclColumn();
      XRSummary XRSum5 = new XRSummary();
      XRSummary XRSum2 = new XRSummary();
      XRSummary XRSum1 = new XRSummary();
      XRSummary XRSum3 = new XRSummary();
      XRSummary XRSum4 = new XRSummary();
      this.XRTitleLabel = new XRLabel();
      this.xrlStockDescription = new XRLabel();
      this.XRLabel4 = new XRLabel();
      this.xrlStockcode = new XRLabel();
      this.XRLabel6 = new XRLabel();
      this.GroupHeader1 = new GroupHeaderBand();
      this.XRLabel11 = new XRLabel();
      this.xrlValuation = new XRLabel();
      this.xrHeaderLine = new XRLine();
      this.XRLabel1 = new XRLabel();
      this.XRLabel2 = new XRLabel();
      this.GroupHeader2 = new GroupHeaderBand();
      this.XRLine2 = new XRLine();
      this.XRLabel5 = new XRLabel();
      this.XRLabel3 = new XRLabel();
      this.GroupHeaderBand1 = new GroupHeaderBand();
      this.XRLine3 = new XRLine();
      this.XRLabel8 = new XRLabel();
      this.XRLabel7 = new XRLabel();
      this.XRLabel9 = new XRLabel();
      this.XRLabel10 = new XRLabel();
      this.XRLabel12 = new XRLabel();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      Detail.Controls.AddRange(new XRControl[] { XRLabel10, XRLabel9, XRLabel2, XRLabel1, XRLabel6, XRLabel4 });
      Detail.Height = 50;
      Detail.ParentStyleUsing.UseBackColor = false;
      Detail.ParentStyleUsing.UseBorderColor = false;
      Detail.ParentStyleUsing.UseBorders = false;
      PageHeader.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
      PageHeader.Controls.AddRange(new XRControl[] { XRTitleLabel });
      PageHeader.Height = 84;
      PageHeader.ParentStyleUsing.UseBorders = false;
      PageFooter.ParentStyleUsing.UseBorders = false;
      LocalColumn241.Expression = "self.ParentStock.StockCode";
      LocalColumn241.Name = "StockCode";
      LocalColumn242.Expression = "self.ParentStock.StockCategory.CategoryName";
      LocalColumn242.Name = "CategoryName";
      LocalColumn243.Expression = "self.ParentStock.StockDescription";
      LocalColumn243.Name = "StockDescription";
      LocalColumn244.Expression = "self.QuantityOwned * self.AverageCost";
      LocalColumn244.Name = "Valuation";
      ehRoot.Columns.AddRange(new AbstractColumn[] { LocalColumn241, LocalColumn242, LocalColumn243, LocalColumn244 });
      ehRoot.Enabled = false;
      ehRoot.Expression = "self->orderby(ParentStock.StockCode + ItemSize )";
      ehRoot.RootHandle = PSHandle;
      PSHandle.Expression = "StockItem.allInstances->select(QuantityOwned > 0)";
      PSHandle.RootHandle = rhRoot;
      XRReportDateTime.ParentStyleUsing.UseFont = false;
      XRLine1.Size = new Size(2053, 21);
      XRPageNumbers.Location = new Point(1799, 21);
      XRPageNumbers.ParentStyleUsing.UseFont = false;
      XRTitleLabel.BorderWidth = 0;
      XRTitleLabel.Dpi = 254F;
      XRTitleLabel.Font = new Font("Arial", 14F, ((FontStyle)(FontStyle.Bold | FontStyle.Underline)));
      XRTitleLabel.Location = new Point(381, 21);
      XRTitleLabel.Name = "XRTitleLabel";
      XRTitleLabel.ParentStyleUsing.UseBorderWidth = false;
      XRTitleLabel.ParentStyleUsing.UseFont = false;
      XRTitleLabel.Size = new Size(1291, 63);
      XRTitleLabel.Text = "Stock Valuation Report -";
      XRTitleLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
      xrlStockDescription.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "StockDescription", "") });
      xrlStockDescription.Dpi = 254F;
      xrlStockDescription.Font = new Font("Arial", 9.75F);
      xrlStockDescription.Location = new Point(254, 0);
      xrlStockDescription.Name = "xrlStockDescription";
      xrlStockDescription.ParentStyleUsing.UseBackColor = false;
      xrlStockDescription.ParentStyleUsing.UseFont = false;
      xrlStockDescription.Size = new Size(635, 50);
      xrlStockDescription.Text = "xrlStockDescription";
      XRLabel4.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "StockCode", "") });
      XRLabel4.Dpi = 254F;
      XRLabel4.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      XRLabel4.Location = new Point(0, 0);
      XRLabel4.Name = "XRLabel4";
      XRLabel4.ParentStyleUsing.UseFont = false;
      XRLabel4.Size = new Size(190, 50);
      XRLabel4.Text = "XRLabel4";
      xrlStockcode.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "StockCode", "") });
      xrlStockcode.Dpi = 254F;
      xrlStockcode.Location = new Point(0, 0);
      xrlStockcode.Name = "xrlStockcode";
      xrlStockcode.Size = new Size(212, 50);
      xrlStockcode.Text = "xrlStockcode";
      XRLabel6.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "Valuation", "{0:$0.00}") });
      XRLabel6.Dpi = 254F;
      XRLabel6.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      XRLabel6.Location = new Point(1693, 0);
      XRLabel6.Name = "XRLabel6";
      XRLabel6.ParentStyleUsing.UseFont = false;
      XRLabel6.Size = new Size(254, 50);
      XRLabel6.Text = "XRLabel6";
      XRLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      GroupHeader1.Controls.AddRange(new XRControl[] { XRLabel11, xrlValuation, xrlStockDescription, xrHeaderLine, xrlStockcode });
      GroupHeader1.Dpi = 254F;
      GroupHeader1.GroupFields.AddRange(new GroupField[] { new GroupField("StockCode", XRColumnSortOrder.Ascending) });
      GroupHeader1.Height = 62;
      GroupHeader1.Name = "GroupHeader1";
      GroupHeader1.ParentStyleUsing.UseBackColor = false;
      GroupHeader1.ParentStyleUsing.UseBorders = false;
      XRLabel11.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "QuantityOwned", "") });
      XRLabel11.Dpi = 254F;
      XRLabel11.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      XRLabel11.Location = new Point(1228, 0);
      XRLabel11.Name = "XRLabel11";
      XRLabel11.ParentStyleUsing.UseFont = false;
      XRLabel11.Size = new Size(148, 50);
      XRSum5.Running = SummaryRunning.Group;
      XRLabel11.Summary = XRSum5;
      XRLabel11.Text = "XRLabel4";
      XRLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      xrlValuation.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "Valuation", "") });
      xrlValuation.Dpi = 254F;
      xrlValuation.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      xrlValuation.Location = new Point(1588, 0);
      xrlValuation.Name = "xrlValuation";
      xrlValuation.ParentStyleUsing.UseFont = false;
      xrlValuation.Size = new Size(358, 50);
      XRSum2.FormatString = "{0:$0.00}";
      XRSum2.Running = SummaryRunning.Group;
      xrlValuation.Summary = XRSum2;
      xrlValuation.Text = "xrlGroupName";
      xrlValuation.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      xrHeaderLine.Dpi = 254F;
      xrHeaderLine.LineWidth = 5;
      xrHeaderLine.Location = new Point(0, 42);
      xrHeaderLine.Name = "xrHeaderLine";
      xrHeaderLine.Size = new Size(2007, 20);
      XRLabel1.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "StockDescription", "") });
      XRLabel1.Dpi = 254F;
      XRLabel1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      XRLabel1.Location = new Point(254, 0);
      XRLabel1.Name = "XRLabel1";
      XRLabel1.ParentStyleUsing.UseFont = false;
      XRLabel1.Size = new Size(656, 50);
      XRLabel1.Text = "XRLabel4";
      XRLabel2.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "ItemSize", "") });
      XRLabel2.Dpi = 254F;
      XRLabel2.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      XRLabel2.Location = new Point(931, 0);
      XRLabel2.Name = "XRLabel2";
      XRLabel2.ParentStyleUsing.UseFont = false;
      XRLabel2.Size = new Size(254, 50);
      XRLabel2.Text = "XRLabel4";
      GroupHeader2.Controls.AddRange(new XRControl[] { XRLabel12, XRLine2, XRLabel5, XRLabel3 });
      GroupHeader2.Dpi = 254F;
      GroupHeader2.GroupFields.AddRange(new GroupField[] { new GroupField("CategoryName", XRColumnSortOrder.Ascending) });
      GroupHeader2.Height = 84;
      GroupHeader2.Level = 1;
      GroupHeader2.Name = "GroupHeader2";
      XRLine2.Dpi = 254F;
      XRLine2.LineWidth = 5;
      XRLine2.Location = new Point(0, 64);
      XRLine2.Name = "XRLine2";
      XRLine2.Size = new Size(2007, 20);
      XRLabel5.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "Valuation", "") });
      XRLabel5.Dpi = 254F;
      XRLabel5.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      XRLabel5.Location = new Point(1588, 0);
      XRLabel5.Name = "XRLabel5";
      XRLabel5.ParentStyleUsing.UseFont = false;
      XRLabel5.Size = new Size(358, 64);
      XRSum1.FormatString = "{0:$0.00}";
      XRSum1.Running = SummaryRunning.Group;
      XRLabel5.Summary = XRSum1;
      XRLabel5.Text = "xrlGroupName";
      XRLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      XRLabel3.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "CategoryName", "") });
      XRLabel3.Dpi = 254F;
      XRLabel3.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      XRLabel3.Location = new Point(0, 0);
      XRLabel3.Name = "XRLabel3";
      XRLabel3.ParentStyleUsing.UseFont = false;
      XRLabel3.Size = new Size(614, 64);
      XRLabel3.Text = "xrlPaymentDate";
      GroupHeaderBand1.Controls.AddRange(new XRControl[] { XRLine3, XRLabel8, XRLabel7 });
      GroupHeaderBand1.Dpi = 254F;
      GroupHeaderBand1.Height = 84;
      GroupHeaderBand1.Level = 2;
      GroupHeaderBand1.Name = "GroupHeaderBand1";
      XRLine3.Dpi = 254F;
      XRLine3.LineWidth = 5;
      XRLine3.Location = new Point(0, 64);
      XRLine3.Name = "XRLine3";
      XRLine3.Size = new Size(2007, 20);
      XRLabel8.Dpi = 254F;
      XRLabel8.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      XRLabel8.Location = new Point(0, 0);
      XRLabel8.Name = "XRLabel8";
      XRLabel8.ParentStyleUsing.UseFont = false;
      XRLabel8.Size = new Size(614, 64);
      XRLabel8.Text = "Total Stock Valuation";
      XRLabel7.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "Valuation", "") });
      XRLabel7.Dpi = 254F;
      XRLabel7.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      XRLabel7.Location = new Point(1588, 0);
      XRLabel7.Name = "XRLabel7";
      XRLabel7.ParentStyleUsing.UseFont = false;
      XRLabel7.Size = new Size(358, 64);
      XRSum3.FormatString = "{0:$0.00}";
      XRSum3.Running = SummaryRunning.Report;
      XRLabel7.Summary = XRSum3;
      XRLabel7.Text = "xrlGroupName";
      XRLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      XRLabel9.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "QuantityOwned", "") });
      XRLabel9.Dpi = 254F;
      XRLabel9.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      XRLabel9.Location = new Point(1228, 0);
      XRLabel9.Name = "XRLabel9";
      XRLabel9.ParentStyleUsing.UseFont = false;
      XRLabel9.Size = new Size(148, 50);
      XRLabel9.Text = "XRLabel4";
      XRLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      XRLabel10.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "AverageCost", "{0:$0.00}") });
      XRLabel10.Dpi = 254F;
      XRLabel10.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      XRLabel10.Location = new Point(1439, 0);
      XRLabel10.Name = "XRLabel10";
      XRLabel10.ParentStyleUsing.UseFont = false;
      XRLabel10.Size = new Size(170, 50);
      XRLabel10.Text = "XRLabel4";
      XRLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      XRLabel12.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "QuantityOwned", "") });
      XRLabel12.Dpi = 254F;
      XRLabel12.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      XRLabel12.Location = new Point(1228, 0);
      XRLabel12.Name = "XRLabel12";
      XRLabel12.ParentStyleUsing.UseFont = false;
      XRLabel12.Size = new Size(148, 50);
      XRSum4.Running = SummaryRunning.Group;
      XRLabel12.Summary = XRSum4;
      XRLabel12.Text = "XRLabel4";
      XRLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
      Bands.AddRange(new Band[] { GroupHeader1, GroupHeader2, GroupHeaderBand1 });
      DataSource = ehRoot;
      Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      Margins = new Margins(20, 20, 35, 58);
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
    }
    #endregion
  }
}
