/*
 * Runs the class constructors of eight types in order, then the empty Initialize, before
 * ImportCustomers is first used.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;

    #region Units Realizations
    public sealed class ImportCustomers
    {
        static ImportCustomers()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            // The global:: prefix makes the name bind from the root namespace and not from
            // anything in scope here.
            RuntimeHelpers.RunClassConstructor(typeof(global::SnowClassesUnit.Units.SnowClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            // frmNewHire's own constructor runs those of FindHire and ImportMembersAndItems, so
            // this one call readies all three before uUtilities is reached.
            RuntimeHelpers.RunClassConstructor(typeof(frmNewHire).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        private static class Declarations
        {
            /// <summary>
            /// Typed TImportCustomers and private to the nested class.
            /// </summary>
            private static TImportCustomers TImportCustomers;
        }
    }
    #endregion 
}
