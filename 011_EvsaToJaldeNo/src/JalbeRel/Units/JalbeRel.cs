/*
 * Makes sure the class constructor of Elrevia.Delphi.Units.System has run before anything in
 * JalbeRel is used. Initialize is empty, so start-up does nothing more here.
 */
namespace JalbeRel.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;

    #region Units Realizations
    public sealed class JalbeRel
    {
        static JalbeRel()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        private static class Declarations
        {
            /// <summary>
            /// The field is typed TGraniteZip and sits in a private nested class, so only
            /// Declarations itself can reach it.
            /// </summary>
            private static TGraniteZip TGraniteZip;
        }
    }
    #endregion 
}
