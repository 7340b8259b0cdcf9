/*
 * Runs the class constructors of eleven types in order, then the empty Initialize. PickingList
 * runs this constructor, so a first use of PickingList also readies these types.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;

    #region Units Realizations
    public sealed class PickingListReport
    {
        static PickingListReport()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            // ReportDatesBase is readied here, which is why PickingList's own later call for
            // ReportDatesBase returns at once.
            RuntimeHelpers.RunClassConstructor(typeof(ReportDatesBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            // The global:: prefix resolves the name from the root namespace, so nothing in scope
            // here can capture it.
            RuntimeHelpers.RunClassConstructor(typeof(global::SnowClassesUnit.Units.SnowClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Country).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
            // Runs after all eleven types are ready.
            Initialize();
        }
        public static void Initialize()
        {
        }
        private static class Declarations
        {
            /// <summary>
            /// Typed TPickingListReport and private to the nested class.
            /// </summary>
            private static TPickingListReport TPickingListReport;
        }
    }
    #endregion 
}
