/*
 * Runs the class constructors of nine types in order, then the empty Initialize, so they are ready
 * before HiresDuringPeriodByStockReport is used.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;

    #region Units Realizations
    public sealed class HiresDuringPeriodByStockReport
    {
        /// <summary>
        /// The runtime runs this body at most once. A second thread that touches the class while it
        /// is running waits until it finishes.
        /// </summary>
        static HiresDuringPeriodByStockReport()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportDatesBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(OptionBox).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            // ReportBase is readied after ReportDatesBase in this list. The same order appears in
            // several sibling units.
            RuntimeHelpers.RunClassConstructor(typeof(ReportBase).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        private static class Declarations
        {
            /// <summary>
            /// Typed THiresDuringPeriodByStockReport and private to the nested class.
            /// </summary>
            private static THiresDuringPeriodByStockReport THiresDuringPeriodByStockReport;
        }
    }
    #endregion 
}
