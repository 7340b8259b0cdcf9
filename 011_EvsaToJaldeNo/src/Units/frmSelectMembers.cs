/*
 * Runs the System unit, ECO dialog, ECO space, core class library, utilities and ECO form static
 * constructors in that order on first access. Payment and PaymentBondMethod reach this class
 * through their own chains.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco;

namespace EvsaTo.JaldeNo.Units
{
	public sealed class frmSelectMembers
	{
		static frmSelectMembers()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
			// uses EvsaTo.JaldeNo.EcoSpace.IHireEcoSpace;
			RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
			// uses CoreClassesUnit.CoreClassesUnit;
			RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.uUtilities;
			RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
			InitializeUnit();
		}
		
		/// <summary>
		/// Left empty; callers gain only the static-constructor side effect.
		/// </summary>
		public static void InitializeUnit()
		{}

		private static class TypeReferences
		{
			private static TfrmSelectMembers TfrmSelectMembers;
		}
	}
}
