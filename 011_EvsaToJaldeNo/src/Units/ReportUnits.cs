using System.Runtime.CompilerServices;

using Elrevia.Delphi;
namespace EvsaTo.JaldeNo.Units
{
    // The report units, moved here from Units/System.cs and Units/Units.cs so that they build with the reports.
    public sealed class ReportDatesBase
    {
        static ReportDatesBase()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            // The report base is run before the ECO space unit. Report base start-up must not need
            // the ECO space unit to be initialised already.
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
            // Running ReportDatesBase here already runs ReportBase and the ECO space unit. The
            // later calls for those types do nothing because each static constructor runs only
            // once.
            RuntimeHelpers.RunClassConstructor(typeof(ReportDatesBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            // By this point ReportBase has already been run through ReportDatesBase, so this call
            // has no effect. It keeps the dependency visible if ReportDatesBase stops depending on
            // it.
            RuntimeHelpers.RunClassConstructor(typeof(ReportBase).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        /// <summary>
        /// This unit holds four unit-level variables, one for each report type in the unit.
        /// </summary>
        static class Globals
        {
            private static THireQtySummary THireQtySummary;
            private static THireSummary THireSummary;
            private static TStockItemSummary TStockItemSummary;
            private static TEndOfSeasonReport TEndOfSeasonReport;
        }
    }
    /// <summary>
    /// Same private, static, null-until-assigned rules apply to this report's slot.
    /// </summary>
    public sealed class HiresDueBackReport {

        private static class Globals {
            private static THiresDueBackReport THiresDueBackReport;
        }
    }
}
