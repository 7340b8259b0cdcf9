/*
 * Uses a named system mutex, named after the running assembly plus an optional suffix, to tell
 * whether another copy of the program already holds it. It can also bring that other copy's window
 * forward. Construction tries to take the mutex, IsSingleInstance reports whether it succeeded,
 * and Dispose gives it up.
 */
namespace EvsaTo.JaldeNo
{
	using Elrevia.Delphi;
	using System;
	using System.Diagnostics;
	using System.Reflection;
	using System.Security.Permissions;
	using System.Threading;

	[Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.SingleProgramInstance")]
	public class TSingleProgramInstance : System.IDisposable
	{
		/// <summary>
		/// True only while this object owns the mutex: it is set through the mutex constructor's
		/// out argument and cleared by Release.
		/// </summary>
		internal bool _owned;
		internal System.Threading.Mutex _processSync;

		private void Release()
		{
			if (_owned)
			{
				// A mutex belongs to the thread that acquired it, so this call has to run on the
				// thread that built the object.
				_processSync.ReleaseMutex();
				_owned = false;
			}
		}

		public TSingleProgramInstance() : base()
		{
			this._processSync = new System.Threading.Mutex(true, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, out this._owned);
		}

		public TSingleProgramInstance(string identifier) : base()
		{
			// A different suffix gives a different mutex name, so each identifier is guarded
			// separately.
			this._processSync = new System.Threading.Mutex(true, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + identifier, out this._owned);
		}

		public void Dispose()
		{
			this.Release();
			System.GC.SuppressFinalize(this);
		}

		public void RaiseOtherProcess()
		{
			uint index;
			System.Diagnostics.Process otherProcess;
			System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
			System.IntPtr windowHandle;
			System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name);
			index = 0;
			while (index < ((processes != null) ? processes.Length : 0))
			{
				otherProcess = processes[index];
				// Only the current process is skipped, so every other process with this name gets
				// the window calls below.
				if (otherProcess.Id != currentProcess.Id)
				{
					windowHandle = otherProcess.MainWindowHandle;
					if (EvsaTo.JaldeNo.Units.SingleProgramInstance.IsIconic(windowHandle))
					{
						EvsaTo.JaldeNo.Units.SingleProgramInstance.ShowWindowAsync(windowHandle, 9);
					}
					EvsaTo.JaldeNo.Units.SingleProgramInstance.SetForegroundWindow(windowHandle);
				}
				index += 1;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool IsSingleInstance
		{
			get
			{
				bool result = _owned;
				return result;
			}
		}
	} // class TSingleProgramInstance
} // EvsaTo.JaldeNo
