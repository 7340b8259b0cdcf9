/*
 * Makes the Delphi system unit initialize when ExceptionHandler is first used; Dummy is an empty
 * method.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Delphi;

namespace Invisibles
{
	namespace Units
	{
		public sealed class ExceptionHandler
		{
			static ExceptionHandler()
			{
				RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
				Dummy();
			}
			public static void Dummy()
			{
			}
		}
	}
}
