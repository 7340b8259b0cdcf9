/*
 * Opens the cash drawer through the docket printer, but only when the system defaults say a drawer
 * is fitted and its port is named DOCKETPRINTER. One overload also requires the DRAWEROPEN access
 * right for the calling form.
 */
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo.Units
{
	public sealed class DocketPrinter
	{
		static DocketPrinter()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SystemAccess).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
			InitializeUnit();
		}
		
		public static void OpenCashDrawer(TSystemDefaults SystemDefaults, TSystemAccess SystemAccess, System.Windows.Forms.Form CallingForm)
		{
			// The && tests short-circuit left to right: with no drawer fitted, AccessOK is never
			// called, and the access check runs before the port test. The port is upper-cased
			// before comparing, so "docketprinter" also matches. A null CashDrawerPort throws
			// here.
			if (SystemDefaults.CashDrawerFitted && SystemAccess.AccessOK("DRAWEROPEN",CallingForm) && string.CompareOrdinal(SystemDefaults.CashDrawerPort.ToUpper(),"DOCKETPRINTER") == 0) 
				EvsaTo.DocketPrinter.OpenCashDrawer(SystemDefaults.DocketPrinterName,SystemDefaults.DrawerOpenCodes);
		}
		
		/// <summary>
		/// Same test as the overload above, without the AccessOK step.
		/// </summary>
		public static void OpenCashDrawer(TSystemDefaults SystemDefaults)
		{
			if (SystemDefaults.CashDrawerFitted && string.CompareOrdinal(SystemDefaults.CashDrawerPort.ToUpper(),"DOCKETPRINTER") == 0) 
				EvsaTo.DocketPrinter.OpenCashDrawer(SystemDefaults.DocketPrinterName,SystemDefaults.DrawerOpenCodes);
		}
		
		public static void InitializeUnit()
		{}
	}
}
