/*
 * Forces a fixed start-up order on a set of screen, dialog and report types. Each sealed class has
 * a static constructor that calls RuntimeHelpers.RunClassConstructor on the types it depends on,
 * in the listed order, and then calls its own Initialize. The runtime runs a type initializer at
 * most once, so a dependency reached through several paths does its work only on the first
 * request, and later requests return at once. Several classes list other classes from this file,
 * so touching one of them, such as frmCategories, runs a whole tree of initializers depth first.
 * Each class also nests a private static Globals class holding private static fields named after
 * T-prefixed types.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using Elrevia.Delphi;
namespace EvsaTo.JaldeNo.Units
{
    /// <summary>
    /// Has no instance members. Its only work is the static constructor below, which runs once per
    /// application domain, either on first access to the class or when another class names it in
    /// RunClassConstructor.
    /// </summary>
    public sealed class CustomerClasses
    {
        /// <summary>
        /// An explicit static constructor means the runtime runs it right before the first access
        /// to a static member of this class, not at some earlier point of its choosing. So the
        /// order of the calls below is the order in which the listed types get initialized.
        /// </summary>
        static CustomerClasses()
        {
            // Elrevia.Delphi.Units.System is requested before any other type in every constructor
            // in this file. Whichever class is touched first therefore initializes it, and each
            // later request for it returns at once.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            // If any call here throws, the exception surfaces as a TypeInitializationException and
            // the remaining calls are skipped. The runtime does not retry a failed type
            // initializer, so every later use of CustomerClasses throws that same exception again.
            RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoDataFrame).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmNewCustomerClass).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoFrame).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            // Initialize is called only after every dependency above has been requested, so code
            // placed in it can use those types.
            Initialize();
        }
        /// <summary>
        /// An outside call to Initialize first triggers the static constructor, which itself calls
        /// Initialize. On that first call the body therefore runs twice, so anything added here has
        /// to tolerate running more than once.
        /// </summary>
        public static void Initialize()
        {
        }
        /// <summary>
        /// Nested types default to private access, and no RunClassConstructor list names this one,
        /// so its fields are reachable only from code inside Globals.
        /// </summary>
        static class Globals
        {
            /// <summary>
            /// Holds the default value of its type until something assigns it; Globals has no
            /// initializer or static constructor that sets it.
            /// </summary>
            private static TfrmCustomerClasses TfrmCustomerClasses;
        }
    }
    public sealed class CustomerLabels
    {
        static CustomerLabels()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            // JaldeNoEcoSpace is requested here ahead of IHireEcoSpace, the reverse of the order
            // in ReportDatesBase, EndOfSeasonReport and FindZkey. Which of the two is initialized
            // first depends on which class the program touches first.
            RuntimeHelpers.RunClassConstructor(typeof(JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            // LabelsBase is requested after both ecospace types, so its initializer runs with them
            // already set up, unless it was reached earlier by another path.
            RuntimeHelpers.RunClassConstructor(typeof(LabelsBase).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TCustomerLabels TCustomerLabels;
        }
    }
    public sealed class RichTextDialog
    {
        static RichTextDialog()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            // DateRangeDialog and CustomerList also request GraniteDialog. Whichever of these
            // classes is touched first does the work of initializing it, and the others find it
            // already done.
            RuntimeHelpers.RunClassConstructor(typeof(GraniteDialog).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TRichTextDialog TRichTextDialog;
        }
    }
    public sealed class CustomerList
    {
        /// <summary>
        /// Two classes from this file, CustomerLabels and RichTextDialog, are among the
        /// dependencies, so their constructors run nested inside this one, at the point where each
        /// is requested.
        /// </summary>
        static CustomerList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoFrame).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CategoryCheckList).TypeHandle);
            // For example, this call runs CustomerLabels' list. The system unit is already done
            // and returns at once, then JaldeNoEcoSpace runs, IHireEcoSpace is already done from
            // above, and LabelsBase runs. CustomerLabels.Initialize follows, and only then does
            // control come back here to request frmMain.
            RuntimeHelpers.RunClassConstructor(typeof(CustomerLabels).TypeHandle);
            // frmMain is requested by eight classes in this file; only the first of those
            // requests, whichever class makes it, runs its initializer.
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RichTextDialog).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Country).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            // By this point RichTextDialog has already requested GraniteDialog, so when this class
            // is touched first this call returns without running anything.
            RuntimeHelpers.RunClassConstructor(typeof(GraniteDialog).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TCustomerList TCustomerList;
        }
    }
    public sealed class DateRangeDialog
    {
        static DateRangeDialog()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GraniteDialog).TypeHandle);
            // uUtilities is requested after GraniteDialog, so the dialog type is set up first
            // whenever this class is the first to reach both.
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TDateRangeDialog TDateRangeDialog;
        }
    }
    public sealed class DINChartRowForm
    {
        static DINChartRowForm()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            // EcoDialog is requested right after the system unit, ahead of the ecospace and class
            // units that follow.
            RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            // SnowClassesUnit is requested before CoreClassesUnit here and in DINChartRows, while
            // FindCustomer asks for it only after the core and JaldeNo units.
            RuntimeHelpers.RunClassConstructor(typeof(SnowClassesUnit.Units.SnowClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TDINChartRowForm TDINChartRowForm;
        }
    }
    public sealed class DINChartRows
    {
        /// <summary>
        /// When this class is touched first, the DINChartRowForm request nests that form's whole
        /// list. The system unit, IHireEcoSpace and SnowClassesUnit are already done and return at
        /// once, while EcoDialog, CoreClassesUnit and EcoWinForm are new. Back here, only EcoFrame
        /// then does new work, and the final EcoWinForm request returns at once.
        /// </summary>
        static DINChartRows()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SnowClassesUnit.Units.SnowClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoDataFrame).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DINChartRowForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoFrame).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TDINChartRows TDINChartRows;
        }
    }
    public sealed class ReportDatesBase
    {
        static ReportDatesBase()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            // ReportBase is requested before JaldeNoEcoSpace, and EndOfSeasonReport depends on
            // this class, so that report inherits this order.
            RuntimeHelpers.RunClassConstructor(typeof(ReportBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TReportDatesBase TReportDatesBase;
        }
    }
    public sealed class EndOfSeasonReport
    {
        static EndOfSeasonReport()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            // Requesting ReportDatesBase here also initializes ReportBase and JaldeNoEcoSpace
            // through its own list. The later requests for those two types in this constructor
            // then return without doing anything.
            RuntimeHelpers.RunClassConstructor(typeof(ReportDatesBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportBase).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        /// <summary>
        /// This Globals holds four fields rather than one, each typed and named after a different
        /// T-prefixed type, all private to Globals and at their default values until assigned.
        /// </summary>
        static class Globals
        {
            private static THireQtySummary THireQtySummary;
            private static THireSummary THireSummary;
            private static TStockItemSummary TStockItemSummary;
            private static TEndOfSeasonReport TEndOfSeasonReport;
        }
    }
    public sealed class FileCheck
    {
        static FileCheck()
        {
            // Requests only the system unit, so touching FileCheck initializes nothing else from
            // this file.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TFileCheck TFileCheck;
        }
    }
    public sealed class FindZkey
    {
        static FindZkey()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            // FinanceClassesUnit is requested only by this class in the whole file, so this is the
            // one path here that initializes it.
            RuntimeHelpers.RunClassConstructor(typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TFindZkey TFindZkey;
        }
    }
    public sealed class frmNewCategory
    {
        static frmNewCategory()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            // SystemDefaults comes last, after EcoWinForm. The same type is also requested by
            // CustomerList, frmNewPrice, frmCategories, FindCustomer and frmNewCustomer.
            RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TfrmNewCategory TfrmNewCategory;
        }
    }
    public sealed class DisplayOrder
    {
        /// <summary>
        /// Depends on no other class from this file. CategoryDisplayOrder requests it, so it is
        /// usually reached through that class.
        /// </summary>
        static DisplayOrder()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TDisplayOrder TDisplayOrder;
        }
    }
    public sealed class CategoryDisplayOrder
    {
        static CategoryDisplayOrder()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            // Running DisplayOrder here also initializes EcoDialog and EcoWinForm, so the
            // EcoWinForm and EcoDialog requests after it return immediately.
            RuntimeHelpers.RunClassConstructor(typeof(DisplayOrder).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TCategoryDisplayOrder TCategoryDisplayOrder;
        }
    }
    public sealed class ExtraDayRateForm
    {
        /// <summary>
        /// Both frmNewPrice and frmCategories request this class. Under frmCategories it is reached
        /// first, and frmNewPrice's later request for it is a no-op.
        /// </summary>
        static ExtraDayRateForm()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TExtraDayRateForm TExtraDayRateForm;
        }
    }
    public sealed class frmNewPeriod
    {
        /// <summary>
        /// Requested by both PricingPeriods and frmPricingPeriods; only the first of those two
        /// requests runs this list.
        /// </summary>
        static frmNewPeriod()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TfrmNewPeriod TfrmNewPeriod;
        }
    }
    public sealed class PricingPeriods
    {
        static PricingPeriods()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            // DataForm is requested only here and in frmAdditionalNumbers, in each case ahead of
            // the frame and form types.
            RuntimeHelpers.RunClassConstructor(typeof(DataForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoDataFrame).TypeHandle);
            // Runs frmNewPeriod's list nested at this point. Of that list, only EcoDialog, and
            // EcoWinForm if not yet set up, can still be new here.
            RuntimeHelpers.RunClassConstructor(typeof(frmNewPeriod).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoFrame).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TPricingPeriods TPricingPeriods;
        }
    }
    public sealed class frmPricingPeriods
    {
        static frmPricingPeriods()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            // EcoWinForm is requested before PricingPeriods, so PricingPeriods' own later request
            // for it returns at once. PricingPeriods in turn initializes frmNewPeriod and
            // EcoDataFrame, so the two requests after it do nothing new.
            RuntimeHelpers.RunClassConstructor(typeof(PricingPeriods).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmNewPeriod).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoDataFrame).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TfrmPricingPeriods TfrmPricingPeriods;
        }
    }
    public sealed class frmNewPrice
    {
        static frmNewPrice()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            // ExtraDayRateForm and then frmPricingPeriods are initialized nested here, and
            // frmPricingPeriods itself pulls in PricingPeriods and frmNewPeriod. Touching
            // frmNewPrice alone therefore runs four constructors from this file before its own
            // Initialize.
            RuntimeHelpers.RunClassConstructor(typeof(ExtraDayRateForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmPricingPeriods).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TfrmNewPrice TfrmNewPrice;
        }
    }
    public sealed class InAdditionToPackageRateForm
    {
        static InAdditionToPackageRateForm()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            // JaldeNoEcoSpace comes after CoreClassesUnit here, the same relative order
            // FindCustomer and frmNewCustomer use.
            RuntimeHelpers.RunClassConstructor(typeof(JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TInAdditionToPackageRateForm TInAdditionToPackageRateForm;
        }
    }
    public sealed class frmCategories
    {
        /// <summary>
        /// Touching this class runs the deepest tree in the file. frmNewCategory,
        /// CategoryDisplayOrder with DisplayOrder, and ExtraDayRateForm run in turn. frmNewPrice
        /// follows, with frmPricingPeriods, PricingPeriods and frmNewPeriod beneath it, and then
        /// InAdditionToPackageRateForm. Only after all of them does frmCategories.Initialize run.
        /// </summary>
        static frmCategories()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoDataFrame).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmNewCategory).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CategoryDisplayOrder).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ExtraDayRateForm).TypeHandle);
            // ExtraDayRateForm was finished by the previous request, so when frmNewPrice asks for
            // it again inside this call, that request returns immediately.
            RuntimeHelpers.RunClassConstructor(typeof(frmNewPrice).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(InAdditionToPackageRateForm).TypeHandle);
            // SystemAccess is requested only by this class in the file.
            RuntimeHelpers.RunClassConstructor(typeof(SystemAccess).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoFrame).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TfrmCategories TfrmCategories;
        }
    }
    public sealed class AutocompleteTextBox
    {
        /// <summary>
        /// Like Location and FileCheck, this class needs only the system unit before its own
        /// Initialize.
        /// </summary>
        static AutocompleteTextBox()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TAutoCompleteTextBox TAutoCompleteTextBox;
        }
    }
    public sealed class Location
    {
        static Location()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TLocation TLocation;
        }
    }
    public sealed class AutocompleteSuburbTextBox
    {
        static AutocompleteSuburbTextBox()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            // Location, a class from this file, is initialized nested here, so any setup it needs
            // is in place before this class's Initialize.
            RuntimeHelpers.RunClassConstructor(typeof(Location).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TAutoCompleteSuburbTextBox TAutoCompleteSuburbTextBox;
        }
    }
    public sealed class FindCustomer
    {
        static FindCustomer()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
            // frmNewCustomer requests FindCustomer in its own list, so the two classes depend on
            // each other. If FindCustomer is touched first, this call runs frmNewCustomer's
            // constructor, and its request for FindCustomer finds that initializer already running
            // on the same thread and returns without waiting. frmNewCustomer then finishes before
            // the rest of this list has run.
            RuntimeHelpers.RunClassConstructor(typeof(frmNewCustomer).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SnowClassesUnit.Units.SnowClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TFindCustomer TFindCustomer;
        }
    }
    public sealed class frmNewCustomer
    {
        static frmNewCustomer()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            // Both autocomplete classes are requested here. The suburb one also brings in
            // Location, so this single constructor can run three classes from this file.
            RuntimeHelpers.RunClassConstructor(typeof(AutocompleteTextBox).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AutocompleteSuburbTextBox).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Country).TypeHandle);
            // This is the point where the two classes meet in the other order. When frmNewCustomer
            // is touched first, FindCustomer's constructor runs fully at this point, and its
            // request for frmNewCustomer returns at once because that initializer is already in
            // progress.
            RuntimeHelpers.RunClassConstructor(typeof(FindCustomer).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TfrmNewCustomer TfrmNewCustomer;
        }
    }
    public sealed class frmNewAdditionalNumber
    {
        static frmNewAdditionalNumber()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            // frmMain follows the ecospace and core units here, as in the other dialog classes
            // that request it.
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TfrmNewAdditionalNumber TfrmNewAdditionalNumber;
        }
    }
    public sealed class frmAdditionalNumbers
    {
        static frmAdditionalNumbers()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataForm).TypeHandle);
            // frmNewAdditionalNumber is initialized nested here, after DataForm, so both are in
            // place before this class's Initialize runs.
            RuntimeHelpers.RunClassConstructor(typeof(frmNewAdditionalNumber).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        static class Globals
        {
            private static TfrmAdditionalNumbers TfrmAdditionalNumbers;
        }
    }
}
