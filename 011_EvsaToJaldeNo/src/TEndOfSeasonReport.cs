/*
 * Builds an end-of-season stock report for the date range FStartDate to FEndDate, one row per
 * stock item that is not part of a Package. ExecuteExpression loads all stock items and calls
 * QuantityHiredForDateRange for each one. That method runs one OCL query per day and tallies hire
 * counts into FQtyList and FHiredItemList, then calls BuildQtyDaysString to turn the tallies into
 * text. Qualifying items become TStockItemSummary rows in FStockItemSummaryList, which is sorted
 * and made the report's data source. Both scratch collections are cleared at the start of each
 * item, so the two helpers must run in that order for each item.
 */
using System;

using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;
using Elrevia.Eco.Subscription;
using EvsaTo.JaldeNo;
using DevExpress.XtraReports.UI;


namespace EvsaTo.JaldeNo
{
    [Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.EndOfSeasonReport")]
    public partial class TEndOfSeasonReport : TReportDatesBase
	{
		private System.ComponentModel.Container Components = null;
		private DevExpress.XtraReports.UI.XRPageInfo XRPageInfo1;
		private DevExpress.XtraReports.UI.XRPageInfo XRPageInfo2;
		private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
		private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
		private DevExpress.XtraReports.UI.XRLabel xrlTitle;
		private DevExpress.XtraReports.UI.XRLabel XRLabel1;
		private DevExpress.XtraReports.UI.XRLabel XRLabel2;
		private DevExpress.XtraReports.UI.XRLabel XRLabel3;
		private DevExpress.XtraReports.UI.XRLabel XRLabel4;
		private DevExpress.XtraReports.UI.XRLabel XRLabel6;
		private DevExpress.XtraReports.UI.XRLabel XRLabel7;
		private DevExpress.XtraReports.UI.XRLabel XRLabel10;
		private DevExpress.XtraReports.UI.XRLabel XRLabel11;
		private DevExpress.XtraReports.UI.XRLabel XRLabel13;
		private DevExpress.XtraReports.UI.XRLabel XRLabel14;
		private DevExpress.XtraReports.UI.XRLabel XRLabel5;
		private DevExpress.XtraReports.UI.XRLabel XRLabel8;
		private DevExpress.XtraReports.UI.XRLabel XRLabel9;
		private DevExpress.XtraReports.UI.XRLabel XRLabel12;
		private DevExpress.XtraReports.UI.XRLabel XRLabel15;
		private DevExpress.XtraReports.UI.XRLabel XRLabel16;
		private DevExpress.XtraReports.UI.XRLabel XRLabel17;
		private DevExpress.XtraReports.UI.XRLabel XRLabel18;
		private DevExpress.XtraReports.UI.XRLabel XRLabel19;
		private DevExpress.XtraReports.UI.XRLabel XRLabel20;
        /// <summary>
        /// Maps the number of hire records active on a single day to a THireQtySummary that counts
        /// how many days had that number; rebuilt for each stock item.
        /// </summary>
        internal System.Collections.Hashtable FQtyList;
        /// <summary>
        /// HiredItem objects already counted for the current stock item, so a hire spanning several
        /// days adds its price and its hire count only once.
        /// </summary>
        internal System.Collections.ArrayList FHiredItemList;
        /// <summary>
        /// Report rows built by ExecuteExpression; they become the report DataSource once it
        /// finishes.
        /// </summary>
        public System.Collections.ArrayList FStockItemSummaryList;
        /// <summary>
        /// Designer layout. The binding member names here match the TStockItemSummary fields filled
        /// at run time, because RebindToReportDataSource keeps each DataMember and format while
        /// dropping the ehRoot source.
        /// </summary>
        private void InitializeComponent()
        {
            Elrevia.Eco.Handles.OclColumn TOclColumn13;
            Elrevia.Eco.Handles.OclColumn TOclColumn14;
            Elrevia.Eco.Handles.OclColumn TOclColumn15;
            Elrevia.Eco.Handles.OclColumn TOclColumn16;
            Elrevia.Eco.Handles.OclColumn TOclColumn17;
            Elrevia.Eco.Handles.OclColumn TOclColumn18;
            Elrevia.Eco.Handles.OclColumn TOclColumn19;
            Elrevia.Eco.Handles.OclColumn TOclColumn20;
            this.XRPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.XRPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.XRLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel14 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel15 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel16 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel17 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel18 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel19 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel20 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                        this.XRLabel20,
                        this.XRLabel18,
                        this.XRLabel16,
                        this.XRLabel8,
                        this.XRLabel5,
                        this.XRLabel7,
                        this.XRLabel6,
                        this.XRLabel4,
                        this.XRLabel3,
                        this.XRLabel2});
            this.Detail.Font = new System.Drawing.Font("Arial", 9.75f);
            this.Detail.Height = 66;
            this.Detail.ParentStyleUsing.UseFont = false;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                        this.XRLabel19,
                        this.XRLabel17,
                        this.XRLabel15,
                        this.XRLabel12,
                        this.XRLabel9,
                        this.XRLabel14,
                        this.XRLabel13,
                        this.XRLabel11,
                        this.XRLabel10,
                        this.xrlTitle});
            this.PageHeader.Height = 148;
            // 
            // ehRoot
            // 
            TOclColumn13 = new Elrevia.Eco.Handles.OclColumn();
            TOclColumn13.Expression = "self.ParentStock.StockCode";
            TOclColumn13.Name = "StockCode";
            TOclColumn14 = new Elrevia.Eco.Handles.OclColumn();
            TOclColumn14.Expression = "self.ParentStock.StockDescription";
            TOclColumn14.Name = "StockDescription";
            TOclColumn15 = new Elrevia.Eco.Handles.OclColumn();
            TOclColumn15.Expression = "self.ParentStock.StockCategory.CategoryName";
            TOclColumn15.Name = "CategoryName";
            TOclColumn16 = new Elrevia.Eco.Handles.OclColumn();
            TOclColumn16.Expression = "(self.AverageCost * self.QuantityOwned)";
            TOclColumn16.Name = "TotalCost";
            TOclColumn17 = new Elrevia.Eco.Handles.OclColumn();
            TOclColumn17.Expression = "self.Hired->size";
            TOclColumn17.Name = "QtyHired";
            TOclColumn18 = new Elrevia.Eco.Handles.OclColumn();
            TOclColumn18.Expression = "self.hired->first.actualprice";
            TOclColumn18.Name = "ValueHired";
            TOclColumn19 = new Elrevia.Eco.Handles.OclColumn();
            TOclColumn19.Expression = "self.Itemsize";
            TOclColumn19.Name = "DailyHireSummary";
            TOclColumn20 = new Elrevia.Eco.Handles.OclColumn();
            TOclColumn20.Expression = "self.QuantityOwned";
            TOclColumn20.Name = "TotalDaysHired";
            this.ehRoot.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
                        TOclColumn13,
                        TOclColumn14,
                        TOclColumn15,
                        TOclColumn16,
                        TOclColumn17,
                        TOclColumn18,
                        TOclColumn19,
                        TOclColumn20});
            this.ehRoot.Enabled = false;
            this.ehRoot.Expression = "StockItem.allInstances->select(not ParentStock->oclIsKindOf(Package))->orderby(P" +
                "arentStock.StockCategory.CategoryName + ParentStock.StockCode + ItemSize)";
            // 
            // PSHandle
            // 
            this.PSHandle.Expression = "StockItem.AllInstances";
            this.PSHandle.RootHandle = this.rhRoot;
            // 
            // XRReportDateTime
            // 
            this.XRReportDateTime.ParentStyleUsing.UseFont = false;
            // 
            // XRLine1
            // 
            this.XRLine1.Size = new System.Drawing.Size(2730, 21);
            // 
            // XRPageNumbers
            // 
            this.XRPageNumbers.Location = new System.Drawing.Point(2476, 21);
            this.XRPageNumbers.ParentStyleUsing.UseFont = false;
            // 
            // XRPageInfo1
            // 
            this.XRPageInfo1.Location = new System.Drawing.Point(0, 0);
            this.XRPageInfo1.Name = "XRPageInfo1";
            this.XRPageInfo1.Size = new System.Drawing.Size(100, 23);
            // 
            // XRPageInfo2
            // 
            this.XRPageInfo2.Location = new System.Drawing.Point(0, 0);
            this.XRPageInfo2.Name = "XRPageInfo2";
            this.XRPageInfo2.Size = new System.Drawing.Size(100, 23);
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Name = "GroupFooter1";
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                        this.XRLabel1});
            this.GroupHeader1.Dpi = 254F;
            this.GroupHeader1.Font = new System.Drawing.Font("Arial", 9.75f);
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
                        new DevExpress.XtraReports.UI.GroupField("CategoryName", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader1.Height = 64;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.ParentStyleUsing.UseFont = false;
            this.GroupHeader1.RepeatEveryPage = true;
            // 
            // XRLabel1
            // 
            this.XRLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                              new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "CategoryName", "")});
            this.XRLabel1.Dpi = 254F;
            this.XRLabel1.Font = new System.Drawing.Font("Arial", 9.75f, (System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Bold));
            this.XRLabel1.Location = new System.Drawing.Point(21, 0);
            this.XRLabel1.Name = "XRLabel1";
            this.XRLabel1.ParentStyleUsing.UseFont = false;
            this.XRLabel1.Size = new System.Drawing.Size(529, 64);
            this.XRLabel1.Text = "XRLabel1";
            // 
            // xrlTitle
            // 
            this.xrlTitle.Dpi = 254F;
            this.xrlTitle.Font = new System.Drawing.Font("Arial", 12f, (System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrlTitle.Location = new System.Drawing.Point(889, 0);
            this.xrlTitle.Name = "xrlTitle";
            this.xrlTitle.ParentStyleUsing.UseFont = false;
            this.xrlTitle.Size = new System.Drawing.Size(953, 64);
            this.xrlTitle.Text = "End Of Season Report: 01/06/2005 - 31/10/2005";
            // 
            // XRLabel2
            // 
            this.XRLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                              new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "StockCode", "")});
            this.XRLabel2.Dpi = 254F;
            this.XRLabel2.Location = new System.Drawing.Point(0, 0);
            this.XRLabel2.Name = "XRLabel2";
            this.XRLabel2.Size = new System.Drawing.Size(148, 64);
            this.XRLabel2.Text = "XRLabel2";
            // 
            // XRLabel3
            // 
            this.XRLabel3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                              new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "StockDescription", "")});
            this.XRLabel3.Dpi = 254F;
            this.XRLabel3.Font = new System.Drawing.Font("Arial", 9f);
            this.XRLabel3.Location = new System.Drawing.Point(169, 0);
            this.XRLabel3.Name = "XRLabel3";
            this.XRLabel3.ParentStyleUsing.UseFont = false;
            this.XRLabel3.Size = new System.Drawing.Size(445, 64);
            this.XRLabel3.Text = "XRLabel3";
            // 
            // XRLabel4
            // 
            this.XRLabel4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                              new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "ItemSize", "")});
            this.XRLabel4.Dpi = 254F;
            this.XRLabel4.Location = new System.Drawing.Point(635, 0);
            this.XRLabel4.Name = "XRLabel4";
            this.XRLabel4.Size = new System.Drawing.Size(212, 64);
            this.XRLabel4.Text = "XRLabel4";
            // 
            // XRLabel6
            // 
            this.XRLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                              new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "QuantityOwned", "")});
            this.XRLabel6.Dpi = 254F;
            this.XRLabel6.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
            this.XRLabel6.Location = new System.Drawing.Point(868, 0);
            this.XRLabel6.Name = "XRLabel6";
            this.XRLabel6.ParentStyleUsing.UseFont = false;
            this.XRLabel6.Size = new System.Drawing.Size(148, 64);
            this.XRLabel6.Text = "XRLabel6";
            this.XRLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // XRLabel7
            // 
            this.XRLabel7.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                              new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "AverageCost", "{0:$0}")});
            this.XRLabel7.Dpi = 254F;
            this.XRLabel7.Location = new System.Drawing.Point(1058, 0);
            this.XRLabel7.Name = "XRLabel7";
            this.XRLabel7.Size = new System.Drawing.Size(170, 64);
            this.XRLabel7.Text = "XRLabel7";
            this.XRLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // XRLabel10
            // 
            this.XRLabel10.Dpi = 254F;
            this.XRLabel10.Location = new System.Drawing.Point(21, 85);
            this.XRLabel10.Name = "XRLabel10";
            this.XRLabel10.Size = new System.Drawing.Size(508, 63);
            this.XRLabel10.Text = "Stock Code / Description";
            // 
            // XRLabel11
            // 
            this.XRLabel11.Dpi = 254F;
            this.XRLabel11.Location = new System.Drawing.Point(635, 85);
            this.XRLabel11.Name = "XRLabel11";
            this.XRLabel11.Size = new System.Drawing.Size(148, 63);
            this.XRLabel11.Text = "Size";
            // 
            // XRLabel13
            // 
            this.XRLabel13.Dpi = 254F;
            this.XRLabel13.Location = new System.Drawing.Point(868, 85);
            this.XRLabel13.Name = "XRLabel13";
            this.XRLabel13.Size = new System.Drawing.Size(147, 63);
            this.XRLabel13.Text = "Qty Own";
            this.XRLabel13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // XRLabel14
            // 
            this.XRLabel14.Dpi = 254F;
            this.XRLabel14.Location = new System.Drawing.Point(1058, 85);
            this.XRLabel14.Name = "XRLabel14";
            this.XRLabel14.Size = new System.Drawing.Size(170, 63);
            this.XRLabel14.Text = "Avg Cost";
            this.XRLabel14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // XRLabel5
            // 
            this.XRLabel5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                              new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "QtyHired", "")});
            this.XRLabel5.Dpi = 254F;
            this.XRLabel5.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
            this.XRLabel5.Location = new System.Drawing.Point(1482, 0);
            this.XRLabel5.Name = "XRLabel5";
            this.XRLabel5.ParentStyleUsing.UseFont = false;
            this.XRLabel5.Size = new System.Drawing.Size(191, 64);
            this.XRLabel5.Text = "XRLabel5";
            this.XRLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // XRLabel8
            // 
            this.XRLabel8.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                              new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "DailyHireSummary", "")});
            this.XRLabel8.Dpi = 254F;
            this.XRLabel8.Location = new System.Drawing.Point(2074, 0);
            this.XRLabel8.Name = "XRLabel8";
            this.XRLabel8.Size = new System.Drawing.Size(720, 64);
            this.XRLabel8.Text = "XRLabel8";
            // 
            // XRLabel9
            // 
            this.XRLabel9.Dpi = 254F;
            this.XRLabel9.Location = new System.Drawing.Point(1460, 85);
            this.XRLabel9.Name = "XRLabel9";
            this.XRLabel9.Size = new System.Drawing.Size(212, 63);
            this.XRLabel9.Text = "Times Hired";
            this.XRLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // XRLabel12
            // 
            this.XRLabel12.Dpi = 254F;
            this.XRLabel12.Location = new System.Drawing.Point(2074, 85);
            this.XRLabel12.Name = "XRLabel12";
            this.XRLabel12.Size = new System.Drawing.Size(720, 63);
            this.XRLabel12.Text = "Highest Qty Hired/ Num of Days for that Qty";
            // 
            // XRLabel15
            // 
            this.XRLabel15.Dpi = 254F;
            this.XRLabel15.Location = new System.Drawing.Point(1270, 85);
            this.XRLabel15.Name = "XRLabel15";
            this.XRLabel15.Size = new System.Drawing.Size(169, 63);
            this.XRLabel15.Text = "Tot Cost";
            this.XRLabel15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // XRLabel16
            // 
            this.XRLabel16.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                               new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "TotalCost", "{0:$0}")});
            this.XRLabel16.Dpi = 254F;
            this.XRLabel16.Location = new System.Drawing.Point(1249, 0);
            this.XRLabel16.Name = "XRLabel16";
            this.XRLabel16.Size = new System.Drawing.Size(190, 64);
            this.XRLabel16.Text = "XRLabel16";
            this.XRLabel16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // XRLabel17
            // 
            this.XRLabel17.Dpi = 254F;
            this.XRLabel17.Location = new System.Drawing.Point(1905, 85);
            this.XRLabel17.Name = "XRLabel17";
            this.XRLabel17.Size = new System.Drawing.Size(149, 63);
            this.XRLabel17.Text = "$ Hired";
            this.XRLabel17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // XRLabel18
            // 
            this.XRLabel18.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                               new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "ValueHired", "{0:$0}")});
            this.XRLabel18.Dpi = 254F;
            this.XRLabel18.Location = new System.Drawing.Point(1905, 0);
            this.XRLabel18.Name = "XRLabel18";
            this.XRLabel18.Size = new System.Drawing.Size(148, 64);
            this.XRLabel18.Text = "XRLabel18";
            this.XRLabel18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // XRLabel19
            // 
            this.XRLabel19.Dpi = 254F;
            this.XRLabel19.Location = new System.Drawing.Point(1693, 85);
            this.XRLabel19.Name = "XRLabel19";
            this.XRLabel19.Size = new System.Drawing.Size(191, 63);
            this.XRLabel19.Text = "Days Hired";
            this.XRLabel19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // XRLabel20
            // 
            this.XRLabel20.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                                                                                               new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "TotalDaysHired", "")});
            this.XRLabel20.Dpi = 254F;
            this.XRLabel20.Font = new System.Drawing.Font("Arial", 9.75f);
            this.XRLabel20.Location = new System.Drawing.Point(1714, 0);
            this.XRLabel20.Name = "XRLabel20";
            this.XRLabel20.ParentStyleUsing.UseFont = false;
            this.XRLabel20.Size = new System.Drawing.Size(169, 64);
            this.XRLabel20.Text = "XRLabel5";
            this.XRLabel20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // EndOfSeasonReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                                                                         this.GroupHeader1});
            this.DataSource = this.ehRoot;
            this.DefaultPrinterSettingsUsing.UsePaperKind = true;
            this.Font = new System.Drawing.Font("Arial", 9.75f);
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(80, 80, 80, 80);
            this.PageHeight = 2101;
            this.PageWidth = 2969;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        /// <summary>
        /// Disposes the Components container only on an explicit dispose, then always lets the base
        /// class release its own resources.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
            if (Disposing)
            {
                if (this.Components != null)
                {
                    this.Components.Dispose();
                }

            }
            base.Dispose(Disposing);
        }
        /// <summary>
        /// Walks the range a day at a time, counting the stock item's hire records active that day.
        /// Example: hire A covers days 1–2, hire B covers day 2, and day 3 has none. Day 1 gives
        /// TimesHired 1, TotalDaysHired 1 and FQtyList[1]=1 day. Day 2 adds B, giving TimesHired 2,
        /// TotalDaysHired 3 and FQtyList[2]=1. Day 3 is skipped, and the summary is "2/1,1/1".
        /// </summary>
        internal THireSummary QuantityHiredForDateRange(CoreClassesUnit.StockItem aStockItem)
        {
            CoreClassesUnit.HiredItem lHiredItem;
            int lIndex;
            int lDaysHired;
            THireSummary lResult;
            THireQtySummary lHiredQtySummary;
            string lDateText;
            lResult = new THireSummary();
            lResult.TimesHired = 0;
            lResult.ValueHired = 0.0;
            lResult.TotalDaysHired = 0;
            lDaysHired = 0;
            FQtyList.Clear();
            FHiredItemList.Clear();
            // Both ends are inclusive. If FStartDate is after FEndDate the loop never runs and
            // every total stays zero.
            for (DateTime lDate = FStartDate; lDate <= FEndDate; lDate = lDate.AddDays(1.0))
            {
                string lExpr;
                // The date is written as yyyy-MM-dd so it can follow the # of an OCL date literal;
                // this does not depend on the current culture.
                lDateText = lDate.ToString("yyyy-MM-dd");
                lExpr = "self.Hired->Select((ItemMember.MemberHire.PickupDate <= #" + lDateText + ") and (ItemMember.MemberHire.ReturnDate >= #" + lDateText + "))";
                // One query per day for each stock item, so the cost grows with days times items.
                Elrevia.Eco.ObjectRepresentation.IElement lEl = EcoSpace.OclService.EvaluateAndSubscribe(aStockItem.AsIObject(), lExpr, null, null);
                // A result that is not a list, or is an empty list, skips the day, so days with no
                // hires leave no entry in FQtyList.
                if ((lEl is Elrevia.Eco.ObjectRepresentation.IObjectList) && (((Elrevia.Eco.ObjectRepresentation.IObjectContainer)(lEl as Elrevia.Eco.ObjectRepresentation.IObjectList)).Count > 0))
                {
                    Elrevia.Eco.ObjectRepresentation.IObjectList lList = lEl as Elrevia.Eco.ObjectRepresentation.IObjectList;

                    int lFor2End = ((Elrevia.Eco.ObjectRepresentation.IObjectContainer)lList).Count - 1;
                    for (lIndex = 0; lIndex <= lFor2End; lIndex++)
                    {

                        lHiredItem = lList[lIndex].AsObject as CoreClassesUnit.HiredItem;
                        if (!FHiredItemList.Contains(lHiredItem))
                        {
                            // Add the HiredItem to the Hired Item State.
                            FHiredItemList.Add(lHiredItem);
                            lResult.ValueHired = lResult.ValueHired + lHiredItem.ActualPrice;
                            lResult.TimesHired = lResult.TimesHired + 1;
                        }
                        // Counts every matching record on this day, including ones already seen on
                        // earlier days.
                        lDaysHired = lDaysHired + 1;
                    }
                    // TotalDaysHired therefore sums record-days, not calendar days.
                    lResult.TotalDaysHired = lResult.TotalDaysHired + lDaysHired;

                    if (FQtyList.ContainsKey(lDaysHired))
                    {
                        lHiredQtySummary = FQtyList[lDaysHired] as THireQtySummary;
                        lHiredQtySummary.DaysHired = lHiredQtySummary.DaysHired + 1;

                    }
                    else
                    {
                        lHiredQtySummary = new THireQtySummary();
                        lHiredQtySummary.Qty = lDaysHired;
                        lHiredQtySummary.DaysHired = 1;
                        FQtyList.Add(lDaysHired, lHiredQtySummary);
                    }
                    // Reset so the next day's count starts from zero.
                    lDaysHired = 0;
                }
            }
            // When nothing was hired, DailyHireSummary is left at the value THireSummary gives it.
            if (lResult.TotalDaysHired > 0)
            {
                lResult.DailyHireSummary = BuildQtyDaysString();
            }
            return lResult;
        }

        /// <summary>
        /// Reads FQtyList as left by the last QuantityHiredForDateRange call. It lists "qty/days"
        /// pairs from the highest quantity down, joined by commas, with at most six pairs. Example:
        /// keys 1, 2 and 3 with 4, 2 and 1 days give "3/1,2/2,1/4".
        /// </summary>
        internal string BuildQtyDaysString()
        {
            System.Collections.ArrayList lSortedList;
            int lIndex;
            int lTotal;
            THireQtySummary lHiredQtySummary;
            int lDaysHired;

            string lResult;
            lResult = "";
            lTotal = 0;
            // The keys are copied so they can be sorted, since a Hashtable keeps no order.
            lSortedList = new System.Collections.ArrayList(FQtyList.Keys);
            lSortedList.Sort();
            for (lIndex = lSortedList.Count - 1; lIndex >= 0; lIndex--)
            {
                string lSummaryString;
                // The keys were stored as boxed ints, so looking them up again by int finds the
                // same entries.
                lDaysHired = System.Convert.ToInt32(lSortedList[lIndex]);
                lHiredQtySummary = FQtyList[lDaysHired] as THireQtySummary;
                // A zero quantity ends the list.
                if (lHiredQtySummary.Qty == 0)
                {
                    break;
                }
                lSummaryString = lHiredQtySummary.Qty.ToString() + "/" + lHiredQtySummary.DaysHired.ToString();
                if (lTotal == 0)
                    lResult = lSummaryString;
                else
                    lResult = lResult + "," + lSummaryString;
                lTotal++;
                // The check runs after appending, so the sixth pair is the last one written.
                if (lTotal > 5)
                {
                    break;
                }
            }
            return lResult;
        }

        /// <summary>
        /// Lays out the report only; the three list fields are created only by the EcoSpace
        /// constructor.
        /// </summary>
        public TEndOfSeasonReport()
            : base()
        {
            InitializeComponent();
        }
        public TEndOfSeasonReport(IHireEcoSpace aEcoSpace)
            : base(aEcoSpace)
        {
            InitializeComponent();
            
            // Created after InitializeComponent and shared across every stock item processed by
            // ExecuteExpression.
            FQtyList = new System.Collections.Hashtable();
            FHiredItemList = new System.Collections.ArrayList();
            FStockItemSummaryList = new System.Collections.ArrayList();
        }

        public override void ExecuteExpression()
        {
            PSHandle.Execute();
			// Replaces the designer's title text with the real range, each date in the current
			// culture's short date format.
			this.xrlTitle.Text = "End Of Season Report: " + FStartDate.ToString("d") + " - " + FEndDate.ToString("d");
            CoreClassesUnit.StockItem lStockItem;
            int lIndex;
            int lMax;
            TStockItemSummary lStockItemSummary;
            THireSummary lHiredSummary;
            // The count is taken once and also serves as the denominator of the progress
            // percentage.
            lMax = ((System.Collections.ICollection)PSHandle.Element.GetAsCollection()).Count;
            int lFor1End = lMax - 1;
            for (lIndex = 0; lIndex <= lFor1End; lIndex++)
            {
                lStockItem = (CoreClassesUnit.StockItem)PSHandle.Element.GetAsCollection()[lIndex].AsObject;
                // Reports progress on every tenth item; for example item 30 of 120 reports 25.
                // DoEvents lets the UI repaint during the long loop.
                if (lIndex % 10 == 0)
                {
                    UpdateProgress("End of Season Report: Processing Stock Items",System.Convert.ToInt32(System.Math.Round(((double)lIndex / (double)lMax * 100.0),0)));
                    System.Windows.Forms.Application.DoEvents();
                }
                // Package members are excluded, as in the ehRoot expression.
                if (!(lStockItem.ParentStock is CoreClassesUnit.Package))
                {
                    lHiredSummary = QuantityHiredForDateRange(lStockItem);
                    // Items with no stock owned that were never hired in the range produce no row.
                    if ((lStockItem.QuantityOwned > 0) || (lHiredSummary.TimesHired > 0))
                    {
                        lStockItemSummary = new TStockItemSummary();
                        lStockItemSummary.CategoryName = lStockItem.ParentStock.StockCategory.CategoryName;
                        lStockItemSummary.StockCode = lStockItem.ParentStock.StockCode;
                        lStockItemSummary.StockDescription = lStockItem.ParentStock.StockDescription;
                        lStockItemSummary.ItemSize = lStockItem.ItemSize;
                        lStockItemSummary.QuantityOwned = lStockItem.QuantityOwned;
                        lStockItemSummary.AverageCost = lStockItem.AverageCost;
						lStockItemSummary.TotalCost = lStockItem.AverageCost * lStockItem.QuantityOwned;
                        lStockItemSummary.QtyHired = lHiredSummary.TimesHired;
                        lStockItemSummary.ValueHired = lHiredSummary.ValueHired;
                        lStockItemSummary.TotalDaysHired = lHiredSummary.TotalDaysHired;
                        lStockItemSummary.DailyHireSummary = lHiredSummary.DailyHireSummary;
                        FStockItemSummaryList.Add(lStockItemSummary);
                    }
                }
            }
            // Ordered by the default comparison of TStockItemSummary.
            FStockItemSummaryList.Sort();
            DataSource = FStockItemSummaryList;
            // The designer bindings still point at ehRoot. Rebinding makes the controls read the
            // new list, including the CategoryName label in the group header.
            RebindToReportDataSource(this.Detail.Controls);
            RebindToReportDataSource(this.GroupHeader1.Controls);
        }

        private void RebindToReportDataSource(XRControlCollection aControls)
        {
            foreach (XRControl lControl in aControls)
            {
                // The bindings are copied before Clear so they can be re-added after the
                // collection is emptied.
                System.Collections.ArrayList lBindings = new System.Collections.ArrayList(lControl.DataBindings);
                lControl.DataBindings.Clear();
                foreach (XRBinding lBinding in lBindings)
                {
                    // A null data source makes the binding fall back to the report's DataSource.
                    lControl.DataBindings.Add(new XRBinding(lBinding.PropertyName, null, lBinding.DataMember, lBinding.FormatString));
                }
            }
        }

        /// <summary>
        /// Forces the type initializer of Units.EndOfSeasonReport to run before this class is first
        /// used.
        /// </summary>
        static TEndOfSeasonReport()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.EndOfSeasonReport).TypeHandle);

        }
    }
	

}
