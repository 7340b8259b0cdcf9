/*
 * Runs the static constructors of the System unit, the finance and core class libraries, the ECO
 * space, the ECO dialog base, the JaldeNo ECO space, the member-selection form, utilities and the
 * ECO form base. They run in that order the first time PaymentBondMethod is used.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco;

namespace EvsaTo.JaldeNo.Units
{
	public sealed class PaymentBondMethod
	{
		static PaymentBondMethod()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			// uses FinanceClassesUnit.FinanceClassesUnit;
			RuntimeHelpers.RunClassConstructor(typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
			// uses CoreClassesUnit.CoreClassesUnit;
			RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
			// uses EvsaTo.JaldeNo.EcoSpace.IHireEcoSpace;
			RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
			// The ECO space, core library and ECO dialog run before frmSelectMembers further down.
			// frmSelectMembers also requests these itself, so they have already finished when its
			// constructor starts from here.
			RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
			// uses JaldeNoEcoSpace.JaldeNoEcoSpace;
			RuntimeHelpers.RunClassConstructor(typeof(JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmSelectMembers;
			RuntimeHelpers.RunClassConstructor(typeof(frmSelectMembers).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.uUtilities;
			RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
			InitializeUnit();
		}
		
		public static void InitializeUnit()
		{}

		private static class TypeReferences
		{
			private static TPaymentBondMethod TPaymentBondMethod;
		}
	}
}
