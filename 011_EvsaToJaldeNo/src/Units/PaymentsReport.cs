/*
 * Runs eight class constructors top to bottom, then the empty Initialize, so those types are ready
 * before PaymentsReport is used.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;

    #region Units Realizations
    public sealed class PaymentsReport
    {
        static PaymentsReport()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportDatesBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            // OptionBox is readied here. For a type already initialized by another unit, the call
            // returns at once.
            RuntimeHelpers.RunClassConstructor(typeof(OptionBox).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportBase).TypeHandle);
            // A first outside call to Initialize triggers this constructor, which calls Initialize
            // itself before that outside call proceeds.
            Initialize();
        }
        public static void Initialize()
        {
        }
        private static class Declarations
        {
            /// <summary>
            /// Typed TPaymentsReport and private to the nested class.
            /// </summary>
            private static TPaymentsReport TPaymentsReport;
        }
    }
    #endregion 
}
