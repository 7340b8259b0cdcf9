/*
 * Readies six types, in the same order as PackageContentsReport, then calls the empty Initialize
 * before PriceListReport is first used.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;

    #region Units Realizations
    public sealed class PriceListReport
    {
        static PriceListReport()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            // ReportBase is readied third, right after IHireEcoSpace.
            RuntimeHelpers.RunClassConstructor(typeof(ReportBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            // Called last, once the six types are ready.
            Initialize();
        }
        public static void Initialize()
        {
        }
        private static class Declarations
        {
            /// <summary>
            /// Typed TPriceListReport and private to the nested class.
            /// </summary>
            private static TPriceListReport TPriceListReport;
        }
    }
    #endregion 
}
