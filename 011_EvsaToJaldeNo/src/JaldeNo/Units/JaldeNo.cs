/*
 * Starts the program. Before Main can run, this class's static constructor forces the static
 * initialization of the runtime support unit and a long list of unit classes, one at a time in the
 * fixed order listed. Main then builds a named single-instance guard and checks it. If another
 * instance exists, Main calls RaiseOtherProcess and exits. Otherwise it shows a splash screen,
 * configures an exception handler, runs the main form's message loop and disposes the guard once
 * that loop ends. The command line is searched, without regard to case, for two flags: PRACTICE
 * and FORMAL.
 */
#pragma warning disable 414

namespace JaldeNo.Units {

    /// <summary>
    /// Has no instance members and is used only through its static constructor and Main.
    /// </summary>
    public sealed class JaldeNo {
        
        /// <summary>
        /// Runs once, just before Main, because Main is a static member of this class and the class
        /// declares an explicit static constructor. Each RunClassConstructor call runs that type's
        /// static constructor at that point, or does nothing if it has already run, for instance
        /// because an earlier unit's initializer touched the type. The list therefore fixes the
        /// order in which units initialize; a unit left off it would instead initialize lazily on
        /// first use. If any initializer throws, the exception surfaces as a
        /// TypeInitializationException, this constructor fails and Main never starts.
        /// </summary>
        static JaldeNo() {
            // The runtime support unit goes first, ahead of every unit after it, so it is
            // initialized before any of them and before Main calls its ParamStr.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Delphi.Units.System).TypeHandle);
            // JaldeNoEcoSpace is initialized right after the runtime and before any form unit. The
            // other eco-space unit, JaldeNoClientEcoSpace, comes much further down.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            // Form units begin here with frmMain, although Main only creates the main form after
            // this whole list has run.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmMain).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.DataForm).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmCustomers).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmStaff).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmStock).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmCategories).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.AboutBox).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.EcoDialog).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.EcoWinForm).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmNewItem).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmNewStock).TypeHandle);
            // GraniteDialog is the unit named in TGraniteDialog's TUnitNameAttribute. It
            // initializes long before DateRangeDialog, the unit named for TDateRangeDialog, which
            // derives from TGraniteDialog.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.GraniteDialog).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmNewCategory).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmNewStaff).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmNewCustomer).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmNewPrice).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmPricingPeriods).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmNewPeriod).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmHireMain).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmNewHire).TypeHandle);
            // uUtilities is the unit named in StockType's TUnitNameAttribute.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.uUtilities).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.FindCustomer).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmAddHireItem).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.EcoDataFrame).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.EcoFrame).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmTenders).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmNewTender).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmBarcodes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmNewBarcode).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmComments).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmNewComment).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmAdditionalNumbers).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmNewAdditionalNumber).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.FindHire).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmStatusChange).TypeHandle);
            // The SplashScreen unit initializes here, before Main runs. Whatever its initializer
            // leaves in the static SplashForm field is later overwritten when Main assigns a new
            // splash form.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.SplashScreen).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmStatusChanges).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmNewBoarder).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmNewSkier).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.Payment).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmMemberSettings).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmChangePrice).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.HireLocation).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.PickingList).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmSelectMembers).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.frmNewPackage).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.CategoryCheckList).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.CustomerList).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.OptionBox).TypeHandle);
            // Registration is the unit named in RegistrationType's attribute, and RegistrationForm
            // follows it directly.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.Registration).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.RegistrationForm).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.BarcodeAddToPrint).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.MemberDetails).TypeHandle);
            // This unit sits in the Invisibles namespace rather than EvsaTo.JaldeNo.Units, yet it
            // falls in the middle of the list. By the time Main creates an
            // Invisibles.TExceptionHandler, this initializer has already run.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Invisibles.Units.ExceptionHandler).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.BondTypes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.BondTypeAddEdit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.PaymentBondMethod).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.StockItemSelector).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.StockInquiry).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.BondAllocations).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.StockTypeSelector).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.RetailStockAddEdit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.HintBox).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.SelectStaff).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.MemberPayments).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.ImportMembersAndItems).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.AskRetailPrice).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.AskSize).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.PricingPeriods).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.ImportCustomers).TypeHandle);
            // JaldeNoClientEcoSpace initializes here, well after JaldeNoEcoSpace and after every
            // form and report unit listed above it. Moving this line changes which of those units
            // it precedes.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::JaldeNoClientEcoSpace.Units.JaldeNoClientEcoSpace).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.ImportMYOBCustomers).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.EcoDialogWithStaff).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.ViewHires).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.StockMovements).TypeHandle);
            // SingleProgramInstance initializes here, so its static setup has finished before Main
            // builds its TSingleProgramInstance guard.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.SingleProgramInstance).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.SystemAccessSettings).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.PasswordDialog).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.AutocompleteTextBox).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.SystemAccess).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.RichTextDialog).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.DisplayOrder).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.CategoryDisplayOrder).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.StockItemDisplayOrder).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.FindZkey).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.SystemDefaults).TypeHandle);
            // JalbeRel comes from a namespace of its own, outside EvsaTo.JaldeNo.Units, and is
            // placed between SystemDefaults and LogSummary.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::JalbeRel.Units.JalbeRel).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.LogSummary).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.FileCheck).TypeHandle);
            // This is the IHireEcoSpace unit class in the Units namespace, the unit named in the
            // IHireEcoSpace interface's TUnitNameAttribute. It is a separate type from that
            // interface.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.IHireEcoSpace).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.HiresDueBackReport).TypeHandle);
            // ReportBase, the unit named in TReportProgressHandler's attribute, comes after
            // HiresDueBackReport. If a report unit's initializer touches ReportBase, it triggers
            // that initialization itself, and this line then does nothing.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.ReportBase).TypeHandle);
            // DateRangeDialog, named in TDateRangeDialog's attribute, is initialized here, well
            // after GraniteDialog.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.DateRangeDialog).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.HireSummaryReport).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.StockMovementReport).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.CustomerLabels).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.LabelsBase).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.EndOfSeasonReport).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.PickingListReport).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.StockTakeSheets).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.ZkeysReport).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.PickingListLabels).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.SystemDefaultsForm).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.Location).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.AutocompleteSuburbTextBox).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.BarcodeLabelReport).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.BarcodeReport).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.ExtraDayRateForm).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.DocketPrinter).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.StockMovementBarcodes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.DINChartRows).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.DINChartRowForm).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.ImageDialog).TypeHandle);
            // XkeyReport is the unit named in KeyReportType's TUnitNameAttribute.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.XkeyReport).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.AgreementPrinter).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.Country).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.DocketBase).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.PaymentsReport).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.PickupsReturnsReport).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.StockValuationReport).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.PackageReport).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.ReportDatesBase).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.PurchaseInterestList).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.HireDocket).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.ReferrerReport).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.InAdditionToPackageRateForm).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.StockCodeListing).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.SuitDetailsForm).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.PickingListCards).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.VersionInfo).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.PostEvolveActions).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.BarcodePrintMainForm).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.BarcodePrintGeneration).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.BarcodeStartDialog).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.HiresDuringPeriodReport).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.PriceListReport).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.PackageContentsReport).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.LoadHireByGroupDialog).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.LoadHireByStockBarcode).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.HiresDuringPeriodByStockReport).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.ProgressDialog).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.ImportSingleMemberAndItems).TypeHandle);
            // CustomerClasses is last. A unit added below it would initialize after all the others
            // but still before Main.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.Units.CustomerClasses).TypeHandle);
        }
        
        /// <summary>
        /// Marks the entry point as single-threaded apartment, which Windows Forms needs for
        /// features such as the clipboard and drag and drop. Main either stops early after finding
        /// another instance or runs the main form until it closes.
        /// </summary>
        [global::System.STAThreadAttribute]
        public static void Main() {
            // Switched on first, before the guard, the splash screen or any form is created.
            global::Elrevia.Eco.Windows.Forms.WinFormDequeuer.Active=true;
            // e is created and configured only within Main; nothing in Main passes it on
            // elsewhere.
            global::Invisibles.TExceptionHandler e;
            // o is the single-instance guard. On the path that runs the program, it is disposed
            // only after the main form's message loop ends.
            global::EvsaTo.JaldeNo.TSingleProgramInstance o;
            // ParamStr(1) is the first command-line argument. Upper-casing it and looking for a
            // substring makes the test both case-insensitive and loose, so "practice", "/Practice"
            // and "NOPRACTICE" all pick the practice name. Only the first argument is checked:
            // with the arguments "FORMAL PRACTICE", the normal name is used.
            if (global::Elrevia.Delphi.Units.System.ParamStr(1).ToUpper().IndexOf("PRACTICE")>-1){
                o = new global::EvsaTo.JaldeNo.TSingleProgramInstance("JaldeNoPractice");
            } else {
                // With no PRACTICE match, including when the first argument holds something else,
                // the guard gets the plain name.
                o = new global::EvsaTo.JaldeNo.TSingleProgramInstance("JaldeNo");
            }
            // When the guard reports that this is not the only instance, this copy calls
            // RaiseOtherProcess and then Application.Exit. No message loop has started yet, so
            // Main simply returns without showing a splash screen or any form.
            if (!(o.IsSingleInstance)){
                o.RaiseOtherProcess();
                global::System.Windows.Forms.Application.Exit();
            } else {
                // Unlike PRACTICE, FORMAL is searched for in both the first and second arguments.
                // So "practice formal" gives both the practice guard name and the FORMAL splash.
                // After Show, Update paints the splash at once, because Application.Run has not
                // yet started a message loop to paint it.
                if (global::Elrevia.Delphi.Units.System.ParamStr(1).ToUpper().IndexOf("FORMAL")>-1 || global::Elrevia.Delphi.Units.System.ParamStr(2).ToUpper().IndexOf("FORMAL")>-1){
                    // The splash form is kept in the static SplashScreen.SplashForm field rather
                    // than a local, so it stays reachable after Main moves past this block.
                    global::EvsaTo.JaldeNo.Units.SplashScreen.SplashForm = new global::EvsaTo.JaldeNo.TSplashScreen("FORMAL");
                } else {
                    global::EvsaTo.JaldeNo.Units.SplashScreen.SplashForm = new global::EvsaTo.JaldeNo.TSplashScreen();
                }
                ((global::System.Windows.Forms.Control)global::EvsaTo.JaldeNo.Units.SplashScreen.SplashForm).Show();
                ((global::System.Windows.Forms.Control)global::EvsaTo.JaldeNo.Units.SplashScreen.SplashForm).Update();
                // The exception handler is built after the splash appears and before the main form
                // exists. Its flags are set first, so LogToFile is already true when PurgeOldLogs
                // is called.
                e = new global::Invisibles.TExceptionHandler();
                e.ExitOnError=false;
                e.SimpleMessageBox=false;
                e.LogToFile=true;
                e.PurgeOldLogs();
                // Application.Run creates TfrmMain, shows it and blocks here until that form
                // closes; only then does Main continue.
                global::System.Windows.Forms.Application.Run((global::System.Windows.Forms.Form)(new global::EvsaTo.JaldeNo.TfrmMain()));
                // Disposing the guard only after the loop returns keeps it held for as long as the
                // main form is open.
                o.Dispose();
            }
        }
    }
}
