/*
 * Sets up the JalbeRel unit and describes the TGraniteZip class. The unit's static constructor
 * runs the System unit's static constructor, then an empty initialization routine.
 * TGraniteZip.MetaClass keeps one shared descriptor and offers two factory methods: one takes no
 * arguments, and one passes a zip file name on to TGraniteZip's constructor.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using ICSharpCode.SharpZipLib.Zip;
using Elrevia.Delphi.Units;
using Elrevia.Delphi;

namespace JalbeRel
{
    namespace Units
    {
        public sealed class JalbeRel
        {
            private class UnitTypes
            {
                private TGraniteZip TGraniteZip;
            }

            static JalbeRel()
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

    [Elrevia.Delphi.TUnitName("JalbeRel")]
    public partial class TGraniteZip
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class MetaClass : Elrevia.Delphi.XClassInfo
        {
            public MetaClass()
            {
                FInstanceTypeHandle = typeof (TGraniteZip).TypeHandle;
            }

            /// <summary>
            /// On first use, stores one descriptor in FInstance and then runs TGraniteZip's static
            /// constructor, in that order.
            /// </summary>
            static MetaClass()
            {
                FInstance = new TGraniteZip.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                    typeof(TGraniteZip).TypeHandle);
            }

            public virtual object CreateInstance()
            {
                object instance = new TGraniteZip();
                return instance;
            }

            /// <summary>
            /// Passes ZipFileName unchanged to the matching TGraniteZip constructor and returns a
            /// new instance on each call.
            /// </summary>
            public virtual object CreateInstance(string ZipFileName)
            {
                object instance = new TGraniteZip(ZipFileName);
                return instance;
            }
        }
    }
}
