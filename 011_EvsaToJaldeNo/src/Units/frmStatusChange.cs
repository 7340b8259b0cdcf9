/*
 * Initialises the dependencies of frmStatusChange in order: the System unit, the staff-aware ECO
 * dialog, utilities, ECO space, core classes, the bond allocation and bond method units, and the
 * size prompt, comments and main forms. The ECO form and dialog bases and the system defaults
 * follow, then InitializeUnit.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco;

namespace EvsaTo.JaldeNo.Units
{
	public sealed class frmStatusChange
	{
		static frmStatusChange()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			// BondAllocations and PaymentBondMethod, further down, pull in their own chains.
			// Through them the finance classes and frmSelectMembers are initialised here too,
			// although this constructor does not list them.
			RuntimeHelpers.RunClassConstructor(typeof(EcoDialogWithStaff).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.uUtilities;
			RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
			// uses EvsaTo.JaldeNo.EcoSpace.IHireEcoSpace;
			RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
			// uses CoreClassesUnit.CoreClassesUnit;
			RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.BondAllocations;
			RuntimeHelpers.RunClassConstructor(typeof(BondAllocations).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.PaymentBondMethod;
			RuntimeHelpers.RunClassConstructor(typeof(PaymentBondMethod).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.AskSize;
			RuntimeHelpers.RunClassConstructor(typeof(AskSize).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmComments;
			RuntimeHelpers.RunClassConstructor(typeof(frmComments).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmMain;
			RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
			InitializeUnit();
		}
		
		public static void InitializeUnit()
		{}

		private static class TypeReferences
		{
			private static TfrmStatusChange TfrmStatusChange;
		}
	}
}
