/*
 * On first access to BondAllocations, runs the static constructors of the runtime System unit, the
 * ECO dialog and form bases, and this program's utility, ECO space, core and finance class-library
 * and main-form types, in the listed order, and then calls InitializeUnit.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco;

namespace EvsaTo.JaldeNo.Units
{
	public sealed class BondAllocations
	{
		static BondAllocations()
		{
			// RunClassConstructor does nothing more than a check for a type whose static
			// constructor has already run, so the same dependency can be requested from many
			// units.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.uUtilities;
			RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
			// uses EvsaTo.JaldeNo.EcoSpace.IHireEcoSpace;
			RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
			// uses CoreClassesUnit.CoreClassesUnit;
			RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
			// uses FinanceClassesUnit.FinanceClassesUnit;
			RuntimeHelpers.RunClassConstructor(typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmMain;
			RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
			InitializeUnit();
		}
		
		public static void InitializeUnit()
		{}

		private static class TypeReferences
		{
			private static TBondAllocations TBondAllocations;
		}
	}
}
