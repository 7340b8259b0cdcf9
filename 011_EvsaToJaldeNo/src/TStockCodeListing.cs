/*
 * Prints a stock code listing. PSHandle selects every Stock whose NonStockItem is false. ehRoot
 * orders that selection by category name followed by stock code, adds a CategoryName column, and
 * serves as the report's data source. A group header keyed on CategoryName repeats on each page
 * and shows the category and the column captions. The detail band prints each item's code and
 * description. ehRoot starts disabled and is switched on only by ExecuteExpression.
 */
using System.Drawing;
using Elrevia.Eco;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Multi;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using CoreClassesUnit;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using EvsaTo;

namespace EvsaTo.JaldeNo
{
   /// <summary>Lists the stock codes and descriptions of stocked items, grouped by stock category.</summary>
   [TUnitName("EvsaTo.JaldeNo.StockCodeListing")]
   public class TStockCodeListing : TReportBase
   {

      private System.ComponentModel.Container Components = null;
      private DevExpress.XtraReports.UI.XRLabel XRTitleLabel;
      private DevExpress.XtraReports.UI.XRLabel XRLabel2;
      private DevExpress.XtraReports.UI.XRLabel XRLabel6;
      private DevExpress.XtraReports.UI.XRLabel XRLabel7;
      private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
      private DevExpress.XtraReports.UI.XRLabel XRLabel13;
      private DevExpress.XtraReports.UI.XRLabel XRLabel14;
      private DevExpress.XtraReports.UI.XRLabel XRLabel1;
      /// <summary>
      /// Layout values use 254 dpi, so positions and sizes are in tenths of a millimetre.
      /// </summary>
      private void InitializeComponent()
      {
         Elrevia.Eco.Handles.OclColumn oclColumn1 = new Elrevia.Eco.Handles.OclColumn();
         DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
         this.XRTitleLabel = new DevExpress.XtraReports.UI.XRLabel();
         this.XRLabel2 = new DevExpress.XtraReports.UI.XRLabel();
         this.XRLabel6 = new DevExpress.XtraReports.UI.XRLabel();
         this.XRLabel7 = new DevExpress.XtraReports.UI.XRLabel();
         this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
         this.XRLabel1 = new DevExpress.XtraReports.UI.XRLabel();
         this.XRLabel14 = new DevExpress.XtraReports.UI.XRLabel();
         this.XRLabel13 = new DevExpress.XtraReports.UI.XRLabel();
         ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
         this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
        this.XRLabel7,
        this.XRLabel6});
         this.Detail.Height = 64;
         this.PageHeader.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
         this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
        this.XRTitleLabel});
         this.PageHeader.Height = 74;
         this.PageHeader.ParentStyleUsing.UseBorders = false;
         this.PageFooter.ParentStyleUsing.UseBorders = false;
         oclColumn1.Expression = "self.StockCategory.CategoryName";
         oclColumn1.Name = "CategoryName";
         this.ehRoot.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
        oclColumn1});
         this.ehRoot.Enabled = false;
         this.ehRoot.Expression = "self->orderby(StockCategory.Categoryname + Stockcode)";
         this.ehRoot.RootHandle = this.PSHandle;
         this.PSHandle.Expression = "Stock.allInstances->select(not NonStockItem)";
         this.PSHandle.RootHandle = this.rhRoot;
         this.XRReportDateTime.ParentStyleUsing.UseFont = false;
         this.XRLine1.Size = new System.Drawing.Size(1926, 21);
         this.XRPageNumbers.Location = new System.Drawing.Point(1693, 21);
         this.XRPageNumbers.ParentStyleUsing.UseFont = false;
         // 
         // XRTitleLabel
         // 
         this.XRTitleLabel.BorderWidth = 0;
         this.XRTitleLabel.Dpi = 254F;
         this.XRTitleLabel.Font = new System.Drawing.Font("Arial", 14F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
         this.XRTitleLabel.Location = new System.Drawing.Point(741, 0);
         this.XRTitleLabel.Name = "XRTitleLabel";
         this.XRTitleLabel.ParentStyleUsing.UseBorderWidth = false;
         this.XRTitleLabel.ParentStyleUsing.UseFont = false;
         this.XRTitleLabel.Size = new System.Drawing.Size(487, 64);
         this.XRTitleLabel.Text = "Stockcode Listing";
         // 
         // XRLabel2
         // 
         this.XRLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
        new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "CategoryName", "")});
         this.XRLabel2.Dpi = 254F;
         this.XRLabel2.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
         this.XRLabel2.Location = new System.Drawing.Point(254, 0);
         this.XRLabel2.Name = "XRLabel2";
         this.XRLabel2.ParentStyleUsing.UseFont = false;
         this.XRLabel2.Size = new System.Drawing.Size(529, 64);
         this.XRLabel2.Text = "XRLabel2";
         // 
         // XRLabel6
         // 
         this.XRLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
        new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "StockCode", "")});
         this.XRLabel6.Dpi = 254F;
         this.XRLabel6.Location = new System.Drawing.Point(254, 0);
         this.XRLabel6.Name = "XRLabel6";
         this.XRLabel6.Size = new System.Drawing.Size(212, 64);
         this.XRLabel6.Text = "XRLabel6";
         // 
         // XRLabel7
         // 
         this.XRLabel7.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
        new DevExpress.XtraReports.UI.XRBinding("Text", this.ehRoot, "StockDescription", "")});
         this.XRLabel7.Dpi = 254F;
         this.XRLabel7.Location = new System.Drawing.Point(508, 0);
         this.XRLabel7.Name = "XRLabel7";
         this.XRLabel7.Size = new System.Drawing.Size(614, 64);
         this.XRLabel7.Text = "XRLabel7";
         // 
         // GroupHeader1
         // 
         this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
        this.XRLabel1,
        this.XRLabel14,
        this.XRLabel13,
        this.XRLabel2});
         this.GroupHeader1.Dpi = 254F;
         this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
        new DevExpress.XtraReports.UI.GroupField("CategoryName", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
         this.GroupHeader1.Height = 149;
         this.GroupHeader1.Name = "GroupHeader1";
         this.GroupHeader1.RepeatEveryPage = true;
         // 
         // XRLabel1
         // 
         this.XRLabel1.Dpi = 254F;
         this.XRLabel1.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.XRLabel1.Location = new System.Drawing.Point(21, 0);
         this.XRLabel1.Name = "XRLabel1";
         this.XRLabel1.ParentStyleUsing.UseFont = false;
         this.XRLabel1.Size = new System.Drawing.Size(214, 64);
         this.XRLabel1.Text = "Category:";
         // 
         // XRLabel14
         // 
         this.XRLabel14.Dpi = 254F;
         this.XRLabel14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
         this.XRLabel14.Location = new System.Drawing.Point(508, 85);
         this.XRLabel14.Name = "XRLabel14";
         this.XRLabel14.ParentStyleUsing.UseFont = false;
         this.XRLabel14.Size = new System.Drawing.Size(572, 63);
         this.XRLabel14.Text = "Stock Description";
         // 
         // XRLabel13
         // 
         this.XRLabel13.Dpi = 254F;
         this.XRLabel13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
         this.XRLabel13.Location = new System.Drawing.Point(254, 85);
         this.XRLabel13.Name = "XRLabel13";
         this.XRLabel13.ParentStyleUsing.UseFont = false;
         this.XRLabel13.Size = new System.Drawing.Size(214, 64);
         this.XRLabel13.Text = "Stock Code";
         // 
         // TStockCodeListing
         // 
         this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
        this.GroupHeader1});
         this.DataSource = this.ehRoot;
         this.DefaultPrinterSettingsUsing.UsePaperKind = true;
         this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.Margins = new System.Drawing.Printing.Margins(75, 75, 75, 75);
         xrControlStyle1.BackColor = System.Drawing.Color.Transparent;
         this.StyleSheet.Add("Style1", xrControlStyle1);
         ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      }

      protected override void Dispose(bool Disposing)
      {
         if (Disposing)
         {
            if (Components != null)
               Components.Dispose();
         }
         base.Dispose(Disposing);
      }

      #region rtl code

      static TStockCodeListing()
      {
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.StockCodeListing).TypeHandle);
      }

      /// <summary>
      /// Runs the stock selection first, then enables the ordering handle that the report reads.
      /// </summary>
      internal void ExecuteExpression()
      {
         PSHandle.Execute();
         ehRoot.Enabled = true;
      }

      /// <summary>
      /// Builds the layout only; ehRoot stays disabled because ExecuteExpression is not called
      /// here.
      /// </summary>
      public TStockCodeListing()
         : base()
      {
         InitializeComponent();
      }

      public TStockCodeListing(IHireEcoSpace aEcoSpace)
         : base(aEcoSpace)
      {
         InitializeComponent();
         // Runs the selection so the report has data when it is shown.
         ExecuteExpression();
      }
      #endregion
   }
}
