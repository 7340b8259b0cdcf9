/*
 * Builds a summary report of hires whose pickup date falls between the start and end dates
 * inherited from the base class. ExecuteExpression sets the title and runs an OCL query over hires
 * to fill the total hire count and value. It then points PSHandle at the hired items in the same
 * range and enables ehRoot, whose computed columns feed per-day group footers and report-wide
 * running summaries. Two SummaryCalculated handlers store totals in fields, and the stamp duty
 * label prints their difference only for Australia/NSW system defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using DevExpress.XtraReports.UI;
using EvsaTo.JaldeNo.Units;

namespace EvsaTo.JaldeNo;

[TUnitName("EvsaTo.JaldeNo.HireSummaryReport")]
public class THireSummaryReport : TReportDatesBase
{
    private Container? Components = null;
    /// <summary>
    /// Report-wide totals captured by the SummaryCalculated handlers; SetStampDutyText subtracts
    /// the second from the first.
    /// </summary>
    internal double FHireAmount,
    FNonStockPackageAmount;
    private XRLabel XRTitleLabel = null!;
    private XRLabel XRLabel4 = null!;
    private XRLabel XRLabel6 = null!;
    private XRLabel XRLabel7 = null!;
    private XRLabel XRLabel8 = null!;
    private Label Label1 = null!;
    private WinControlContainer WinControlContainer1 = null!;
    private Label Label2 = null!;
    private WinControlContainer WinControlContainer2 = null!;
    private XRLabel XRLabel1 = null!;
    private XRLabel XRLabel2 = null!;
    private XRLabel XRLabel3 = null!;
    private XRLabel XRLabel5 = null!;
    private Label Label3 = null!;
    private WinControlContainer WinControlContainer3 = null!;
    private Label Label4 = null!;
    private WinControlContainer WinControlContainer4 = null!;
    private Label Label5 = null!;
    private WinControlContainer WinControlContainer5 = null!;
    private Label Label6 = null!;
    private WinControlContainer WinControlContainer6 = null!;
    private Label Label7 = null!;
    private WinControlContainer WinControlContainer7 = null!;
    private XRLabel XRLabel9 = null!;
    private XRLabel XRLabel10 = null!;
    private Label Label8 = null!;
    private WinControlContainer WinControlContainer8 = null!;
    private XRLabel XRLabel14 = null!;
    private XRLabel XRLabel11 = null!;
    private GroupFooterBand GroupFooter1 = null!;
    private Label Label9 = null!;
    private WinControlContainer WinControlContainer9 = null!;
    private Label Label10 = null!;
    private WinControlContainer WinControlContainer10 = null!;
    private Label Label11 = null!;
    private WinControlContainer WinControlContainer11 = null!;
    private Label Label12 = null!;
    private WinControlContainer WinControlContainer12 = null!;
    private Label Label13 = null!;
    private WinControlContainer WinControlContainer13 = null!;
    private Label Label14 = null!;
    private WinControlContainer WinControlContainer14 = null!;
    private XRLabel XRLabel12 = null!;
    private XRLabel xrlHireItemsValue = null!;
    private XRLabel XRLabel15 = null!;
    private XRLabel XRLabel16 = null!;
    private XRLabel XRLabel17 = null!;
    private XRLabel XRLabel18 = null!;
    private XRLabel XRLabel19 = null!;
    private XRLabel XRLabel20 = null!;
    private XRLabel XRLabel21 = null!;
    private XRLabel XRLabel22 = null!;
    private XRLabel XRLabel23 = null!;
    private Label Label15 = null!;
    private WinControlContainer WinControlContainer15 = null!;
    private Label Label16 = null!;
    private WinControlContainer WinControlContainer16 = null!;
    private XRLabel xrlNonStockPackageValue = null!;
    private XRLabel XRLabel25 = null!;
    private XRLabel xrlStampDutyLabel = null!;
    private XRLabel xrlStampDuty = null!;
    private XRLabel XRLabel13 = null!;
    private XRLabel xrlHireValue = null!;
    private XRLabel xrlHireQty = null!;
    private ReportFooterBand ReportFooter = null!;
    private GroupHeaderBand GroupHeader1 = null!;
    private XRLabel XRLabel24 = null!;
    private XRLabel XRLabel26 = null!;
    private XRLabel XRLabel27 = null!;
    private XRLabel xrlDailyHires = null!;
    private XRLabel XRLabel28 = null!;
    private XRLabel XRLabel29 = null!;
    private XRLabel XRLabel30 = null!;
    private XRLabel XRLabel31 = null!;
    /// <summary>
    /// The Detail band is hidden, so single items never print. GroupHeader1 groups by PickupDay, a
    /// yyyyMMdd string, so ascending text order is also date order; the header is hidden, and
    /// GroupFooter1 prints one line per day. ReportFooter holds the report-wide totals, and ehRoot
    /// stays disabled until ExecuteExpression sets its query.
    /// </summary>
    private void InitializeComponent()
    {
        XRTitleLabel = new XRLabel();
        XRLabel4 = new XRLabel();
        XRLabel6 = new XRLabel();
        XRLabel7 = new XRLabel();
        XRLabel8 = new XRLabel();
        Label1 = new Label();
        WinControlContainer1 = new WinControlContainer();
        Label2 = new Label();
        WinControlContainer2 = new WinControlContainer();
        XRLabel1 = new XRLabel();
        XRLabel2 = new XRLabel();
        XRLabel3 = new XRLabel();
        XRLabel5 = new XRLabel();
        Label3 = new Label();
        WinControlContainer3 = new WinControlContainer();
        Label4 = new Label();
        WinControlContainer4 = new WinControlContainer();
        Label5 = new Label();
        WinControlContainer5 = new WinControlContainer();
        Label6 = new Label();
        WinControlContainer6 = new WinControlContainer();
        Label7 = new Label();
        WinControlContainer7 = new WinControlContainer();
        XRLabel9 = new XRLabel();
        XRLabel10 = new XRLabel();
        XRLabel14 = new XRLabel();
        GroupFooter1 = new GroupFooterBand();
        xrlDailyHires = new XRLabel();
        XRLabel27 = new XRLabel();
        XRLabel26 = new XRLabel();
        XRLabel24 = new XRLabel();
        xrlHireQty = new XRLabel();
        xrlHireValue = new XRLabel();
        XRLabel13 = new XRLabel();
        XRLabel25 = new XRLabel();
        xrlNonStockPackageValue = new XRLabel();
        WinControlContainer16 = new WinControlContainer();
        Label16 = new Label();
        XRLabel21 = new XRLabel();
        XRLabel20 = new XRLabel();
        XRLabel19 = new XRLabel();
        XRLabel18 = new XRLabel();
        XRLabel17 = new XRLabel();
        XRLabel16 = new XRLabel();
        XRLabel15 = new XRLabel();
        xrlHireItemsValue = new XRLabel();
        XRLabel12 = new XRLabel();
        XRLabel11 = new XRLabel();
        WinControlContainer14 = new WinControlContainer();
        Label14 = new Label();
        WinControlContainer13 = new WinControlContainer();
        Label13 = new Label();
        WinControlContainer12 = new WinControlContainer();
        Label12 = new Label();
        WinControlContainer11 = new WinControlContainer();
        Label11 = new Label();
        WinControlContainer10 = new WinControlContainer();
        Label10 = new Label();
        WinControlContainer9 = new WinControlContainer();
        Label9 = new Label();
        WinControlContainer8 = new WinControlContainer();
        Label8 = new Label();
        xrlStampDuty = new XRLabel();
        xrlStampDutyLabel = new XRLabel();
        XRLabel22 = new XRLabel();
        XRLabel23 = new XRLabel();
        Label15 = new Label();
        WinControlContainer15 = new WinControlContainer();
        ReportFooter = new ReportFooterBand();
        GroupHeader1 = new GroupHeaderBand();
        XRLabel28 = new XRLabel();
        XRLabel29 = new XRLabel();
        XRLabel30 = new XRLabel();
        XRLabel31 = new XRLabel();
        ((ISupportInitialize)this).BeginInit();
        Detail.Controls.AddRange(new XRControl[] { XRLabel1, WinControlContainer2, WinControlContainer15, XRLabel23, XRLabel22, XRLabel14, XRLabel10, XRLabel9, WinControlContainer7, WinControlContainer6, WinControlContainer5, WinControlContainer4, WinControlContainer3, XRLabel5, XRLabel3, XRLabel2, WinControlContainer1, XRLabel7, XRLabel8, XRLabel6, XRLabel4 });
        Detail.Height = 593;
        Detail.Visible = false;
        PageHeader.Controls.AddRange(new XRControl[] { XRLabel31, XRLabel30, XRLabel29, XRLabel28, XRTitleLabel });
        PageHeader.Height = 151;
        PageHeader.ParentStyleUsing.UseBorders = false;
        PageFooter.Height = 107;
        PageFooter.ParentStyleUsing.UseBorders = false;
        ehRoot.AddDefaultProperties = false;
        ehRoot.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] { new OclColumn() { Expression = "if ((self.HiredStockItem.ParentStock.NonStockItem) and (not HiredStockItem.ParentStock->OclIsTypeOf(RetailStock)) and (not HiredStockItem.ParentStock->OclIsTypeOf(Package)) ) then 1else 0 endif", Name = "NonStockCount" }, new OclColumn() { Expression = "if ((self.HiredStockItem.ParentStock.NonStockItem) and (not HiredStockItem.ParentStock->OclIsTypeOf(RetailStock)) and (not HiredStockItem.ParentStock->OclIsTypeOf(Package)) ) then self.ActualPrice else 0 endif", Name = "NonStockValue" }, new OclColumn() { Expression = "if (HiredStockItem.ParentStock->OclIsTypeOf(Package)) then 1else 0 endif", Name = "PackageCount" }, new OclColumn() { Expression = "if (HiredStockItem.ParentStock->OclIsTypeOf(Package)) then self.ActualPrice else 0 endif", Name = "PackageValue" }, new OclColumn() { Expression = "if (not self.HiredStockItem.ParentStock.NonStockItem) then 1 else 0 endif", Name = "HiredItemsCount" }, new OclColumn() { Expression = "if ((self.HiredStockItem.ParentStock.NonStockItem) and (not self.HiredStockItem.ParentStock->OclIsTypeOf(Package)) or (not self.PackageHeader.IsNull)) then 0 else self.ActualPrice endif", Name = "HiredItemsValue" }, new OclColumn() { Expression = "if (HiredStockItem.ParentStock->OclIsTypeOf(Package)) then 0 else 1 endif", Name = "TotalItemsCount" }, new OclColumn() { Expression = "if (self.PackageHeader.isNull) then self.ActualPrice else 0 endif", Name = "TotalItemsValue" }, new OclColumn() { Expression = "if (self.HiredStockItem.ParentStock->OclIsTypeOf(RetailStock)) then self.ActualPrice else 0 endif", Name = "RetailValue" }, new OclColumn() { Expression = "if (self.HiredStockItem.ParentStock->OclIsTypeOf(RetailStock)) then 1 else 0 endif", Name = "RetailCount" }, new OclColumn() { Expression = "if ((not self.PackageHeader.IsNull) and (self.HiredStockItem.ParentStock.NonStockItem)) then self.ActualPrice else 0 endif", Name = "NonStockInPackageValue" }, new OclColumn() { Expression = "if ((not self.PackageHeader.IsNull) and (self.HiredStockItem.ParentStock.NonStockItem)) then 1 else 0 endif", Name = "NonStockInPackageQty" }, new OclColumn() { Expression = "self.ItemMember.MemberHire.PickupDate", Name = "Pickup" }, new OclColumn() { Expression = "self.ItemMember.MemberHire.PickupDate.formatDateTime('yyyyMMdd')", Name = "PickupDay" }, new OclColumn() { Expression = "self.ItemMember.MemberHire.GroupNumber", Name = "GroupNumber" } });
        ehRoot.Enabled = false;
        ehRoot.Expression = "self";
        ehRoot.RootHandle = PSHandle;
        PSHandle.Expression = "HiredItem.allInstances";
        PSHandle.RootHandle = rhRoot;
        XRReportDateTime.ParentStyleUsing.UseFont = false;
        XRLine1.Size = new Size(2011, 21);
        XRPageNumbers.Location = new Point(1757, 21);
        XRPageNumbers.ParentStyleUsing.UseFont = false;
        XRTitleLabel.BorderWidth = 0;
        XRTitleLabel.Dpi = 254F;
        XRTitleLabel.Font = new Font("Arial", 14F, FontStyle.Bold | FontStyle.Underline);
        XRTitleLabel.Location = new Point(417, 15);
        XRTitleLabel.Name = "XRTitleLabel";
        XRTitleLabel.ParentStyleUsing.UseBorderWidth = false;
        XRTitleLabel.ParentStyleUsing.UseFont = false;
        XRTitleLabel.Size = new Size(1186, 64);
        XRTitleLabel.Text = "Hire Summary Report: 01/01/2005 - 31/12/2005";
        XRLabel4.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "PackageValue", "") });
        XRLabel4.Dpi = 254F;
        XRLabel4.Location = new Point(826, 275);
        XRLabel4.Name = "XRLabel4";
        XRLabel4.Size = new Size(254, 64);
        XRLabel4.Text = "XRLabel4";
        XRLabel6.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "TotalItemsValue", "") });
        XRLabel6.Dpi = 254F;
        XRLabel6.Location = new Point(826, 106);
        XRLabel6.Name = "XRLabel6";
        XRLabel6.Size = new Size(254, 63);
        XRLabel6.Text = "XRLabel6";
        XRLabel7.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "NonStockValue", "") });
        XRLabel7.Dpi = 254F;
        XRLabel7.Location = new Point(826, 360);
        XRLabel7.Name = "XRLabel7";
        XRLabel7.Size = new Size(254, 63);
        XRLabel7.Text = "XRLabel7";
        XRLabel8.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "HiredItemsValue", "") });
        XRLabel8.Dpi = 254F;
        XRLabel8.Location = new Point(826, 190);
        XRLabel8.Name = "XRLabel8";
        XRLabel8.Size = new Size(254, 64);
        XRLabel8.Text = "XRLabel8";
        Label1.Location = new Point(0, 0);
        Label1.Name = "Label1";
        Label1.Size = new Size(96, 24);
        Label1.TabIndex = 0;
        Label1.Text = "Qty";
        WinControlContainer1.Dpi = 254F;
        WinControlContainer1.Location = new Point(1164, 21);
        WinControlContainer1.Name = "WinControlContainer1";
        WinControlContainer1.Size = new Size(254, 64);
        WinControlContainer1.WinControl = Label1;
        Label2.Location = new Point(0, 0);
        Label2.Name = "Label2";
        Label2.Size = new Size(96, 24);
        Label2.TabIndex = 1;
        Label2.Text = "Value";
        WinControlContainer2.Dpi = 254F;
        WinControlContainer2.Location = new Point(826, 21);
        WinControlContainer2.Name = "WinControlContainer2";
        WinControlContainer2.Size = new Size(254, 64);
        WinControlContainer2.WinControl = Label2;
        XRLabel1.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "TotalItemsCount", "") });
        XRLabel1.Dpi = 254F;
        XRLabel1.Location = new Point(1164, 106);
        XRLabel1.Name = "XRLabel1";
        XRLabel1.Size = new Size(254, 63);
        XRLabel1.Text = "XRLabel1";
        XRLabel2.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "NonStockCount", "") });
        XRLabel2.Dpi = 254F;
        XRLabel2.Location = new Point(1164, 360);
        XRLabel2.Name = "XRLabel2";
        XRLabel2.Size = new Size(254, 63);
        XRLabel2.Text = "XRLabel1";
        XRLabel3.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "PackageCount", "") });
        XRLabel3.Dpi = 254F;
        XRLabel3.Location = new Point(1164, 275);
        XRLabel3.Name = "XRLabel3";
        XRLabel3.Size = new Size(254, 64);
        XRLabel3.Text = "XRLabel1";
        XRLabel5.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "HiredItemsCount", "") });
        XRLabel5.Dpi = 254F;
        XRLabel5.Location = new Point(1164, 190);
        XRLabel5.Name = "XRLabel5";
        XRLabel5.Size = new Size(254, 64);
        XRLabel5.Text = "XRLabel1";
        Label3.Location = new Point(0, 0);
        Label3.Name = "Label3";
        Label3.Size = new Size(96, 24);
        Label3.TabIndex = 2;
        Label3.Text = "Total Items";
        WinControlContainer3.Dpi = 254F;
        WinControlContainer3.Location = new Point(147, 107);
        WinControlContainer3.Name = "WinControlContainer3";
        WinControlContainer3.Size = new Size(254, 63);
        WinControlContainer3.WinControl = Label3;
        Label4.Location = new Point(0, 0);
        Label4.Name = "Label4";
        Label4.Size = new Size(128, 24);
        Label4.TabIndex = 3;
        Label4.Text = "Hire (incl Packages)";
        WinControlContainer4.Dpi = 254F;
        WinControlContainer4.Location = new Point(147, 190);
        WinControlContainer4.Name = "WinControlContainer4";
        WinControlContainer4.Size = new Size(338, 64);
        WinControlContainer4.WinControl = Label4;
        Label5.Location = new Point(0, 0);
        Label5.Name = "Label5";
        Label5.Size = new Size(96, 24);
        Label5.TabIndex = 4;
        Label5.Text = "Packages Only";
        WinControlContainer5.Dpi = 254F;
        WinControlContainer5.Location = new Point(147, 274);
        WinControlContainer5.Name = "WinControlContainer5";
        WinControlContainer5.Size = new Size(254, 64);
        WinControlContainer5.WinControl = Label5;
        Label6.Location = new Point(0, 0);
        Label6.Name = "Label6";
        Label6.Size = new Size(96, 24);
        Label6.TabIndex = 5;
        Label6.Text = "Non Stock Only";
        WinControlContainer6.Dpi = 254F;
        WinControlContainer6.Location = new Point(147, 361);
        WinControlContainer6.Name = "WinControlContainer6";
        WinControlContainer6.Size = new Size(254, 63);
        WinControlContainer6.WinControl = Label6;
        Label7.Location = new Point(0, 0);
        Label7.Name = "Label7";
        Label7.Size = new Size(96, 24);
        Label7.TabIndex = 6;
        Label7.Text = "Retail Stock Only";
        WinControlContainer7.Dpi = 254F;
        WinControlContainer7.Location = new Point(147, 444);
        WinControlContainer7.Name = "WinControlContainer7";
        WinControlContainer7.Size = new Size(254, 64);
        WinControlContainer7.WinControl = Label7;
        XRLabel9.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "RetailValue", "") });
        XRLabel9.Dpi = 254F;
        XRLabel9.Location = new Point(826, 444);
        XRLabel9.Name = "XRLabel9";
        XRLabel9.Size = new Size(254, 64);
        XRLabel9.Text = "XRLabel9";
        XRLabel10.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "RetailCount", "") });
        XRLabel10.Dpi = 254F;
        XRLabel10.Location = new Point(1164, 444);
        XRLabel10.Name = "XRLabel10";
        XRLabel10.Size = new Size(254, 64);
        XRLabel10.Text = "XRLabel10";
        XRLabel14.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "PackageCount", "") });
        XRLabel14.Dpi = 254F;
        XRLabel14.Location = new Point(1164, 275);
        XRLabel14.Name = "XRLabel14";
        XRLabel14.Size = new Size(254, 64);
        XRLabel14.Text = "XRLabel1";
        GroupFooter1.Controls.AddRange(new XRControl[] { xrlDailyHires, XRLabel27, XRLabel26, XRLabel24 });
        GroupFooter1.Dpi = 254F;
        GroupFooter1.Height = 64;
        GroupFooter1.Name = "GroupFooter1";
        xrlDailyHires.Dpi = 254F;
        xrlDailyHires.Location = new Point(1460, 0);
        xrlDailyHires.Name = "xrlDailyHires";
        xrlDailyHires.Size = new Size(254, 64);
        xrlDailyHires.Summary = new XRSummary() { FormatString = "{0}" };
        xrlDailyHires.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        XRLabel27.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "TotalItemsCount", "") });
        XRLabel27.Dpi = 254F;
        XRLabel27.Location = new Point(1143, 0);
        XRLabel27.Name = "XRLabel27";
        XRLabel27.Size = new Size(254, 64);
        XRLabel27.Summary = new XRSummary() { FormatString = "{0}", Running = DevExpress.XtraReports.UI.SummaryRunning.Group };
        XRLabel27.Text = "XRLabel9";
        XRLabel27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        XRLabel26.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "TotalItemsValue", "") });
        XRLabel26.Dpi = 254F;
        XRLabel26.Location = new Point(826, 0);
        XRLabel26.Name = "XRLabel26";
        XRLabel26.Size = new Size(254, 64);
        XRLabel26.Summary = new XRSummary() { FormatString = "{0:$0.00}", Running = DevExpress.XtraReports.UI.SummaryRunning.Group };
        XRLabel26.Text = "XRLabel9";
        XRLabel26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        XRLabel24.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "Pickup", "{0:dddd, dd MMMM yyyy}") });
        XRLabel24.Dpi = 254F;
        XRLabel24.Location = new Point(148, 0);
        XRLabel24.Name = "XRLabel24";
        XRLabel24.Size = new Size(614, 64);
        XRLabel24.Text = "XRLabel9";
        XRLabel24.BeforePrint += XRLabel24_BeforePrint;
        xrlHireQty.Dpi = 254F;
        xrlHireQty.Location = new Point(1143, 106);
        xrlHireQty.Name = "xrlHireQty";
        xrlHireQty.Size = new Size(254, 64);
        xrlHireQty.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        xrlHireValue.Dpi = 254F;
        xrlHireValue.Location = new Point(826, 106);
        xrlHireValue.Name = "xrlHireValue";
        xrlHireValue.Size = new Size(254, 64);
        xrlHireValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        XRLabel13.Dpi = 254F;
        XRLabel13.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        XRLabel13.Location = new Point(127, 106);
        XRLabel13.Name = "XRLabel13";
        XRLabel13.ParentStyleUsing.UseFont = false;
        XRLabel13.Size = new Size(254, 64);
        XRLabel13.Text = "Total Hires";
        XRLabel25.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "NonStockInPackageQty", "") });
        XRLabel25.Dpi = 254F;
        XRLabel25.Location = new Point(1143, 487);
        XRLabel25.Name = "XRLabel25";
        XRLabel25.Size = new Size(254, 64);
        XRLabel25.Summary = new XRSummary() { Running = DevExpress.XtraReports.UI.SummaryRunning.Report };
        XRLabel25.Text = "XRLabel25";
        XRLabel25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        xrlNonStockPackageValue.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "NonStockInPackageValue", "") });
        xrlNonStockPackageValue.Dpi = 254F;
        xrlNonStockPackageValue.Location = new Point(826, 487);
        xrlNonStockPackageValue.Name = "xrlNonStockPackageValue";
        xrlNonStockPackageValue.Size = new Size(254, 63);
        xrlNonStockPackageValue.Summary = new XRSummary() { FormatString = "{0:$0.00}", Running = DevExpress.XtraReports.UI.SummaryRunning.Report };
        xrlNonStockPackageValue.Text = "xrlNonStockPackageValue";
        xrlNonStockPackageValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        xrlNonStockPackageValue.SummaryCalculated += xrlNonStockPackageValue_SummaryCalculated;
        WinControlContainer16.Dpi = 254F;
        WinControlContainer16.Location = new Point(127, 487);
        WinControlContainer16.Name = "WinControlContainer16";
        WinControlContainer16.Size = new Size(381, 64);
        WinControlContainer16.WinControl = Label16;
        Label16.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        Label16.Location = new Point(0, 0);
        Label16.Name = "Label16";
        Label16.Size = new Size(144, 24);
        Label16.TabIndex = 15;
        Label16.Text = "Non Stock in Package";
        XRLabel21.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "RetailCount", "") });
        XRLabel21.Dpi = 254F;
        XRLabel21.Location = new Point(1143, 423);
        XRLabel21.Name = "XRLabel21";
        XRLabel21.Size = new Size(254, 64);
        XRLabel21.Summary = new XRSummary() { Running = DevExpress.XtraReports.UI.SummaryRunning.Report };
        XRLabel21.Text = "XRLabel21";
        XRLabel21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        XRLabel20.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "RetailValue", "") });
        XRLabel20.Dpi = 254F;
        XRLabel20.Location = new Point(826, 423);
        XRLabel20.Name = "XRLabel20";
        XRLabel20.Size = new Size(254, 64);
        XRLabel20.Summary = new XRSummary() { FormatString = "{0:$0.00}", Running = DevExpress.XtraReports.UI.SummaryRunning.Report };
        XRLabel20.Text = "XRLabel20";
        XRLabel20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        XRLabel19.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "NonStockCount", "") });
        XRLabel19.Dpi = 254F;
        XRLabel19.Location = new Point(1143, 360);
        XRLabel19.Name = "XRLabel19";
        XRLabel19.Size = new Size(254, 63);
        XRLabel19.Summary = new XRSummary() { Running = DevExpress.XtraReports.UI.SummaryRunning.Report };
        XRLabel19.Text = "XRLabel19";
        XRLabel19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        XRLabel18.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "NonStockValue", "") });
        XRLabel18.Dpi = 254F;
        XRLabel18.Location = new Point(826, 360);
        XRLabel18.Name = "XRLabel18";
        XRLabel18.Size = new Size(254, 63);
        XRLabel18.Summary = new XRSummary() { FormatString = "{0:$0.00}", Running = DevExpress.XtraReports.UI.SummaryRunning.Report };
        XRLabel18.Text = "XRLabel18";
        XRLabel18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        XRLabel17.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "PackageCount", "") });
        XRLabel17.Dpi = 254F;
        XRLabel17.Location = new Point(1143, 296);
        XRLabel17.Name = "XRLabel17";
        XRLabel17.Size = new Size(254, 63);
        XRLabel17.Summary = new XRSummary() { Running = DevExpress.XtraReports.UI.SummaryRunning.Report };
        XRLabel17.Text = "XRLabel17";
        XRLabel17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        XRLabel16.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "PackageValue", "") });
        XRLabel16.Dpi = 254F;
        XRLabel16.Location = new Point(826, 296);
        XRLabel16.Name = "XRLabel16";
        XRLabel16.Size = new Size(254, 63);
        XRLabel16.Summary = new XRSummary() { FormatString = "{0:$0.00}", Running = DevExpress.XtraReports.UI.SummaryRunning.Report };
        XRLabel16.Text = "XRLabel16";
        XRLabel16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        XRLabel15.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "HiredItemsCount", "") });
        XRLabel15.Dpi = 254F;
        XRLabel15.Location = new Point(1143, 233);
        XRLabel15.Name = "XRLabel15";
        XRLabel15.Size = new Size(254, 63);
        XRLabel15.Summary = new XRSummary() { Running = DevExpress.XtraReports.UI.SummaryRunning.Report };
        XRLabel15.Text = "XRLabel15";
        XRLabel15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        xrlHireItemsValue.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "HiredItemsValue", "") });
        xrlHireItemsValue.Dpi = 254F;
        xrlHireItemsValue.Location = new Point(826, 233);
        xrlHireItemsValue.Name = "xrlHireItemsValue";
        xrlHireItemsValue.Size = new Size(254, 63);
        xrlHireItemsValue.Summary = new XRSummary() { FormatString = "{0:$0.00}", Running = DevExpress.XtraReports.UI.SummaryRunning.Report };
        xrlHireItemsValue.Text = "xrlHireItemsValue";
        xrlHireItemsValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        xrlHireItemsValue.SummaryCalculated += xrlHireItemsValue_SummaryCalculated;
        XRLabel12.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "TotalItemsCount", "") });
        XRLabel12.Dpi = 254F;
        XRLabel12.Location = new Point(1143, 169);
        XRLabel12.Name = "XRLabel12";
        XRLabel12.Size = new Size(254, 64);
        XRLabel12.Summary = new XRSummary() { Running = DevExpress.XtraReports.UI.SummaryRunning.Report };
        XRLabel12.Text = "XRLabel12";
        XRLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        XRLabel11.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "TotalItemsValue", "") });
        XRLabel11.Dpi = 254F;
        XRLabel11.Location = new Point(826, 169);
        XRLabel11.Name = "XRLabel11";
        XRLabel11.Size = new Size(254, 64);
        XRLabel11.Summary = new XRSummary() { FormatString = "{0:$0.00}", Running = DevExpress.XtraReports.UI.SummaryRunning.Report };
        XRLabel11.Text = "XRLabel11";
        XRLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        WinControlContainer14.Dpi = 254F;
        WinControlContainer14.Location = new Point(127, 423);
        WinControlContainer14.Name = "WinControlContainer14";
        WinControlContainer14.Size = new Size(254, 64);
        WinControlContainer14.WinControl = Label14;
        Label14.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        Label14.Location = new Point(0, 0);
        Label14.Name = "Label14";
        Label14.Size = new Size(96, 24);
        Label14.TabIndex = 13;
        Label14.Text = "Retail Stock Only";
        WinControlContainer13.Dpi = 254F;
        WinControlContainer13.Location = new Point(127, 360);
        WinControlContainer13.Name = "WinControlContainer13";
        WinControlContainer13.Size = new Size(254, 63);
        WinControlContainer13.WinControl = Label13;
        Label13.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        Label13.Location = new Point(0, 0);
        Label13.Name = "Label13";
        Label13.Size = new Size(96, 24);
        Label13.TabIndex = 12;
        Label13.Text = "Non Stock Only";
        WinControlContainer12.Dpi = 254F;
        WinControlContainer12.Location = new Point(127, 296);
        WinControlContainer12.Name = "WinControlContainer12";
        WinControlContainer12.Size = new Size(254, 63);
        WinControlContainer12.WinControl = Label12;
        Label12.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        Label12.Location = new Point(0, 0);
        Label12.Name = "Label12";
        Label12.Size = new Size(96, 24);
        Label12.TabIndex = 11;
        Label12.Text = "Packages Only";
        WinControlContainer11.Dpi = 254F;
        WinControlContainer11.Location = new Point(127, 233);
        WinControlContainer11.Name = "WinControlContainer11";
        WinControlContainer11.Size = new Size(424, 63);
        WinControlContainer11.WinControl = Label11;
        Label11.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        Label11.Location = new Point(0, 0);
        Label11.Name = "Label11";
        Label11.Size = new Size(160, 24);
        Label11.TabIndex = 10;
        Label11.Text = "Hire Items (incl Packages)";
        WinControlContainer10.Dpi = 254F;
        WinControlContainer10.Location = new Point(127, 169);
        WinControlContainer10.Name = "WinControlContainer10";
        WinControlContainer10.Size = new Size(254, 64);
        WinControlContainer10.WinControl = Label10;
        Label10.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        Label10.Location = new Point(0, 0);
        Label10.Name = "Label10";
        Label10.Size = new Size(96, 24);
        Label10.TabIndex = 9;
        Label10.Text = "Total Items";
        WinControlContainer9.Dpi = 254F;
        WinControlContainer9.Location = new Point(1143, 21);
        WinControlContainer9.Name = "WinControlContainer9";
        WinControlContainer9.Size = new Size(254, 64);
        WinControlContainer9.WinControl = Label9;
        Label9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        Label9.Location = new Point(0, 0);
        Label9.Name = "Label9";
        Label9.Size = new Size(96, 24);
        Label9.TabIndex = 8;
        Label9.Text = "Quantity";
        Label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
        WinControlContainer8.Dpi = 254F;
        WinControlContainer8.Location = new Point(826, 21);
        WinControlContainer8.Name = "WinControlContainer8";
        WinControlContainer8.Size = new Size(254, 64);
        WinControlContainer8.WinControl = Label8;
        Label8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        Label8.Location = new Point(0, 0);
        Label8.Name = "Label8";
        Label8.Size = new Size(96, 24);
        Label8.TabIndex = 7;
        Label8.Text = "Value";
        Label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
        xrlStampDuty.Dpi = 254F;
        xrlStampDuty.Location = new Point(826, 550);
        xrlStampDuty.Name = "xrlStampDuty";
        xrlStampDuty.Size = new Size(254, 64);
        xrlStampDuty.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        xrlStampDuty.BeforePrint += xrlStampDuty_BeforePrint;
        xrlStampDutyLabel.Dpi = 254F;
        xrlStampDutyLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        xrlStampDutyLabel.Location = new Point(127, 550);
        xrlStampDutyLabel.Name = "xrlStampDutyLabel";
        xrlStampDutyLabel.ParentStyleUsing.UseFont = false;
        xrlStampDutyLabel.Size = new Size(465, 64);
        xrlStampDutyLabel.Text = "NSW Stamp Duty Applies to";
        XRLabel22.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "NonStockInPackageValue", "") });
        XRLabel22.Dpi = 254F;
        XRLabel22.Location = new Point(826, 529);
        XRLabel22.Name = "XRLabel22";
        XRLabel22.Size = new Size(254, 64);
        XRLabel22.Text = "XRLabel22";
        XRLabel23.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", ehRoot, "NonStockInPackageQty", "") });
        XRLabel23.Dpi = 254F;
        XRLabel23.Location = new Point(1164, 529);
        XRLabel23.Name = "XRLabel23";
        XRLabel23.Size = new Size(254, 64);
        XRLabel23.Text = "XRLabel23";
        Label15.Location = new Point(0, 0);
        Label15.Name = "Label15";
        Label15.Size = new Size(96, 24);
        Label15.TabIndex = 14;
        Label15.Text = "Non Stock In Package";
        WinControlContainer15.Dpi = 254F;
        WinControlContainer15.Location = new Point(147, 528);
        WinControlContainer15.Name = "WinControlContainer15";
        WinControlContainer15.Size = new Size(254, 64);
        WinControlContainer15.WinControl = Label15;
        ReportFooter.Controls.AddRange(new XRControl[] { WinControlContainer9, WinControlContainer8, XRLabel13, xrlHireValue, xrlHireQty, WinControlContainer10, XRLabel11, XRLabel12, WinControlContainer11, xrlHireItemsValue, XRLabel15, XRLabel17, XRLabel16, WinControlContainer12, XRLabel19, XRLabel21, XRLabel25, XRLabel18, XRLabel20, xrlNonStockPackageValue, WinControlContainer13, WinControlContainer14, WinControlContainer16, xrlStampDuty, xrlStampDutyLabel });
        ReportFooter.Dpi = 254F;
        ReportFooter.Height = 624;
        ReportFooter.Name = "ReportFooter";
        GroupHeader1.Dpi = 254F;
        GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("PickupDay", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending) });
        GroupHeader1.Height = 74;
        GroupHeader1.Name = "GroupHeader1";
        GroupHeader1.Visible = false;
        XRLabel28.Dpi = 254F;
        XRLabel28.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        XRLabel28.Location = new Point(148, 85);
        XRLabel28.Name = "XRLabel28";
        XRLabel28.ParentStyleUsing.UseFont = false;
        XRLabel28.Size = new Size(275, 64);
        XRLabel28.Text = "Pickup Date";
        XRLabel29.Dpi = 254F;
        XRLabel29.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        XRLabel29.Location = new Point(847, 85);
        XRLabel29.Name = "XRLabel29";
        XRLabel29.ParentStyleUsing.UseFont = false;
        XRLabel29.Size = new Size(233, 63);
        XRLabel29.Text = "Daily Value";
        XRLabel29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        XRLabel30.Dpi = 254F;
        XRLabel30.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        XRLabel30.Location = new Point(1165, 85);
        XRLabel30.Name = "XRLabel30";
        XRLabel30.ParentStyleUsing.UseFont = false;
        XRLabel30.Size = new Size(232, 63);
        XRLabel30.Text = "Daily Items";
        XRLabel30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        XRLabel31.Dpi = 254F;
        XRLabel31.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        XRLabel31.Location = new Point(1482, 85);
        XRLabel31.Name = "XRLabel31";
        XRLabel31.ParentStyleUsing.UseFont = false;
        XRLabel31.Size = new Size(232, 63);
        XRLabel31.Text = "Daily Hires";
        XRLabel31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        Bands.AddRange(new Band[] { GroupFooter1, ReportFooter, GroupHeader1 });
        DataSource = ehRoot;
        Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        Margins = new Margins(41, 38, 89, 147);
        BeforePrint += xrlStampDuty_BeforePrint;
        ((ISupportInitialize)this).EndInit();
    }

    /// <summary>
    /// A null summary value counts as zero; otherwise the value is cast straight to double.
    /// </summary>
    private void xrlNonStockPackageValue_SummaryCalculated(object sender, TextFormatEventArgs e)
    {
        if (e.Value != null)
            FNonStockPackageAmount = (double)e.Value;
        else
            FNonStockPackageAmount = 0;
    }

    private void xrlHireItemsValue_SummaryCalculated(object sender, TextFormatEventArgs e)
    {
        if (e.Value != null)
            FHireAmount = (double)e.Value;
        else
            FHireAmount = 0;
    }

    /// <summary>
    /// Both stamp duty labels are hidden unless the country name is "Australia" and the default
    /// state is "NSW".
    /// </summary>
    private void xrlStampDuty_BeforePrint(object sender, PrintEventArgs e)
    {
        if (frmMain.SystemDefaults.Country.CountryName != "Australia" || frmMain.SystemDefaults.DefaultAddressState != "NSW")
        {
            xrlStampDuty.Visible = false;
            xrlStampDutyLabel.Visible = false;
        }
        else
        {
            // For example, hire items of 500.00 less non-stock-in-package of 120.00 prints 380.00
            // in currency format.
            SetStampDutyText();
        }
    }

    /// <summary>
    /// Sets the day's hire count in the group footer by counting distinct hires whose pickup falls
    /// on the current row's day. For example, three items from two hires on the same day give 2.
    /// </summary>
    private void XRLabel24_BeforePrint(object sender , PrintEventArgs e)
    {
      int i;
      CoreClassesUnit . Hire H;
      DateTime D;
      int t = 0;
 
      // Only the date part is compared, so pickup times on the same day match.
      D = ( (DateTime) base . GetCurrentColumnValue("Pickup") ) . Date;
      // The expression is evaluated on ehRoot's whole element, and asSet removes hires that appear
      // more than once across items.
      IElement tmpVariable = EcoSpace . OclService . EvaluateAndSubscribe(ehRoot . Element , "self.ItemMember.MemberHire->asSet" , null , null);
      if ( tmpVariable is IObjectList )
      {
          IObjectList L = tmpVariable as IObjectList;
          i = 0;
          // tmpTo is raised to Count, so the loop covers indexes 0 to Count-1. The guard skips an
          // empty list.
          int tmpTo = L . Count - 1;
          if ( tmpTo >= i )
          {
            tmpTo ++;
            do 
            {
              // Elements that are not Hire objects are skipped.
              if ( ( (IElement) L[i] ) . AsObject is  CoreClassesUnit . Hire )
              {
                H =  ( ( (IElement) L[i] ) . AsObject as  CoreClassesUnit . Hire ) ;
                if ( H . PickupDate . Date == D )
                  t ++;
              }
              i ++;
            }
            while ( i != tmpTo );
          };
      };
      xrlDailyHires . Text = t . ToString();
    }

    protected override void Dispose(bool Disposing)
    {
        // Components is disposed only when it has been created.
        if (Disposing && Components != null)
            Components.Dispose();
        base.Dispose(Disposing);
    }

    internal void SetStampDutyText()
    {
      xrlStampDuty.Text = (FHireAmount - FNonStockPackageAmount).ToString("c");
    }

    public THireSummaryReport()
    {
        InitializeComponent();
    }

    public THireSummaryReport(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
    {
        InitializeComponent();
        // Both totals start at zero until the summaries report values.
        this.FHireAmount = 0;
        this.FNonStockPackageAmount = 0;
    }

    public override void ExecuteExpression()
    {
        string from, to;
        int count = 0;
        double totalvalue = 0;

        // The "d" format follows the current culture for the title.
        XRTitleLabel.Text = "Hire Summary Report: " + this.FStartDate.ToString("d") + " - " + this.FEndDate.ToString("d");

        // The invariant-culture strings bound whole days inside the OCL comparisons. For example,
        // 1–31 March 2005 gives '03/01/2005 00:00' and '03/31/2005 23:59'.
        from = this.FStartDate.ToString("MM/dd/yyyy 00:00", System.Globalization.CultureInfo.InvariantCulture);
        to = this.FEndDate.ToString("MM/dd/yyyy 23:59", System.Globalization.CultureInfo.InvariantCulture);
        PSHandle.Expression = "Hire.allInstances->select((PickupDate >= '" + from + "') and (PickupDate <= '" + to + "'))";
        PSHandle.Execute();
        // If the result is missing or not a list, the count and value stay 0.
        if ((PSHandle.Element != null) && (PSHandle.Element is IObjectList))
        {
            IObjectList L = PSHandle.Element as IObjectList;
            count = L.Count;
            IElement R = this.EcoSpace.OclService.EvaluateAndSubscribe(PSHandle.Element, "self.TotalPrice->sum", null, null);
            // If the sum is null, the total value stays 0.
            if (R.AsObject != null)
                totalvalue = (double)R.AsObject;
        }

        this.xrlHireValue.Text = totalvalue.ToString("C");
        this.xrlHireQty.Text = count.ToString();

        // This second query selects hired items whose hire pickup is in the range. It replaces the
        // hire query because ehRoot's bound columns are written against hired items.
        PSHandle.Expression = "HiredItem.allInstances->select((ItemMember.MemberHire.PickupDate >= '" + from + "') and (ItemMember.MemberHire.PickupDate <= '" + to + "'))";
        PSHandle.Execute();
        // Enabling ehRoot only after the expression is set means the bound labels read this item
        // query.
        ehRoot.Enabled = true;
    }
}
