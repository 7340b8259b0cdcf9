/*
 * Forces the class constructors of the Delphi system unit, the IHireEcoSpace unit and the
 * JaldeNoEcoSpace unit, then calls the empty Initialize. The JaldeNoEcoSpace unit in turn runs the
 * package units.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;


    public sealed class DocketBase
    {
        
        static DocketBase()
        {
            // Force class intialization of all units that define
            // Starter Methods for Class Constructors
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);

            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);

            Initialize();
        }

        public static void Initialize()
        {
        }
        
        private static class Globals
        {
            // ****** Globals ******

            private static TDocketBase TDocketBase;
        }
    }
}
