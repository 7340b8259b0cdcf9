/*
 * Readies eight types top to bottom, then calls the empty Initialize, before PickupsReturnsReport
 * is first used. The list and order match PackageReport's exactly.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;

    #region Units Realizations
    public sealed class PickupsReturnsReport
    {
        static PickupsReturnsReport()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportDatesBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(OptionBox).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            // An exception from this or any earlier call surfaces as TypeInitializationException
            // and leaves the class unusable after that.
            RuntimeHelpers.RunClassConstructor(typeof(ReportBase).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        /// <summary>
        /// Holds two fields, typed THourSummary and TPickupsReturnsReport, private to the nested
        /// class.
        /// </summary>
        private static class Declarations
        {
            private static THourSummary THourSummary;
            private static TPickupsReturnsReport TPickupsReturnsReport;
        }
    }
    #endregion 
}
