/*
 * Models the nodes of an expression tree and the visitor that walks it. Each node holds either an
 * element value or, as a type node, a classifier, plus a packed word of boolean flags. The
 * ownership flag decides whether GetResult hands out a clone or the node's own element, and
 * TransferValue moves a value and its ownership from one node to another. Each subclass's
 * AcceptVisitor calls its own Visit method on TBoldOclVisitor, and ClearReferencedValues recurses
 * into child nodes so a whole tree drops its referenced values while keeping the ones it owns.
 */
using Elrevia.Eco.Ocl.Support;
using Elrevia.Eco.Subscription;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
    [TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
    public partial class TBoldOclNode : IOclValue
    {
        /// <summary>
        /// Bit word behind five boolean properties: 1 NeedsListCoercion, 2 IsConstant, 4
        /// Resubscribe, 8 HastemporaryDummyValue, 16 OwnsValue.
        /// </summary>
        private uint fFlags;
        /// <summary>
        /// Only one of fElement and fClassifierValue is meaningful at a time; fIsTypeNode selects
        /// which, and Element and ClassifierValue throw when asked for the other one.
        /// </summary>
        private IElement fElement;
        private IClassifier fClassifierValue;
        private bool fIsTypeNode;
        private int fPosition;
        /// <summary>
        /// Starts as the any-type from the constructor; subclasses and callers replace it through
        /// OclType.
        /// </summary>
        protected IOclType fOclType;

        public TBoldOclNode()
        {
            fOclType = TOclType.AnyType();
            // Clears bit 2 of fFlags, which is already zero in a new node.
            IsConstant = false;
        }

        /// <summary>
        /// Sets or clears the given mask bits in fFlags; for example, Flag 2 with Value false ANDs
        /// fFlags with ~2, so 0x16 becomes 0x14 and every other bit keeps its value.
        /// </summary>
        private void SetElementFlag(int Flag, bool Value)
        {
            if (Value)
            {
                fFlags |= (uint)Flag;
            }
            else
            {
                fFlags &= (uint)(~Flag);
            }
        }

        private bool GetElementFlag(int Flag)
        {
            // True when any bit of the mask is set in fFlags; every caller passes a single-bit
            // mask, so this reads exactly one flag.
            bool result = (Flag & (int)fFlags) != 0;
            return result;
        }

        public virtual void AcceptVisitor(TBoldOclVisitor V)
        {
        }

        public IElement Element
        {
            get
            {
                // Reading the element of a type node is treated as an internal error rather than
                // returning null.
                if (fIsTypeNode)
                {
                    throw new EBoldInternal("TBoldOclNode.get_Element, node is type");
                }
                IElement result = fElement;
                return result;
            }
        }

        public IOclType OclType
        {
            get
            {
                IOclType result = fOclType;
                return result;
            }
            [param: In]
            set
            {
                fOclType = value;
            }
        }

        [Browsable(false)]
        public bool NeedsListCoercion
        {
            get
            {
                bool result = GetElementFlag(1);
                return result;
            }
            set
            {
                SetElementFlag(1, value);
            }
        }

        [Browsable(false)]
        public bool IsConstant
        {
            get
            {
                bool result = GetElementFlag(2);
                return result;
            }
            set
            {
                SetElementFlag(2, value);
            }
        }

        [Browsable(false)]
        public bool Resubscribe
        {
            get
            {
                bool result = GetElementFlag(4);
                return result;
            }
            set
            {
                SetElementFlag(4, value);
            }
        }

        [Browsable(false)]
        public bool HastemporaryDummyValue
        {
            get
            {
                bool result = GetElementFlag(8);
                return result;
            }
            set
            {
                SetElementFlag(8, value);
            }
        }

        public bool OwnsValue
        {
            get
            {
                bool result = GetElementFlag(16);
                return result;
            }
            set
            {
                SetElementFlag(16, value);
            }
        }

        public IElement GetResult()
        {
            // Type nodes carry a classifier, not a value, so they can never be a result.
            if (IsTypeNode)
            {
                throw new EBoldInternal("Evaluator should never return a type");
            }
            IElement element = Element;
            // An owned value is cloned so the caller gets its own copy while the node keeps the
            // original; a referenced value is returned as it is, and a null element is returned as
            // null without cloning.
            if (element != null && OwnsValue)
            {
                element = element.CloneValue(true);
                // Only for the cloned list, setting RemoveDeletedObjects before it is handed out.
                if (element is IObjectList)
                {
                    (element as IObjectList).RemoveDeletedObjects = true;
                }
            }
            return element;
        }

        /// <summary>
        /// Marks the node as holding a value it owns; fClassifierValue is left as it was.
        /// </summary>
        public void SetOwnedElement(IElement value)
        {
            fIsTypeNode = false;
            OwnsValue = true;
            fElement = value;
        }

        /// <summary>
        /// Stores a value the node does not own, so GetResult returns it uncloned and
        /// ClearReferencedValues may drop it.
        /// </summary>
        public void SetReferenceElement(IElement value)
        {
            fIsTypeNode = false;
            OwnsValue = false;
            fElement = value;
        }

        /// <summary>
        /// Turns the node into a type node; fElement is kept but becomes unreachable through
        /// Element.
        /// </summary>
        public void SetReferenceClassifier(IClassifier value)
        {
            fIsTypeNode = true;
            OwnsValue = false;
            fClassifierValue = value;
        }

        public void TransferValue(IOclValue node)
        {
            // The target must be a TBoldOclNode; any other IOclValue makes nd null and the first
            // assignment throws.
            TBoldOclNode nd = node as TBoldOclNode;
            nd.fIsTypeNode = fIsTypeNode;
            nd.fElement = fElement;
            nd.fClassifierValue = fClassifierValue;
            // Ownership moves with the value, so exactly one node owns it afterwards; the source
            // then holds no element or classifier, but its fIsTypeNode keeps its old value.
            nd.OwnsValue = OwnsValue;
            OwnsValue = false; // Release ownership of value
            fElement = null;
            fClassifierValue = null;
        }

        /// <summary>
        /// Drops only a referenced element; an owned element stays. Subclasses override this to
        /// call the base and then each child node.
        /// </summary>
        public virtual void ClearReferencedValues()
        {
            // do not release values that are copies of content in object
            if (!OwnsValue)
            {
                fElement = null;
            }
        }

        public bool IsTypeNode
        {
            get
            {
                bool result = fIsTypeNode;
                return result;
            }
        }

        public IClassifier ClassifierValue
        {
            get
            {
                if (!fIsTypeNode)
                {
                    throw new EBoldInternal("Node is not type node");
                }
                IClassifier result = fClassifierValue;
                return result;
            }
        }

        /// <summary>
        /// By default a node is read-only exactly when it is constant; operation and member nodes
        /// override this with their own rules.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsReadOnly
        {
            get
            {
                bool result = IsConstant;
                return result;
            }
        }

        /// <summary>
        /// Gives the node the starting value for its OclType; the classifier is cleared first in
        /// both branches.
        /// </summary>
        public void SetDefaultValue(IOclOperationSupport support)
        {
            fClassifierValue = null;
            if (!OclType.HasUmlType())
            {
                // With no UML type there is nothing to create, so the node holds a null reference.
                SetReferenceElement(null);
            }
            else
            {
                // A new variable of this type comes from support and the node owns it; primitive
                // types get their type's default content, object types get null, and any other
                // type keeps whatever CreateNewVariable set.
                IElement elem = support.CreateNewVariable(OclType);
                // initialize value
                if (OclType.IsPrimitiveType())
                {
                    elem.AsObject = (((OclType.UMLType as IPrimitiveType).EcoPrimitiveType) as IEcoSimpleType).DefaultContent;
                }
                else if (OclType.IsObjectType())
                {
                    elem.AsObject = null;
                }
                SetOwnedElement(elem);
            }
        }

        /// <summary>
        /// Returns the same fPosition that Position reads.
        /// </summary>
        public int get_Pos()
        {
            int result = fPosition;
            return result;
        }

        [Browsable(false)]
        public int Position
        {
            get
            {
                int result = fPosition;
                return result;
            }
            set
            {
                fPosition = value;
            }
        }

        /// <summary>
        /// Free, ClassType and the static members below all pass straight to TObjectHelper, with
        /// the class reference as Self for the static ones.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(DelphiClassRef))]
        public DelphiClassRef ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(TBoldOclNode.TBoldOclNodeClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TBoldOclNode.TBoldOclNodeClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(DelphiClassRef))]
        public static DelphiClassRef ClassParent(TBoldOclNode.TBoldOclNodeClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(TBoldOclNode.TBoldOclNodeClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TBoldOclNode.TBoldOclNodeClass Self, DelphiClassRef AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(TBoldOclNode.TBoldOclNodeClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TBoldOclNode.TBoldOclNodeClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the static constructor of Units.BoldOclClasses to run before this type is first
        /// used; every class in the file does the same.
        /// </summary>
        static TBoldOclNode()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclClasses).TypeHandle);
        }
    }

    [TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
    public partial class TBoldOclVisitor
    {
        /// <summary>
        /// Every Visit method here is empty, so a visitor overrides just the node kinds it needs
        /// and ignores the rest. A node's AcceptVisitor picks the method, and TBoldOclNode's own
        /// AcceptVisitor is empty, so it calls none.
        /// </summary>
        public virtual void VisitTBoldOclNode(TBoldOclNode N)
        {
        }

        public virtual void VisitTBoldOclListCoercion(TBoldOclListCoercion N)
        {
        }

        public virtual void VisitTBoldOclCollectionLiteral(TBoldOClCollectionLiteral N)
        {
        }

        public virtual void VisitTBoldOclOperation(TBoldOclOperation N)
        {
        }

        public virtual void VisitTBoldOclIteration(TBoldOclIteration N)
        {
        }

        public virtual void VisitTBoldOclMember(TBoldOclMember N)
        {
        }

        public virtual void VisitTBoldOclLiteral(TBoldOclLiteral N)
        {
        }

        public virtual void VisitTBoldOclStrLiteral(TBoldOclStrLiteral N)
        {
        }

        public virtual void VisitTBoldOclNumericLiteral(TBoldOclNumericLiteral N)
        {
        }

        public virtual void VisitTBoldOclNamedEnumLiteral(TBoldOclNamedEnumLiteral N)
        {
        }

        public virtual void VisitTBoldOclTypedEnumLiteral(TBoldOclTypedEnumLiteral N)
        {
        }

        public virtual void VisitTBoldOclIntLiteral(TBoldOclIntLiteral N)
        {
        }

        public virtual void VisitTBoldOclMomentLiteral(TBoldOclMomentLiteral N)
        {
        }

        public virtual void VisitTBoldOclDateLiteral(TBoldOclDateLiteral N)
        {
        }

        public virtual void VisitTBoldOclTimeLiteral(TBoldOclTimeLiteral N)
        {
        }

        public virtual void VisitTBoldOclVariableBinding(TBoldOclVariableBinding N)
        {
        }

        public virtual void VisitTBoldOclVariableReference(TBoldOclVariableReference N)
        {
        }

        public virtual void VisitTBoldOclTypeNode(TBoldOclTypeNode N)
        {
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(DelphiClassRef))]
        public DelphiClassRef ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(TBoldOclVisitor.TBoldOclVisitorClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TBoldOclVisitor.TBoldOclVisitorClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(DelphiClassRef))]
        public static DelphiClassRef ClassParent(TBoldOclVisitor.TBoldOclVisitorClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(TBoldOclVisitor.TBoldOclVisitorClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TBoldOclVisitor.TBoldOclVisitorClass Self, DelphiClassRef AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(TBoldOclVisitor.TBoldOclVisitorClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TBoldOclVisitor.TBoldOclVisitorClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TBoldOclVisitor()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclClasses).TypeHandle);
        }
    }

    [TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
    public class TBoldOclListCoercion : TBoldOclNode
    {
        /// <summary>
        /// The node whose value this coercion wraps; ClearReferencedValues clears it after the
        /// coercion node itself.
        /// </summary>
        public TBoldOclNode Child;

        public override void AcceptVisitor(TBoldOclVisitor V)
        {
            V.VisitTBoldOclListCoercion(this);
        }

        /// <summary>
        /// Clears this node's own referenced value first, then the child's if there is one.
        /// </summary>
        public override void ClearReferencedValues()
        {
            base.ClearReferencedValues();
            if (Child != null)
            {
                Child.ClearReferencedValues();
            }
        }

        static TBoldOclListCoercion()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclClasses).TypeHandle);
        }
    }

    [TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
    public class TBoldOClCollectionLiteral : TBoldOclLiteral
    {
        /// <summary>
        /// The range bounds and element list may each be null; ClearReferencedValues checks each
        /// one before recursing.
        /// </summary>
        public TBOCollectionKind CollectionKind;

        public bool IsRange;

        public TBoldOclNode RangeStart;

        public TBoldOclNode RangeStop;

        public TBoldOclNodeList Elements;

        public override void AcceptVisitor(TBoldOclVisitor V)
        {
            V.VisitTBoldOclCollectionLiteral(this);
        }

        /// <summary>
        /// Clears this node, then the element list, then the range start and stop, skipping any
        /// that are null.
        /// </summary>
        public override void ClearReferencedValues()
        {
            base.ClearReferencedValues();
            if (Elements != null)
            {
                Elements.ClearReferencedValues();
            }
            if (RangeStart != null)
            {
                RangeStart.ClearReferencedValues();
            }
            if (RangeStop != null)
            {
                RangeStop.ClearReferencedValues();
            }
        }

        static TBoldOClCollectionLiteral()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclClasses).TypeHandle);
        }
    }

    [TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
    public class TBoldOclLiteral : TBoldOclNode
    {
        public override void AcceptVisitor(TBoldOclVisitor V)
        {
            V.VisitTBoldOclLiteral(this);
        }

        static TBoldOclLiteral()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclClasses).TypeHandle);
        }
    }

    [TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
    public class TBoldOclOperation : TBoldOclNode
    {
        public TBoldOCLIteratorSpecifier IteratorSpecifier;

        public TBoldOclNodeList Args;

        public IOclOperation Symbol;

        public string OperationName;

        public override void AcceptVisitor(TBoldOclVisitor V)
        {
            V.VisitTBoldOclOperation(this);
        }

        /// <summary>
        /// An operation is read-only if it is constant; otherwise Symbol decides from each
        /// argument's read-only flag, in argument order.
        /// </summary>
        public override bool IsReadOnly
        {
            get
            {
                // Args must be non-null here, unlike in ClearReferencedValues, and the array is
                // filled even when IsConstant already decides the result.
                int argCount = Args.Count();
                bool[] argsReadOnly = new bool[argCount];
                for (int i = 0; i < argCount; i++)
                {
                    argsReadOnly[i] = Args[i].IsReadOnly;
                }
                // The || short-circuits, so Symbol is not consulted for a constant node; for two
                // arguments where only the first is read-only, Symbol receives [true, false].
                bool result = IsConstant || Symbol.ResultIsReadOnly(argsReadOnly);
                return result;
            }
        }

        public override void ClearReferencedValues()
        {
            base.ClearReferencedValues();
            if (Args != null)
            {
                Args.ClearReferencedValues();
            }
        }

        static TBoldOclOperation()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclClasses).TypeHandle);
        }
    }

    [TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
    public class TBoldOclIteration : TBoldOclOperation
    {
        /// <summary>
        /// Cleared after the operation part, which the base call handles along with Args.
        /// </summary>
        public TBoldOclVariableBinding LoopVar;

        public override void AcceptVisitor(TBoldOclVisitor V)
        {
            V.VisitTBoldOclIteration(this);
        }

        public override void ClearReferencedValues()
        {
            base.ClearReferencedValues();
            if (LoopVar != null)
            {
                LoopVar.ClearReferencedValues();
            }
        }

        static TBoldOclIteration()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclClasses).TypeHandle);
        }
    }

    [TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
    public class TBoldOclVariableBinding : TBoldOclNode
    {
        public string VariableName;

        public override void AcceptVisitor(TBoldOclVisitor V)
        {
            V.VisitTBoldOclVariableBinding(this);
        }

        /// <summary>
        /// Does nothing here; subclasses may override it to subscribe Subscriber.
        /// </summary>
        public virtual void Subscribe(ISubscriber Subscriber)
        {
        }

        static TBoldOclVariableBinding()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclClasses).TypeHandle);
        }
    }

    [TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
    public class TBoldOclMember : TBoldOclNode
    {
        private TBoldOclNode fMemberOf;

        public string MemberName;

        public TOclType MemberType;

        public TBoldOclNodeList Qualifier;

        public IStructuralFeature MemberMeta;

        public override void AcceptVisitor(TBoldOclVisitor V)
        {
            V.VisitTBoldOclMember(this);
        }

        /// <summary>
        /// A member is read-only if its owner has a list type, it has a qualifier, it is derived
        /// without being reverse-derived, or its save action is DbAssign. For example, a derived
        /// member that is also reverse-derived is not made read-only by the derived rule.
        /// MemberMeta and MemberOf must be non-null.
        /// </summary>
        public override bool IsReadOnly
        {
            get
            {
                bool result;
                IEcoStructuralFeature ecoStructuralFeature = MemberMeta.EcoStructuralFeature;
                int num = (MemberOf.OclType.IsListType() || Qualifier != null || (ecoStructuralFeature.IsDerived && !ecoStructuralFeature.IsReverseDerived) || ecoStructuralFeature.SaveAction == SaveAction.DbAssign) ? 1 : 0;
                result = (num != 0);
                return result;
            }
        }

        [Browsable(false)]
        public TBoldOclNode MemberOf
        {
            get
            {
                TBoldOclNode result = fMemberOf;
                return result;
            }
            [param: In]
            set
            {
                fMemberOf = value;
            }
        }

        /// <summary>
        /// Recurses into the owning expression; the Qualifier nodes are not visited here.
        /// </summary>
        public override void ClearReferencedValues()
        {
            base.ClearReferencedValues();
            if (MemberOf != null)
            {
                MemberOf.ClearReferencedValues();
            }
        }

        static TBoldOclMember()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclClasses).TypeHandle);
        }
    }

    [TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
    public class TBoldOclStrLiteral : TBoldOclLiteral
    {
        public string StrValue;

        public override void AcceptVisitor(TBoldOclVisitor V)
        {
            V.VisitTBoldOclStrLiteral(this);
        }

        static TBoldOclStrLiteral()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclClasses).TypeHandle);
        }
    }

    [TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
    public class TBoldOclNumericLiteral : TBoldOclLiteral
    {
        public double FloatValue;

        public override void AcceptVisitor(TBoldOclVisitor V)
        {
            V.VisitTBoldOclNumericLiteral(this);
        }

        static TBoldOclNumericLiteral()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclClasses).TypeHandle);
        }
    }

    [TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
    public class TBoldOclNamedEnumLiteral : TBoldOclLiteral, IOclNamedEnumLiteral, IOclValue
    {
        /// <summary>
        /// Backing field for Name.
        /// </summary>
        private string fName;

        public string Name
        {
            get
            {
                string result = fName;
                return result;
            }
            set
            {
                fName = value;
            }
        }

        public override void AcceptVisitor(TBoldOclVisitor V)
        {
            V.VisitTBoldOclNamedEnumLiteral(this);
        }

        static TBoldOclNamedEnumLiteral()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclClasses).TypeHandle);
        }

        /// <summary>
        /// Each explicit IOclValue member forwards to a public get_ method, which reads the
        /// inherited property.
        /// </summary>
        IElement global::Elrevia.Eco.Ocl.Support.IOclValue.Element { get { return get_Element(); } }
        public IElement get_Element()
        {
            IElement result = base.Element;
            return result;
        }

        IOclType global::Elrevia.Eco.Ocl.Support.IOclValue.OclType { get { return get_OclType(); } }
        public IOclType get_OclType()
        {
            IOclType result = base.OclType;
            return result;
        }

        /// <summary>
        /// These public methods pass through to the inherited TBoldOclNode methods of the same
        /// name.
        /// </summary>
        public void SetOwnedElement(IElement value)
        {
            base.SetOwnedElement(value);
        }

        public void SetReferenceElement(IElement value)
        {
            base.SetReferenceElement(value);
        }

        public void SetReferenceClassifier(IClassifier value)
        {
            base.SetReferenceClassifier(value);
        }

        public void SetDefaultValue(IOclOperationSupport support)
        {
            base.SetDefaultValue(support);
        }

        bool global::Elrevia.Eco.Ocl.Support.IOclValue.IsTypeNode { get { return get_IsTypeNode(); } }
        public bool get_IsTypeNode()
        {
            bool result = base.IsTypeNode;
            return result;
        }

        bool global::Elrevia.Eco.Ocl.Support.IOclValue.OwnsValue { get { return get_OwnsValue(); } }
        public bool get_OwnsValue()
        {
            bool result = base.OwnsValue;
            return result;
        }

        IClassifier global::Elrevia.Eco.Ocl.Support.IOclValue.ClassifierValue { get { return get_ClassifierValue(); } }
        public IClassifier get_ClassifierValue()
        {
            IClassifier result = base.ClassifierValue;
            return result;
        }

        public void TransferValue(IOclValue node)
        {
            base.TransferValue(node);
        }
    }

    [TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
    public class TBoldOclTypedEnumLiteral : TBoldOclLiteral
    {
        /// <summary>
        /// Set through EnumType and EnumValue; this class does not use them itself.
        /// </summary>
        private IEnumerationType fEnumType;

        private IEnumerationLiteral fEnumValue;

        [Browsable(false)]
        public IEnumerationType EnumType
        {
            get
            {
                IEnumerationType result = fEnumType;
                return result;
            }
            set
            {
                fEnumType = value;
            }
        }

        [Browsable(false)]
        public IEnumerationLiteral EnumValue
        {
            get
            {
                IEnumerationLiteral result = fEnumValue;
                return result;
            }
            set
            {
                fEnumValue = value;
            }
        }

        public override void AcceptVisitor(TBoldOclVisitor V)
        {
            V.VisitTBoldOclTypedEnumLiteral(this);
        }

        static TBoldOclTypedEnumLiteral()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclClasses).TypeHandle);
        }
    }

    [TUnitName("Elrevia.Eco.Internal.BoldOclClasses")]
    public class TBoldOclIntLiteral : TBoldOclNumericLiteral
    {
        /// <summary>
        /// Held beside the inherited FloatValue; this class does not keep the two values in step.
        /// </summary>
        public int IntValue;

        public override void AcceptVisitor(TBoldOclVisitor V)
        {
            V.VisitTBoldOclIntLiteral(this);
        }

        static TBoldOclIntLiteral()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOclClasses).TypeHandle);
        }
    }

    partial class TBoldOclNode
    {
        /// <summary>The class reference of TBoldOclNode.</summary>
        public class TBoldOclNodeClass : Elrevia.Delphi.DelphiClassRef
        {
            /// <summary>
            /// Binds the class reference to TBoldOclNode, for use as Self in the static class
            /// methods.
            /// </summary>
            public TBoldOclNodeClass() : base(typeof(TBoldOclNode)) { }
        }
    }

    partial class TBoldOclVisitor
    {
        /// <summary>The class reference of TBoldOclVisitor.</summary>
        public class TBoldOclVisitorClass : Elrevia.Delphi.DelphiClassRef
        {
            /// <summary>
            /// Binds the class reference to TBoldOclVisitor, for use as Self in the static class
            /// methods.
            /// </summary>
            public TBoldOclVisitorClass() : base(typeof(TBoldOclVisitor)) { }
        }
    }
}
