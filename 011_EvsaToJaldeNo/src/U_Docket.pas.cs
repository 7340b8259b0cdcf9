/*
 * Defines a base report with empty detail, page header and page footer bands, measured in tenths
 * of a millimetre. Its data source is the reference handle rhRoot, which ehRoot uses as its root.
 * The constructor that takes an ecospace points rhRoot at that ecospace. The parameterless
 * constructor leaves rhRoot typed to TJaldeNoEcoSpace, with no ecospace attached.
 */
using Elrevia.Eco.Handles;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Services;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using  DevExpress.XtraReports.UI;
using EvsaTo.JaldeNo.Units;
namespace EvsaTo.JaldeNo
{
	[Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.DocketBase")]
	public partial class TDocketBase : DevExpress.XtraReports.UI.XtraReport
	{
		static TDocketBase() {
			// Forces the DocketBase unit's static constructor to run before this report type is
			// first used.
			RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.DocketBase).TypeHandle);
		}
		private System.ComponentModel.Container Components = null;
		protected internal DevExpress.XtraReports.UI.DetailBand Detail;
		protected internal DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
		protected internal DevExpress.XtraReports.UI.PageFooterBand PageFooter;
		protected internal Elrevia.Eco.Handles.ReferenceHandle rhRoot;
		protected internal Elrevia.Eco.Handles.ExpressionHandle ehRoot;
		protected internal Elrevia.Eco.Handles.OclPSHandle PSHandle;

		private IHireEcoSpace fEcoSpace;

		[System.ComponentModel.BrowsableAttribute(false)]
		public IHireEcoSpace EcoSpace {
			get {
				return fEcoSpace;
			}
		}

		private void InitializeComponent() {
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
			this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
			this.rhRoot = new Elrevia.Eco.Handles.ReferenceHandle();
			this.ehRoot = new Elrevia.Eco.Handles.ExpressionHandle();
			this.PSHandle = new Elrevia.Eco.Handles.OclPSHandle();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.Detail.Dpi = 254F;
			this.Detail.Height = 254;
			this.Detail.Name = "Detail";
			this.PageHeader.Dpi = 254F;
			this.PageHeader.Height = 254;
			this.PageHeader.Name = "PageHeader";
			this.PageFooter.Dpi = 254F;
			this.PageFooter.Height = 254;
			this.PageFooter.Name = "PageFooter";
			this.rhRoot.EcoSpaceType = typeof(JaldeNoEcoSpace.TJaldeNoEcoSpace);
			this.ehRoot.RootHandle = this.rhRoot;
			DevExpress.XtraReports.UI.Band[] bands = new DevExpress.XtraReports.UI.Band[] {
			this.Detail,
			this.PageHeader,
			this.PageFooter};
			this.Bands.AddRange(bands);
			this.DataSource = this.rhRoot;
			this.DefaultPrinterSettingsUsing.UsePaperKind = true;
			this.Dpi = 254F;
			this.Margins = new System.Drawing.Printing.Margins(254, 254, 254, 254);
			this.PageHeight = 2969;
			this.PageWidth = 2101;
			this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

		protected override void Dispose(bool Disposing) {
			if (Disposing) {
				if (this.Components != null) {
					this.Components.Dispose();
				}
			}
			base.Dispose(Disposing);
		}

		public TDocketBase() {
			InitializeComponent();
		}

		public TDocketBase(IHireEcoSpace aEcoSpace) {
			InitializeComponent();

			this.fEcoSpace = aEcoSpace;
			// Overrides the EcoSpaceType set in InitializeComponent. A null aEcoSpace throws here.
			this.rhRoot.EcoSpaceType =  this.EcoSpace.GetType();
			// The as cast leaves rhRoot.EcoSpace null when aEcoSpace is not an EcoSpace.
			this.rhRoot.EcoSpace = this.EcoSpace as Elrevia.Eco.Handles.EcoSpace;
		}
	}
}
