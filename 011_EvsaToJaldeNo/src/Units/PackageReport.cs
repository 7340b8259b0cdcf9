/*
 * Readies eight types in order, then calls the empty Initialize, before PackageReport is first
 * used. PaymentsReport and PickupsReturnsReport list the same eight types in the same order.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;

    #region Units Realizations
    public sealed class PackageReport
    {
        static PackageReport()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            // ReportDatesBase is readied before ReportBase, which comes last in this list.
            RuntimeHelpers.RunClassConstructor(typeof(ReportDatesBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(OptionBox).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportBase).TypeHandle);
            // Runs after every listed type is ready.
            Initialize();
        }
        public static void Initialize()
        {
        }
        private static class Declarations
        {
            /// <summary>
            /// The field is typed TPackagesReport, spelled differently from the class name, and is
            /// private to the nested class.
            /// </summary>
            private static TPackagesReport TPackagesReport;
        }
    }
    #endregion 
}
