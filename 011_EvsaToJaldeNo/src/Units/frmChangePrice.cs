/*
 * Initialises the System unit, GraniteDialog and uUtilities in order on first access to
 * frmChangePrice, then calls its empty InitializeUnit. frmHireMain triggers this from its own
 * chain.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo.Units
{
	public sealed class frmChangePrice
	{
		static frmChangePrice()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GraniteDialog).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
			InitializeUnit();
		}
		
		public static void InitializeUnit()
		{}

		private static class TypeReferences
		{
			private static TfrmChangePrice TfrmChangePrice;
		}
	}
}
