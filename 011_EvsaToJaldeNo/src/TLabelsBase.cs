/*
 * Defines a report base with one detail band whose data source is an ECO reference handle; an
 * expression handle is rooted on that reference handle. The constructor that takes an ECO space
 * stores it, then points the reference handle at that space and its runtime type, and sets
 * OKToPrint to true.
 */
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using CoreClassesUnit;
using Elrevia.Eco.Handles;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
// This file is converted Delphi code

namespace EvsaTo.JaldeNo
{
    [Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.LabelsBase")]
    public partial class TLabelsBase : DevExpress.XtraReports.UI.XtraReport
    {
        private IHireEcoSpace fEcoSpace;
        private System.ComponentModel.Container Components = null;
        
        #region Delphi Components
        protected internal DevExpress.XtraReports.UI.DetailBand Detail;
        protected internal ReferenceHandle rhRoot;
        public ExpressionHandle ehRoot;
        public OclPSHandle PSHandle;
        #endregion
        
        #region Delphi Variables
        public bool OKToPrint;
        #endregion
        
        /// <summary>
        /// Dpi 254 together with ReportUnit TenthsOfAMillimeter makes every size here tenths of a
        /// millimetre: margins of 254 are 25.4 mm, and the page is 210.1 by 296.9 mm.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.rhRoot = new ReferenceHandle();
            this.ehRoot = new ExpressionHandle();
            this.PSHandle = new OclPSHandle();
            
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.Detail.Dpi = 254F;

            this.Detail.Height = 254;
            this.Detail.Name = "Detail";
            this.rhRoot.EcoSpaceType = typeof(JaldeNoEcoSpace.TJaldeNoEcoSpace);
            this.ehRoot.RootHandle = rhRoot;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
																		 this.Detail
																	 });
            this.DataSource = this.rhRoot;
            this.DefaultPrinterSettingsUsing.UsePaperKind = true;
            this.Dpi = 254F;
            this.Margins = new System.Drawing.Printing.Margins(254, 254, 254, 254);
            this.PageHeight = 2969;
            this.PageWidth = 2101;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            
        }
        protected override void Dispose(bool Disposing)
        {
            if((Disposing) && (this.Components != null)){
                this.Components.Dispose();
            }
            base.Dispose(Disposing);
        }
        public TLabelsBase()
        {
            InitializeComponent();
        }
        public TLabelsBase(IHireEcoSpace aEcoSpace)
        {
            InitializeComponent();
            this.fEcoSpace = aEcoSpace;
            // This replaces the space type set in InitializeComponent with the supplied space's
            // runtime type. A null aEcoSpace throws here, because GetType is called on the stored
            // value.
            this.rhRoot.EcoSpaceType = this.EcoSpace.GetType();
            // The as cast leaves the handle's space null when the supplied object is not an
            // EcoSpace.
            this.rhRoot.EcoSpace = this.EcoSpace as EcoSpace;
            // The parameterless constructor never sets this field, so there it stays false.
            OKToPrint = true;
        }
        [DebuggerNonUserCode()]
        static TLabelsBase()
        {
            // Forces the static constructor of Units.LabelsBase to run before this type is first
            // used.
            RuntimeHelpers.RunClassConstructor(typeof(Units.LabelsBase).TypeHandle);
        }
        #region Property EcoSpace
        [Browsable(false)]
        public IHireEcoSpace EcoSpace
        {
            get
            {
                return fEcoSpace;
            }
        }
        #endregion
    }
}
