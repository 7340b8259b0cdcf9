/*
 * On first access to frmHireMain, runs in order the static constructors of the ECO space, class
 * libraries, frame and dialog bases, printers, search and entry forms, import and load dialogs,
 * payments, status-change forms, and access and default settings. Many of those units request the
 * same dependencies again. Each static constructor runs at most once, so the first unit to request
 * a type decides when it initialises. The empty InitializeUnit hook runs last.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Data.Provider;
using Elrevia.Delphi;
using Elrevia.Eco;

namespace EvsaTo.JaldeNo.Units
{
	public sealed class frmHireMain
	{
		/// <summary>
		/// The CLR runs this once, before the first static member access, so the order of calls
		/// inside it fixes the initialisation order for the whole form tree below.
		/// </summary>
		static frmHireMain()
		{
			// The System unit goes first, as in every unit here, so no later constructor finds it
			// uninitialised.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			// uses EvsaTo.JaldeNo.EcoSpace.IHireEcoSpace;
			RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
			// uses CoreClassesUnit.CoreClassesUnit;
			RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
			// uses FinanceClassesUnit.FinanceClassesUnit;
			RuntimeHelpers.RunClassConstructor(typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
			// EcoFrame is requested directly here rather than EcoDialog. EcoDialog arrives
			// indirectly through units such as ImportSingleMemberAndItems and
			// LoadHireByGroupDialog.
			RuntimeHelpers.RunClassConstructor(typeof(EcoFrame).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.uUtilities;
			RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.GraniteDialog;
			RuntimeHelpers.RunClassConstructor(typeof(GraniteDialog).TypeHandle);
			// uses SnowClassesUnit.SnowClassesUnit;
			RuntimeHelpers.RunClassConstructor(typeof(SnowClassesUnit.Units.SnowClassesUnit).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.AgreementPrinter;
			RuntimeHelpers.RunClassConstructor(typeof(AgreementPrinter).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.DocketPrinter;
			RuntimeHelpers.RunClassConstructor(typeof(DocketPrinter).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.FindCustomer;
			RuntimeHelpers.RunClassConstructor(typeof(FindCustomer).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.FindHire;
			RuntimeHelpers.RunClassConstructor(typeof(FindHire).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmAddHireItem;
			RuntimeHelpers.RunClassConstructor(typeof(frmAddHireItem).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmChangePrice;
			RuntimeHelpers.RunClassConstructor(typeof(frmChangePrice).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmComments;
			RuntimeHelpers.RunClassConstructor(typeof(frmComments).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmMemberSettings;
			RuntimeHelpers.RunClassConstructor(typeof(frmMemberSettings).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmMain;
			RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmNewCustomer;
			RuntimeHelpers.RunClassConstructor(typeof(frmNewCustomer).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmNewHire;
			RuntimeHelpers.RunClassConstructor(typeof(frmNewHire).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.ImportSingleMemberAndItems;
			RuntimeHelpers.RunClassConstructor(typeof(ImportSingleMemberAndItems).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.LoadHireByGroupDialog;
			RuntimeHelpers.RunClassConstructor(typeof(LoadHireByGroupDialog).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.LoadHireByStockBarcode;
			RuntimeHelpers.RunClassConstructor(typeof(LoadHireByStockBarcode).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.Payment;
			RuntimeHelpers.RunClassConstructor(typeof(Payment).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmStatusChange;
			RuntimeHelpers.RunClassConstructor(typeof(frmStatusChange).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmStatusChanges;
			RuntimeHelpers.RunClassConstructor(typeof(frmStatusChanges).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.HintBox;
			RuntimeHelpers.RunClassConstructor(typeof(HintBox).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.ImageDialog;
			RuntimeHelpers.RunClassConstructor(typeof(ImageDialog).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.MemberDetails;
			RuntimeHelpers.RunClassConstructor(typeof(MemberDetails).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.MemberPayments;
			RuntimeHelpers.RunClassConstructor(typeof(MemberPayments).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.OptionBox;
			RuntimeHelpers.RunClassConstructor(typeof(OptionBox).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.SystemAccess;
			RuntimeHelpers.RunClassConstructor(typeof(SystemAccess).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.Country;
			RuntimeHelpers.RunClassConstructor(typeof(Country).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.SystemDefaults;
			RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
			// Payment's chain already requests EcoWinForm, so by this point the call normally
			// finds it initialised and returns at once.
			RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
			// Reached only if none of the calls above threw; a TypeInitializationException from
			// any of them aborts this constructor.
			InitializeUnit();
		}
		
		public static void InitializeUnit()
		{}

		private static class TypeReferences
		{
			private static TfrmHireMain TfrmHireMain;
		}
	}
}
