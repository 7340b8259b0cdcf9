/*
 * Makes the Delphi system unit, IHireEcoSpace and EcoFrame initialize, in that order, the first
 * time EcoWinForm is touched; the class holds no data and Dummy does nothing.
 */
using System.Runtime.CompilerServices;

namespace EvsaTo.JaldeNo
{
	namespace Units
	{
		public sealed class EcoWinForm
		{
			static EcoWinForm()
			{
				RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(EcoFrame).TypeHandle);
				Dummy();
			}
			public static void Dummy()
			{
			}
		}
	}
}
