/*
 * Initialises, on first access to Payment, the units its payment types depend on. These are the
 * staff-aware dialog base, utilities, member selection, bond method and bond allocation, ECO
 * spaces, class libraries, docket and agreement printing, the main form, access checks and
 * defaults. Because BondAllocations and PaymentBondMethod are run from here, their own dependency
 * chains also run, nested inside this constructor.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Data.Provider;
using Elrevia.Delphi;
using Elrevia.Eco;

namespace EvsaTo.JaldeNo.Units
{
	public sealed class Payment
	{
		static Payment()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			// EcoDialogWithStaff is the first ECO base requested here, while EcoDialog is
			// requested directly only near the end. Anything EcoDialogWithStaff needs from
			// EcoDialog has to be triggered by its own static constructor.
			RuntimeHelpers.RunClassConstructor(typeof(EcoDialogWithStaff).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.uUtilities;
			RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmSelectMembers;
			RuntimeHelpers.RunClassConstructor(typeof(frmSelectMembers).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.PaymentBondMethod;
			RuntimeHelpers.RunClassConstructor(typeof(PaymentBondMethod).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.BondAllocations;
			RuntimeHelpers.RunClassConstructor(typeof(BondAllocations).TypeHandle);
			// uses EvsaTo.JaldeNo.EcoSpace.IHireEcoSpace;
			RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
			// uses CoreClassesUnit.CoreClassesUnit;
			RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
			// uses FinanceClassesUnit.FinanceClassesUnit;
			RuntimeHelpers.RunClassConstructor(typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
			// uses JaldeNoEcoSpace.JaldeNoEcoSpace;
			RuntimeHelpers.RunClassConstructor(typeof(JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.DocketPrinter;
			RuntimeHelpers.RunClassConstructor(typeof(DocketPrinter).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmMain;
			RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.AgreementPrinter;
			RuntimeHelpers.RunClassConstructor(typeof(AgreementPrinter).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.SystemAccess;
			RuntimeHelpers.RunClassConstructor(typeof(SystemAccess).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
			InitializeUnit();
		}
		
		/// <summary>
		/// Empty; a call to it from elsewhere only guarantees that the static constructor, and so
		/// the whole chain above, has completed.
		/// </summary>
		public static void InitializeUnit()
		{}

		private static class TypeReferences
		{
			private static TfrmPayment TfrmPayment;
			private static TPayment TPayment;
			private static TMemberPayment TMemberPayment;
		}
	}
}
