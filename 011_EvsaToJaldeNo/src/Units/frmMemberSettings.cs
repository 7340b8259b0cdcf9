/*
 * Initialises, in order, the System unit, ECO dialog base, utilities, ECO spaces, core and snow
 * class libraries, the main, skier, boarder and suit-detail forms, the ECO form base and the
 * system defaults. This runs the first time frmMemberSettings is touched and is followed by
 * InitializeUnit.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco;

namespace EvsaTo.JaldeNo.Units
{
	public sealed class frmMemberSettings
	{
		static frmMemberSettings()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(EcoDialog).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.uUtilities;
			RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
			// uses EvsaTo.JaldeNo.EcoSpace.IHireEcoSpace;
			RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
			// uses CoreClassesUnit.CoreClassesUnit;
			RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
			// uses SnowClassesUnit.SnowClassesUnit;
			RuntimeHelpers.RunClassConstructor(typeof(SnowClassesUnit.Units.SnowClassesUnit).TypeHandle);
			// uses JaldeNoEcoSpace.JaldeNoEcoSpace;
			RuntimeHelpers.RunClassConstructor(typeof(JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmMain;
			RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmNewSkier;
			RuntimeHelpers.RunClassConstructor(typeof(frmNewSkier).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.frmNewBoarder;
			RuntimeHelpers.RunClassConstructor(typeof(frmNewBoarder).TypeHandle);
			// uses EvsaTo.JaldeNo.Units.SuitDetailsForm;
			RuntimeHelpers.RunClassConstructor(typeof(SuitDetailsForm).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(EcoWinForm).TypeHandle);
			// SystemDefaults comes after every form here, so a form whose static constructor reads
			// defaults must request SystemDefaults itself rather than rely on this order.
			RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
			InitializeUnit();
		}
		
		/// <summary>
		/// Empty body; any outside call only ensures the chain above has run.
		/// </summary>
		public static void InitializeUnit()
		{}

		private static class TypeReferences
		{
			private static TfrmMemberSettings TfrmMemberSettings;
		}
	}
}
