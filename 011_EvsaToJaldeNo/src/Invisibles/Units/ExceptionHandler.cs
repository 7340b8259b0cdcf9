/*
 * Makes sure the Elrevia.Delphi System unit's static constructor has run before ExceptionHandler
 * finishes its own static initialisation, then calls the empty InitializeUnit hook.
 */
using System.Runtime.CompilerServices;
using Elrevia.Delphi;

namespace Invisibles.Units
{
	public sealed class ExceptionHandler
	{
		static ExceptionHandler()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			InitializeUnit();
		}
		
		public static void InitializeUnit()
		{}

		private static class TypeReferences
		{
			private static TDefaultErrorDialog TDefaultErrorDialog;
			private static TExceptionHandler TExceptionHandler;
		}
	}
}
