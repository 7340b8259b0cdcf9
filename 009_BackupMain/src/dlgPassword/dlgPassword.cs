/*
 * Sets up the dlgPassword unit and describes the TPasswordDialog form. The unit's static
 * constructor runs the System unit's static constructor, then the empty initialization routine.
 * TPasswordDialog.MetaClass keeps one shared descriptor and creates a new dialog form each time
 * CreateInstance is called.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using ICSharpCode.SharpZipLib.Zip;
using Elrevia.Delphi.Units;
using Elrevia.Delphi;
using Elrevia.Vcl.Units;

namespace dlgPassword
{
    namespace Units
    {
        public sealed class dlgPassword
        {
            private class UnitTypes
            {
                private TPasswordDialog TPasswordDialog;
            }

            /// <summary>
            /// Triggered from both BackupMain and HireBackup through RunClassConstructor. The
            /// runtime runs it only once, however many units ask.
            /// </summary>
            static dlgPassword()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                                                            typeof(Elrevia.Delphi.Units.System).TypeHandle);
                initialization();
            }

            public static void initialization()
            {
            }
        }
    }

    [Elrevia.Delphi.TUnitName("dlgPassword")]
    public partial class TPasswordDialog : System.Windows.Forms.Form
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class MetaClass : Elrevia.Delphi.XClassInfo
        {
            public MetaClass()
            {
                FInstanceTypeHandle = typeof (TPasswordDialog).TypeHandle;
            }

            /// <summary>
            /// Fills FInstance with a descriptor before running TPasswordDialog's static
            /// constructor.
            /// </summary>
            static MetaClass()
            {
                FInstance = new TPasswordDialog.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                    typeof(TPasswordDialog).TypeHandle);
            }

            public virtual object CreateInstance()
            {
                object instance = new TPasswordDialog();
                return instance;
            }
        }
    }
}
