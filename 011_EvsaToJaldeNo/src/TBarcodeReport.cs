/*
 * Lists barcodes for printing, grouped by category. InitializeComponent roots ehRoot on PSHandle,
 * which evaluates BarcodePrint.AllInstances. ehRoot drops items whose stock is a Package and
 * orders the rest by the joined category name, stock code and item size. Each detail row shows
 * code, description, size and a Code 39 barcode without checksum, under a category header that
 * repeats every page. ShowPreview executes PSHandle and enables ehRoot before opening the preview.
 */
namespace EvsaTo.JaldeNo
{
	using Elrevia.Delphi;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Runtime.CompilerServices;
	using Elrevia.Eco.Interfaces;
	using Elrevia.Eco.Handles;
	using Elrevia.Eco.Persistence;
	using Elrevia.Eco.Exceptions;
	using DevExpress.XtraReports;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraReports.UI.BarCode;
	using Elrevia.Eco.Windows.Forms;


	/// <summary>
	/// Report with list of barcodes by category
	/// </summary>
	[TUnitName("EvsaTo.JaldeNo.BarcodeReport")]
	public class TBarcodeReport : TReportBase
	{
		private System.ComponentModel.Container Components = null;
		
		
		
		
		
		private XRPageInfo XRPageInfo1;
		
		private XRPageInfo XRPageInfo2;
		
		private GroupFooterBand GroupFooter1;
		
		private GroupHeaderBand GroupHeader1;
		
		private XRLabel xrlTitle;

		private XRLabel XRLabel1;

		private XRLabel XRLabel2;

		private XRLabel XRLabel3;

		private XRLabel XRLabel4;

		private XRLabel XRLabel10;

		private XRLabel XRLabel11;

		private XRLabel XRLabel15;

		private XRBarCode XRBarCode1;
		
		private void InitializeComponent()
		{
			Elrevia.Eco.Handles.OclColumn oclColumn1;
			Elrevia.Eco.Handles.OclColumn oclColumn11;
			Elrevia.Eco.Handles.OclColumn oclColumn12;
			Elrevia.Eco.Handles.OclColumn oclColumn2;
			XRCode39Generator xrCode39Generator1 = new XRCode39Generator();
			this.XRPageInfo1 = new XRPageInfo();
			this.XRPageInfo2 = new XRPageInfo();
			this.GroupFooter1 = new GroupFooterBand();
			this.GroupHeader1 = new GroupHeaderBand();
			this.XRLabel1 = new XRLabel();
			this.xrlTitle = new XRLabel();
			this.XRLabel2 = new XRLabel();
			this.XRLabel3 = new XRLabel();
			this.XRLabel4 = new XRLabel();
			this.XRLabel10 = new XRLabel();
			this.XRLabel11 = new XRLabel();
			this.XRLabel15 = new XRLabel();
			this.XRBarCode1 = new XRBarCode();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.Detail.Controls.AddRange(new XRControl[] {
            this.XRBarCode1,
            this.XRLabel4,
            this.XRLabel3,
            this.XRLabel2});
			this.Detail.Font = new System.Drawing.Font("Arial", 9.75F);
			this.Detail.Height = 98;
			this.Detail.ParentStyleUsing.UseFont = false;
			this.PageHeader.Controls.AddRange(new XRControl[] {
            this.XRLabel15,
            this.XRLabel11,
            this.XRLabel10,
            this.xrlTitle});
			this.PageHeader.Height = 124;
			oclColumn1 = new Elrevia.Eco.Handles.OclColumn();
			oclColumn11 = new Elrevia.Eco.Handles.OclColumn();
			oclColumn12 = new Elrevia.Eco.Handles.OclColumn();
			oclColumn2 = new Elrevia.Eco.Handles.OclColumn();
			oclColumn1.Expression = "self.ParentStockItem.ParentStock.StockCode";
			oclColumn1.Name = "StockCode";
			oclColumn11.Expression = "self.ParentStockItem.ParentStock.StockDescription";
			oclColumn11.Name = "StockDescription";
			oclColumn12.Expression = "self.ParentStockItem.ParentStock.StockCategory.CategoryName";
			oclColumn12.Name = "CategoryName";
			oclColumn2.Expression = "self.ParentStockItem.ItemSize";
			oclColumn2.Name = "ItemSize";
			this.ehRoot.Columns.AddRange(new AbstractColumn[] {
            oclColumn1,
            oclColumn11,
            oclColumn12,
            oclColumn2});
            this.ehRoot.Expression = "self->reject(ParentStockItem.ParentStock->OclIsTypeOf(Package))->orderby(ParentSt" +
                "ockItem.ParentStock.StockCategory.CategoryName + ParentStockItem.ParentStock.St" +
                "ockCode + ParentStockItem.ItemSize)";
			this.ehRoot.RootHandle = this.PSHandle;
			this.PSHandle.Expression = "BarcodePrint.AllInstances";
			this.PSHandle.RootHandle = this.rhRoot;
			this.XRReportDateTime.ParentStyleUsing.UseFont = false;
			this.XRLine1.Size = new System.Drawing.Size(1842, 21);
			this.XRPageNumbers.Location = new System.Drawing.Point(1588, 21);
			this.XRPageNumbers.ParentStyleUsing.UseFont = false;
			
			this.XRPageInfo1.Location = new System.Drawing.Point(0, 0);
			this.XRPageInfo1.Name = "XRPageInfo1";
			this.XRPageInfo1.Size = new System.Drawing.Size(100, 23);
			
			this.XRPageInfo2.Location = new System.Drawing.Point(0, 0);
			this.XRPageInfo2.Name = "XRPageInfo2";
			this.XRPageInfo2.Size = new System.Drawing.Size(100, 23);
			
			this.GroupFooter1.Name = "GroupFooter1";
			
			this.GroupHeader1.Controls.AddRange(new XRControl[] {
            this.XRLabel1});
			this.GroupHeader1.Dpi = 254F;
			this.GroupHeader1.Font = new System.Drawing.Font("Arial", 9.75F);
			this.GroupHeader1.GroupFields.AddRange(new GroupField[] {
            new GroupField("CategoryName", XRColumnSortOrder.Ascending)});
			this.GroupHeader1.Height = 56;
			this.GroupHeader1.Name = "GroupHeader1";
			this.GroupHeader1.ParentStyleUsing.UseFont = false;
			this.GroupHeader1.RepeatEveryPage = true;
			this.XRLabel1.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", this.ehRoot, "CategoryName", "")});
			this.XRLabel1.Dpi = 254F;
			this.XRLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.XRLabel1.Location = new System.Drawing.Point(21, 0);
			this.XRLabel1.Name = "XRLabel1";
			this.XRLabel1.ParentStyleUsing.UseFont = false;
			this.XRLabel1.Size = new System.Drawing.Size(572, 56);
			this.XRLabel1.Text = "XRLabel1";
			this.xrlTitle.Dpi = 254F;
			this.xrlTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.xrlTitle.Location = new System.Drawing.Point(635, 0);
			this.xrlTitle.Name = "xrlTitle";
			this.xrlTitle.ParentStyleUsing.UseFont = false;
			this.xrlTitle.Size = new System.Drawing.Size(614, 64);
			this.xrlTitle.Text = "Barcode Listing by Category";
			this.XRLabel2.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", this.ehRoot, "StockCode", "")});
			this.XRLabel2.Dpi = 254F;
			this.XRLabel2.Location = new System.Drawing.Point(0, 0);
			this.XRLabel2.Name = "XRLabel2";
			this.XRLabel2.Size = new System.Drawing.Size(233, 64);
			this.XRLabel2.Text = "XRLabel2";
			this.XRLabel3.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", this.ehRoot, "StockDescription", "")});
			this.XRLabel3.Dpi = 254F;
			this.XRLabel3.Location = new System.Drawing.Point(254, 0);
			this.XRLabel3.Name = "XRLabel3";
			this.XRLabel3.Size = new System.Drawing.Size(614, 64);
			this.XRLabel3.Text = "XRLabel3";
			this.XRLabel4.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", this.ehRoot, "ItemSize", "")});
			this.XRLabel4.Dpi = 254F;
			this.XRLabel4.Location = new System.Drawing.Point(889, 0);
			this.XRLabel4.Name = "XRLabel4";
			this.XRLabel4.Size = new System.Drawing.Size(211, 64);
			this.XRLabel4.Text = "XRLabel4";
			this.XRLabel10.Dpi = 254F;
			this.XRLabel10.Location = new System.Drawing.Point(21, 64);
			this.XRLabel10.Name = "XRLabel10";
			this.XRLabel10.Size = new System.Drawing.Size(191, 60);
			this.XRLabel10.Text = "Stock Code";
			this.XRLabel11.Dpi = 254F;
			this.XRLabel11.Location = new System.Drawing.Point(889, 64);
			this.XRLabel11.Name = "XRLabel11";
			this.XRLabel11.Size = new System.Drawing.Size(170, 60);
			this.XRLabel11.Text = "Size";
			this.XRLabel15.Dpi = 254F;
			this.XRLabel15.Location = new System.Drawing.Point(254, 64);
			this.XRLabel15.Name = "XRLabel15";
			this.XRLabel15.Size = new System.Drawing.Size(614, 60);
			this.XRLabel15.Text = "Stock Description";
			this.XRBarCode1.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", this.ehRoot, "BarcodeNumber", "")});
			this.XRBarCode1.Dpi = 254F;
			this.XRBarCode1.Location = new System.Drawing.Point(1122, 5);
			this.XRBarCode1.Module = 5.08F;
			this.XRBarCode1.Name = "XRBarCode1";
			this.XRBarCode1.Padding = 25;
			this.XRBarCode1.ShowText = false;
			this.XRBarCode1.Size = new System.Drawing.Size(720, 43);
			xrCode39Generator1.CalcCheckSum = false;
			xrCode39Generator1.WideNarrowRatio = 2.2F;
			this.XRBarCode1.Symbology = xrCode39Generator1;
			this.Bands.AddRange(new Band[] {
            this.GroupHeader1});
			this.DataSource = this.ehRoot;
			this.DefaultPrinterSettingsUsing.UsePaperKind = true;
			this.Font = new System.Drawing.Font("Arial", 9.75F);
			this.Margins = new System.Drawing.Printing.Margins(119, 119, 60, 10);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		
		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				// Components is never assigned here, so this null check is what lets disposal
				// pass.
				if (this.Components != null)
				{
					this.Components.Dispose();
				}
			}
			base.Dispose(Disposing);
		}
		
		public TBarcodeReport() : 
				base()
		{
			this.InitializeComponent();

		}
		
		public TBarcodeReport(IHireEcoSpace aEcoSpace) : 
				base(aEcoSpace)
		{
			this.InitializeComponent();

		}
		
		public void ShowPreview()
		{
			// This fills PSHandle first, so ehRoot has a source list to filter and sort once it is
			// enabled.
			this.PSHandle.Execute();
			this.ehRoot.Enabled = true;
			this.ShowPreviewDialog();
		}
		
		static TBarcodeReport()
		{
			// Makes the static constructor of the Units.BarcodeReport type run before this class
			// is first used.
			RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.BarcodeReport).TypeHandle);
		}
	}
}
