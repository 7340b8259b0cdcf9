/*
 * Sets up the BackupMain unit and describes its main form class, TBackupMain. The unit's static
 * constructor runs the static constructors of the units it depends on, then an empty
 * initialization routine. TBackupMain.MetaClass keeps one shared descriptor instance and creates
 * new forms when asked.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using ICSharpCode.SharpZipLib.Zip;
using Elrevia.Delphi.Units;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;
using dlgPassword.Units;
using SQLDMO;
using JalbeRel.Units;
using Microsoft.Win32;

namespace BackupMain
{
    namespace Units
    {
        /// <summary>
        /// Holds only static members. Other units, such as HireBackup, trigger its static
        /// constructor through RunClassConstructor so that this unit and its dependencies get set
        /// up.
        /// </summary>
        public sealed class BackupMain
        {
            private class UnitTypes
            {
                private TBackupMain TBackupMain;
            }

            /// <summary>
            /// Dependencies are set up in this order before initialization: System, SysUtils, the
            /// password dialog unit, then JalbeRel. RunClassConstructor runs each static constructor
            /// at most once, so a unit already set up elsewhere is not run again.
            /// </summary>
            static BackupMain()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                                                            typeof(Elrevia.Delphi.Units.System).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                                                            typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                                                            typeof(dlgPassword.Units.dlgPassword).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                                                            typeof(JalbeRel.Units.JalbeRel).TypeHandle);
                initialization();
            }

            /// <summary>
            /// Called once from the static constructor, after the dependencies are set up. Its body
            /// is empty, so the unit's setup consists only of those dependency calls.
            /// </summary>
            public static void initialization()
            {
            }
        }
    }

    [Elrevia.Delphi.TUnitName("BackupMain")]
    public partial class TBackupMain : System.Windows.Forms.Form {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class MetaClass : Elrevia.Delphi.XClassInfo
        {
            /// <summary>
            /// Stores TBackupMain's type handle in the inherited FInstanceTypeHandle field, so the
            /// descriptor identifies which class it builds.
            /// </summary>
            public MetaClass()
            {
                FInstanceTypeHandle = typeof (TBackupMain).TypeHandle;
            }

            /// <summary>
            /// Runs once, on first use of MetaClass. It stores a fresh descriptor in FInstance and
            /// then runs TBackupMain's own static constructor, in that order, so the form class is
            /// set up before any descriptor is used.
            /// </summary>
            static MetaClass()
            {
                FInstance = new TBackupMain.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                    typeof(TBackupMain).TypeHandle);
            }

            /// <summary>
            /// Builds a new TBackupMain on every call and returns it typed as object. Nothing is
            /// cached, so two calls give two separate forms.
            /// </summary>
            public virtual object CreateInstance()
            {
                object instance = new TBackupMain();
                return instance;
            }
        }
    }
}
