/*
 * On first use of LoadHireByGroupDialog, initialises the System unit, core classes, ECO dialog,
 * ECO space, main form, utilities and ECO form base in that order, then calls InitializeUnit.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco;

namespace EvsaTo.JaldeNo.Units
{
	public sealed class LoadHireByGroupDialog
	{
		static LoadHireByGroupDialog()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			// uses CoreClassesUnit.CoreClassesUnit;
			RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
			// EcoDialog follows the core class library here, whereas BondAllocations requests it
			// earlier. Swapping such lines changes which constructors have already run when each
			// later one starts.
			RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
			// uses EvsaTo.JaldeNo.EcoSpace.IHireEcoSpace;
			RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmMain;
			RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.uUtilities;
			RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
			InitializeUnit();
		}
		
		public static void InitializeUnit()
		{}

		private static class TypeReferences
		{
			private static TLoadHireByGroup TLoadHireByGroup;
		}
	}
}
