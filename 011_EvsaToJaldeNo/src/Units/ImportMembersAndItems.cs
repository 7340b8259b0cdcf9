/*
 * Runs the class constructors of fourteen types, the longest list among these units, and then the
 * empty Initialize. frmNewHire lists this class, so a first use of frmNewHire readies it too.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;

    #region Units Realizations
    public sealed class ImportMembersAndItems
    {
        static ImportMembersAndItems()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            // EcoDialog is readied second here, ahead of uUtilities. Each call completes before
            // the next one starts.
            RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::SnowClassesUnit.Units.SnowClassesUnit).TypeHandle);
            // Three form types are readied back to back. Each returns at once if an earlier
            // constructor has already initialized it.
            RuntimeHelpers.RunClassConstructor(typeof(frmNewCustomer).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmNewSkier).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmNewBoarder).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SuitDetailsForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            // If this or any earlier call throws, the TypeInitializationException ends this
            // constructor and marks ImportMembersAndItems as failed for all later uses.
            RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        private static class Declarations
        {
            /// <summary>
            /// Typed TImportMembersAndItems and private to the nested class.
            /// </summary>
            private static TImportMembersAndItems TImportMembersAndItems;
        }
    }
    #endregion 
}
