/*
 * Implements the application's main window. The constructor reads command-line flags and keeps the
 * form hidden. Load starts a one-shot timer. That timer checks files and registration, builds
 * either a client or a local eco space, runs version checks, and creates the shared SystemDefaults
 * and SystemAccess objects, which are static members of frmMain reached through the using static
 * directive. After that it opens the hire screen. Each menu and side-bar handler does one of three
 * things, most of them behind an AccessOK check on a named right: CreateForm shows one frame per
 * type in MainPanel, CreateReport asks for a date range and runs a report, or the handler opens a
 * dialog or designer directly.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Diagnostics;

using DevExpress.XtraReports.UI;
using ICSharpCode.SharpZipLib.Zip;
using BriviNix.ElementsEx;
using EvsaTo.JaldeNo.Units;
using CoreClassesUnit;
using FinanceClassesUnit;

namespace EvsaTo.JaldeNo {
    using static EvsaTo.JaldeNo.Units.frmMain;
    /// <summary>
    /// Main Form for programs using JaldeNo
    /// </summary>
    [TUnitName("EvsaTo.JaldeNo.frmMain")]
    public class TfrmMain : Form {
        /// <summary>
        /// Owns the image list, timer and tooltip created with it, so Dispose releases them
        /// together with the form.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Gets its EcoSpace only in Timer1_Tick, once the client or local eco space has been
        /// created.
        /// </summary>
        private ReferenceHandle rhRoot;

        /// <summary>
        /// Stays null until the first timer tick creates the eco space; every frame, dialog and
        /// report receives it through the EcoSpace property.
        /// </summary>
        IHireEcoSpace fEcoSpace;

        #region Declarations
        /// <summary>
        /// Set in the constructor when the first command-line argument contains CLIENT in any
        /// letter case. It selects the client eco space, the 7-day first-run term and the client
        /// status text.
        /// </summary>
        internal bool IsClient;
        /// <summary>
        /// Set by CheckIfPracticeVersion, then passed to the local eco space constructor and to the
        /// registration data.
        /// </summary>
        internal bool PracticeVersion;
        /// <summary>
        /// Filled from Registration in CheckRegistration and handed to the About box.
        /// </summary>
        internal TRegistrationData RegistrationData = null;
        /// <summary>
        /// Created in CheckRegistration; its LiteVersion and MultiUser flags are later copied into
        /// SystemDefaults.
        /// </summary>
        internal TRegistration Registration = null;
        /// <summary>
        /// Assigned by CreateForm the first time the hire frame is built, and read by
        /// ImportCustomerHire_Closed to pass it the imported hire.
        /// </summary>
        internal TfrmHireMain FHireForm = null;
        /// <summary>
        /// Only the end-of-season handler creates this dialog. OnProgressChanged shows it, updates
        /// it, and frees it and sets it back to null when the report completes; while it is null,
        /// progress events are ignored.
        /// </summary>
        internal TProgressDialog FProgressDialog = null;
        /// <summary>
        /// Set by CheckRegistration when the first argument contains SAVE. It makes the local
        /// start-up save mapping information and exit instead of opening the database.
        /// </summary>
        internal bool FSaveMapping;
        /// <summary>
        /// Base title text; CreateForm appends " - " and the caption of the frame being shown.
        /// </summary>
        public string ProgramName;
        #endregion
        #region Windows Controls

        private MainMenu mainMenu1;
        private MenuItem miFile;
        private MenuItem miExit;
        private MenuItem miTools;
        private MenuItem miHelp;
        private MenuItem miAbout;

        /// <summary>
        /// Holds every side-bar item, and each item's ParentPanel decides which panel it appears
        /// under. Timer1_Tick may remove the DIN chart and customer class items at start-up.
        /// </summary>
        private OutlookBar obMain;
        private OutlookBarPanel obpHire;
        private OutlookBarPanel obpData;
        private OutlookBarPanel obpEOD;
        private OutlookBarPanel obpReportsHire;

        private OutlookBarItem obiHire;
        private OutlookBarItem obiStock;
        private OutlookBarItem obiCategories;
        private OutlookBarItem obiStaff;
        private ImageList obImageList;
        private OutlookBarItem obiCustomers;
        /// <summary>
        /// Hosts the docked frames that CreateForm creates and switches between; other frames stay
        /// in it hidden, not disposed.
        /// </summary>
        private Panel MainPanel;
        /// <summary>
        /// Has four panels: program name or PRACTICE, product version, the StatusText slot at index
        /// 2, and registration state.
        /// </summary>
        private System.Windows.Forms.StatusBar sbStatus;
        private StatusBarPanel sbPanel1;
        private StatusBarPanel sbPanel2;
        private StatusBarPanel sbPanel3;
        private StatusBarPanel sbPanel4;
        private OutlookBarItem obiTenders;
        private OutlookBarItem obiStockInquiry;
        private MenuItem miLocation;
        private OutlookBarItem obiPickingList;
        private OutlookBarItem obiXkey;
        private OutlookBarItem obiZKey;
        private MenuItem miGenerateBarcodes;
        private OutlookBarItem obiBondType;
        private OutlookBarItem obiPricingPeriods;
        private MenuItem miImportCustomers;
        /// <summary>
        /// Fires after 500 ms once Load enables it; the tick disables it again so start-up runs
        /// only once.
        /// </summary>
        private Timer Timer1;
        private MenuItem mnuSystemAccess;
        private MenuItem miImportMYOBCustomers;
        private OutlookBarItem obiDueBack;
        private MenuItem mnuSummariseLogs;
        private OutlookBarItem obiEndOfSeason;
        private OutlookBarItem obiHireSummary;
        private OutlookBarItem obiCustomerList;
        private OutlookBarItem obiStockMovements;
        private OutlookBarItem obiStockTakeSheets;
        private OutlookBarItem obiReprintZkey;
        private OutlookBarItem obiZkeysReport;
        private MenuItem mnuOptions;
        private OutlookBarItem obiBarcodes;
        private MenuItem miImportIntoGroup;
        private MenuItem MenuItem1;
        private MenuItem miConfigureCustomerLabels;
        private MenuItem miConfigurePickingListLabels;
        private MenuItem miConfigureBarcodeLabels;
        private MenuItem MenuItem5;
        private OutlookBarItem obiDINChartRow;
        private MenuItem miDocketLayout;
        private OutlookBarItem obiPaymentsReport;
        private OutlookBarItem obiPickupsAndReturnsReport;
        private ToolTip ToolTip1;
        private OutlookBarItem obiStockValuation;
        private OutlookBarItem obiPackageReport;
        private OutlookBarItem obiPurchaseInterest;
        private OutlookBarItem obiReferrerReport;
        private OutlookBarItem obiStockcodeListing;
        private MenuItem MenuItem2;
        private MenuItem miGenBarcodeNumbers;
        private MenuItem miViewBarcodeList;
        private MenuItem miModifyBarcodeLabel;
        private OutlookBarItem obiPeriodGroups;
        private OutlookBarItem obiPriceList;
        private OutlookBarItem obiPackageContents;
        private OutlookBarPanel obpReportsOther;
        private OutlookBarItem obiPeriodStock;
        private OutlookBarItem obiCustomerClass;
        #endregion

        /// <summary>
        /// Builds the menu, side bar, panel and status bar, and wires their events. Several entries
        /// share handlers: the barcode-number menu item uses miGenerateBarcodes_Click, the barcode
        /// layout item uses miConfigureBarcodeLabels_Click, and the Print Barcodes side-bar item
        /// uses miViewBarcodeList_Click. The three import menu items start hidden until
        /// CheckRegistration finds the licence allows imports. KeyPreview lets Alt+F10 reach the
        /// form's KeyDown handler, and MainPanel starts at x=100, right beside the 100-pixel-wide
        /// side bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TfrmMain));
            this.rhRoot = new Elrevia.Eco.Handles.ReferenceHandle();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.miFile = new System.Windows.Forms.MenuItem();
            this.miExit = new System.Windows.Forms.MenuItem();
            this.MenuItem5 = new System.Windows.Forms.MenuItem();
            this.miLocation = new System.Windows.Forms.MenuItem();
            this.miImportCustomers = new System.Windows.Forms.MenuItem();
            this.miImportIntoGroup = new System.Windows.Forms.MenuItem();
            this.miImportMYOBCustomers = new System.Windows.Forms.MenuItem();
            this.miTools = new System.Windows.Forms.MenuItem();
            this.miGenerateBarcodes = new System.Windows.Forms.MenuItem();
            this.mnuSystemAccess = new System.Windows.Forms.MenuItem();
            this.mnuSummariseLogs = new System.Windows.Forms.MenuItem();
            this.MenuItem1 = new System.Windows.Forms.MenuItem();
            this.miConfigureBarcodeLabels = new System.Windows.Forms.MenuItem();
            this.miConfigureCustomerLabels = new System.Windows.Forms.MenuItem();
            this.miConfigurePickingListLabels = new System.Windows.Forms.MenuItem();
            this.miDocketLayout = new System.Windows.Forms.MenuItem();
            this.mnuOptions = new System.Windows.Forms.MenuItem();
            this.MenuItem2 = new System.Windows.Forms.MenuItem();
            this.miGenBarcodeNumbers = new System.Windows.Forms.MenuItem();
            this.miViewBarcodeList = new System.Windows.Forms.MenuItem();
            this.miModifyBarcodeLabel = new System.Windows.Forms.MenuItem();
            this.miHelp = new System.Windows.Forms.MenuItem();
            this.miAbout = new System.Windows.Forms.MenuItem();
            this.obMain = new BriviNix.ElementsEx.OutlookBar();
            this.obImageList = new System.Windows.Forms.ImageList(this.components);
            this.obiHire = new BriviNix.ElementsEx.OutlookBarItem();
            this.obpHire = new BriviNix.ElementsEx.OutlookBarPanel();
            this.obiStock = new BriviNix.ElementsEx.OutlookBarItem();
            this.obpData = new BriviNix.ElementsEx.OutlookBarPanel();
            this.obiCategories = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiStaff = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiCustomers = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiTenders = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiStockInquiry = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiPickingList = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiXkey = new BriviNix.ElementsEx.OutlookBarItem();
            this.obpEOD = new BriviNix.ElementsEx.OutlookBarPanel();
            this.obiZKey = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiBondType = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiPricingPeriods = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiDueBack = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiEndOfSeason = new BriviNix.ElementsEx.OutlookBarItem();
            this.obpReportsHire = new BriviNix.ElementsEx.OutlookBarPanel();
            this.obiHireSummary = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiCustomerList = new BriviNix.ElementsEx.OutlookBarItem();
            this.obpReportsOther = new BriviNix.ElementsEx.OutlookBarPanel();
            this.obiStockMovements = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiStockTakeSheets = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiZkeysReport = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiBarcodes = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiDINChartRow = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiReprintZkey = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiPaymentsReport = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiPickupsAndReturnsReport = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiStockValuation = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiPackageReport = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiPurchaseInterest = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiReferrerReport = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiStockcodeListing = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiPeriodGroups = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiPriceList = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiPackageContents = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiPeriodStock = new BriviNix.ElementsEx.OutlookBarItem();
            this.obiCustomerClass = new BriviNix.ElementsEx.OutlookBarItem();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.sbStatus = new System.Windows.Forms.StatusBar();
            this.sbPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.sbPanel2 = new System.Windows.Forms.StatusBarPanel();
            this.sbPanel3 = new System.Windows.Forms.StatusBarPanel();
            this.sbPanel4 = new System.Windows.Forms.StatusBarPanel();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel4)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miFile,
            this.MenuItem5,
            this.miTools,
            this.MenuItem2,
            this.miHelp});
            // 
            // miFile
            // 
            this.miFile.Index = 0;
            this.miFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miExit});
            this.miFile.Text = "File";
            // 
            // miExit
            // 
            this.miExit.Index = 0;
            this.miExit.Text = "E&xit";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // MenuItem5
            // 
            this.MenuItem5.Index = 1;
            this.MenuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miLocation,
            this.miImportCustomers,
            this.miImportIntoGroup,
            this.miImportMYOBCustomers});
            this.MenuItem5.Text = "Data";
            // 
            // miLocation
            // 
            this.miLocation.Index = 0;
            this.miLocation.Text = "Location Details";
            this.miLocation.Click += new System.EventHandler(this.miLocation_Click);
            // 
            // miImportCustomers
            // 
            this.miImportCustomers.Index = 1;
            this.miImportCustomers.Text = "Import Customers";
            this.miImportCustomers.Visible = false;
            this.miImportCustomers.Click += new System.EventHandler(this.miImportCustomers_Click);
            // 
            // miImportIntoGroup
            // 
            this.miImportIntoGroup.Index = 2;
            this.miImportIntoGroup.Text = "Import Customers Into a New Group";
            this.miImportIntoGroup.Visible = false;
            this.miImportIntoGroup.Click += new System.EventHandler(this.miImportIntoGroup_Click);
            // 
            // miImportMYOBCustomers
            // 
            this.miImportMYOBCustomers.Index = 3;
            this.miImportMYOBCustomers.Text = "Import MYOB Customers";
            this.miImportMYOBCustomers.Visible = false;
            this.miImportMYOBCustomers.Click += new System.EventHandler(this.miImportMYOBCustomers_Click);
            // 
            // miTools
            // 
            this.miTools.Index = 2;
            this.miTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miGenerateBarcodes,
            this.mnuSystemAccess,
            this.mnuSummariseLogs,
            this.MenuItem1,
            this.miDocketLayout,
            this.mnuOptions});
            this.miTools.Text = "&Tools";
            // 
            // miGenerateBarcodes
            // 
            this.miGenerateBarcodes.Index = 0;
            this.miGenerateBarcodes.Text = "Generate Barcodes";
            this.miGenerateBarcodes.Click += new System.EventHandler(this.miGenerateBarcodes_Click);
            // 
            // mnuSystemAccess
            // 
            this.mnuSystemAccess.Index = 1;
            this.mnuSystemAccess.Text = "System Access";
            this.mnuSystemAccess.Click += new System.EventHandler(this.mnuSystemAccess_Click);
            // 
            // mnuSummariseLogs
            // 
            this.mnuSummariseLogs.Index = 2;
            this.mnuSummariseLogs.Text = "Summarise Logs";
            this.mnuSummariseLogs.Click += new System.EventHandler(this.mnuSummariseLogs_Click);
            // 
            // MenuItem1
            // 
            this.MenuItem1.Index = 3;
            this.MenuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miConfigureBarcodeLabels,
            this.miConfigureCustomerLabels,
            this.miConfigurePickingListLabels});
            this.MenuItem1.Text = "Label Formats";
            // 
            // miConfigureBarcodeLabels
            // 
            this.miConfigureBarcodeLabels.Index = 0;
            this.miConfigureBarcodeLabels.Text = "Barcode Labels";
            this.miConfigureBarcodeLabels.Click += new System.EventHandler(this.miConfigureBarcodeLabels_Click);
            // 
            // miConfigureCustomerLabels
            // 
            this.miConfigureCustomerLabels.Index = 1;
            this.miConfigureCustomerLabels.Text = "Customer Mail Labels";
            this.miConfigureCustomerLabels.Click += new System.EventHandler(this.miConfigureCustomerLabels_Click);
            // 
            // miConfigurePickingListLabels
            // 
            this.miConfigurePickingListLabels.Index = 2;
            this.miConfigurePickingListLabels.Text = "Picking List Labels";
            this.miConfigurePickingListLabels.Click += new System.EventHandler(this.miConfigurePickingListLabels_Click);
            // 
            // miDocketLayout
            // 
            this.miDocketLayout.Index = 4;
            this.miDocketLayout.Text = "Modify Docket Layout";
            this.miDocketLayout.Click += new System.EventHandler(this.miDocketLayout_Click);
            // 
            // mnuOptions
            // 
            this.mnuOptions.Index = 5;
            this.mnuOptions.Text = "Options";
            this.mnuOptions.Click += new System.EventHandler(this.mnuOptions_Click);
            // 
            // MenuItem2
            // 
            this.MenuItem2.Index = 3;
            this.MenuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miGenBarcodeNumbers,
            this.miViewBarcodeList,
            this.miModifyBarcodeLabel});
            this.MenuItem2.Text = "Barcodes";
            this.MenuItem2.Click += new System.EventHandler(this.MenuItem2_Click);
            // 
            // miGenBarcodeNumbers
            // 
            this.miGenBarcodeNumbers.Index = 0;
            this.miGenBarcodeNumbers.Text = "Generate Barcode Numbers (stock with no barcode)";
            this.miGenBarcodeNumbers.Click += new System.EventHandler(this.miGenerateBarcodes_Click);
            // 
            // miViewBarcodeList
            // 
            this.miViewBarcodeList.Index = 1;
            this.miViewBarcodeList.Text = "Manage the Barcode Print List";
            this.miViewBarcodeList.Click += new System.EventHandler(this.miViewBarcodeList_Click);
            // 
            // miModifyBarcodeLabel
            // 
            this.miModifyBarcodeLabel.Index = 2;
            this.miModifyBarcodeLabel.Text = "Modify Barcode Label Layout";
            this.miModifyBarcodeLabel.Click += new System.EventHandler(this.miConfigureBarcodeLabels_Click);
            // 
            // miHelp
            // 
            this.miHelp.Index = 4;
            this.miHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miAbout});
            this.miHelp.Text = "&Help";
            // 
            // miAbout
            // 
            this.miAbout.Index = 0;
            this.miAbout.Text = "&About";
            this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
            // 
            // obMain
            // 
            this.obMain.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.obMain.BorderStyle = BriviNix.ElementsEx.BorderStyle.Dot;
            this.obMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.obMain.ItemFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.obMain.ItemForeColor = System.Drawing.Color.White;
            this.obMain.ItemImages = this.obImageList;
            this.obMain.ItemMouseOverColor = System.Drawing.Color.Gray;
            this.obMain.Items.AddRange(new object[] {
            this.obiHire,
            this.obiStock,
            this.obiCategories,
            this.obiStaff,
            this.obiCustomers,
            this.obiTenders,
            this.obiStockInquiry,
            this.obiPickingList,
            this.obiXkey,
            this.obiZKey,
            this.obiBondType,
            this.obiPricingPeriods,
            this.obiDueBack,
            this.obiEndOfSeason,
            this.obiHireSummary,
            this.obiCustomerList,
            this.obiStockMovements,
            this.obiStockTakeSheets,
            this.obiZkeysReport,
            this.obiBarcodes,
            this.obiDINChartRow,
            this.obiReprintZkey,
            this.obiPaymentsReport,
            this.obiPickupsAndReturnsReport,
            this.obiStockValuation,
            this.obiPackageReport,
            this.obiPurchaseInterest,
            this.obiReferrerReport,
            this.obiStockcodeListing,
            this.obiPeriodGroups,
            this.obiPriceList,
            this.obiPackageContents,
            this.obiPeriodStock,
            this.obiCustomerClass});
            this.obMain.ItemSelectedColor = System.Drawing.Color.Silver;
            this.obMain.Location = new System.Drawing.Point(0, 0);
            this.obMain.Name = "obMain";
            this.obMain.PanelButtonHeight = 20;
            this.obMain.PanelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.obMain.PanelImages = null;
            this.obMain.Panels.AddRange(new object[] {
            this.obpHire,
            this.obpData,
            this.obpEOD,
            this.obpReportsHire,
            this.obpReportsOther});
            this.obMain.PersistentItemSelection = false;
            this.obMain.SelectedItemIndex = 0;
            this.obMain.SelectedPanelIndex = 0;
            this.obMain.Size = new System.Drawing.Size(100, 546);
            this.obMain.TabIndex = 0;
            this.obMain.Click += new System.EventHandler(this.obMain_Click);
            // 
            // obImageList
            // 
            this.obImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.obImageList.ImageSize = new System.Drawing.Size(32, 32);
            this.obImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("obImageList.ImageStream")));
            this.obImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // obiHire
            // 
            this.obiHire.ClientRect = new System.Drawing.Rectangle(1, 25, 98, 55);
            this.obiHire.ImageIndex = 0;
            this.obiHire.Location = new System.Drawing.Point(0, 0);
            this.obiHire.Name = "obiHire";
            this.obiHire.ParentPanel = this.obpHire;
            this.obiHire.TabIndex = 0;
            this.obiHire.Text = " Hire";
            this.obiHire.Click += new System.EventHandler(this.obiHire_Click);
            // 
            // obpHire
            // 
            this.obpHire.BackColor = System.Drawing.SystemColors.Control;
            this.obpHire.ImageIndex = -1;
            this.obpHire.ItemStyle = BriviNix.ElementsEx.OutlookItemStyle.Small;
            this.obpHire.Location = new System.Drawing.Point(0, 0);
            this.obpHire.Name = "obpHire";
            this.obpHire.TabIndex = 0;
            this.obpHire.Text = "Hire";
            // 
            // obiStock
            // 
            this.obiStock.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiStock.ImageIndex = 12;
            this.obiStock.Location = new System.Drawing.Point(0, 0);
            this.obiStock.Name = "obiStock";
            this.obiStock.ParentPanel = this.obpData;
            this.obiStock.TabIndex = 0;
            this.obiStock.Text = "Stock";
            this.obiStock.Click += new System.EventHandler(this.obiStock_Click);
            // 
            // obpData
            // 
            this.obpData.BackColor = System.Drawing.SystemColors.Control;
            this.obpData.ImageIndex = -1;
            this.obpData.ItemStyle = BriviNix.ElementsEx.OutlookItemStyle.Small;
            this.obpData.Location = new System.Drawing.Point(0, 0);
            this.obpData.Name = "obpData";
            this.obpData.TabIndex = 0;
            this.obpData.Text = "Data";
            // 
            // obiCategories
            // 
            this.obiCategories.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiCategories.ImageIndex = 13;
            this.obiCategories.Location = new System.Drawing.Point(0, 0);
            this.obiCategories.Name = "obiCategories";
            this.obiCategories.ParentPanel = this.obpData;
            this.obiCategories.TabIndex = 0;
            this.obiCategories.Text = "Categories";
            this.obiCategories.Click += new System.EventHandler(this.obiCategories_Click);
            // 
            // obiStaff
            // 
            this.obiStaff.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiStaff.ImageIndex = 6;
            this.obiStaff.Location = new System.Drawing.Point(0, 0);
            this.obiStaff.Name = "obiStaff";
            this.obiStaff.ParentPanel = this.obpData;
            this.obiStaff.TabIndex = 0;
            this.obiStaff.Text = "Staff";
            this.obiStaff.Click += new System.EventHandler(this.obiStaff_Click);
            // 
            // obiCustomers
            // 
            this.obiCustomers.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiCustomers.ImageIndex = 5;
            this.obiCustomers.Location = new System.Drawing.Point(0, 0);
            this.obiCustomers.Name = "obiCustomers";
            this.obiCustomers.ParentPanel = this.obpData;
            this.obiCustomers.TabIndex = 0;
            this.obiCustomers.Text = "Customers";
            this.obiCustomers.Click += new System.EventHandler(this.obiCustomers_Click);
            // 
            // obiTenders
            // 
            this.obiTenders.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiTenders.ImageIndex = 7;
            this.obiTenders.Location = new System.Drawing.Point(0, 0);
            this.obiTenders.Name = "obiTenders";
            this.obiTenders.ParentPanel = this.obpData;
            this.obiTenders.TabIndex = 0;
            this.obiTenders.Text = "Tenders";
            this.obiTenders.Click += new System.EventHandler(this.obiTenders_Click);
            // 
            // obiStockInquiry
            // 
            this.obiStockInquiry.ClientRect = new System.Drawing.Rectangle(1, 83, 98, 55);
            this.obiStockInquiry.ImageIndex = 1;
            this.obiStockInquiry.Location = new System.Drawing.Point(0, 0);
            this.obiStockInquiry.Name = "obiStockInquiry";
            this.obiStockInquiry.ParentPanel = this.obpHire;
            this.obiStockInquiry.TabIndex = 0;
            this.obiStockInquiry.Text = "Stock Inquiry";
            this.obiStockInquiry.Click += new System.EventHandler(this.obiStockInquiry_Click);
            // 
            // obiPickingList
            // 
            this.obiPickingList.ClientRect = new System.Drawing.Rectangle(1, 141, 98, 55);
            this.obiPickingList.ImageIndex = 2;
            this.obiPickingList.Location = new System.Drawing.Point(0, 0);
            this.obiPickingList.Name = "obiPickingList";
            this.obiPickingList.ParentPanel = this.obpHire;
            this.obiPickingList.TabIndex = 0;
            this.obiPickingList.Text = "Picking List";
            this.obiPickingList.Click += new System.EventHandler(this.obiPickingList_Click);
            // 
            // obiXkey
            // 
            this.obiXkey.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiXkey.ImageIndex = 9;
            this.obiXkey.Location = new System.Drawing.Point(0, 0);
            this.obiXkey.Name = "obiXkey";
            this.obiXkey.ParentPanel = this.obpEOD;
            this.obiXkey.TabIndex = 0;
            this.obiXkey.Text = "Process X-Key";
            this.obiXkey.Click += new System.EventHandler(this.obiXkey_Click);
            // 
            // obpEOD
            // 
            this.obpEOD.ImageIndex = -1;
            this.obpEOD.ItemStyle = BriviNix.ElementsEx.OutlookItemStyle.Small;
            this.obpEOD.Location = new System.Drawing.Point(0, 0);
            this.obpEOD.Name = "obpEOD";
            this.obpEOD.TabIndex = 0;
            this.obpEOD.Text = "EOD";
            // 
            // obiZKey
            // 
            this.obiZKey.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiZKey.ImageIndex = 11;
            this.obiZKey.Location = new System.Drawing.Point(0, 0);
            this.obiZKey.Name = "obiZKey";
            this.obiZKey.ParentPanel = this.obpEOD;
            this.obiZKey.TabIndex = 0;
            this.obiZKey.Text = "Process Z-Key";
            this.obiZKey.Click += new System.EventHandler(this.obiZKey_Click);
            // 
            // obiBondType
            // 
            this.obiBondType.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiBondType.ImageIndex = 10;
            this.obiBondType.Location = new System.Drawing.Point(0, 0);
            this.obiBondType.Name = "obiBondType";
            this.obiBondType.ParentPanel = this.obpData;
            this.obiBondType.TabIndex = 0;
            this.obiBondType.Text = "Bond Types";
            this.obiBondType.Click += new System.EventHandler(this.obiBondType_Click);
            // 
            // obiPricingPeriods
            // 
            this.obiPricingPeriods.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiPricingPeriods.ImageIndex = 3;
            this.obiPricingPeriods.Location = new System.Drawing.Point(0, 0);
            this.obiPricingPeriods.Name = "obiPricingPeriods";
            this.obiPricingPeriods.ParentPanel = this.obpData;
            this.obiPricingPeriods.TabIndex = 0;
            this.obiPricingPeriods.Text = "Pricing Periods";
            this.obiPricingPeriods.Click += new System.EventHandler(this.obiPricingPeriods_Click);
            // 
            // obiDueBack
            // 
            this.obiDueBack.ClientRect = new System.Drawing.Rectangle(1, 199, 98, 55);
            this.obiDueBack.ImageIndex = 14;
            this.obiDueBack.Location = new System.Drawing.Point(0, 0);
            this.obiDueBack.Name = "obiDueBack";
            this.obiDueBack.ParentPanel = this.obpHire;
            this.obiDueBack.TabIndex = 0;
            this.obiDueBack.Text = "Hires Due Back";
            this.obiDueBack.Click += new System.EventHandler(this.obiDueBack_Click);
            // 
            // obiEndOfSeason
            // 
            this.obiEndOfSeason.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiEndOfSeason.ImageIndex = 15;
            this.obiEndOfSeason.Location = new System.Drawing.Point(0, 0);
            this.obiEndOfSeason.Name = "obiEndOfSeason";
            this.obiEndOfSeason.ParentPanel = this.obpReportsHire;
            this.obiEndOfSeason.TabIndex = 0;
            this.obiEndOfSeason.Text = "End Of Season";
            this.obiEndOfSeason.Click += new System.EventHandler(this.obiEndOfSeason_Click);
            // 
            // obpReportsHire
            // 
            this.obpReportsHire.ImageIndex = -1;
            this.obpReportsHire.ItemStyle = BriviNix.ElementsEx.OutlookItemStyle.Small;
            this.obpReportsHire.Location = new System.Drawing.Point(0, 0);
            this.obpReportsHire.Name = "obpReportsHire";
            this.obpReportsHire.TabIndex = 0;
            this.obpReportsHire.Text = "Reports - Hire";
            this.obpReportsHire.Click += new System.EventHandler(this.obpReports_Click);
            // 
            // obiHireSummary
            // 
            this.obiHireSummary.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiHireSummary.ImageIndex = 16;
            this.obiHireSummary.Location = new System.Drawing.Point(0, 0);
            this.obiHireSummary.Name = "obiHireSummary";
            this.obiHireSummary.ParentPanel = this.obpReportsHire;
            this.obiHireSummary.TabIndex = 0;
            this.obiHireSummary.Text = "Hire Summary ";
            this.obiHireSummary.Click += new System.EventHandler(this.obiHireSummary_Click);
            // 
            // obiCustomerList
            // 
            this.obiCustomerList.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiCustomerList.ImageIndex = 17;
            this.obiCustomerList.Location = new System.Drawing.Point(0, 0);
            this.obiCustomerList.Name = "obiCustomerList";
            this.obiCustomerList.ParentPanel = this.obpReportsOther;
            this.obiCustomerList.TabIndex = 0;
            this.obiCustomerList.Text = "Customer List";
            this.obiCustomerList.Click += new System.EventHandler(this.obiCustomerList_Click);
            // 
            // obpReportsOther
            // 
            this.obpReportsOther.ImageIndex = -1;
            this.obpReportsOther.ItemStyle = BriviNix.ElementsEx.OutlookItemStyle.Small;
            this.obpReportsOther.Location = new System.Drawing.Point(0, 0);
            this.obpReportsOther.Name = "obpReportsOther";
            this.obpReportsOther.TabIndex = 0;
            this.obpReportsOther.Text = "Reports - Other";
            // 
            // obiStockMovements
            // 
            this.obiStockMovements.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiStockMovements.ImageIndex = 18;
            this.obiStockMovements.Location = new System.Drawing.Point(0, 0);
            this.obiStockMovements.Name = "obiStockMovements";
            this.obiStockMovements.ParentPanel = this.obpReportsOther;
            this.obiStockMovements.TabIndex = 0;
            this.obiStockMovements.Text = "Stock Movements";
            this.obiStockMovements.Click += new System.EventHandler(this.obiStockMovements_Click);
            // 
            // obiStockTakeSheets
            // 
            this.obiStockTakeSheets.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiStockTakeSheets.ImageIndex = 19;
            this.obiStockTakeSheets.Location = new System.Drawing.Point(0, 0);
            this.obiStockTakeSheets.Name = "obiStockTakeSheets";
            this.obiStockTakeSheets.ParentPanel = this.obpReportsOther;
            this.obiStockTakeSheets.TabIndex = 0;
            this.obiStockTakeSheets.Text = "Stocktake Sheets";
            this.obiStockTakeSheets.Click += new System.EventHandler(this.obiStockTakeSheets_Click);
            // 
            // obiZkeysReport
            // 
            this.obiZkeysReport.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiZkeysReport.ImageIndex = 20;
            this.obiZkeysReport.Location = new System.Drawing.Point(0, 0);
            this.obiZkeysReport.Name = "obiZkeysReport";
            this.obiZkeysReport.ParentPanel = this.obpEOD;
            this.obiZkeysReport.TabIndex = 0;
            this.obiZkeysReport.Text = "Z-Keys Report";
            this.obiZkeysReport.Click += new System.EventHandler(this.obiZkeysReport_Click);
            // 
            // obiBarcodes
            // 
            this.obiBarcodes.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiBarcodes.ImageIndex = 21;
            this.obiBarcodes.Location = new System.Drawing.Point(0, 0);
            this.obiBarcodes.Name = "obiBarcodes";
            this.obiBarcodes.ParentPanel = this.obpData;
            this.obiBarcodes.TabIndex = 0;
            this.obiBarcodes.Text = "Print Barcodes";
            this.obiBarcodes.Click += new System.EventHandler(this.miViewBarcodeList_Click);
            // 
            // obiDINChartRow
            // 
            this.obiDINChartRow.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiDINChartRow.ImageIndex = 23;
            this.obiDINChartRow.Location = new System.Drawing.Point(0, 0);
            this.obiDINChartRow.Name = "obiDINChartRow";
            this.obiDINChartRow.ParentPanel = this.obpData;
            this.obiDINChartRow.TabIndex = 0;
            this.obiDINChartRow.Text = "DIN Chart Row";
            this.obiDINChartRow.Click += new System.EventHandler(this.obiDINChartRow_Click);
            // 
            // obiReprintZkey
            // 
            this.obiReprintZkey.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiReprintZkey.ImageIndex = 24;
            this.obiReprintZkey.Location = new System.Drawing.Point(0, 0);
            this.obiReprintZkey.Name = "obiReprintZkey";
            this.obiReprintZkey.ParentPanel = this.obpEOD;
            this.obiReprintZkey.TabIndex = 0;
            this.obiReprintZkey.Text = "Reprint Z-Key";
            this.obiReprintZkey.Click += new System.EventHandler(this.obiReprintZkey_Click);
            // 
            // obiPaymentsReport
            // 
            this.obiPaymentsReport.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiPaymentsReport.ImageIndex = 7;
            this.obiPaymentsReport.Location = new System.Drawing.Point(0, 0);
            this.obiPaymentsReport.Name = "obiPaymentsReport";
            this.obiPaymentsReport.ParentPanel = this.obpEOD;
            this.obiPaymentsReport.TabIndex = 0;
            this.obiPaymentsReport.Text = "Payments Report";
            this.obiPaymentsReport.Click += new System.EventHandler(this.obiPaymentsReport_Click);
            // 
            // obiPickupsAndReturnsReport
            // 
            this.obiPickupsAndReturnsReport.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiPickupsAndReturnsReport.ImageIndex = 25;
            this.obiPickupsAndReturnsReport.Location = new System.Drawing.Point(0, 0);
            this.obiPickupsAndReturnsReport.Name = "obiPickupsAndReturnsReport";
            this.obiPickupsAndReturnsReport.ParentPanel = this.obpReportsHire;
            this.obiPickupsAndReturnsReport.TabIndex = 0;
            this.obiPickupsAndReturnsReport.Text = "Hourly";
            this.ToolTip1.SetToolTip(this.obiPickupsAndReturnsReport, "Pickups and Returns Report");
            this.obiPickupsAndReturnsReport.Click += new System.EventHandler(this.obiPickupsAndReturnsReport_Click);
            // 
            // obiStockValuation
            // 
            this.obiStockValuation.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiStockValuation.ImageIndex = 26;
            this.obiStockValuation.Location = new System.Drawing.Point(0, 0);
            this.obiStockValuation.Name = "obiStockValuation";
            this.obiStockValuation.ParentPanel = this.obpReportsOther;
            this.obiStockValuation.TabIndex = 0;
            this.obiStockValuation.Text = "Stock Valuation";
            this.obiStockValuation.Click += new System.EventHandler(this.obiStockValuation_Click);
            // 
            // obiPackageReport
            // 
            this.obiPackageReport.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiPackageReport.ImageIndex = 27;
            this.obiPackageReport.Location = new System.Drawing.Point(0, 0);
            this.obiPackageReport.Name = "obiPackageReport";
            this.obiPackageReport.ParentPanel = this.obpReportsHire;
            this.obiPackageReport.TabIndex = 0;
            this.obiPackageReport.Text = "Package Hires";
            this.obiPackageReport.Click += new System.EventHandler(this.obiPackageReport_Click);
            // 
            // obiPurchaseInterest
            // 
            this.obiPurchaseInterest.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiPurchaseInterest.ImageIndex = 28;
            this.obiPurchaseInterest.Location = new System.Drawing.Point(0, 0);
            this.obiPurchaseInterest.Name = "obiPurchaseInterest";
            this.obiPurchaseInterest.ParentPanel = this.obpReportsOther;
            this.obiPurchaseInterest.TabIndex = 0;
            this.obiPurchaseInterest.Text = "Purchase Interest";
            this.obiPurchaseInterest.Click += new System.EventHandler(this.obiPurchaseInterest_Click);
            // 
            // obiReferrerReport
            // 
            this.obiReferrerReport.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiReferrerReport.ImageIndex = 29;
            this.obiReferrerReport.Location = new System.Drawing.Point(0, 0);
            this.obiReferrerReport.Name = "obiReferrerReport";
            this.obiReferrerReport.ParentPanel = this.obpReportsHire;
            this.obiReferrerReport.TabIndex = 0;
            this.obiReferrerReport.Text = "Referrer Report";
            this.obiReferrerReport.Click += new System.EventHandler(this.obiReferrerReport_Click);
            // 
            // obiStockcodeListing
            // 
            this.obiStockcodeListing.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiStockcodeListing.ImageIndex = 30;
            this.obiStockcodeListing.Location = new System.Drawing.Point(0, 0);
            this.obiStockcodeListing.Name = "obiStockcodeListing";
            this.obiStockcodeListing.ParentPanel = this.obpData;
            this.obiStockcodeListing.TabIndex = 0;
            this.obiStockcodeListing.Text = "Stockcode Listing";
            this.obiStockcodeListing.Click += new System.EventHandler(this.obiStockcodeListing_Click);
            // 
            // obiPeriodGroups
            // 
            this.obiPeriodGroups.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiPeriodGroups.ImageIndex = 36;
            this.obiPeriodGroups.Location = new System.Drawing.Point(0, 0);
            this.obiPeriodGroups.Name = "obiPeriodGroups";
            this.obiPeriodGroups.ParentPanel = this.obpReportsHire;
            this.obiPeriodGroups.TabIndex = 0;
            this.obiPeriodGroups.Text = "Period Groups";
            this.obiPeriodGroups.Click += new System.EventHandler(this.obiPeriodGroups_Click);
            // 
            // obiPriceList
            // 
            this.obiPriceList.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiPriceList.ImageIndex = 26;
            this.obiPriceList.Location = new System.Drawing.Point(0, 0);
            this.obiPriceList.Name = "obiPriceList";
            this.obiPriceList.ParentPanel = this.obpReportsOther;
            this.obiPriceList.TabIndex = 0;
            this.obiPriceList.Text = "Price List";
            this.obiPriceList.Click += new System.EventHandler(this.obiPriceList_Click);
            // 
            // obiPackageContents
            // 
            this.obiPackageContents.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiPackageContents.ImageIndex = 27;
            this.obiPackageContents.Location = new System.Drawing.Point(0, 0);
            this.obiPackageContents.Name = "obiPackageContents";
            this.obiPackageContents.ParentPanel = this.obpReportsOther;
            this.obiPackageContents.TabIndex = 0;
            this.obiPackageContents.Text = "Package Contents";
            this.obiPackageContents.Click += new System.EventHandler(this.obiPackageContents_Click);
            // 
            // obiPeriodStock
            // 
            this.obiPeriodStock.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiPeriodStock.ImageIndex = 37;
            this.obiPeriodStock.Location = new System.Drawing.Point(0, 0);
            this.obiPeriodStock.Name = "obiPeriodStock";
            this.obiPeriodStock.ParentPanel = this.obpReportsHire;
            this.obiPeriodStock.TabIndex = 0;
            this.obiPeriodStock.Text = "Period Stock";
            this.obiPeriodStock.Click += new System.EventHandler(this.obiPeriodStock_Click);
            // 
            // obiCustomerClass
            // 
            this.obiCustomerClass.ClientRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.obiCustomerClass.ImageIndex = 38;
            this.obiCustomerClass.Location = new System.Drawing.Point(0, 0);
            this.obiCustomerClass.Name = "obiCustomerClass";
            this.obiCustomerClass.ParentPanel = this.obpData;
            this.obiCustomerClass.TabIndex = 0;
            this.obiCustomerClass.Text = "Cust Class";
            this.obiCustomerClass.Click += new System.EventHandler(this.obiCustomerClass_Click);
            // 
            // MainPanel
            // 
            this.MainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.MainPanel.BackColor = System.Drawing.SystemColors.Control;
            this.MainPanel.Location = new System.Drawing.Point(100, 0);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(692, 546);
            this.MainPanel.TabIndex = 1;
            // 
            // sbStatus
            // 
            this.sbStatus.Location = new System.Drawing.Point(100, 524);
            this.sbStatus.Name = "sbStatus";
            this.sbStatus.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.sbPanel1,
            this.sbPanel2,
            this.sbPanel3,
            this.sbPanel4});
            this.sbStatus.ShowPanels = true;
            this.sbStatus.Size = new System.Drawing.Size(692, 22);
            this.sbStatus.TabIndex = 1;
            // 
            // sbPanel2
            // 
            this.sbPanel2.Text = "1.0.0.0";
            // 
            // sbPanel3
            // 
            this.sbPanel3.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.sbPanel3.Width = 276;
            // 
            // sbPanel4
            // 
            this.sbPanel4.Width = 200;
            // 
            // Timer1
            // 
            this.Timer1.Interval = 500;
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // TfrmMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 546);
            this.Controls.Add(this.sbStatus);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.obMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "TfrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TfrmMain_KeyDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TfrmMain_Closing);
            this.Load += new System.EventHandler(this.TfrmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanel4)).EndInit();
            this.ResumeLayout(false);

        }
        #region Form Event Handlers

        /// <summary>
        /// Opens or re-shows the category frame only for users holding the VIEWSTOCK right; the
        /// stock item below uses the same right.
        /// </summary>
        private void obiCategories_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("VIEWSTOCK", this)) {
                CreateForm(typeof(TfrmCategories), "Category File");
            }
        }

        private void miExit_Click(object sender, EventArgs e) {
            Close();
        }

        private void miAbout_Click(object sender, EventArgs e) {
            TAboutBox AboutBox = new TAboutBox(RegistrationData);
            AboutBox.Show(this);
        }

        private void obiStock_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("VIEWSTOCK", this)) {
                CreateForm(typeof(TfrmStock), "Stock File");
            }
        }

        /// <summary>
        /// Passes a click on the bar to the selected item's own ItemClicked. SelectedItemIndex of
        /// -1 means nothing is selected, so the call is skipped.
        /// </summary>
        private void obMain_Click(object sender, EventArgs e) {
            if (obMain.SelectedItemIndex > -1)
                obMain.SelectedItem.ItemClicked();
        }

        private void obiStaff_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("STAFFFILE", this)) {
                CreateForm(typeof(TfrmStaff), "Staff File");
            }
        }

        private void obiTenders_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("SYSTEMDATA", this)) {
                CreateForm(typeof(TfrmTenders), "Tenders File");
            }
        }

        private void obiCustomers_Click(object sender, EventArgs e) {
            CreateForm(typeof(TfrmCustomers), "Customer File");
        }

        /// <summary>
        /// Opens the hire screen without any access check. Timer1_Tick also calls this handler with
        /// a null EventArgs to show the hire screen at start-up.
        /// </summary>
        private void obiHire_Click(object sender, EventArgs e) {
            CreateForm(typeof(TfrmHireMain), "Hire Screen");
        }

        private void TfrmMain_Load(object sender, EventArgs e) {
            // Lets pending window messages be processed before the timer is enabled; all real
            // start-up work waits for the first tick.
            Application.DoEvents();
            Timer1.Enabled = true;
        }

        private void obiStockInquiry_Click(object sender, EventArgs e) {
            CreateForm(typeof(TStockInquiry), "Stock Inquiry");
        }

        private void miLocation_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("SYSTEMDATA", this)) {
                THireLocation HireLocation = new THireLocation(EcoSpace);
                HireLocation.Show(this);
            }
        }

        private void obiPickingList_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("PICKINGLIST", this)) {
                CreateForm(typeof(TPickingList), "Picking List");
            }
        }

        /// <summary>
        /// A Z-key report needs a staff member. It uses the logged-in one if there is one,
        /// otherwise it asks; cancelling the selection aborts with a message and no report is made.
        /// </summary>
        private void obiZKey_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("ZKEYREPORT", this)) {
                TXkeyReport ZReport=new TXkeyReport(EcoSpace, KeyReportType.ZKey_Report);
                if (SystemAccess.StaffMember != null)
                  ZReport.FZkeyStaff = SystemAccess.StaffMember;
                else
                {
                  TSelectStaff SelectStaff = new TSelectStaff(EcoSpace);
                  if (SelectStaff.ShowDialog(this)!=DialogResult.OK)
                  {
                    uUtilities.GraniteErrorBox("No Staff Selected, Cancelling Zkey");
                    return;
                  }
                  ZReport.FZkeyStaff = SelectStaff.SelectedStaff;
                }
                // Preview and CloseData happen only when PrepareData reports there is data to
                // show.
                if (ZReport.PrepareData()) {
                    ZReport.ShowPreview();
                    ZReport.CloseData();
                }
            }
        }

        private void miGenerateBarcodes_Click(object sender, EventArgs e) {
            // The lite edition is refused here, before any access check or prompt.
            if (SystemDefaults.LiteVersion)
            {
                uUtilities.GraniteInfoBox("Barcodes Are Not Available in the Lite Version");
                return;
            }
            
            if (SystemAccess.AccessOK("SYSTEMDATA", this)) {
                if (uUtilities.GraniteYesNoBox("This Process Will Generate a Barcode Number\r\nFor All Stock Items/Sizes Without a Barcode Number.\r\n\r\nDo You Want To Continue?")) {
                    TBarcodePrintGeneration BarcodePrintGeneration = new TBarcodePrintGeneration(EcoSpace);
                    // The category selection is read back whatever way the dialog was closed, so
                    // the generation always runs with the list it holds.
                    TCategoryCheckList CategoryCheckList = new TCategoryCheckList(EcoSpace, 
                        true);
                    CategoryCheckList.ShowDialog(this);
                    BarcodePrintGeneration.CategoryList = CategoryCheckList.CategoryList;
                    // Answering Yes makes one barcode per size; No makes one for each unit owned,
                    // so a size with 3 units gets 3 barcodes.
                    if (uUtilities.GraniteYesNoBox("Generate One Barcode Per Size? (Otherwise One For Each Unit Owned)"))
                      BarcodePrintGeneration.GenerateOneBarcodePerSize = true;
                    else
                      BarcodePrintGeneration.GenerateOneBarcodePerSize = false;
                    // Returns how many barcodes were created; 0 gives a separate message instead
                    // of "0 Barcodes Created."
                    int CreatedCount = BarcodePrintGeneration.GenerateBarcodesForStockItems();
                    if (CreatedCount == 0)
                      uUtilities.GraniteInfoBox("No Stockitems Required a Barcode to be Generated");
                    else
                      uUtilities.GraniteInfoBox(CreatedCount.ToString() + " Barcodes Created.");
                }
            }
        }

        private void obiBondType_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("SYSTEMDATA", this)) {
                CreateForm(typeof(TBondTypes), "Bond Types");
            }
        }

        private void TfrmMain_Closing(object sender, CancelEventArgs e) {
            // Lists are stored on every close. An exit during start-up (a refused registration)
            // comes before the defaults exist: its error had been caught as the registration's,
            // and start-up went on.
            if (SystemDefaults != null)
                SystemDefaults.StoreLists();
        }

        private void obiPricingPeriods_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("SYSTEMDATA", this)) {
                CreateForm(typeof(TPricingPeriods), "Pricing Periods");
            }
        }

        private void obiXkey_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("XKEY", this)) {
                // Unlike the Z-key, the X-key does not prompt for staff: FZkeyStaff is set only
                // when someone is logged in.
                TXkeyReport XReport = new TXkeyReport(EcoSpace, KeyReportType.XKey_Report);
                if (SystemAccess.StaffMember != null)
                    XReport.FZkeyStaff = SystemAccess.StaffMember;
                if (XReport.PrepareData()) {
                    XReport.ShowPreview();
                    XReport.CloseData();
                }
            }
        }

        private void miImportCustomers_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("SYSTEMDATA", this)) {
                TImportCustomers CustomerImport = new TImportCustomers(EcoSpace);
                CustomerImport.Show(this);
            }
        }

        /// <summary>
        /// Timer to open files required on Start up, and ensure they are the 
        /// latest version. This is run after a timeout of half a second on 
        /// application startup
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e) {
            // Disabled first because the modal dialogs below pump messages, and an enabled timer
            // would fire this start-up sequence again while they are open.
            Timer1.Enabled = false;
            this.Visible = true;
            // The check runs with the client flag, and any problem list is shown in a rich-text
            // dialog before start-up continues.
            TFileCheck FileCheck = new TFileCheck(IsClient);
            if (FileCheck.ProblemWithFiles) {
                uUtilities.GraniteErrorBox("There Was a Problem with One or More\r\nFiles Loaded on this Computer");
                TRichTextDialog Dialog = new TRichTextDialog();
                Dialog.Text = "Files Missing or with Wrong Date";
                Dialog.SetText = FileCheck.ProblemList;
                Dialog.ShowDialog(this);
            }
            // Must run before the eco space is built, because it sets FSaveMapping, which the
            // local branch reads below.
            CheckRegistration();
            if (IsClient) { //This is getting the files from the server
                // Client mode: the eco space is activated first, then Utility is built on it, and
                // the client version check runs against that Utility.
                fEcoSpace = 
                new JaldeNoClientEcoSpace.TJaldeNoClientEcoSpace();
                rhRoot.EcoSpace = fEcoSpace as JaldeNoClientEcoSpace.TJaldeNoClientEcoSpace;
                (fEcoSpace as JaldeNoClientEcoSpace.TJaldeNoClientEcoSpace).Active = true;
                frmMain.Utility = new TUtility(EcoSpace);
                frmMain.Utility.rhRoot.EcoSpace = fEcoSpace as JaldeNoClientEcoSpace.TJaldeNoClientEcoSpace;
                TVersionInfo VersionInfo = new TVersionInfo();
                VersionInfo.CheckClientVersion(this, frmMain.Utility); 
            } else {
                // Local mode: the version check runs on the persistence mapper before Active is
                // set, and activation follows it. The save-mapping run exits before either
                // happens.
                fEcoSpace = 
                new JaldeNoEcoSpace.TJaldeNoEcoSpace(PracticeVersion);
                rhRoot.EcoSpace=EcoSpace as  JaldeNoEcoSpace.TJaldeNoEcoSpace;
                if (this.FSaveMapping) {
                    (EcoSpace as JaldeNoEcoSpace.TJaldeNoEcoSpace).SaveMappingInfo();
                    Application.Exit();
                    return;
                }
                TVersionInfo VersionInfo = new TVersionInfo();
                VersionInfo.CheckVersion(this, false, (EcoSpace as JaldeNoEcoSpace.TJaldeNoEcoSpace).HirePersistenceMapper, 
                    EcoSpace);
                (EcoSpace as JaldeNoEcoSpace.TJaldeNoEcoSpace).Active = true;
                frmMain.Utility = new TUtility(EcoSpace);
                frmMain.Utility.rhRoot.EcoSpace=fEcoSpace as JaldeNoEcoSpace.TJaldeNoEcoSpace;
                // When the version check needed a schema evolution, follow-up changes are applied
                // based on the build number the data came from.
                if (VersionInfo.EvolveRequired) {
                    TPostEvolveActions PostEvolveActions = new TPostEvolveActions(EcoSpace, 
                        frmMain.Utility);
                    PostEvolveActions.PostEvolveChanges(VersionInfo.PreviousBuildNumber);
                }
            }
            try {
                // From here on SystemDefaults exists, so the Closing handler will store its lists.
                // Any failure in this block reports the error and exits the application.
                frmMain.SystemDefaults = new TSystemDefaults (EcoSpace);
                // The formal-wear setting drops the DIN chart item and swaps five item images.
                if (SystemDefaults.FormalWearHire)
                {
                  obMain.Items.Remove(obiDINChartRow);
                  obiStock.ImageIndex = 31;
                  obiStockMovements.ImageIndex = 32;
                  obiDueBack.ImageIndex = 33;
                  obiPurchaseInterest.ImageIndex = 34;
                  obiPeriodStock.ImageIndex = 35;
                }
                // The customer class item stays only when CategoryMailing.dll sits in the
                // application directory.
                string DLLFileSpec = frmMain.Utility.AppInfo.DirectoryName + @"\" + "CategoryMailing.dll";
                if (!File.Exists(DLLFileSpec))
                  obMain.Items.Remove(obiCustomerClass);
                // The licence flags are copied so later handlers, such as barcode generation, can
                // read them from SystemDefaults.
                SystemDefaults.LiteVersion = Registration.LiteVersion;
                SystemDefaults.MultiUser = Registration.MultiUser;
            } catch (Exception E) {
                uUtilities.GraniteErrorBox("Unable to Create System Default. " + E.Message);
                Application.Exit();
                return;
            }
            try {
                // Every AccessOK call in the handlers goes through this object, so it must exist
                // before the hire screen opens below.
                frmMain.SystemAccess = new TSystemAccess (EcoSpace);
            } catch (Exception E) {
                uUtilities.GraniteErrorBox("Unable to Create System Access. " + E.Message);
                Application.Exit();
                return;
            }
            obiHire_Click(this, null);
        }

        private void mnuSystemAccess_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("ACCESSSETUP", this)) {
                TSystemAccessSettings AccessSettings = new TSystemAccessSettings(EcoSpace);
                AccessSettings.Show(this);
            }
        }

        private void miImportMYOBCustomers_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("SYSTEMDATA", this)) {
                TImportMYOBCustomers CustomerImport = 
                  new TImportMYOBCustomers(EcoSpace);
                CustomerImport.Show(this);
            }         
        }

        private void obiDueBack_Click(object sender, EventArgs e) {
            // Returns are viewed through CreateReport, which checks the OUTSTANDINGHIRES right
            // before asking for dates.
            CreateReport(typeof(THiresDueBackReport), "Enter Date to View Returns", 
                "OUTSTANDINGHIRES");
        }

        private void mnuSummariseLogs_Click(object sender, EventArgs e) {
            // The finally block puts the cursor back even if summarising throws; a false result
            // just shows no message.
            this.Cursor = Cursors.WaitCursor;
            try
            {
              TLogSummary LogSummary = new TLogSummary();
              if (LogSummary.Execute())
                uUtilities.GraniteInfoBox("Logs Successfully Summarised.");
            }
            finally
            {
              this.Cursor = Cursors.Default;
            }
        }

        private void obiEndOfSeason_Click(object sender, EventArgs e) {
            // This is the only report given a progress dialog, so only its progress events are
            // displayed.
            FProgressDialog = new TProgressDialog();
            CreateReport(typeof(TEndOfSeasonReport), "Enter Date Range for Report", "REPORTS");
        }

        private void obiHireSummary_Click(object sender, EventArgs e) {
            CreateReport(typeof(THireSummaryReport), "Enter Hire Date Range", "REPORTS");
        }

        private void obiCustomerList_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("REPORTS", this))
            {
                CreateForm(typeof(TCustomerList), "Customer List");
            }
        }

        private void TfrmMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            // Alt+F10 opens the eco space debugger, casting the eco space to the client or local
            // type that matches IsClient.
            if (e.Alt && (e.KeyCode == Keys.F10)) 
            {
                EcoSpaceDebugger Debugger;
                if (IsClient)
                    Debugger = new EcoSpaceDebugger(EcoSpace as JaldeNoClientEcoSpace.TJaldeNoClientEcoSpace);
                else
                    Debugger = new EcoSpaceDebugger(EcoSpace as JaldeNoEcoSpace.TJaldeNoEcoSpace);
                Debugger.Show();
            }
        }

        private void obiStockMovements_Click(object sender, EventArgs e) {
            CreateReport(typeof(TStockMovementReport), "Enter Stock Movements Date Range", "REPORTS");
        }

        private void obiStockTakeSheets_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("REPORTS", this))
            {
                TStockTakeSheets StockTakeSheets = new TStockTakeSheets(EcoSpace);
                StockTakeSheets.ShowPreview();
            }
        }

        private void obiZkeysReport_Click(object sender, EventArgs e) {
            CreateReport(typeof(TZkeysReport), "Enter Zkey Date Range", "ZKEYREPORT");
        }

        private void mnuOptions_Click(object sender, EventArgs e) {
            TSystemDefaultsForm SystemDefaultsForm = new TSystemDefaultsForm(EcoSpace);
            SystemDefaultsForm.Show(this);
        }

        private void miImportIntoGroup_Click(object sender, EventArgs e) {
            // Unlike the other imports it has no access check. LoadIntoGroup is set before Show,
            // and the Closed handler passes the hire the import creates to the hire screen.
            TImportCustomers CustomerImport = new TImportCustomers(EcoSpace);
            CustomerImport.LoadIntoGroup = true;
            CustomerImport.Closed += new EventHandler(ImportCustomerHire_Closed);           
            CustomerImport.Show(this);
        }

        private void miConfigureBarcodeLabels_Click(object sender, EventArgs e) {
            TBarcodeLabelReport BarcodeLabelReport;
            if (SystemAccess.AccessOK("SYSTEMDATA", this)) {
                // The label report and the name it is saved under both come from the generation
                // object; the design is saved after the designer closes.
                TBarcodePrintGeneration BarcodePrintGeneration = new TBarcodePrintGeneration(EcoSpace);
                BarcodeLabelReport = BarcodePrintGeneration.GetBarcodeLabelReport();
                BarcodeLabelReport.RunDesignerDialog();
                BarcodeLabelReport.SaveState(BarcodePrintGeneration.BarcodeLabelReportname);
            }
        }

        private void miConfigureCustomerLabels_Click(object sender, EventArgs e) {
            TCustomerLabels CustomerLabels;
            if (SystemAccess.AccessOK("SYSTEMDATA", this)) {
                // The layout file sits beside the executable. It is loaded only if present, so the
                // first save creates it from the default design.
                String CustomerLabelFileSpec = frmMain.Utility.AppInfo.DirectoryName + @"\" + "TCustomerLabels.repx";
                CustomerLabels = new TCustomerLabels(EcoSpace);
                if (File.Exists(CustomerLabelFileSpec))
                  CustomerLabels.LoadState(CustomerLabelFileSpec); 
                CustomerLabels.RunDesignerDialog();
                CustomerLabels.SaveState(CustomerLabelFileSpec);
            }         
        }

        private void miConfigurePickingListLabels_Click(object sender, EventArgs e) {
            TPickingListLabels PickingListLabels;
            if (SystemAccess.AccessOK("SYSTEMDATA", this)) {
                // Uses the same load-if-present, design, save sequence as the customer labels,
                // with its own file.
                String PickingListLabelFileSpec = frmMain.Utility.AppInfo.DirectoryName + @"\" + "TPickingListLabels.repx";
                PickingListLabels = new TPickingListLabels(EcoSpace);
                if (File.Exists(PickingListLabelFileSpec))
                  PickingListLabels.LoadState(PickingListLabelFileSpec); 
                PickingListLabels.RunDesignerDialog();
                PickingListLabels.SaveState(PickingListLabelFileSpec); 
            }         
        }

        private void obiDINChartRow_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("SYSTEMDATA", this)) {
                CreateForm(typeof(TDINChartRows), "DIN Chart Rows");
            }         
        }

        private void obpReports_Click(object sender, EventArgs e) {
            SystemAccess.AccessOK("REPORTS", this);
        }

        private void miDocketLayout_Click(object sender, EventArgs e) {
            THireDocket HireDocket;
            if (SystemAccess.AccessOK("SYSTEMDATA", this)) {
                // Uses the same load-if-present, design, save sequence for the hire docket layout.
                String HireDocketFileSpec = frmMain.Utility.AppInfo.DirectoryName + @"\" + "THireDocket.repx";
                HireDocket = new THireDocket(EcoSpace);
                if (File.Exists(HireDocketFileSpec))
                  HireDocket.LoadState(HireDocketFileSpec); 
                HireDocket.RunDesignerDialog();
                HireDocket.SaveState(HireDocketFileSpec); 
            }         
        }

        private void obiReprintZkey_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("ZKEYREPORT", this)) {
                TFindZkey FindZkey=new TFindZkey(EcoSpace);
                FindZkey.ShowDialog(this);
                // A reprint builds the report from the chosen stored Z-key and previews it
                // directly, with no PrepareData step.
                if (FindZkey.DialogResult==DialogResult.OK) {
                  Zkey ZkeyToPrint = FindZkey.SelectedZkey;
                  TXkeyReport ZReport=new TXkeyReport(EcoSpace, ZkeyToPrint);
                  ZReport.ShowPreview();
                }
            }
        }

        private void obiPaymentsReport_Click(object sender, EventArgs e) {
            CreateReport(typeof(TPaymentsReport), "Enter Payments Date Range", 
                "REPORTS");
        }

        private void obiPickupsAndReturnsReport_Click(object sender, EventArgs e) {
            CreateReport(typeof(TPickupsReturnsReport), "Enter Date Range", "REPORTS");
        }

        private void obiStockValuation_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("REPORTS", this)) {
                TStockValuationReport StockValuationReport = new TStockValuationReport(EcoSpace);
                StockValuationReport.ShowPreview();
            }
        }

        private void obiPackageReport_Click(object sender, EventArgs e) {
            CreateReport(typeof(TPackagesReport), "Enter Package Hire Date Range", "REPORTS");
        }

        private void obiPurchaseInterest_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("REPORTS", this))
            {
                CreateForm(typeof(TPurchaseInterestList), "Customer Purchase Interest List");
            }
        }

        private void obiReferrerReport_Click(object sender, EventArgs e) {
            CreateReport(typeof(TReferrerReport), "Enter Date Range for Booking Dates", "REPORTS");
        }

        private void obiStockcodeListing_Click(object sender, EventArgs e) {
            TStockCodeListing StockCodeListing = new TStockCodeListing(EcoSpace);
            StockCodeListing.ShowPreview();
        }

        private void miViewBarcodeList_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("SYSTEMDATA", this)) {
                TBarcodePrintMainForm BarcodePrintMainForm = new TBarcodePrintMainForm(EcoSpace);
                BarcodePrintMainForm.Show(this);
            }
        }

        private void MenuItem2_Click(object sender, EventArgs e) {
            SystemAccess.AccessOK("SYSTEMDATA", this);
        }

        private void obiPeriodGroups_Click(object sender, EventArgs e) {
            CreateReport(typeof(THiresDuringPeriodReport), "Enter Date to View Hires", 
                "REPORTS");
        }

        private void obiPriceList_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("REPORTS", this))
            {
              TPriceListReport PriceListReport = new TPriceListReport(EcoSpace);
              PriceListReport.ShowPreview(); 
            }
        }

        private void obiPackageContents_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("REPORTS", this))
            {
              TPackageContentsReport PackageContentsReport = new TPackageContentsReport(EcoSpace);
              PackageContentsReport.ShowPreview(); 
            }
        }

        private void obiPeriodStock_Click(object sender, EventArgs e) {
            CreateReport(typeof(THiresDuringPeriodByStockReport), "Enter Date to View Hires", 
                "REPORTS");
        }

        private void obiCustomerClass_Click(object sender, EventArgs e) {
            if (SystemAccess.AccessOK("SYSTEMDATA", this)) {
                CreateForm(typeof(TfrmCustomerClasses), "Customer Classes");
            }
        }
        #endregion
        #region External Methods

        /// <summary>
        /// Check if running from the development folder
        /// </summary>
        /// <returns>True if the executable path contains the development folder name</returns>
        internal bool DevelopMode() {
            // True when the executable path contains the marker text; CheckRegistration then skips
            // the multi-user warning.
            return (Application.ExecutablePath.IndexOf("devuser") >= 0);
        }

        /// <summary>
        /// Check if PRACTICE Keyword on the command line, and set the 
        /// banner to Red as well as the title of the Form. All operations
        /// on the Database are actually performed in a different file
        /// </summary>
        internal void CheckIfPracticeVersion() {
            // Only the first argument is examined, upper-cased, so "practice" anywhere inside it
            // matches. Any match turns the bar red and marks the status panel.
            if (Elrevia.Delphi.Units.System.ParamStr(1).ToUpper().IndexOf("PRACTICE") > -1) {
                ProgramName = Application.ProductName + " PRACTICE";
                obMain.BackColor = Color.Red;
                sbPanel1.Text = "PRACTICE";
                PracticeVersion = true;
            }
            else {
                ProgramName = Application.ProductName;
                sbPanel1.Text = ProgramName;
                PracticeVersion = false;
            }
            this.Text = ProgramName;
        }

        /// <summary>
        /// Check Registration. Ask for 30 Day Trial for New Computers
        /// </summary>
        internal void CheckRegistration() {
            // Checks the same first argument as the other flags, so only one of CLIENT, PRACTICE
            // or SAVE is seen unless they are combined in that single argument.
            if (Elrevia.Delphi.Units.System.ParamStr(1).ToUpper().IndexOf("SAVE") > -1) 
                FSaveMapping = true;
            // The registration is bound to RegistrationData; Assign is called again after a
            // first-run registration so the data matches the new state.
            Registration = new TRegistration(RegistrationType.Client);
            RegistrationData = new TRegistrationData();
            Registration.Assign(RegistrationData);
            RegistrationData.PracticeVersion = PracticeVersion;
            RegistrationData.RunningInClientMode = IsClient;
            // The three import menu entries become visible only when the licence allows customer
            // imports.
            if (Registration.CustomerImports) {
                miImportCustomers.Visible = true;
                miImportMYOBCustomers.Visible = true;
                miImportIntoGroup.Visible = true;
            }
            try {
                // On a first run, registration starts as described in the messages below. If the
                // last run date is later than today and fewer than 31 days remain, for example
                // last run tomorrow with 10 days left, the data is treated as corrupt, reset, and
                // the form is closed.
                if (Registration.FirstTimeRun()) {
                  // A new client gets 7 days. The expiry must be set before RegisterJaldeNo
                  // stores it.
                  if (IsClient) //Set the registration to 7 days in client mode
                    Registration.RegistrationExpire = DateTime.Today.AddDays(7); 
                  Registration.RegisterJaldeNo();
                  Registration.Assign(RegistrationData);
                  if (IsClient) 
                    uUtilities.GraniteInfoBox("Welcome to JaldeNo.\r\nThis is the first time this client has run.\r\nYou have 7 Days to Register this Client.");
                  else
                    uUtilities.GraniteInfoBox("Welcome to JaldeNo.\r\nThis is the first time this software has run.\r\nA 30 day Trial Registration Will Commence from Today.");
                } else if (Registration.RegistrationLastRun > DateTime.Today &&
                           Registration.RegistrationDaysRemaining() < 31) {
                    uUtilities.GraniteErrorBox("Registration Data Corrupted.\r\n\r\nContact EvsaTo\r\nphone:  00 0000 0000\r\nemail:  support@vendor.example");
                    Registration.ResetRegistration();
                    Close();
                }
                else {
                    // The normal path records today as the last run, which the corruption test
                    // above compares against next time.
                    Registration.UpdateLastRunDate();
                }
                // Zero days remaining or a changed disk serial asks for a key. OK registers with
                // the entered key; anything else exits the application.
                if (Registration.RegistrationDaysRemaining() <= 0 || 
                    Registration.DiskSerialNumberMismatch()) {
                    //Registration Over, Obtain and use a key!
                    TRegistrationForm RegistrationForm = 
                        new TRegistrationForm(Registration);
                    if (RegistrationForm.ShowDialog(this) == DialogResult.OK) {
                        Registration.RegisterJaldeNo();
                    }
                    else
                        Application.Exit();
                }
                else if (Registration.RegistrationDaysRemaining() <= 7) {
                    //Almost time for Registration, Remind user
                    uUtilities.GraniteInfoBox("The Registration Only Has " + 
                        Registration.RegistrationDaysRemaining().ToString() +
                        " Days Remaining." +
                        "\r\n" + "\r\n" +
                        "Contact EvsaTo to Arrange Payment and a Registration Code");
                }
                // Only local mode warns when a multi-user licence is run single-user. The warning
                // is skipped in development, practice and save-mapping runs, and declining exits.
                if (!IsClient) {
                    if (Registration.MultiUser && !DevelopMode() && !PracticeVersion && !FSaveMapping) {
                        uUtilities.GraniteErrorBox("The Licence for this Computer is Multi-User\r\nBut the Application is Running in Single-User Mode");
                        if (!uUtilities.GraniteYesNoBox("Are You Sure You Want to Run in Single-User Mode?\r\nIf You Are Running a Server or Other Clients Data Loss Will Occur"))
                            Application.Exit();
                    }
                }
            }
            catch (Exception E) {
                // Any exception during these checks is only reported, and start-up then carries on
                // to the status text and the eco space.
                uUtilities.GraniteErrorBox("An Unexpected Error has Occured with the Registration\r\nPlease advise EvsaTo, Quoting the Following Message:\r\n\r\n" 
                    + E.Message);
            }

            // More than 60 days remaining counts as registered. Otherwise, with 20 days left, a
            // client shows "UNREGISTERED: 20 Days Remaining" and a local copy shows "TRIAL: 20
            // Days Remaining".
            if (Registration.RegistrationDaysRemaining() > 60)
                sbPanel4.Text = "Registered: " + Registration.UserCode;
            else if (IsClient)
                sbPanel4.Text = "UNREGISTERED: " + 
                    Registration.RegistrationDaysRemaining().ToString() + " Days Remaining";
            else
                sbPanel4.Text = "TRIAL: " +
                    Registration.RegistrationDaysRemaining().ToString() + " Days Remaining";
        }

        /// <summary>
        /// Creates an instance of the specified form in the main panel 
        /// (ecopanel), hiding other windows if already in existance
        /// </summary>
        /// <param name="aFormType">Form to Create</param>
        /// <param name="aCaption">Caption to display at top of Form</param>
        internal void CreateForm(Type aFormType, String aCaption) {

            // Walks every control in MainPanel. A frame of exactly the requested type, since a
            // subclass does not match, is shown and focused, while every other frame is hidden.
            // Controls that are not frames are left alone.
            IEnumerator ControlEnumerator = MainPanel.Controls.GetEnumerator();
            ControlEnumerator.Reset();
            Boolean FormExists = false;
            while (ControlEnumerator.MoveNext())
                if (ControlEnumerator.Current is TEcoFrame) {
                    if (((TEcoFrame)ControlEnumerator.Current).GetType() == aFormType) {
                        FormExists = true;
                        (ControlEnumerator.Current as TEcoFrame).Visible = true;
                        StatusText = (ControlEnumerator.Current as TEcoFrame).Name;
                        this.Text = ProgramName + " - " + aCaption;
                        this.ActiveControl = ControlEnumerator.Current as TEcoFrame;
                    }
                    else
                        (ControlEnumerator.Current as TEcoFrame).Hide();	
                }
            // Only when no frame of that type exists yet is a new one created, so each frame type
            // has at most one instance.
            if (!FormExists) {
                // The frame is built by reflection with the eco space as its only constructor
                // argument, so every type passed here needs such a constructor and must derive
                // from TEcoFrame.
                TEcoFrame NewFrame = 
                    (TEcoFrame)
                    Activator.CreateInstance(aFormType, new object[] {EcoSpace});
                NewFrame.Dock = DockStyle.Fill;
                // The hire frame is remembered so the group import can hand its new hire straight
                // to it.
                if (aFormType==typeof(TfrmHireMain))
                  FHireForm = (TfrmHireMain)NewFrame;
                MainPanel.Controls.Add(NewFrame);
                StatusText = NewFrame.Name;
                this.Text = ProgramName + " - " + aCaption;
                this.ActiveControl = NewFrame;
            }
        }

        /// <summary>
        /// Instigated by closing the customer import started from the miImportIntoGroup Menu.
        /// Passes the Hire record created by the import to the hire screen
        /// </summary>
        internal void ImportCustomerHire_Closed(object sender, EventArgs e) {
            // The sender is always the import form that registered this handler; its new hire
            // becomes the hire screen's current hire.
            Hire WithHire = ((TImportCustomers)sender).NewHire;
            FHireForm.CurrentHire = WithHire;
        }

        /// <summary>
        /// Creates and Runs a Report with given start and end dates
        /// </summary>
        /// <param name="aFormType">Report to Create</param>
        /// <param name="aCaption">Caption for Dialog</param>
        /// <param name="Access">Access Type Required</param>
        internal void CreateReport(Type aFormType, String aCaption, String Access) {
            // The access right is checked before the date dialog. The report type must derive from
            // TReportDatesBase and take the eco space as its only constructor argument.
            if(SystemAccess.AccessOK(Access, this)) {
                TReportDatesBase Report;
                TDateRangeDialog DateRangeDialog = new TDateRangeDialog(aCaption);
                if (DateRangeDialog.ShowDialog() == DialogResult.OK) {
                    Report = 
                        (TReportDatesBase) Activator.CreateInstance(aFormType, new object[] {EcoSpace});
                    Report.FStartDate = DateRangeDialog.StartDate;
                    Report.FEndDate   = DateRangeDialog.EndDate;
                    // Progress events go to OnProgressChanged, which does nothing unless
                    // FProgressDialog was created beforehand.
                    Report.ProgressChanged +=
                      new TReportProgressHandler (OnProgressChanged);      
                    // The data is gathered first, and the preview is shown only when the report
                    // marks itself OKToPrint. ProcessingComplete runs either way once dates were
                    // confirmed.
                    Report.ExecuteExpression();
                    if (Report.OKToPrint) 
                        Report.ShowPreview();
                    Report.ProcessingComplete();
                }
            }
        }

        /// <summary>
        /// Event Handler for monitoring progress while actually producing the report
        /// </summary>
        internal void OnProgressChanged (Object sender, TReportProgressEventArgs e) {
            if (FProgressDialog != null) { 
                //Just in Case Not Specified (eg if not retrieving sales figures)
                Application.DoEvents();
                // On completion the dialog is hidden, freed and cleared, so the next report starts
                // with no dialog unless one is created again.
                if (e.Complete) {
                    FProgressDialog.Visible = false;
                    Elrevia.Delphi.TObjectHelper.Free(FProgressDialog);
                    FProgressDialog = null;
                }
                else {
                    if (!FProgressDialog.Visible)
                        FProgressDialog.Show(this);
                    // The message is reassigned only when it changes, while the value is updated
                    // on every event.
                    if (e.ProgressMessage != FProgressDialog.ProgressMessage)
                        FProgressDialog.ProgressMessage = e.ProgressMessage;
                    FProgressDialog.ProgressValue = e.ProgressValue;
                }
            }
        }

        #endregion
        #region Constructor, Destructor, Public Methods

        /// <summary>
        /// Default constructor. Initializes the designer created elements and 
        /// any internal components
        /// </summary>
        public TfrmMain() {
            // Controls must exist first, because CheckIfPracticeVersion writes to the side bar and
            // status panel.
            InitializeComponent();
            this.Visible = false; //Load on Timer
            FSaveMapping = false;
            CheckIfPracticeVersion();
            if (Elrevia.Delphi.Units.System.ParamStr(1).ToUpper().IndexOf("CLIENT") > -1)
              IsClient = true;
            else
              IsClient = false;
            // Replaces the designer's placeholder version text with the application's product
            // version.
            sbPanel2.Text = Application.ProductVersion;
        }

        static TfrmMain() {
            // Forces frmMain's static constructor to run, so its static members are set up before
            // this form first uses them.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
        }

        #endregion

        public string GetStatusText() {
            // Panel index 2 is the spring-sized third panel, the one CreateForm fills with the
            // shown frame's name.
            return sbStatus.Panels[2].Text;
        }

        public void SetStatusText([In] String Value) {
            sbStatus.Panels[2].Text = Value;
        }

        [Browsable(false)]
        public IHireEcoSpace EcoSpace {
            get { return fEcoSpace; }
        }

        [Browsable(false)]
        public String StatusText {
            get { return GetStatusText(); }
            [param: In]
            set { SetStatusText(value); }
        }

        protected override void Dispose(bool disposing) {
            // Only managed disposal releases the component container; base disposal always runs
            // after it.
            if (disposing) {
                #region Cleanup
                if (components != null)
                    components.Dispose();
                #endregion
            }
            base.Dispose(disposing);
        }
    }
}
