/*
 * Initializes the Delphi system unit, IHireEcoSpace and uUtilities, in that order, when
 * VersionInfo is first used; the class holds no data and Dummy does nothing.
 */
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Eco.Persistence;
using System.Windows.Forms;

namespace EvsaTo.JaldeNo
{
	namespace Units
	{
		public sealed class VersionInfo
		{
			static VersionInfo()
			{
				RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
				Dummy();
			}
			public static void Dummy()
			{
			}
		}
	}
}
