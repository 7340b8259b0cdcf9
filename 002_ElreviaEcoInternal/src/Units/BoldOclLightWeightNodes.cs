/*
 * Holds no logic beyond initialization. Its static constructor makes the runtime-support, utility,
 * constant and OCL error classes initialize before this class, then calls the empty
 * InitLightWeightNodes. A private nested class declares fields of the light-weight node, visitor
 * and literal types.
 */
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Eco;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Ocl;
using Elrevia.Eco.Ocl.Support;
using Elrevia.Eco.ObjectRepresentation;

namespace Elrevia.Eco.Internal.Units
{
    public sealed class BoldOclLightWeightNodes
    {
        static BoldOclLightWeightNodes()
        {
            // These run in this order. A type whose static constructor already ran is skipped, and
            // one still running on this thread returns immediately, so cycles among these OCL
            // classes do not block a single thread.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPortTemp).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldCommonConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldOclError).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldOclConst).TypeHandle);
            InitLightWeightNodes();
        }
        /// <summary>
        /// Calling this from outside forces the static constructor above to run; the body does
        /// nothing.
        /// </summary>
        public static void InitLightWeightNodes() {}

        private class OclNodeTypes
        {
            private TBoldOclCondition TBoldOclCondition;
            private TBoldOLWNodeVisitor TBoldOLWNodeVisitor;
            private TBoldOLWNodeList TBoldOLWNodeList;
            private TBoldOLWNode TBoldOLWNode;
            private TBoldOLWTypeNode TBoldOLWTypeNode;
            private TBoldOLWListCoercion TBoldOLWListCoercion;
            private TBoldOLWOperation TBoldOLWOperation;
            private TBoldOLWIteration TBoldOLWIteration;
            private TBoldOLWMember TBoldOLWMember;
            private TBoldOLWVariableBinding TBoldOLWVariableBinding;
            private TBoldOLWVariableReference TBoldOLWVariableReference;
            private TBoldOLWLiteral TBoldOLWLiteral;
            private TBoldOLWStrLiteral TBoldOLWStrLiteral;
            private TBoldOLWMomentLiteral TBoldOLWMomentLiteral;
            private TBoldOLWDateLiteral TBoldOLWDateLiteral;
            private TBoldOLWTimeLiteral TBoldOLWTimeLiteral;
            private TBoldOLWFloatLiteral TBoldOLWFloatLiteral;
            private TBoldOLWIntLiteral TBoldOLWIntLiteral;
            private TBoldOLWEnumLiteral TBoldOLWEnumLiteral;
        }
    }
}
