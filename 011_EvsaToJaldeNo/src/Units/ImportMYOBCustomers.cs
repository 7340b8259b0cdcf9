/*
 * Readies six types, in the listed order, and then calls the empty Initialize before
 * ImportMYOBCustomers is first used.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;

    #region Units Realizations
    public sealed class ImportMYOBCustomers
    {
        static ImportMYOBCustomers()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            // If EcoWinForm is already initialized, this call returns at once.
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            // Runs after all six types are ready.
            Initialize();
        }
        public static void Initialize()
        {
        }
        private static class Declarations
        {
            /// <summary>
            /// Typed TImportMYOBCustomers and private to the nested class.
            /// </summary>
            private static TImportMYOBCustomers TImportMYOBCustomers;
        }
    }
    #endregion 
}
