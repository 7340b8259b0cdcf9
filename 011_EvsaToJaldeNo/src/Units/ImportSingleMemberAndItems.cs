/*
 * Chains static initialisation for ImportSingleMemberAndItems. The System unit, the ECO dialog
 * base, utilities, the ECO space, the core, finance and snow class libraries, and the
 * new-customer, skier, boarder, main and suit-detail forms are each initialised in that order
 * before InitializeUnit runs.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo.Units
{
	public sealed class ImportSingleMemberAndItems
	{
		static ImportSingleMemberAndItems()
		{
			// If any of these static constructors throws, RunClassConstructor throws
			// TypeInitializationException and this constructor fails. ImportSingleMemberAndItems
			// then stays unusable for the rest of the process.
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
			// uses SnowClassesUnit.SnowClassesUnit;
			RuntimeHelpers.RunClassConstructor(typeof(SnowClassesUnit.Units.SnowClassesUnit).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmNewCustomer;
			RuntimeHelpers.RunClassConstructor(typeof(frmNewCustomer).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmNewSkier;
			RuntimeHelpers.RunClassConstructor(typeof(frmNewSkier).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmNewBoarder;
			RuntimeHelpers.RunClassConstructor(typeof(frmNewBoarder).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmMain;
			RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.SuitDetailsForm;
			RuntimeHelpers.RunClassConstructor(typeof(SuitDetailsForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
			// SystemDefaults is initialised only after the form types, so a form's own static
			// constructor cannot count on it having run unless that form requests it itself.
			RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
			InitializeUnit();
		}
		
		public static void InitializeUnit()
		{}

		private static class TypeReferences
		{
			private static TImportSingleMemberAndItems TImportSingleMemberAndItems;
		}
	}
}
