/*
 * Program entry point: when TSingleProgramInstance reports another running copy, it calls
 * RaiseOtherProcess and exits; otherwise it configures a TExceptionHandler and runs TServerMain
 * until that form closes. The static constructor first initializes every unit the program uses.
 */
using System;
using System.Runtime.CompilerServices;
using EvsaTo.JaldeNo;
using Elrevia.Delphi;
using Elrevia.Eco.Windows.Forms;
using EvsaTo.JaldeNo.Units;
using System.Windows.Forms;
using Invisibles;
using JaldeNoServerEcoSpace;
using Elrevia.Eco.Services;

namespace JaldeNoServer
{
	namespace Units
	{
		public sealed class JaldeNoServer
		{
			static JaldeNoServer()
			{
				RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(JaldeNoServerEcoSpace.Units.JaldeNoServerEcoSpace).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.ServerMain).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(EcoPersistenceMapperProvider.Units.EcoPersistenceMapperProvider).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.EcoWinForm).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Invisibles.Units.ExceptionHandler).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.uUtilities).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.GraniteDialog).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.EcoFrame).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.IHireEcoSpace).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.SingleProgramInstance).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.PostEvolveActions).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.VersionInfo).TypeHandle);
			}

			/// <summary>
			/// STAThread on Main puts the UI thread in a single-threaded apartment, which Windows
			/// Forms requires.
			/// </summary>
			[STAThread] public static void Main() => GraniteInitialization();
			[STAThread]
			public static void GraniteInitialization()
			{
				// Set before the instance check runs or any form is created.
				WinFormDequeuer.Active = true;
				
				TExceptionHandler lExceptionHandler;
				TSingleProgramInstance lSingleProgramInstance = new TSingleProgramInstance();

				if (!lSingleProgramInstance.IsSingleInstance)
				{
					lSingleProgramInstance.RaiseOtherProcess();
					// No message loop has started yet, so GraniteInitialization then returns
					// without showing any form.
					Application.Exit();
				}
				else
				{
					// Setup The Exception Handler To Log Bugs
					lExceptionHandler = new TExceptionHandler();
					// These three settings are applied before Application.Run, so they are already
					// in place for errors raised by the main form.
					lExceptionHandler.ExitOnError = false;
					lExceptionHandler.SimpleMessageBox = false;
					lExceptionHandler.LogToFile = true;

					// Application.Run blocks until TServerMain closes; only then is the instance
					// guard disposed.
					Application.Run(new TServerMain());
					lSingleProgramInstance.Dispose();
				}
			}
		}
	}
}
