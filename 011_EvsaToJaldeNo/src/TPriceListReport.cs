/*
 * Lays out a price list of pricing rows whose stock is active, grouped by category name. PSHandle
 * selects the rows, and ehRoot drops rows without stock, sorts them by category, code and period
 * order, and exposes the columns the labels bind to. The data constructor runs PSHandle before it
 * enables ehRoot.
 */
namespace EvsaTo.JaldeNo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Eco.Handles;
    using Elrevia.Eco.Interfaces;
    using Elrevia.Eco.Persistence;
    using Elrevia.Eco.Windows;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    [TUnitName("EvsaTo.JaldeNo.PriceListReport")]
    public class TPriceListReport : TReportBase
    {
        private System.ComponentModel.Container Components;
        private XRLabel XRTitleLabel;
        private XRLabel XRLabel4;
        private XRLabel XRLabel6;
        private XRLabel XRLabel1;
        private XRLabel XRLabel2;
        private GroupHeaderBand GroupHeader2;
        private XRLabel XRLabel3;
        private XRLine XRLine2;
        private XRLabel XRLabel5;
        private XRLabel XRLabel7;
        private XRLabel XRLabel8;
        private XRLabel XRLabel9;
        private XRLabel XRLabel10;
        private XRLabel XRLabel11;

        /// <summary>
        /// Positions and sizes are in tenths of a millimetre, because each control sets Dpi to 254.
        /// </summary>
        private void InitializeComponent()
        {
            OclColumn column = new OclColumn();
            OclColumn column2 = new OclColumn();
            OclColumn column3 = new OclColumn();
            OclColumn column4 = new OclColumn();
            XRTitleLabel = new XRLabel();
            XRLabel4 = new XRLabel();
            XRLabel6 = new XRLabel();
            XRLabel1 = new XRLabel();
            XRLabel2 = new XRLabel();
            GroupHeader2 = new GroupHeaderBand();
            XRLabel10 = new XRLabel();
            XRLabel9 = new XRLabel();
            XRLabel8 = new XRLabel();
            XRLabel7 = new XRLabel();
            XRLabel5 = new XRLabel();
            XRLine2 = new XRLine();
            XRLabel3 = new XRLabel();
            XRLabel11 = new XRLabel();
            ((ISupportInitialize)this).BeginInit();
            this.Detail.Controls.AddRange(new XRControl[] { XRLabel11, XRLabel2, XRLabel1, XRLabel6, XRLabel4 });
            this.Detail.Height = 50;
            this.Detail.ParentStyleUsing.UseBackColor = false;
            this.Detail.ParentStyleUsing.UseBorderColor = false;
            this.Detail.ParentStyleUsing.UseBorders = false;
            this.PageHeader.Borders = BorderSide.Bottom;
            this.PageHeader.Controls.AddRange(new XRControl[] { XRTitleLabel });
            this.PageHeader.Height = 0x54;
            this.PageHeader.ParentStyleUsing.UseBorders = false;
            this.PageFooter.ParentStyleUsing.UseBorders = false;
            column.Expression = "self.PricingStock.StockCode";
            column.Name = "StockCode";
            column2.Expression = "self.PricingStock.StockCategory.CategoryName";
            column2.Name = "CategoryName";
            column3.Expression = "self.PricingStock.StockDescription";
            column3.Name = "StockDescription";
            column4.Expression = "if (self.ExtraDaysRate) then 'Extra Day Rate' else self.Period.PeriodName endif";
            column4.Name = "PeriodName";
            this.ehRoot.Columns.AddRange(new OclColumn[] { column, column2, column3, column4 });
            this.ehRoot.Enabled = false;
            this.ehRoot.Expression = "self->reject(PricingStock.IsNull)->orderby(PricingStock.StockCategory.CategoryName + PricingStock.StockCode + Period.DisplayOrder.AsString)";
            this.ehRoot.RootHandle = this.PSHandle;
            this.PSHandle.Expression = "Pricing.allInstances->reject(PricingStock.NotActive)";
            this.PSHandle.RootHandle = this.rhRoot;
            this.XRReportDateTime.ParentStyleUsing.UseFont = false;
            this.XRLine1.Size = new Size(0x805, 0x15);
            this.XRPageNumbers.Location = new Point(0x707, 0x15);
            this.XRPageNumbers.ParentStyleUsing.UseFont = false;
            this.XRTitleLabel.BorderWidth = 0;
            this.XRTitleLabel.Dpi = 254f;
            this.XRTitleLabel.Font = new Font("Arial", 14f, FontStyle.Bold | FontStyle.Underline);
            this.XRTitleLabel.Location = new Point(0x17d, 0x15);
            this.XRTitleLabel.Name = "XRTitleLabel";
            this.XRTitleLabel.ParentStyleUsing.UseBorderWidth = false;
            this.XRTitleLabel.ParentStyleUsing.UseFont = false;
            this.XRTitleLabel.Size = new Size(0x50b, 0x3f);
            this.XRTitleLabel.Text = "Price List Report -";
            this.XRTitleLabel.TextAlignment = TextAlignment.TopCenter;
            this.XRLabel4.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.ehRoot, "StockCode", "") });
            this.XRLabel4.Dpi = 254f;
            this.XRLabel4.Font = new Font("Arial", 8.25f);
            this.XRLabel4.Location = new Point(0, 0);
            this.XRLabel4.Name = "XRLabel4";
            this.XRLabel4.ParentStyleUsing.UseFont = false;
            this.XRLabel4.Size = new Size(190, 50);
            this.XRLabel4.Text = "XRLabel4";
            this.XRLabel6.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.ehRoot, "Price", "{0:$0.00}") });
            this.XRLabel6.Dpi = 254f;
            this.XRLabel6.Font = new Font("Arial", 8.25f);
            this.XRLabel6.Location = new Point(0x65e, 0);
            this.XRLabel6.Name = "XRLabel6";
            this.XRLabel6.ParentStyleUsing.UseFont = false;
            this.XRLabel6.Size = new Size(0xfe, 50);
            this.XRLabel6.Text = "XRLabel6";
            this.XRLabel6.TextAlignment = TextAlignment.TopRight;
            this.XRLabel1.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.ehRoot, "StockDescription", "") });
            this.XRLabel1.Dpi = 254f;
            this.XRLabel1.Font = new Font("Arial", 8.25f);
            this.XRLabel1.Location = new Point(0xfe, 0);
            this.XRLabel1.Name = "XRLabel1";
            this.XRLabel1.ParentStyleUsing.UseFont = false;
            this.XRLabel1.Size = new Size(0x290, 50);
            this.XRLabel1.Text = "XRLabel4";
            this.XRLabel2.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.ehRoot, "PeriodName", "") });
            this.XRLabel2.Dpi = 254f;
            this.XRLabel2.Font = new Font("Arial", 8.25f);
            this.XRLabel2.Location = new Point(0x3b8, 0);
            this.XRLabel2.Name = "XRLabel2";
            this.XRLabel2.ParentStyleUsing.UseFont = false;
            this.XRLabel2.Size = new Size(0xfe, 50);
            this.XRLabel2.Text = "XRLabel4";
            this.GroupHeader2.Controls.AddRange(new XRControl[] { XRLabel10, XRLabel9, XRLabel8, XRLabel7, XRLabel5, XRLine2, XRLabel3 });
            this.GroupHeader2.Dpi = 254f;
            this.GroupHeader2.GroupFields.AddRange(new GroupField[] { new GroupField("CategoryName", XRColumnSortOrder.Ascending) });
            this.GroupHeader2.Height = 0x8f;
            this.GroupHeader2.Name = "GroupHeader2";
            this.XRLabel10.Dpi = 254f;
            this.XRLabel10.Font = new Font("Arial", 9.75f, FontStyle.Bold);
            this.XRLabel10.Location = new Point(0x520, 0x4f);
            this.XRLabel10.Name = "XRLabel10";
            this.XRLabel10.ParentStyleUsing.UseFont = false;
            this.XRLabel10.Size = new Size(190, 0x40);
            this.XRLabel10.Text = "Adult";
            this.XRLabel9.Dpi = 254f;
            this.XRLabel9.Font = new Font("Arial", 9.75f, FontStyle.Bold);
            this.XRLabel9.Location = new Point(0x65e, 0x4f);
            this.XRLabel9.Name = "XRLabel9";
            this.XRLabel9.ParentStyleUsing.UseFont = false;
            this.XRLabel9.Size = new Size(0xfe, 0x40);
            this.XRLabel9.Text = "Price";
            this.XRLabel9.TextAlignment = TextAlignment.TopRight;
            this.XRLabel8.Dpi = 254f;
            this.XRLabel8.Font = new Font("Arial", 9.75f, FontStyle.Bold);
            this.XRLabel8.Location = new Point(0x3b8, 0x4f);
            this.XRLabel8.Name = "XRLabel8";
            this.XRLabel8.ParentStyleUsing.UseFont = false;
            this.XRLabel8.Size = new Size(190, 0x40);
            this.XRLabel8.Text = "Period";
            this.XRLabel7.Dpi = 254f;
            this.XRLabel7.Font = new Font("Arial", 9.75f, FontStyle.Bold);
            this.XRLabel7.Location = new Point(0xfe, 0x4f);
            this.XRLabel7.Name = "XRLabel7";
            this.XRLabel7.ParentStyleUsing.UseFont = false;
            this.XRLabel7.Size = new Size(0x290, 0x3f);
            this.XRLabel7.Text = "Stock Description";
            this.XRLabel5.Dpi = 254f;
            this.XRLabel5.Font = new Font("Arial", 9.75f, FontStyle.Bold);
            this.XRLabel5.Location = new Point(0, 0x4f);
            this.XRLabel5.Name = "XRLabel5";
            this.XRLabel5.ParentStyleUsing.UseFont = false;
            this.XRLabel5.Size = new Size(190, 0x40);
            this.XRLabel5.Text = "Stockcode";
            this.XRLine2.Dpi = 254f;
            this.XRLine2.LineWidth = 5;
            this.XRLine2.Location = new Point(0, 0x40);
            this.XRLine2.Name = "XRLine2";
            this.XRLine2.Size = new Size(0x7d7, 20);
            this.XRLabel3.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.ehRoot, "CategoryName", "") });
            this.XRLabel3.Dpi = 254f;
            this.XRLabel3.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point);
            this.XRLabel3.Location = new Point(0, 0);
            this.XRLabel3.Name = "XRLabel3";
            this.XRLabel3.ParentStyleUsing.UseFont = false;
            this.XRLabel3.Size = new Size(0x266, 0x40);
            this.XRLabel3.Text = "xrlPaymentDate";
            this.XRLabel11.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", this.ehRoot, "AdultPrice", "{0}") });
            this.XRLabel11.Dpi = 254f;
            this.XRLabel11.Font = new Font("Arial", 8.25f);
            this.XRLabel11.Location = new Point(0x520, 0);
            this.XRLabel11.Name = "XRLabel11";
            this.XRLabel11.ParentStyleUsing.UseFont = false;
            this.XRLabel11.Size = new Size(0xbf, 50);
            this.XRLabel11.Text = "XRLabel4";
            this.Bands.AddRange(new Band[] { GroupHeader2 });
            this.DataSource = this.ehRoot;
            this.DefaultPrinterSettingsUsing.UsePaperKind = true;
            this.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point);
            this.Margins = new System.Drawing.Printing.Margins(20, 20, 0x23, 0x3a);
            ((ISupportInitialize)this).EndInit();
        }

        protected override void Dispose(bool Disposing)
        {
            if (Disposing && (Components != null))
            {
                Components.Dispose();
            }
            base.Dispose(Disposing);
        }

        public TPriceListReport()
        {
            this.InitializeComponent();
        }

        public TPriceListReport(IHireEcoSpace aEcoSpace) : base(aEcoSpace)
        {
            this.InitializeComponent();
            this.XRTitleLabel.Text = this.XRTitleLabel.Text + DateTime.Today.ToString("d");
            this.PSHandle.Execute();
            // ehRoot is enabled only after PSHandle has run, and the parameterless constructor
            // leaves it disabled.
            this.ehRoot.Enabled = true;
        }

        static TPriceListReport()
        {
            // Forces the static constructor of Units.PriceListReport to run before this class is
            // used.
            RuntimeHelpers.RunClassConstructor(typeof(Units.PriceListReport).TypeHandle);
        }
    }
}
