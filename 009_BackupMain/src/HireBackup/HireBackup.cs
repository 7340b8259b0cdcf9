/*
 * Serves as the entry point for the backup application. It makes sure the runtime and BackupMain
 * units are set up, then opens the TBackupMain form and runs the Windows Forms message loop until
 * that form closes.
 */
using System;
using System.Windows.Forms;
using Elrevia.Delphi.Units;
using Elrevia.Delphi;
using dlgPassword.Units;
using BackupMain.Units;
using JalbeRel.Units;

namespace HireBackup
{
    namespace Units
    {
        public sealed class HireBackup
        {
            /// <summary>
            /// Runs before HireBackup_DPR_Main starts. BackupMain's own setup already runs JalbeRel
            /// and dlgPassword, so the last two calls find them done and do nothing.
            /// </summary>
            static HireBackup()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                                                            typeof(Elrevia.Delphi.Units.System).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                                                            typeof(BackupMain.Units.BackupMain).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                                                            typeof(JalbeRel.Units.JalbeRel).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                                                            typeof(dlgPassword.Units.dlgPassword).TypeHandle);
            }

            /// <summary>
            /// Main only forwards to HireBackup_DPR_Main. Because Main is a static member of this
            /// class, its first call triggers the static constructor above before the body runs.
            /// [STAThread] gives the UI thread the single-threaded COM apartment that Windows Forms
            /// needs.
            /// </summary>
            [STAThread] public static void Main() { HireBackup_DPR_Main(); }

            [STAThread]
            public static void HireBackup_DPR_Main()
            {
                Application.Run(new global::BackupMain.TBackupMain());
            }
        }
    }
}
