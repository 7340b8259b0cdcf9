/*
 * Lists active packages together with their categories. The constructor that takes an ecospace
 * appends today's date to the title, runs the handle that selects packages not marked NotActive,
 * and flattens each package into one row per category. It then sorts those rows and binds them as
 * the data source. The designer layout groups rows by stock code, so the header shows code and
 * description once and each detail line shows a category.
 */
using System;
using Elrevia.Delphi;
using System.Drawing;
using System.Collections;
using Elrevia.Eco.Handles;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using Elrevia.Eco.Interfaces;

namespace EvsaTo.JaldeNo {
    [TUnitName("EvsaTo.JaldeNo.PackageContentsReport")]
    public class TPackageContentsReport : TReportBase {
        System.ComponentModel.Container Components;
        DevExpress.XtraReports.UI.XRLabel XRTitleLabel;
        DevExpress.XtraReports.UI.XRLabel XRLabel4;
        DevExpress.XtraReports.UI.XRLabel XRLabel1;
        DevExpress.XtraReports.UI.XRLabel XRLabel2;
        DevExpress.XtraReports.UI.XRLine XRLine2;
        DevExpress.XtraReports.UI.XRLabel XRLabel5;
        DevExpress.XtraReports.UI.XRLabel XRLabel7;
        DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        DevExpress.XtraReports.UI.XRLine XRLine3;
        DevExpress.XtraReports.UI.XRLabel XRLabel3;
		internal ArrayList FPackageContentsList;
        #region Initialize the report
        void InitializeComponent() {
            Elrevia.Eco.Handles.OclColumn StockCodeOclColumn = new Elrevia.Eco.Handles.OclColumn();
            Elrevia.Eco.Handles.OclColumn StockDescriptionOclColumn;
            this.XRTitleLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.XRLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.XRLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.XRLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.XRLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.XRLabel2});
            this.Detail.Height = 50;
            this.Detail.ParentStyleUsing.UseBackColor = false;
            this.Detail.ParentStyleUsing.UseBorderColor = false;
            this.Detail.ParentStyleUsing.UseBorders = false;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.XRLabel3,
            this.XRLine2,
            this.XRLabel7,
            this.XRLabel5,
            this.XRTitleLabel});
            this.PageHeader.Height = 153;
            this.PageHeader.ParentStyleUsing.UseBorders = false;
            // 
            // PageFooter
            // 
            this.PageFooter.ParentStyleUsing.UseBorders = false;
            // 
            // StockCodeOclColumn
            // 
            StockCodeOclColumn.Expression = "self.Packages.StockCode";
            StockCodeOclColumn.Name = "StockCode";
            // 
            // StockDescriptionOclColumn
            // 
            StockDescriptionOclColumn = new Elrevia.Eco.Handles.OclColumn();
            StockDescriptionOclColumn.Expression = "self.packages.StockDescription";
            StockDescriptionOclColumn.Name = "StockDescription";
            // 
            // ehRoot
            // 
            this.ehRoot.Columns.AddRange(new Elrevia.Eco.Handles.AbstractColumn[] {
            StockCodeOclColumn,
            StockDescriptionOclColumn});
            this.ehRoot.Enabled = false;
            this.ehRoot.Expression = "self.Categories->orderby(Packages.StockCode)";
            this.ehRoot.RootHandle = this.PSHandle;
            // 
            // PSHandle
            // 
            this.PSHandle.Expression = "Package.allInstances->reject(NotActive)";
            this.PSHandle.RootHandle = this.rhRoot;
            // 
            // XRReportDateTime
            // 
            this.XRReportDateTime.ParentStyleUsing.UseFont = false;
            // 
            // XRLine1
            // 
            this.XRLine1.Size = new System.Drawing.Size(2007, 21);
            // 
            // XRPageNumbers
            // 
            this.XRPageNumbers.Location = new System.Drawing.Point(1799, 21);
            this.XRPageNumbers.ParentStyleUsing.UseFont = false;
            // 
            // XRTitleLabel
            // 
            this.XRTitleLabel.BorderWidth = 0;
            this.XRTitleLabel.Dpi = 254F;
            this.XRTitleLabel.Font = new System.Drawing.Font("Arial", 14F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.XRTitleLabel.Location = new System.Drawing.Point(381, 21);
            this.XRTitleLabel.Name = "XRTitleLabel";
            this.XRTitleLabel.ParentStyleUsing.UseBorderWidth = false;
            this.XRTitleLabel.ParentStyleUsing.UseFont = false;
            this.XRTitleLabel.Size = new System.Drawing.Size(1291, 63);
            this.XRTitleLabel.Text = "Package Contents Report -";
            this.XRTitleLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // XRLabel4
            // 
            this.XRLabel4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StockCode", "")});
            this.XRLabel4.Dpi = 254F;
            this.XRLabel4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XRLabel4.Location = new System.Drawing.Point(0, 0);
            this.XRLabel4.Name = "XRLabel4";
            this.XRLabel4.ParentStyleUsing.UseFont = false;
            this.XRLabel4.Size = new System.Drawing.Size(190, 50);
            this.XRLabel4.Text = "XRLabel4";
            // 
            // XRLabel1
            // 
            this.XRLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "StockDescription", "")});
            this.XRLabel1.Dpi = 254F;
            this.XRLabel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XRLabel1.Location = new System.Drawing.Point(339, 0);
            this.XRLabel1.Name = "XRLabel1";
            this.XRLabel1.ParentStyleUsing.UseFont = false;
            this.XRLabel1.Size = new System.Drawing.Size(656, 50);
            this.XRLabel1.Text = "XRLabel4";
            // 
            // XRLabel7
            // 
            this.XRLabel7.Dpi = 254F;
            this.XRLabel7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.XRLabel7.Location = new System.Drawing.Point(339, 85);
            this.XRLabel7.Name = "XRLabel7";
            this.XRLabel7.ParentStyleUsing.UseFont = false;
            this.XRLabel7.Size = new System.Drawing.Size(423, 63);
            this.XRLabel7.Text = "Package Description";
            // 
            // XRLabel5
            // 
            this.XRLabel5.Dpi = 254F;
            this.XRLabel5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.XRLabel5.Location = new System.Drawing.Point(0, 85);
            this.XRLabel5.Name = "XRLabel5";
            this.XRLabel5.ParentStyleUsing.UseFont = false;
            this.XRLabel5.Size = new System.Drawing.Size(275, 63);
            this.XRLabel5.Text = "Package Code";
            // 
            // XRLine2
            // 
            this.XRLine2.Dpi = 254F;
            this.XRLine2.LineWidth = 5;
            this.XRLine2.Location = new System.Drawing.Point(0, 127);
            this.XRLine2.Name = "XRLine2";
            this.XRLine2.Size = new System.Drawing.Size(2007, 20);
            // 
            // XRLabel2
            // 
            this.XRLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "CategoryName", "")});
            this.XRLabel2.Dpi = 254F;
            this.XRLabel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XRLabel2.Location = new System.Drawing.Point(826, 0);
            this.XRLabel2.Name = "XRLabel2";
            this.XRLabel2.ParentStyleUsing.UseFont = false;
            this.XRLabel2.Size = new System.Drawing.Size(656, 50);
            this.XRLabel2.Text = "XRLabel4";
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.XRLine3,
            this.XRLabel4,
            this.XRLabel1});
            this.GroupHeader1.Dpi = 254F;
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("StockCode", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader1.Height = 64;
            this.GroupHeader1.Name = "GroupHeader1";
            // 
            // XRLine3
            // 
            this.XRLine3.Dpi = 254F;
            this.XRLine3.LineWidth = 5;
            this.XRLine3.Location = new System.Drawing.Point(0, 42);
            this.XRLine3.Name = "XRLine3";
            this.XRLine3.Size = new System.Drawing.Size(2007, 20);
            // 
            // XRLabel3
            // 
            this.XRLabel3.Dpi = 254F;
            this.XRLabel3.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.XRLabel3.Location = new System.Drawing.Point(826, 85);
            this.XRLabel3.Name = "XRLabel3";
            this.XRLabel3.ParentStyleUsing.UseFont = false;
            this.XRLabel3.Size = new System.Drawing.Size(423, 63);
            this.XRLabel3.Text = "Package Contents";
            // 
            // PackageContentsReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.GroupHeader1});
            this.DataSource = this.ehRoot;
            this.DefaultPrinterSettingsUsing.UsePaperKind = true;
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margins = new System.Drawing.Printing.Margins(20, 20, 35, 58);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
        #region Populate the printable items
		internal void LoadPackageContentsList() {
			CoreClassesUnit.Package LPackage;
			TPackageContents LPackageContents;
			
			// A package with no categories produces no rows, so it never appears in the report.
			for(int i = 0; i <= PSHandle.Element.GetAsCollection().Count - 1; i++){
				LPackage = (PSHandle.Element.GetAsCollection()[i].AsObject as CoreClassesUnit.Package);
				for(int j = 0; j <= LPackage.Categories.Count - 1; j++){
					LPackageContents = new TPackageContents();
					LPackageContents.FStockCode = LPackage.StockCode;
					LPackageContents.FStockDescription = LPackage.StockDescription;
					LPackageContents.FCategoryName = LPackage.Categories[j].CategoryName;
					FPackageContentsList.Add(LPackageContents);
				}
			}
            // The sort uses TPackageContents.CompareTo, so category names run in ordinal order
            // within each stock-code group.
            FPackageContentsList.Sort();
		}
		#endregion
        #region Cleanup
        protected override void Dispose(bool Disposing) {
            if (Disposing && (object)this.Components != null)
                this.Components.Dispose();
            base.Dispose(Disposing);
        }
        #endregion
        #region Constructors
        public TPackageContentsReport() : base () {
			InitializeComponent();
        }

		public TPackageContentsReport(IHireEcoSpace aEcoSpace)
			 : base(aEcoSpace) {
			InitializeComponent();
          	// The date uses the current culture's short date pattern.
          	this.XRTitleLabel.Text = this.XRTitleLabel.Text + System.DateTime.Today.ToString("d");
            // The handle must be executed before loading, because LoadPackageContentsList reads
            // PSHandle.Element. The list must also exist before loading, since the loader adds
            // rows to it.
            this.PSHandle.Execute();
			this.FPackageContentsList = new ArrayList();
			this.LoadPackageContentsList();
			// This replaces the ehRoot data source set in InitializeComponent. The parameterless
			// constructor keeps that designer binding.
			this.DataSource = this.FPackageContentsList;
		}
        #endregion
    }
}
