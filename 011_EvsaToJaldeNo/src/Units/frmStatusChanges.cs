/*
 * Triggers, in order, the System unit, ECO space, core class library, ECO dialog and ECO form
 * static constructors the first time frmStatusChanges is used, then calls its empty
 * InitializeUnit.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco;

namespace EvsaTo.JaldeNo.Units
{
	public sealed class frmStatusChanges
	{
		static frmStatusChanges()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			// uses EvsaTo.JaldeNo.EcoSpace.IHireEcoSpace;
			RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
			// uses CoreClassesUnit.CoreClassesUnit;
			RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
			// Here the ECO bases follow the data units, the reverse of frmSelectMembers, which
			// requests EcoDialog before the ECO space.
			RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
			InitializeUnit();
		}
		
		public static void InitializeUnit()
		{}

		private static class TypeReferences
		{
			private static TfrmStatusChanges TfrmStatusChanges;
		}
	}
}
