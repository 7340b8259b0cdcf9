/*
 * Forces the class constructors of the Delphi system unit, the four package units and the
 * IHireEcoSpace unit in that order, then calls Initialize, which is empty. The DocketBase and
 * EcoFrame class constructors run this one, so these units are ready before their own Initialize.
 */
namespace JaldeNoEcoSpace.Units
{
    using System.Runtime.CompilerServices;

    
	public sealed class JaldeNoEcoSpace 
	{
		
		static JaldeNoEcoSpace()
		{
			// Force class intialization of all units that define
            // Starter Methods for Class Constructors
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SnowClassesUnit.Units.SnowClassesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(InventoryClassesUnit.Units.InventoryClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.IHireEcoSpace).TypeHandle);
            
            Initialize();
		}

		public static void Initialize()
        {
        }

        private static class Globals
        {
            // ****** Globals ******

            private static TJaldeNoEcoSpace TJaldeNoEcoSpace;
        }
	}
}
