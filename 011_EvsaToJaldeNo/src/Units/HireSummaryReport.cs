/*
 * Readies ten types before HireSummaryReport is first used, running their class constructors top
 * to bottom and then the empty Initialize.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;

    #region Units Realizations
    public sealed class HireSummaryReport
    {
        static HireSummaryReport()
        {
            // If any listed class constructor throws, RunClassConstructor throws
            // TypeInitializationException. That aborts this constructor, and every later use of
            // HireSummaryReport throws again.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportDatesBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Country).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportBase).TypeHandle);
            // SystemDefaults comes last here, so any type listed above it cannot count on this
            // constructor having readied SystemDefaults first.
            RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        private static class Declarations
        {
            /// <summary>
            /// Typed THireSummaryReport and reachable only inside Declarations.
            /// </summary>
            private static THireSummaryReport THireSummaryReport;
        }
    }
    #endregion 
}
