/*
 * Exposes three user32 window functions through P/Invoke and initialises the System unit on first
 * use.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo.Units
{
	public sealed class SingleProgramInstance
	{
		/// <summary>
		/// Takes a window handle and returns false when Windows does not bring the window to the
		/// front.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
		public extern static bool SetForegroundWindow(nint hWnd);
		/// <summary>
		/// Posts the show command to the window's thread and returns without waiting for it to be
		/// processed.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "ShowWindowAsync")]
		public extern static bool ShowWindowAsync(nint hWnd, int nCmdShow);
		/// <summary>
		/// Returns true when the window is minimised.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "IsIconic")]
		public extern static bool IsIconic(nint hWnd);
		
		static SingleProgramInstance()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			InitializeUnit();
		}
		
		public static void InitializeUnit()
		{}

		private static class TypeReferences
		{
			private static TSingleProgramInstance TSingleProgramInstance;
		}
	}
}
