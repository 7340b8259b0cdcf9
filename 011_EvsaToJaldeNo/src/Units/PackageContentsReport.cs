/*
 * Runs the class constructors of six types, in the same order as PriceListReport lists them, then
 * the empty Initialize, before PackageContentsReport is used.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;

    #region Units Realizations
    public sealed class PackageContentsReport
    {
        static PackageContentsReport()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            // Called only after all six types are ready.
            Initialize();
        }
        public static void Initialize()
        {
        }
        /// <summary>
        /// Holds two fields, typed TPackageContentsReport and TPackageContents, that only this
        /// nested class can reach.
        /// </summary>
        private static class Declarations
        {
            private static TPackageContentsReport TPackageContentsReport;
            private static TPackageContents TPackageContents;
        }
    }
    #endregion 
}
