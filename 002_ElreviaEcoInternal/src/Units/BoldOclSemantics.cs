/*
 * Loads a table of resource strings, one per array position, each keyed by the name of a deduce
 * method. It then makes sure the support classes, BoldOcl among them, are initialized. Because
 * BoldOcl's static constructor also runs this one, the two form a cycle. Whichever class is
 * touched first finishes its constructor last, and the other may see it only partly set up.
 */
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Ocl.Support;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Ocl;
using Elrevia.Eco.Internal;

namespace Elrevia.Eco.Internal.Units
{
    public sealed class BoldOclSemantics
    {
        /// <summary>
        /// Readonly fixes only the array reference; code in the assembly can still replace entries.
        /// It holds 19 strings in the order listed, so inserting or reordering an entry shifts the
        /// position of every later one.
        /// </summary>
        internal static readonly string[] BoldOclDeduceMethodName;

        static BoldOclSemantics()
        {
            // The array is filled before the dependency chain below, so code run by that chain
            // that reads it sees it set, even when this constructor was entered from BoldOcl's.
            // Calling LoadResString already runs the static constructor of
            // Elrevia.Delphi.Units.System. typeof(BoldOclConst) alone does not run BoldOclConst's
            // constructor; the explicit call further down does.
            BoldOclDeduceMethodName= new string[] {
                Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sNoDeduceMethod"),
                Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sSameTypeAsLoopVar"),
                Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sSameTypeAsArg1"),
                Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sSameTypeAsListElemOfArg1"),
                Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sSameTypeAsArg2"),
                Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sSameTypeAsArg3"),
                Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sLeastCommonSuperTypeArg1Arg2"),
                Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sLeastCommonSuperTypeArg2Arg3"),
                Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sSameTypeAsListElemOfArg2"),
                Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sTypeIsObjectList"),
                Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sTypeIsMetaType"),
                Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sTypeIsArg2"),
                Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sArg1AsaBag"),
                Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sArg1AsaSet"),
                Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sArg1AsaSequence"),
                Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sArg1AsaOrderedSet"),
                Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sListWithTypeOfArg2"),
                Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sBoolean_TypesMustShareDomain"),
                Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), "Elrevia.Eco.Internal.BoldOclConst:sTypeIsObject")};
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldOclClasses).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldOclError).TypeHandle);
            // If BoldOcl's constructor triggered this one, it is already running on this thread,
            // and this call returns at once without waiting for it to finish.
            RuntimeHelpers.RunClassConstructor(typeof(BoldOcl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldOclConst).TypeHandle);
            InitSemantics();
        }
        public static void InitSemantics() {}

        private class SemanticsTypes
        {
            private ArgumentConformanceStatus ArgumentConformanceStatus;
            private TBoldOclSemanticsVisitor TBoldOclSemanticsVisitor;
        }
    }
}
