/*
 * Readies ten other types before FindHire is first used: its static constructor runs their class
 * constructors in the listed order and then calls the empty Initialize.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;
    using Elrevia.Eco.Services;

    #region Units Realizations
    public sealed class FindHire
    {
        static FindHire()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            // Each call finishes that type's static set-up before the next line starts. If the
            // type is already initialized, the call returns at once, so the listed order only
            // decides which constructor runs first.
            RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FindCustomer).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
            // Called last, once every listed type is ready. A first outside call to Initialize
            // triggers this constructor, so the body runs once here and once more for that outside
            // call.
            Initialize();
        }
        public static void Initialize()
        {
        }
        private static class Declarations
        {
            /// <summary>
            /// Typed TFindHire and private to the nested class.
            /// </summary>
            private static TFindHire TFindHire;
        }
    }
    #endregion 
}
