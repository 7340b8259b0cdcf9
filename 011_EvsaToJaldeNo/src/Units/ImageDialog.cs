/*
 * Runs the static constructors of the System unit, GraniteDialog and uUtilities, in that order,
 * whenever ImageDialog is first touched, then calls its empty InitializeUnit.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo.Units
{
	public sealed class ImageDialog
	{
		static ImageDialog()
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
			private static TImageDialog TImageDialog;
		}
	}
}
