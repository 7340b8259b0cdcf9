/*
 * Holds the shared splash form in a public static field and initialises the System unit on first
 * use.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo.Units
{
	public sealed class SplashScreen
	{
		/// <summary>
		/// Null until some caller assigns it; nothing in this class sets it.
		/// </summary>
		public static TSplashScreen SplashForm;
		
		static SplashScreen()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			InitializeUnit();
		}
		
		public static void InitializeUnit()
		{}

		private static class TypeReferences
		{
			private static TSplashScreen TSplashScreen;
		}
	}
}
