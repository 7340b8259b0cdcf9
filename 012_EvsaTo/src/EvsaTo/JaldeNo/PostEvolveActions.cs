/*
 * Forces the static constructors of the Delphi system unit, uUtilities, IHireEcoSpace and the
 * Core, Finance and Inventory class units to run, in that order, before PostEvolveActions is used;
 * the class itself holds no data.
 */
using System.Runtime.CompilerServices;
using SnowClassesUnit;
using Elrevia.Eco.Services;
using InventoryClassesUnit;
using FinanceClassesUnit;
using EvsaTo.JaldeNo;
using Elrevia.Delphi;
using EvsaTo.JaldeNo.Units;
using CoreClassesUnit;

namespace EvsaTo.JaldeNo
{
	namespace Units
	{
		public sealed class PostEvolveActions
		{
			static PostEvolveActions()
			{
				// RunClassConstructor runs a type initializer at most once, so a unit already
				// initialized through another path is not run again here.
				RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(InventoryClassesUnit.Units.InventoryClassesUnit).TypeHandle);
				Dummy();
			}
			public static void Dummy()
			{
			}
		}
	}
}
