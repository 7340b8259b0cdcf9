/*
 * Prints hire stocktake sheets as a DevExpress report. PSHandle selects stock items whose parent
 * stock is not a non-stock item and whose owned quantity is above zero. ehRoot orders these by
 * category name, stock code and item size, and exposes code, description and category as columns.
 * Detail rows carry a dashed line for the count, under a category header that repeats on every
 * page. Query execution is deferred to the eco-space constructor.
 */
namespace EvsaTo.JaldeNo
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.CompilerServices;
	using Elrevia.Delphi;
	using Elrevia.Eco.Handles;
	using Elrevia.Eco.Windows.Forms;
	using DevExpress.XtraReports.UI;
	
	[TUnitName("EvsaTo.JaldeNo.StockTakeSheets")]
	public class TStockTakeSheets : TReportBase
	{
		private System.ComponentModel.Container Components; // override for Designer compatibility

		private DevExpress.XtraReports.UI.XRLabel XRTitleLabel;
		private DevExpress.XtraReports.UI.XRLabel XRLabel2;
		private DevExpress.XtraReports.UI.XRLabel XRLabel4;
		private DevExpress.XtraReports.UI.XRLabel XRLabel6;
		private DevExpress.XtraReports.UI.XRLabel XRLabel7;
		private DevExpress.XtraReports.UI.XRLabel XRLabel8;
		private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
		private DevExpress.XtraReports.UI.XRLabel XRLabel12;
		private DevExpress.XtraReports.UI.XRLabel XRLabel13;
		private DevExpress.XtraReports.UI.XRLabel XRLabel14;
		private DevExpress.XtraReports.UI.XRLabel XRLabel15;
		private DevExpress.XtraReports.UI.XRLabel XRLabel1;
		private DevExpress.XtraReports.UI.XRLine XRLine2;

		// NOTE: The following procedure is required by the Windows Form Designer
		// but can be modified using the Windows Form Designer only.
		// Do not use the code editor to modify this procedure.
		private void InitializeComponent()
		{
			AbstractColumn __ecoscolumn = new OclColumn();
			AbstractColumn __ecocolumn1 = new OclColumn();
			AbstractColumn __ecocolumn2 = new OclColumn();
			this.XRTitleLabel = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel2 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel4 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel6 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel7 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel8 = new DevExpress.XtraReports.UI.XRLabel();
			this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.XRLabel1 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel15 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel14 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel13 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLabel12 = new DevExpress.XtraReports.UI.XRLabel();
			this.XRLine2 = new DevExpress.XtraReports.UI.XRLine();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																						this.XRLine2,
																						this.XRLabel4,
																						this.XRLabel8,
																						this.XRLabel7,
																						this.XRLabel6});
			this.Detail.Height = 74;
			// 
			// PageHeader
			// 
			this.PageHeader.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							this.XRTitleLabel});
			this.PageHeader.Height = 74;
			// 
			// PageHeader.ParentStyleUsing
			// 
			this.PageHeader.ParentStyleUsing.UseBorders = false;
			// 
			// PageFooter.ParentStyleUsing
			// 
			this.PageFooter.ParentStyleUsing.UseBorders = false;
			// 
			// StockCode
			// 
			__ecoscolumn.Expression = "self.ParentStock.StockCode";
			__ecoscolumn.Name = "StockCode";
			// 
			// StockDescription
			// 
			__ecocolumn1.Expression = "self.ParentStock.StockDescription";
			__ecocolumn1.Name = "StockDescription";
			// 
			// CategoryName
			// 
			__ecocolumn2.Expression = "self.ParentStock.StockCategory.CategoryName";
			__ecocolumn2.Name = "CategoryName";
			// 
			// ehRoot
			// 
			this.ehRoot.Columns.AddRange(new AbstractColumn[] {
																 __ecoscolumn,
																 __ecocolumn1,
																 __ecocolumn2});
			// 
			// ehRoot.Enabled
			// 
			this.ehRoot.Enabled = false;
			this.ehRoot.Expression = "self->orderby(ParentStock.StockCategory.Categoryname + ParentStock.Stockcode + Ite" +
				"mSize)";
			this.ehRoot.RootHandle = this.PSHandle;
			// 
			// PSHandle
			// 
			this.PSHandle.Expression = "StockItem.allInstances->select(not ParentStock.NonStockItem)->select(QuantityOwne" +
				"d > 0)";
			this.PSHandle.RootHandle = this.rhRoot;
			// 
			// XRReportDateTime
			// 
			this.XRReportDateTime.Location = new System.Drawing.Point(21, 21);
			// 
			// XRReportDateTime.ParentStyleUsing
			// 
			this.XRReportDateTime.ParentStyleUsing.UseFont = false;
			// 
			// XRLine1
			// 
			this.XRLine1.Location = new System.Drawing.Point(21, 0);
			this.XRLine1.Size = new System.Drawing.Size(1884, 21);
			// 
			// XRPageNumbers.ParentStyleUsing
			// 
			this.XRPageNumbers.ParentStyleUsing.UseFont = false;
			// 
			// XRTitleLabel
			// 
			this.XRTitleLabel.BorderWidth = 0;
			this.XRTitleLabel.Dpi = 254F;
			this.XRTitleLabel.Font = new System.Drawing.Font("Arial", 14F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)));
			this.XRTitleLabel.Location = new System.Drawing.Point(762, 0);
			this.XRTitleLabel.Name = "XRTitleLabel";
			this.XRTitleLabel.ParentStyleUsing.UseBorderWidth = false;
			this.XRTitleLabel.ParentStyleUsing.UseFont = false;
			this.XRTitleLabel.Size = new System.Drawing.Size(550, 64);
			this.XRTitleLabel.Text = "Hire Stocktake Sheets";
			// 
			// XRLabel2
			// 
			this.XRLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
						new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "CategoryName", "")});
			this.XRLabel2.Dpi = 254F;
			this.XRLabel2.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)));
			this.XRLabel2.Location = new System.Drawing.Point(21, 0);
			this.XRLabel2.Name = "XRLabel2";
			this.XRLabel2.ParentStyleUsing.UseFont = false;
			this.XRLabel2.Size = new System.Drawing.Size(529, 64);
			this.XRLabel2.Text = "XRLabel2";
			// 
			// XRLabel4
			// 
			this.XRLabel4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
						new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "QuantityOwned", "")});
			this.XRLabel4.Dpi = 254F;
			this.XRLabel4.Location = new System.Drawing.Point(1101, 0);
			this.XRLabel4.Name = "XRLabel4";
			this.XRLabel4.Size = new System.Drawing.Size(211, 64);
			this.XRLabel4.Text = "XRLabel4";
			this.XRLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// XRLabel6
			// 
			this.XRLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
						new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "StockCode", "")});
			this.XRLabel6.Dpi = 254F;
			this.XRLabel6.Location = new System.Drawing.Point(21, 0);
			this.XRLabel6.Name = "XRLabel6";
			this.XRLabel6.Size = new System.Drawing.Size(212, 64);
			this.XRLabel6.Text = "XRLabel6";
			// 
			// XRLabel7
			// 
			this.XRLabel7.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
						new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "StockDescription", "")});
			this.XRLabel7.Dpi = 254F;
			this.XRLabel7.Location = new System.Drawing.Point(254, 0);
			this.XRLabel7.Name = "XRLabel7";
			this.XRLabel7.Size = new System.Drawing.Size(614, 64);
			this.XRLabel7.Text = "XRLabel7";
			// 
			// XRLabel8
			// 
			this.XRLabel8.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
						new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "ItemSize", "")});
			this.XRLabel8.Dpi = 254F;
			this.XRLabel8.Location = new System.Drawing.Point(889, 0);
			this.XRLabel8.Name = "XRLabel8";
			this.XRLabel8.Size = new System.Drawing.Size(171, 64);
			this.XRLabel8.Text = "XRLabel8";
			// 
			// GroupHeader1
			// 
			this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.XRLabel1,
																							  this.XRLabel15,
																							  this.XRLabel14,
																							  this.XRLabel13,
																							  this.XRLabel12,
																							  this.XRLabel2});
			this.GroupHeader1.Dpi = 254F;
			// 
			// GroupHeader1.GroupFields
			// 
			this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
																								  new DevExpress.XtraReports.UI.GroupField("CategoryName", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
			this.GroupHeader1.Height = 159;
			this.GroupHeader1.Name = "GroupHeader1";
			this.GroupHeader1.RepeatEveryPage = true;
			// 
			// XRLabel1
			// 
			this.XRLabel1.Dpi = 254F;
			this.XRLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.XRLabel1.Location = new System.Drawing.Point(1355, 85);
			this.XRLabel1.Name = "XRLabel1";
			this.XRLabel1.ParentStyleUsing.UseFont = false;
			this.XRLabel1.Size = new System.Drawing.Size(254, 63);
			this.XRLabel1.Text = "Qty Counted";
			// 
			// XRLabel15
			// 
			this.XRLabel15.Dpi = 254F;
			this.XRLabel15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.XRLabel15.Location = new System.Drawing.Point(889, 85);
			this.XRLabel15.Name = "XRLabel15";
			this.XRLabel15.ParentStyleUsing.UseFont = false;
			this.XRLabel15.Size = new System.Drawing.Size(169, 63);
			this.XRLabel15.Text = "Size";
			// 
			// XRLabel14
			// 
			this.XRLabel14.Dpi = 254F;
			this.XRLabel14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.XRLabel14.Location = new System.Drawing.Point(254, 85);
			this.XRLabel14.Name = "XRLabel14";
			this.XRLabel14.ParentStyleUsing.UseFont = false;
			this.XRLabel14.Size = new System.Drawing.Size(572, 63);
			this.XRLabel14.Text = "Stock Description";
			// 
			// XRLabel13
			// 
			this.XRLabel13.Dpi = 254F;
			this.XRLabel13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.XRLabel13.Location = new System.Drawing.Point(21, 85);
			this.XRLabel13.Name = "XRLabel13";
			this.XRLabel13.ParentStyleUsing.UseFont = false;
			this.XRLabel13.Size = new System.Drawing.Size(214, 64);
			this.XRLabel13.Text = "Stock Code";
			// 
			// XRLabel12
			// 
			this.XRLabel12.Dpi = 254F;
			this.XRLabel12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.XRLabel12.Location = new System.Drawing.Point(1101, 85);
			this.XRLabel12.Name = "XRLabel12";
			this.XRLabel12.ParentStyleUsing.UseFont = false;
			this.XRLabel12.Size = new System.Drawing.Size(211, 63);
			this.XRLabel12.Text = "Qty Owned";
			this.XRLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// XRLine2
			// 
			this.XRLine2.Dpi = 254F;
			this.XRLine2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.XRLine2.LineWidth = 3;
			this.XRLine2.Location = new System.Drawing.Point(1355, 42);
			this.XRLine2.Name = "XRLine2";
			this.XRLine2.Size = new System.Drawing.Size(550, 22);
			// 
			// TStockTakeSheets
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
																		 this.GroupHeader1});
			this.DataSource = this.ehRoot;
			this.DefaultPrinterSettingsUsing.UsePaperKind = true;
			this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margins = new System.Drawing.Printing.Margins(75, 75, 75, 75);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if (Components != null)
				{
					Components.Dispose();
				}
			}
			base.Dispose (Disposing);
		}

		/// <summary>
		/// InitializeComponent leaves ehRoot disabled, so PSHandle's selection runs first and only
		/// then is ehRoot enabled to order it.
		/// </summary>
		internal void ExecuteExpression()
		{
			this.PSHandle.Execute();
			this.ehRoot.Enabled = true;
		}

		public TStockTakeSheets()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public TStockTakeSheets(IHireEcoSpace aEcoSpace) : 
				base(aEcoSpace)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must follow InitializeComponent, which sets the handle expressions and root links
			// this relies on.
			ExecuteExpression();
		}
		
		#region Static initializer
		static TStockTakeSheets()
		{
			// Forces the static initialisation of Units.StockTakeSheets before this report type is
			// used.
			RuntimeHelpers.RunClassConstructor(typeof(Units.StockTakeSheets).TypeHandle);
		}
		#endregion
	}
}
