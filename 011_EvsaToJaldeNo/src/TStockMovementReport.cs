/*
 * Lays out a DevExpress report of stock movements grouped by category and bound to PSHandle, whose
 * OCL columns add each movement's stock code, description, size, manager and category. The
 * eco-space constructor may swap the date format, and ExecuteExpression filters PSHandle to the
 * chosen dates and runs it.
 */
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using DevExpress.XtraPrinting;

namespace EvsaTo.JaldeNo
{
	public class TStockMovementReport : TReportDatesBase
	{
		private Container Components;
		private XRPageInfo XRPageInfo1;
		private XRPageInfo XRPageInfo2;
		private GroupFooterBand GroupFooter1;
		private GroupHeaderBand GroupHeader1;
		private XRLabel xrlTitle;
		private XRLabel XRLabel1;
		private XRLabel XRLabel2;
		private XRLabel XRLabel3;
		private XRLabel XRLabel4;
		private XRLabel xrDateChanged;
		private XRLabel XRLabel6;
		private XRLabel XRLabel7;
		private XRLabel XRLabel8;
		private XRLabel XRLabel9;
		private XRLabel XRLabel10;
		private XRLabel XRLabel11;
		private XRLabel XRLabel12;
		private XRLabel XRLabel13;
		private XRLabel XRLabel14;
		private XRLabel XRLabel15;

		private void InitializeComponent()
		{
			OclColumn column1;
			OclColumn column2;
			OclColumn column3;
			OclColumn column4;
			OclColumn column5;

			column1 = new Elrevia.Eco.Handles.OclColumn();
			column2 = new Elrevia.Eco.Handles.OclColumn();
			column3 = new Elrevia.Eco.Handles.OclColumn();
			column4 = new Elrevia.Eco.Handles.OclColumn();
			column5 = new Elrevia.Eco.Handles.OclColumn();
			this.XRPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
			this.XRPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
			this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
			this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.XRLabel1 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrlTitle = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel2 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel3 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel4 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrDateChanged = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel6 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel7 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel8 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel9 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel10 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel11 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel12 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel13 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel14 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel15 = new DevExpress.XtraReports.UI.XRLabel();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
						this.XRLabel9,
						this.XRLabel8,
						this.XRLabel7,
						this.XRLabel6,
						this.xrDateChanged,
						this.XRLabel4,
						this.XRLabel3,
						this.XRLabel2});
			this.Detail.Font = new System.Drawing.Font("Arial", 9.75f);
			this.Detail.Height = 151;
			this.Detail.ParentStyleUsing.UseFont = false;
			// 
			// PageHeader
			// 
			this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
						this.XRLabel15,
						this.XRLabel14,
						this.XRLabel13,
						this.XRLabel12,
						this.XRLabel11,
						this.XRLabel10,
						this.xrlTitle});
			this.PageHeader.Height = 148;
			// 
			// ehRoot
			// 
			this.ehRoot.Expression = "self";
			this.ehRoot.RootHandle = this.PSHandle;
			// 
			// column1
			// 
			column1.Expression = "self.AdjustedStockItem.ParentStock.StockCode";
			column1.Name = "StockCode";
			// 
			// column2
			// 
			column2.Expression = "self.AdjustedStockItem.ParentStock.StockDescription";
			column2.Name = "StockDescription";
			// 
			// column3
			// 
			column3.Expression = "self.AdjustedStockItem.ItemSize";
			column3.Name = "ItemSize";
			// 
			// column4
			// 
			column4.Expression = "self.Manager.FullName";
			column4.Name = "Manager";
			// 
			// column5
			// 
			column5.Expression = "self.AdjustedStockItem.ParentStock.StockCategory.CategoryName";
			column5.Name = "Category";
			this.PSHandle.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
						column1,
						column2,
						column3,
						column4,
						column5});
			this.PSHandle.Expression = "StockMovement.AllInstances";
			this.PSHandle.RootHandle = this.rhRoot;
			// 
			// XRReportDateTime
			// 
			this.XRReportDateTime.ParentStyleUsing.UseFont = false;
			// 
			// XRLine1
			// 
			this.XRLine1.Size = new System.Drawing.Size(1842, 21);
			// 
			// XRPageNumbers
			// 
			this.XRPageNumbers.Location = new System.Drawing.Point(1588, 21);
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
						new DevExpress.XtraReports.UI.GroupField("Category", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
			this.GroupHeader1.Height = 77;
			this.GroupHeader1.Name = "GroupHeader1";
			this.GroupHeader1.ParentStyleUsing.UseFont = false;
			// 
			// XRLabel1
			// 
			this.XRLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
						new DevExpress.XtraReports.UI.XRBinding("Text", this.PSHandle, "Category")});
			this.XRLabel1.Dpi = 254;
			this.XRLabel1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Underline);
			this.XRLabel1.Location = new System.Drawing.Point(21, 0);
			this.XRLabel1.Name = "XRLabel1";
			this.XRLabel1.ParentStyleUsing.UseFont = false;
			this.XRLabel1.Size = new System.Drawing.Size(572, 64);
			this.XRLabel1.Text = "XRLabel1";
			// 
			// xrlTitle
			// 
			this.xrlTitle.Dpi = 254;
			this.xrlTitle.Font = new System.Drawing.Font("Arial", 12f, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.xrlTitle.Location = new System.Drawing.Point(401, 0);
			this.xrlTitle.Name = "xrlTitle";
			this.xrlTitle.ParentStyleUsing.UseFont = false;
			this.xrlTitle.Size = new System.Drawing.Size(1059, 64);
			this.xrlTitle.Text = "Stock Movements Report: 01/06/2005 - 31/10/2005";
			// 
			// XRLabel2
			// 
			this.XRLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
						new DevExpress.XtraReports.UI.XRBinding("Text", this.PSHandle, "StockCode")});
			this.XRLabel2.Dpi = 254;
			this.XRLabel2.Location = new System.Drawing.Point(0, 21);
			this.XRLabel2.Name = "XRLabel2";
			this.XRLabel2.Size = new System.Drawing.Size(148, 64);
			this.XRLabel2.Text = "XRLabel2";
			// 
			// XRLabel3
			// 
			this.XRLabel3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
						new DevExpress.XtraReports.UI.XRBinding("Text", this.PSHandle, "StockDescription")});
			this.XRLabel3.Dpi = 254;
			this.XRLabel3.Location = new System.Drawing.Point(169, 21);
			this.XRLabel3.Name = "XRLabel3";
			this.XRLabel3.Size = new System.Drawing.Size(401, 64);
			this.XRLabel3.Text = "XRLabel3";
			// 
			// XRLabel4
			// 
			this.XRLabel4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
						new DevExpress.XtraReports.UI.XRBinding("Text", this.PSHandle, "ItemSize")});
			this.XRLabel4.Dpi = 254;
			this.XRLabel4.Location = new System.Drawing.Point(635, 20);
			this.XRLabel4.Name = "XRLabel4";
			this.XRLabel4.Size = new System.Drawing.Size(170, 64);
			this.XRLabel4.Text = "XRLabel4";
			// 
			// xrDateChanged
			// 
			this.xrDateChanged.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
						new DevExpress.XtraReports.UI.XRBinding("Text", this.PSHandle, "DateChanged", "{0:dd/MM/yyyy}")});
			this.xrDateChanged.Dpi = 254;
			this.xrDateChanged.Location = new System.Drawing.Point(826, 20);
			this.xrDateChanged.Name = "xrDateChanged";
			this.xrDateChanged.Size = new System.Drawing.Size(210, 64);
			this.xrDateChanged.Text = "xrDateChanged";
			// 
			// XRLabel6
			// 
			this.XRLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
						new DevExpress.XtraReports.UI.XRBinding("Text", this.PSHandle, "Quantity")});
			this.XRLabel6.Dpi = 254;
			this.XRLabel6.Location = new System.Drawing.Point(1059, 20);
			this.XRLabel6.Name = "XRLabel6";
			this.XRLabel6.Size = new System.Drawing.Size(147, 64);
			this.XRLabel6.Text = "XRLabel6";
			this.XRLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// XRLabel7
			// 
			this.XRLabel7.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
						new DevExpress.XtraReports.UI.XRBinding("Text", this.PSHandle, "Cost", "{0:$0.00}")});
			this.XRLabel7.Dpi = 254;
			this.XRLabel7.Location = new System.Drawing.Point(1227, 20);
			this.XRLabel7.Name = "XRLabel7";
			this.XRLabel7.Size = new System.Drawing.Size(190, 64);
			this.XRLabel7.Text = "XRLabel7";
			this.XRLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// XRLabel8
			// 
			this.XRLabel8.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
						new DevExpress.XtraReports.UI.XRBinding("Text", this.PSHandle, "Manager")});
			this.XRLabel8.Dpi = 254;
			this.XRLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
			this.XRLabel8.Location = new System.Drawing.Point(1460, 20);
			this.XRLabel8.Name = "XRLabel8";
			this.XRLabel8.ParentStyleUsing.UseFont = false;
			this.XRLabel8.Size = new System.Drawing.Size(382, 64);
			this.XRLabel8.Text = "XRLabel8";
			// 
			// XRLabel9
			// 
			this.XRLabel9.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
						new DevExpress.XtraReports.UI.XRBinding("Text", this.PSHandle, "Details")});
			this.XRLabel9.Dpi = 254;
			this.XRLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
			this.XRLabel9.Location = new System.Drawing.Point(84, 84);
			this.XRLabel9.Name = "XRLabel9";
			this.XRLabel9.ParentStyleUsing.UseFont = false;
			this.XRLabel9.Size = new System.Drawing.Size(1737, 63);
			this.XRLabel9.Text = "XRLabel9";
			// 
			// XRLabel10
			// 
			this.XRLabel10.Dpi = 254;
			this.XRLabel10.Location = new System.Drawing.Point(20, 84);
			this.XRLabel10.Name = "XRLabel10";
			this.XRLabel10.Size = new System.Drawing.Size(572, 63);
			this.XRLabel10.Text = "Stock Code / Description";
			// 
			// XRLabel11
			// 
			this.XRLabel11.Dpi = 254;
			this.XRLabel11.Location = new System.Drawing.Point(635, 84);
			this.XRLabel11.Name = "XRLabel11";
			this.XRLabel11.Size = new System.Drawing.Size(170, 63);
			this.XRLabel11.Text = "Size";
			// 
			// XRLabel12
			// 
			this.XRLabel12.Dpi = 254;
			this.XRLabel12.Location = new System.Drawing.Point(826, 84);
			this.XRLabel12.Name = "XRLabel12";
			this.XRLabel12.Size = new System.Drawing.Size(210, 63);
			this.XRLabel12.Text = "Date";
			// 
			// XRLabel13
			// 
			this.XRLabel13.Dpi = 254;
			this.XRLabel13.Location = new System.Drawing.Point(1059, 84);
			this.XRLabel13.Name = "XRLabel13";
			this.XRLabel13.Size = new System.Drawing.Size(147, 63);
			this.XRLabel13.Text = "Qty";
			this.XRLabel13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// XRLabel14
			// 
			this.XRLabel14.Dpi = 254;
			this.XRLabel14.Location = new System.Drawing.Point(1249, 85);
			this.XRLabel14.Name = "XRLabel14";
			this.XRLabel14.Size = new System.Drawing.Size(170, 63);
			this.XRLabel14.Text = "Cost";
			this.XRLabel14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// XRLabel15
			// 
			this.XRLabel15.Dpi = 254;
			this.XRLabel15.Location = new System.Drawing.Point(1460, 85);
			this.XRLabel15.Name = "XRLabel15";
			this.XRLabel15.Size = new System.Drawing.Size(254, 63);
			this.XRLabel15.Text = "Staff";
			// 
			// Bands
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
						this.GroupHeader1});
			this.DataSource = this.PSHandle;
			this.DefaultPrinterSettingsUsing.UsePaperKind = true;
			this.Font = new System.Drawing.Font("Arial", 9.75f);
			this.Margins = new System.Drawing.Printing.Margins(119, 119, 119, 119);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
				if (Components!=null)
					Components.Dispose();
			base.Dispose(Disposing);
		}
		public TStockMovementReport()
		{
			InitializeComponent();
		}
		public TStockMovementReport(IHireEcoSpace aEcoSpace) : base (aEcoSpace)
		{
			InitializeComponent();
			// Replaces the dd/MM/yyyy binding set in InitializeComponent with the country's own
			// format; it must run after InitializeComponent, or that call would restore the
			// default.
			if (Units.frmMain.SystemDefaults.Country.NonAustralianDateFormat)
			{							
				xrDateChanged.DataBindings.Clear();
				xrDateChanged.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																								   new DevExpress.XtraReports.UI.XRBinding("Text", PSHandle, "DateChanged", "{0:" + Units.frmMain.SystemDefaults.Country.DateFormat + "}")});
			}
		}
		public override void ExecuteExpression()
		{	
			string lExpression ;
			xrlTitle.Text = "Stock Movements Report: " + FStartDate.ToString("d") + " - " + FEndDate.ToString("d");
			// Invariant culture keeps the OCL date literals in MM/dd/yyyy whatever the locale, and
			// 00:00 and 23:59 cover both end days, so 1 June to 31 October gives 06/01/2005 00:00
			// to 10/31/2005 23:59.
			string StartDate = FStartDate.ToString("MM/dd/yyyy 00:00", System.Globalization.CultureInfo.InvariantCulture) ;
			string EndDate = FEndDate.ToString("MM/dd/yyyy 23:59", System.Globalization.CultureInfo.InvariantCulture) ;
			lExpression = "StockMovement.allInstances->select((DateChanged >= '" + StartDate + "') and (DateChanged <= '" + EndDate + "'))";
			PSHandle.Expression = lExpression ;	
			PSHandle.Execute();
		}
	}
}
