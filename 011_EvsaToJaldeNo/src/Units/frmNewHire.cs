/*
 * Readies twelve types in order, including the FindHire and ImportMembersAndItems units, then
 * calls the empty Initialize. ImportCustomers lists frmNewHire, so its first use readies
 * everything here as well.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;

    #region Units Realizations
    public sealed class frmNewHire
    {
        static frmNewHire()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AutocompleteTextBox).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoDialogWithStaff).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            // FindHire's own list already readies EcoDialog, EcoWinForm, SystemDefaults,
            // uUtilities and frmMain. By the time the lines below reach those types, the calls
            // return at once.
            RuntimeHelpers.RunClassConstructor(typeof(FindHire).TypeHandle);
            // ImportMembersAndItems adds its fourteen types. Any not yet initialized are readied
            // here, before frmMain.
            RuntimeHelpers.RunClassConstructor(typeof(ImportMembersAndItems).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
            // Runs only after all twelve types, and those they pull in, are ready.
            Initialize();
        }
        public static void Initialize()
        {
        }
        private static class Declarations
        {
            /// <summary>
            /// Typed TfrmNewHire and private to the nested class.
            /// </summary>
            private static TfrmNewHire TfrmNewHire;
        }
    }
    #endregion 
}
