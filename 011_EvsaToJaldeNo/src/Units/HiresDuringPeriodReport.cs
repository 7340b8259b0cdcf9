/*
 * Before HiresDuringPeriodReport is first used, runs the class constructors of eleven types in the
 * listed order, then the empty Initialize.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;

    #region Units Realizations
    public sealed class HiresDuringPeriodReport
    {
        static HiresDuringPeriodReport()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            // Runs third, after System and IHireEcoSpace, so both are already initialized when
            // HiresDueBackReport's own static set-up starts.
            RuntimeHelpers.RunClassConstructor(typeof(HiresDueBackReport).TypeHandle);
            // The global:: prefix resolves the name from the root namespace, so a same-named type
            // or namespace in scope here cannot capture it.
            RuntimeHelpers.RunClassConstructor(typeof(global::JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(OptionBox).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Country).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportDatesBase).TypeHandle);
            // Last of the eleven; any exception from it surfaces as TypeInitializationException
            // out of this constructor.
            RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        private static class Declarations
        {
            /// <summary>
            /// Typed THiresDuringPeriodReport and private to the nested class.
            /// </summary>
            private static THiresDuringPeriodReport THiresDuringPeriodReport;
        }
    }
    #endregion 
}
