/*
 * Gives the OCL units a single static entry point: its static constructor resets a public flag,
 * forces the static constructors of the OCL support classes to run in a fixed order, and then
 * calls the empty InitOcl. BoldOclLog builds a log line from OclCounter and a message and passes
 * it to the conditional timed logger under the "Eco.Ocl" category.
 */
using Elrevia.Eco;

using Elrevia.Eco.Internal;
using Elrevia.Eco.Ocl;
using Elrevia.Eco.Ocl.Support;
using Elrevia.Eco.Logging;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.ObjectRepresentation;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Elrevia.Eco.Internal.Units
{
    public sealed class BoldOcl
                {
                    /// <summary>
                    /// Public and writable. Reading or writing it from another class first runs the
                    /// static constructor, so the reset to false comes before any such outside
                    /// access made outside the constructor chain itself.
                    /// </summary>
                    public static bool BoldOCLAllowCapitalMembers;
                    internal static int OclCounter = 0;
                    
                    static BoldOcl()
                    {
                        BoldOCLAllowCapitalMembers = false;
                        // Each call runs that type's static constructor if it has not run yet. If
                        // that constructor is already running on this thread, the call returns at
                        // once and the type may be only partly set up. This happens when
                        // BoldOclSemantics calls back into BoldOcl while this constructor is
                        // running.
                        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
                        RuntimeHelpers.RunClassConstructor(typeof(BoldOclClasses).TypeHandle);
                        RuntimeHelpers.RunClassConstructor(typeof(BoldOclLightWeightNodes).TypeHandle);
                        RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
                        RuntimeHelpers.RunClassConstructor(typeof(BoldPortTemp).TypeHandle);
                        RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
                        RuntimeHelpers.RunClassConstructor(typeof(BoldOclConst).TypeHandle);
                        RuntimeHelpers.RunClassConstructor(typeof(BoldOclSymbolImplementations).TypeHandle);
                        RuntimeHelpers.RunClassConstructor(typeof(BoldOclError).TypeHandle);
                        RuntimeHelpers.RunClassConstructor(typeof(BoldOclLightWeightNodeMaker).TypeHandle);
                        RuntimeHelpers.RunClassConstructor(typeof(BoldOclEvaluator).TypeHandle);
                        RuntimeHelpers.RunClassConstructor(typeof(BoldOclSemantics).TypeHandle);
                        RuntimeHelpers.RunClassConstructor(typeof(BoldOclParserCoreBackend).TypeHandle);
                        InitOcl();
                    }

                    public static void BoldOclLog([In] string s)
                    {
                        // The whole message, including the Trim of s, is built before the logger
                        // is called, so a null s throws whether or not anything is logged.
                        BoldUtils.TimedLogConditional(EcoLogSwitches.LogOcl, BoldUtils.Format("OCL %4d - %s", new object[] { OclCounter, s.Trim() }), "Eco.Ocl");
                    }
            /// <summary>
            /// The body does nothing; calling it from outside serves to run the static constructor
            /// above first.
            /// </summary>
            public static void InitOcl() {}

            private class OclServiceTypes
            {
                private TBoldOclEntry TBoldOclEntry;
                private TBoldOcl TBoldOcl;
                private TBoldOclService TBoldOclService;
                private TBoldOclPsService TBoldOclPsService;
                private TBoldActionService TBoldActionService;
            }
        }
}
