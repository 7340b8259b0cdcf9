/*
 * Imports three user32 window functions and initializes the Delphi system unit the first time
 * SingleProgramInstance is used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo
{
	namespace Units
	{
		public sealed class SingleProgramInstance
		{
			[DllImport("user32.dll")]
			public static extern bool SetForegroundWindow(IntPtr hWnd);
			/// <summary>
			/// nCmdShow is a Win32 show-window command; the call posts the request and returns
			/// without waiting for the window to change.
			/// </summary>
			[DllImport("user32.dll")]
			public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
			/// <summary>
			/// Returns true when the given window is minimized.
			/// </summary>
			[DllImport("user32.dll")]
			public static extern bool IsIconic(IntPtr hWnd);

			static SingleProgramInstance()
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
