/*
 * Defines three node types of a lightweight OCL tree: an integer literal, a reference to a
 * variable binding, and a named type with a sorted index. Each node takes its source position and
 * passes it to its base constructor. It keeps its payload in a private field set only by the
 * constructor and exposes it through a read-only property that is hidden from property browsers.
 * Visitors walk the nodes through AcceptVisitor, which runs the base class's visit first and then
 * the visitor method for the node's own type. Each static constructor forces the shared unit's
 * class constructor to run before the node type is used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Elrevia.Eco.Internal
{
    /// <summary>
    /// TBoldOLWIntLiteral
    /// </summary>
    [Serializable]
    [global::Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldOclLightWeightNodes")]
    public class TBoldOLWIntLiteral : TBoldOLWLiteral
    {
        /// <summary>
        /// Holds the literal's value exactly as passed to the constructor; nothing in the class
        /// changes it afterwards.
        /// </summary>
        private int fIntValue;

        public TBoldOLWIntLiteral(int Position, int IntValue)
            : base(Position)
        {
            fIntValue = IntValue;
        }

        /// <summary>
        /// Lets the visitor visit this node.
        /// </summary>
        /// <param name="V">TBoldOLWNodeVisitor</param>
        public override void AcceptVisitor(TBoldOLWNodeVisitor V)
        {
            // The base call comes first, so the visitor's handling for the base node type runs
            // before VisitTBoldOLWIntLiteral. Swapping these two lines would reverse that order
            // for every visitor.
            base.AcceptVisitor(V);
            V.VisitTBoldOLWIntLiteral(this);
        }
        
        /// <summary>
        /// Property IntValue: Integer read fIntValue
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int IntValue
        {
            get
            { 
                int GeneratedUniqueResultId;
                // The getter only returns the stored field; it neither computes nor checks
                // anything.
                GeneratedUniqueResultId = this.fIntValue;
                return GeneratedUniqueResultId;
            }
        }

        static TBoldOLWIntLiteral()
        {
            // Link the associated unit objects
            RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units.BoldOclLightWeightNodes).TypeHandle);
        }
    }

    /// <summary>
    /// TBoldOLWVariableReference
    /// </summary>
    [Serializable]
    [global::Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldOclLightWeightNodes")]
    public class TBoldOLWVariableReference : TBoldOLWNode
    {
        /// <summary>
        /// Stored as passed to the constructor; a null binding is not rejected here.
        /// </summary>
        private TBoldOLWVariableBinding fVariableBinding;

        public TBoldOLWVariableReference(int Position, TBoldOLWVariableBinding VariableBinding)
            : base(Position)
        {
            fVariableBinding = VariableBinding;
        }

        /// <summary>
        /// Lets the visitor visit this node.
        /// </summary>
        /// <param name="V">TBoldOLWNodeVisitor</param>
        public override void AcceptVisitor(TBoldOLWNodeVisitor V)
        {
            base.AcceptVisitor(V);
            // Same order as the other nodes: the base visit runs first, then
            // VisitTBoldOLWVariableReference.
            V.VisitTBoldOLWVariableReference(this);
        }
        
        /// <summary>
        /// Property VariableBinding: TBoldOLWVariableBinding read fVariableBinding
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TBoldOLWVariableBinding VariableBinding
        {
            get
            { 
                TBoldOLWVariableBinding GeneratedUniqueResultId;
                GeneratedUniqueResultId = this.fVariableBinding;
                return GeneratedUniqueResultId;
            }
        }

        static TBoldOLWVariableReference()
        {
            // Link the associated unit objects
            RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units.BoldOclLightWeightNodes).TypeHandle);
        }
    }

    /// <summary>
    /// TBoldOLWTypeNode
    /// </summary>
    [Serializable]
    [global::Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.BoldOclLightWeightNodes")]
    public class TBoldOLWTypeNode : TBoldOLWNode
    {
        private string fTypeName;
        /// <summary>
        /// Kept exactly as passed in; this class neither computes the index nor checks it against
        /// TypeName.
        /// </summary>
        private int fTopSortedIndex;

        /// <summary>
        /// TypeName is stored without any null or empty check, and the position goes to the base
        /// node.
        /// </summary>
        public TBoldOLWTypeNode(int Position, [In] string TypeName, int TopSortedIndex)
            : base(Position)
        {
            fTypeName = TypeName;
            fTopSortedIndex = TopSortedIndex;
        }

        /// <summary>
        /// Lets the visitor visit this node.
        /// </summary>
        /// <param name="V">TBoldOLWNodeVisitor</param>
        public override void AcceptVisitor(TBoldOLWNodeVisitor V)
        {
            // Base visit first, then VisitTBoldOLWTypeNode, as in the other node types.
            base.AcceptVisitor(V);
            V.VisitTBoldOLWTypeNode(this);
        }
        
        /// <summary>
        /// Property TypeName: string read fTypeName
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string TypeName
        {
            get
            { 
                string GeneratedUniqueResultId;
                GeneratedUniqueResultId = this.fTypeName;
                return GeneratedUniqueResultId;
            }
        }
        
        /// <summary>
        /// Property TopSortedIndex: Integer read fTopSortedIndex
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int TopSortedIndex
        {
            get
            { 
                int GeneratedUniqueResultId;
                GeneratedUniqueResultId = this.fTopSortedIndex;
                return GeneratedUniqueResultId;
            }
        }

        /// <summary>
        /// All three node types trigger the same unit class constructor, so whichever node type is
        /// touched first initializes the unit.
        /// </summary>
        static TBoldOLWTypeNode()
        {
            // Link the associated unit objects
            RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Eco.Internal.Units.BoldOclLightWeightNodes).TypeHandle);
        }
    }
}
