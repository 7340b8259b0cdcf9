/*
 * A base printed report lays out a page header, a detail band and a footer holding a date/time
 * stamp, a rule and "Page {0} of {1}", all in tenths of a millimetre at 254 dpi, and binds its
 * data source to a reference handle tied to an ECO space type. The constructor that takes a space
 * hands it to that handle and may swap the footer date format for the country default. Progress
 * flows from UpdateProgress or ProcessingComplete, each building a TReportProgressEventArgs,
 * through OnProgressChanged to the handlers collected in one multicast delegate field by the
 * ProgressChanged event.
 */
namespace EvsaTo.JaldeNo {
    /// <summary>
    /// UnitReportBase Unit File
    /// Updated : 10/10/2003 5:27:13 PM
    /// </summary>

    #region using;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Elrevia.Delphi;
    using Elrevia.Eco.Handles;
    using Elrevia.Eco.Interfaces;
    using DevExpress.XtraReports.UI;
    using JaldeNoEcoSpace;
    using EvsaTo.JaldeNo.Units;
    #endregion

    #region Implementation;
    #region TReportBase;
    [TUnitName("EvsaTo.JaldeNo.ReportBase")]
    public partial class TReportBase : XtraReport
    {
        /// <summary>
        /// Assigned only by the constructor that takes a space, so it stays null with the
        /// parameterless constructor and EcoSpace then returns null.
        /// </summary>
        private IHireEcoSpace fEcoSpace;
        private Container Components = null;

        protected internal DetailBand Detail;
        protected internal PageHeaderBand PageHeader;
        protected internal PageFooterBand PageFooter;

        protected internal ReferenceHandle rhRoot;
        protected internal ExpressionHandle ehRoot;
        protected internal OclPSHandle PSHandle;

        /// <summary>
        /// Backing delegate for ProgressChanged; it is null while no handler is attached, which
        /// OnProgressChanged checks before invoking.
        /// </summary>
        protected internal TReportProgressHandler FProgressChanged = null;

        protected internal DevExpress.XtraReports.UI.XRPageInfo XRReportDateTime;
        protected internal DevExpress.XtraReports.UI.XRLine XRLine1;
        protected internal DevExpress.XtraReports.UI.XRPageInfo XRPageNumbers;


        #region Component Designer generated code;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.XRPageNumbers = new DevExpress.XtraReports.UI.XRPageInfo();
            this.XRLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.XRReportDateTime = new DevExpress.XtraReports.UI.XRPageInfo();
            this.rhRoot = new Elrevia.Eco.Handles.ReferenceHandle();
            this.ehRoot = new Elrevia.Eco.Handles.ExpressionHandle();
            this.PSHandle = new Elrevia.Eco.Handles.OclPSHandle();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Dpi = 254F;
            this.Detail.Height = 254;
            this.Detail.Name = "Detail";
            // 
            // PageHeader
            // 
            this.PageHeader.Dpi = 254F;
            this.PageHeader.Height = 254;
            this.PageHeader.Name = "PageHeader";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.XRPageNumbers,
            this.XRLine1,
            this.XRReportDateTime});
            this.PageFooter.Dpi = 254F;
            this.PageFooter.Height = 85;
            this.PageFooter.Name = "PageFooter";
            // 
            // XRPageNumbers
            // 
            this.XRPageNumbers.Dpi = 254F;
            this.XRPageNumbers.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.XRPageNumbers.Format = "Page {0} of {1}";
            this.XRPageNumbers.Location = new System.Drawing.Point(1651, 21);
            this.XRPageNumbers.Name = "XRPageNumbers";
            this.XRPageNumbers.ParentStyleUsing.UseFont = false;
            this.XRPageNumbers.Size = new System.Drawing.Size(254, 64);
            // 
            // XRLine1
            // 
            this.XRLine1.Dpi = 254F;
            this.XRLine1.LineWidth = 5;
            this.XRLine1.Location = new System.Drawing.Point(0, 0);
            this.XRLine1.Name = "XRLine1";
            this.XRLine1.Size = new System.Drawing.Size(1905, 21);
            // 
            // XRReportDateTime
            // 
            this.XRReportDateTime.Dpi = 254F;
            this.XRReportDateTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.XRReportDateTime.Format = "{0:dd/MM/yyyy HH:mm}";
            this.XRReportDateTime.Location = new System.Drawing.Point(0, 21);
            this.XRReportDateTime.Name = "XRReportDateTime";
            this.XRReportDateTime.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.XRReportDateTime.ParentStyleUsing.UseFont = false;
            this.XRReportDateTime.Size = new System.Drawing.Size(402, 64);
            // 
            // rhRoot
            // 
            this.rhRoot.EcoSpaceType = typeof(JaldeNoEcoSpace.TJaldeNoEcoSpace);
            // 
            // ehRoot
            // 
            this.ehRoot.RootHandle = this.rhRoot;
            // 
            // TReportBase
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter});
            this.DataSource = this.rhRoot;
            this.DefaultPrinterSettingsUsing.UsePaperKind = true;
            this.Dpi = 254F;
            this.Margins = new System.Drawing.Printing.Margins(76, 76, 76, 76);
            this.PageHeight = 2969;
            this.PageWidth = 2101;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion;

        /// <summary;
        /// Clean up any resources being used.
        /// </summary;
        protected override void Dispose( bool Disposing )
        {
            if ( Disposing && ( this.Components != null ) ) 
            {   
                this.Components.Dispose(); 
            } 
            base.Dispose( Disposing );
        }

        #region Explicitly Added;
        /// <summary>
        /// Complete is left at its default false here. For example UpdateProgress("Loading", 40)
        /// reaches every handler with ProgressValue 40; the value is not range-checked.
        /// </summary>
        protected internal void UpdateProgress([In()]string sMessage, [In()]int iValue)
        {
            TReportProgressEventArgs args = new TReportProgressEventArgs();
            args.ProgressMessage = sMessage;
            args.ProgressValue = iValue;
            this.OnProgressChanged(args);
        }

        /// <summary>
        /// With no handler attached this does nothing, so progress calls cost nothing when nobody
        /// listens.
        /// </summary>
        protected internal virtual void OnProgressChanged(TReportProgressEventArgs args)
        {
            if (FProgressChanged!=null)
            {
                FProgressChanged(this, args);
            }
        }
        #endregion;

        #region  Public Methods;
        public TReportBase() : base()
        {
            //
            // Required for Windows Form Designer support;
            //
            InitializeComponent();
        }
        
        /// <summary>
        /// InitializeComponent must run first because it creates rhRoot. A null aEcoSpace fails on
        /// the GetType call below. When the country flags a non-Australian date format, that format
        /// replaces the footer's, e.g. "MM/dd/yyyy" gives "{0:MM/dd/yyyy HH:mm}".
        /// </summary>
        public TReportBase(IHireEcoSpace aEcoSpace) : base()
        {
            //
            // Required for Windows Form Designer support;
            //
            InitializeComponent();
            fEcoSpace = aEcoSpace;
            this.rhRoot.EcoSpaceType = this.EcoSpace.GetType();
            // If the supplied space is not a Elrevia.Eco.Handles.EcoSpace, the "as" cast leaves
            // the handle with no space and the report binds to nothing.
            this.rhRoot.EcoSpace = this.EcoSpace as Elrevia.Eco.Handles.EcoSpace;

            // Ensure the date format set in the country maintenance window is used.
            if (EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.Country.NonAustralianDateFormat)
                this.XRReportDateTime.Format = "{0:" + EvsaTo.JaldeNo.Units.frmMain.SystemDefaults.Country.DateFormat + " HH:mm}";
        }
        #endregion;


        #region  Explicitly Added;
        [Browsable(false)]
        public IHireEcoSpace EcoSpace {
            get {
                return this.fEcoSpace;
            }
        }
        /// <summary>
        /// The only shown place that sets Complete; it always reports a value of 100.
        /// </summary>
        public void ProcessingComplete()
        {
            TReportProgressEventArgs args = new TReportProgressEventArgs();
            args.ProgressMessage = "Processing Complete";
            args.ProgressValue = 100;
            args.Complete = true;

            this.OnProgressChanged(args);
        }

        /// <summary>
        /// Synchronized accessors lock on the report instance, so concurrent add and remove calls
        /// cannot lose a handler. Delegate.Remove returns null once the last handler goes,
        /// returning the field to its no-listener state.
        /// </summary>
        public event TReportProgressHandler ProgressChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            { 
                FProgressChanged = System.Delegate.Combine( FProgressChanged, value ) as TReportProgressHandler;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {                 FProgressChanged = System.Delegate.Remove( FProgressChanged, value ) as TReportProgressHandler;
            }
        }
        #endregion;
    }
    #endregion;


    #region TReportProgressEventArgs;
    /// <summary>
    /// Carries one progress notification; the internal fields let code in the same assembly bypass
    /// the properties.
    /// </summary>
    [TUnitName("EvsaTo.JaldeNo.ReportBase")]
    public class TReportProgressEventArgs : System.EventArgs
    {
        internal string FMessage;
        internal int FValue;
        internal bool FComplete;

        #region  Explicitly Added;
        [Browsable(false)]
        public string ProgressMessage {
            get {
                return this.FMessage;
            }
            set {
                this.FMessage = value;
            }
        }
        [Browsable(false)]
        public int ProgressValue {
            get {
                return this.FValue;
            }
            set {
                this.FValue = value;
            }
        }
        [Browsable(false)]
        public bool Complete {
            get {
                return this.FComplete;
            }
            set {
                this.FComplete = value;
            }
        }
        #endregion;
    }
    #endregion;
}
#endregion;
