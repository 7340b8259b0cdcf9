/*
 * Defines a small tree of parsed OCL expression nodes, a visitor base for walking that tree, and a
 * condition object that holds a root node, the expression text, a list of environment nodes and a
 * list of object ids. Every node keeps the source position it was built from, and composite nodes
 * hold their children in TBoldOLWNodeList, an ArrayList wrapper typed to nodes. Traversal is
 * double dispatch: a node's AcceptVisitor calls the visitor method for its own type, and most
 * overrides call base first. For example, an iteration node makes the visitor receive
 * VisitTBoldOLWNode, then VisitTBoldOLWOperation, then VisitTBoldOLWIteration. The visitor's
 * methods all have empty bodies, so a subclass overrides only the node kinds it handles.
 * TBoldOclCondition.AddToContext turns an object or collection element into ids looked up in the
 * cache and raises EBoldOCLError for any other content type.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco;
using Elrevia.Eco.Cache;
using Elrevia.Eco.Framework;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Internal.Units;

namespace Elrevia.Eco.Internal
{
    /// <summary>
    /// A condition for one class id. It carries an expression as a node tree (RootNode) and as text
    /// (OclExpr), plus Env nodes and the Context ids gathered by AddToContext.
    /// </summary>
    [Serializable]
    [TUnitName(@"Elrevia.Eco.Internal.BoldOclLightWeightNodes")]
    public class TBoldOclCondition : AbstractCondition
    {

		#region private variables for implementation of properties etc
        /// <summary>
        /// Root of the node tree. The constructor does not create it, so it stays null until
        /// RootNode is assigned.
        /// </summary>
        private TBoldOLWNode fRootNode;

        /// <summary>
        /// Ids added by AddToContext. The list is created once in the constructor and exposed
        /// read-only, so callers share this instance and can change its contents but cannot replace
        /// it.
        /// </summary>
        private ObjectIdList fContext;

        /// <summary>
        /// Environment nodes. Created empty in the constructor, and only the list's contents change
        /// after that.
        /// </summary>
        private TBoldOLWNodeList fEnv;

        private string fOclExpr;
		#endregion private variables for implementation of properties etc

        #region constructors etc
        /// <summary>
        /// ClassId is passed straight to AbstractCondition. Both lists are created here so that
        /// Context and Env are never null.
        /// </summary>
        public TBoldOclCondition(int ClassId)
            : base(ClassId)
        {
            fContext = new ObjectIdList();
            fEnv = new TBoldOLWNodeList();
        }

		#endregion constructors etc
        #region methods
        /// <summary>
        /// Appends ids for Element to Context. A single object adds at most one id, a collection
        /// adds one entry per element, a null Element adds nothing, and any other content type
        /// throws EBoldOCLError with the type's UML name.
        /// </summary>
        public void AddToContext(IElement Element, Elrevia.Eco.Cache.ICache cache, Elrevia.Eco.Framework.IObjectRepresentationProvider objRepProv)
        {
            #region local function ResolveObjectId
            // Maps an object instance to its id by asking objRepProv for the instance's locator
            // and looking that locator up in cache. A null instance, or one whose Count is zero,
            // gives null without touching the cache.
            ObjectId ResolveObjectId(IObjectInstance obj)
            {
                ObjectId result;
                if (((obj!= null)) && (obj.Count > 0))
                    result = cache.GetIdByLocator(objRepProv.LocatorForIObject(obj));
                else
                  result = null;

                return result;
            }
            #endregion local function ResolveObjectId
            if ((Element != null))
            {
                if ((Element.ContentType == ContentType.Object))
                {
                    // The element is cast to IObject only after its ContentType has been checked
                    // as Object.
                    ObjectId Id = ResolveObjectId(((IObject)Element).ObjectInstance);
                    // A null id is skipped here, so Context does not grow for an instance that
                    // could not be resolved.
                    if (Id != null)
                        Context.Add(Id);
                }
                else
                    if ((Element.ContentType == ContentType.Collection))
                    {
                        IElementCollection Collection = (IElementCollection)Element;
                        // Requests indices 0 through Count-1 before they are read. For an empty
                        // collection the range is 0 to -1 and the loop below does not run.
                        Collection.EnsureRange(0, Collection.Count - 1);
                        // Each element is cast to IObject. Unlike the single-object branch, the
                        // result is added with no null check, so Context gains exactly one entry
                        // per element, in element order.
                        for (int i = 0; i < Collection.Count; i++)
                            Context.Add(ResolveObjectId(((IObject)Collection[i]).ObjectInstance));
                    }
                    else
                        if ((Element != null))
                            throw new EBoldOCLError(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldOclConst), @"Elrevia.Eco.Internal.BoldOclConst:sNotAllowedForSQLEvaluation"), new object[] { ((IModelElement)Element.UmlType).Name }, default(EBoldOCLError.ErrorFlags));
            }
            return;
        }

        #endregion methods
        #region properties
        /// <summary>
        /// Hidden from design-time property browsing, as are the other properties in this file.
        /// Assigning null clears the tree.
        /// </summary>
        [Browsable(false)]
        public TBoldOLWNode RootNode
        {
            get { TBoldOLWNode result = fRootNode; return result; }
            set { fRootNode = value; }
        }


        [Browsable(false)]
        public ObjectIdList Context
        {
            get { ObjectIdList result = fContext; return result; }
        }


        [Browsable(false)]
        public TBoldOLWNodeList Env
        {
            get { TBoldOLWNodeList result = fEnv; return result; }
        }


        [Browsable(false)]
        public string OclExpr
        {
            get { string result = fOclExpr; return result; }
            set { fOclExpr = value; }
        }

        #endregion properties
    }

    [Serializable]
    [TUnitName(@"Elrevia.Eco.Internal.BoldOclLightWeightNodes")]
    public partial class TBoldOLWNode
    {

		#region private variables for implementation of properties etc
        /// <summary>
        /// Source position given to the constructor. It cannot change afterwards because Position
        /// has only a getter.
        /// </summary>
        private int fPosition;
		#endregion private variables for implementation of properties etc

        #region constructors etc
        /// <summary>
        /// Base of every node type in this file. It stores only the position, and subclasses add
        /// their own children and values.
        /// </summary>
        public TBoldOLWNode(int Position)
        {
            fPosition = Position;
        }

		#endregion constructors etc
        #region methods
        /// <summary>
        /// Calls only the visitor's general node method. Subclass overrides call this through base
        /// so that the general visit comes before the specific one.
        /// </summary>
        public virtual void AcceptVisitor(TBoldOLWNodeVisitor V)
        {
            V.VisitTBoldOLWNode(this);
        }

		#endregion methods

		#region delphi inline methods
        /// <summary>
        /// This method and the ones below pass calls to TObjectHelper, sending either this instance
        /// or the class reference cast to DelphiClassRef. The static ones take Self as a
        /// TBoldOLWNode.NodeClassRef.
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

        [TMethod(TMethodKind.Class)]
        public static string ClassName(TBoldOLWNode.NodeClassRef Self)
        {
            return TObjectHelper.ClassName((DelphiClassRef)Self);
        }

        [TMethod(TMethodKind.Class)]
        public static bool ClassNameIs(TBoldOLWNode.NodeClassRef Self,[In]string Name)
        {
            return TObjectHelper.ClassNameIs((DelphiClassRef)Self, Name);
        }

        [TMethod(TMethodKind.Class)]
        [return: TAliasType(typeof(DelphiClassRef))]
        public static DelphiClassRef ClassParent(TBoldOLWNode.NodeClassRef Self)
        {
            return TObjectHelper.ClassParent((DelphiClassRef)Self);
        }

        [TMethod(TMethodKind.Class)]
        public static Type ClassInfo(TBoldOLWNode.NodeClassRef Self)
        {
            return TObjectHelper.ClassInfo((DelphiClassRef)Self);
        }

        [TMethod(TMethodKind.Class)]
        public static bool InheritsFrom(TBoldOLWNode.NodeClassRef Self,DelphiClassRef AClass)
        {
            return TObjectHelper.InheritsFrom((DelphiClassRef)Self,AClass);
        }

        [TMethod(TMethodKind.Class)]
        public static MemberInfo MethodAddress(TBoldOLWNode.NodeClassRef Self,[In]string AName)
        {
            return TObjectHelper.MethodAddress((DelphiClassRef)Self, AName);
        }

        [TMethod(TMethodKind.Class)]
        public static string MethodName(TBoldOLWNode.NodeClassRef Self,MemberInfo ACode)
        {
            return TObjectHelper.MethodName((DelphiClassRef)Self, ACode);
        }

        public object FieldAddress([In]string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

		#endregion delphi inline methods

		#region properties
        [Browsable(false)]
        public int Position
        {
            get { int result = fPosition; return result; }
        }

        #endregion properties
    }

    [TUnitName(@"Elrevia.Eco.Internal.BoldOclLightWeightNodes")]
    public partial class TBoldOLWNodeVisitor
    {

		#region methods
        /// <summary>
        /// Called for every node whose AcceptVisitor reaches TBoldOLWNode's implementation, before
        /// the node's own specific method. The empty body makes this a no-op unless it is
        /// overridden.
        /// </summary>
        protected internal virtual void VisitTBoldOLWNode(TBoldOLWNode N)
        {
        }

        /// <summary>
        /// Receives a list coercion node after VisitTBoldOLWNode. The child is not visited
        /// automatically, so an override has to reach N.Child itself.
        /// </summary>
        protected internal virtual void VisitTBoldOLWListCoercion(TBoldOLWListCoercion N)
        {
        }

        /// <summary>
        /// Receives operation nodes, and iteration nodes too because TBoldOLWIteration's
        /// AcceptVisitor calls its base. Arguments in N.Args are not visited automatically.
        /// </summary>
        protected internal virtual void VisitTBoldOLWOperation(TBoldOLWOperation N)
        {
        }

        /// <summary>
        /// Runs last for an iteration, after VisitTBoldOLWNode and VisitTBoldOLWOperation have
        /// already been called for the same node.
        /// </summary>
        protected internal virtual void VisitTBoldOLWIteration(TBoldOLWIteration N)
        {
        }

        protected internal virtual void VisitTBoldOLWMember(TBoldOLWMember N)
        {
        }

        /// <summary>
        /// Reached by literals whose AcceptVisitor calls base. String literals do not reach it,
        /// because their override calls only VisitTBoldOLWStrLiteral.
        /// </summary>
        protected internal virtual void VisitTBoldOLWLiteral(TBoldOLWLiteral N)
        {
        }

        /// <summary>
        /// The only visitor call a string literal makes. Neither VisitTBoldOLWNode nor
        /// VisitTBoldOLWLiteral runs before it.
        /// </summary>
        protected internal virtual void VisitTBoldOLWStrLiteral(TBoldOLWStrLiteral N)
        {
        }

        /// <summary>
        /// For a date literal this comes after VisitTBoldOLWNode and VisitTBoldOLWLiteral. The
        /// moment level in between has no visitor method.
        /// </summary>
        protected internal virtual void VisitTBoldOLWDateLiteral(TBoldOLWDateLiteral N)
        {
        }

        protected internal virtual void VisitTBoldOLWTimeLiteral(TBoldOLWTimeLiteral N)
        {
        }

        protected internal virtual void VisitTBoldOLWFloatLiteral(TBoldOLWFloatLiteral N)
        {
        }

        protected internal virtual void VisitTBoldOLWEnumLiteral(TBoldOLWEnumLiteral N)
        {
        }

        protected internal virtual void VisitTBoldOLWIntLiteral(TBoldOLWIntLiteral N)
        {
        }

        protected internal virtual void VisitTBoldOLWVariableBinding(TBoldOLWVariableBinding N)
        {
        }

        protected internal virtual void VisitTBoldOLWVariableReference(TBoldOLWVariableReference N)
        {
        }

        protected internal virtual void VisitTBoldOLWTypeNode(TBoldOLWTypeNode N)
        {
        }

		#endregion methods

		#region delphi inline methods
        /// <summary>
        /// Same TObjectHelper forwarding as on the node class, with Self typed as
        /// NodeVisitorClassRef.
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

        [TMethod(TMethodKind.Class)]
        public static string ClassName(TBoldOLWNodeVisitor.NodeVisitorClassRef Self)
        {
            return TObjectHelper.ClassName((DelphiClassRef)Self);
        }

        [TMethod(TMethodKind.Class)]
        public static bool ClassNameIs(TBoldOLWNodeVisitor.NodeVisitorClassRef Self,[In]string Name)
        {
            return TObjectHelper.ClassNameIs((DelphiClassRef)Self, Name);
        }

        [TMethod(TMethodKind.Class)]
        [return: TAliasType(typeof(DelphiClassRef))]
        public static DelphiClassRef ClassParent(TBoldOLWNodeVisitor.NodeVisitorClassRef Self)
        {
            return TObjectHelper.ClassParent((DelphiClassRef)Self);
        }

        [TMethod(TMethodKind.Class)]
        public static Type ClassInfo(TBoldOLWNodeVisitor.NodeVisitorClassRef Self)
        {
            return TObjectHelper.ClassInfo((DelphiClassRef)Self);
        }

        [TMethod(TMethodKind.Class)]
        public static bool InheritsFrom(TBoldOLWNodeVisitor.NodeVisitorClassRef Self,DelphiClassRef AClass)
        {
            return TObjectHelper.InheritsFrom((DelphiClassRef)Self,AClass);
        }

        [TMethod(TMethodKind.Class)]
        public static MemberInfo MethodAddress(TBoldOLWNodeVisitor.NodeVisitorClassRef Self,[In]string AName)
        {
            return TObjectHelper.MethodAddress((DelphiClassRef)Self, AName);
        }

        [TMethod(TMethodKind.Class)]
        public static string MethodName(TBoldOLWNodeVisitor.NodeVisitorClassRef Self,MemberInfo ACode)
        {
            return TObjectHelper.MethodName((DelphiClassRef)Self, ACode);
        }

        public object FieldAddress([In]string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

		#endregion delphi inline methods

    }

    /// <summary>
    /// Wraps exactly one child node, which is fixed at construction and readable through Child.
    /// </summary>
    [Serializable]
    [TUnitName(@"Elrevia.Eco.Internal.BoldOclLightWeightNodes")]
    public class TBoldOLWListCoercion : TBoldOLWNode
    {

		#region private variables for implementation of properties etc
        private TBoldOLWNode fChild;
		#endregion private variables for implementation of properties etc

        #region constructors etc
        public TBoldOLWListCoercion(int Position, TBoldOLWNode Child)
            : base(Position)
        {
            fChild = Child;
        }

		#endregion constructors etc
        #region methods
        /// <summary>
        /// Calls base first, so the visitor sees the general node call and then the coercion call.
        /// </summary>
        public override void AcceptVisitor(TBoldOLWNodeVisitor V)
        {
            base.AcceptVisitor(V);
            V.VisitTBoldOLWListCoercion(this);
        }

		#endregion methods
        #region properties
        [Browsable(false)]
        public TBoldOLWNode Child
        {
            get { TBoldOLWNode result = fChild; return result; }
        }

        #endregion properties
    }

    /// <summary>
    /// An operation identified by name. The argument list is created empty and filled by callers
    /// through Args.Add.
    /// </summary>
    [Serializable]
    [TUnitName(@"Elrevia.Eco.Internal.BoldOclLightWeightNodes")]
    public class TBoldOLWOperation : TBoldOLWNode
    {

		#region private variables for implementation of properties etc
        private TBoldOLWNodeList fArgs;

        private string fOperationName;
		#endregion private variables for implementation of properties etc

        #region constructors etc
        public TBoldOLWOperation(int Position,[In]string OperationName)
            : base(Position)
        {
            fOperationName = OperationName;
            // Created here so that Args is never null, even for an operation with no arguments.
            fArgs = new TBoldOLWNodeList();
        }

		#endregion constructors etc
        #region methods
        /// <summary>
        /// Calls base first, so the visitor receives VisitTBoldOLWNode and then
        /// VisitTBoldOLWOperation.
        /// </summary>
        public override void AcceptVisitor(TBoldOLWNodeVisitor V)
        {
            base.AcceptVisitor(V);
            V.VisitTBoldOLWOperation(this);
        }

		#endregion methods
        #region properties
        [Browsable(false)]
        public TBoldOLWNodeList Args
        {
            get { TBoldOLWNodeList result = fArgs; return result; }
        }


        [Browsable(false)]
        public string OperationName
        {
            get { string result = fOperationName; return result; }
        }

        #endregion properties
    }

    [Serializable]
    [TUnitName(@"Elrevia.Eco.Internal.BoldOclLightWeightNodes")]
    public partial class TBoldOLWNodeList
    {

		#region private variables for implementation of properties etc
        /// <summary>
        /// Backing store. The typed members below cast items to TBoldOLWNode on read and accept
        /// only TBoldOLWNode on write.
        /// </summary>
        private ArrayList fList;
		#endregion private variables for implementation of properties etc

        #region constructors etc
        public TBoldOLWNodeList()
        {
            fList = new ArrayList();
        }
		#endregion constructors etc

        #region methods
        /// <summary>
        /// Returns the zero-based index the item was stored at, so the first Add returns 0 and the
        /// next returns 1. Null and duplicate items are stored like any other item.
        /// </summary>
        public int Add(TBoldOLWNode Item)
        {
            int result = fList.Add(Item);
            return result;
        }

        /// <summary>
        /// The cast accepts only what Add and PutItem stored. An index outside 0 to Count-1 makes
        /// ArrayList throw ArgumentOutOfRangeException.
        /// </summary>
        private TBoldOLWNode GetItem(int index)
        {
            TBoldOLWNode result = (TBoldOLWNode)fList[index];
            return result;
        }


        /// <summary>
        /// Replaces an existing slot and does not grow the list, so the index must already be below
        /// Count.
        /// </summary>
        private void PutItem(int index, TBoldOLWNode Value)
        {
            fList[index] = Value;
        }


        private int GetCount()
        {
            int result = fList.Count;
            return result;
        }

		#endregion methods
        #region properties
        [Browsable(false)]
        [System.Runtime.CompilerServices.IndexerName("Items")]
        public TBoldOLWNode this[int index]
        {
            get { TBoldOLWNode result = GetItem(index); return result; }
            set { PutItem(index, value); }
        }


        [Browsable(false)]
        public int Count
        {
            get { int result = GetCount(); return result; }
        }

        #endregion properties

		#region delphi inline methods
        /// <summary>
        /// TObjectHelper forwarding as on the node class, with Self typed as NodeListClassRef.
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

        [TMethod(TMethodKind.Class)]
        public static string ClassName(TBoldOLWNodeList.NodeListClassRef Self)
        {
            return TObjectHelper.ClassName((DelphiClassRef)Self);
        }

        [TMethod(TMethodKind.Class)]
        public static bool ClassNameIs(TBoldOLWNodeList.NodeListClassRef Self,[In]string Name)
        {
            return TObjectHelper.ClassNameIs((DelphiClassRef)Self, Name);
        }

        [TMethod(TMethodKind.Class)]
        [return: TAliasType(typeof(DelphiClassRef))]
        public static DelphiClassRef ClassParent(TBoldOLWNodeList.NodeListClassRef Self)
        {
            return TObjectHelper.ClassParent((DelphiClassRef)Self);
        }

        [TMethod(TMethodKind.Class)]
        public static Type ClassInfo(TBoldOLWNodeList.NodeListClassRef Self)
        {
            return TObjectHelper.ClassInfo((DelphiClassRef)Self);
        }

        [TMethod(TMethodKind.Class)]
        public static bool InheritsFrom(TBoldOLWNodeList.NodeListClassRef Self,DelphiClassRef AClass)
        {
            return TObjectHelper.InheritsFrom((DelphiClassRef)Self,AClass);
        }

        [TMethod(TMethodKind.Class)]
        public static MemberInfo MethodAddress(TBoldOLWNodeList.NodeListClassRef Self,[In]string AName)
        {
            return TObjectHelper.MethodAddress((DelphiClassRef)Self, AName);
        }

        [TMethod(TMethodKind.Class)]
        public static string MethodName(TBoldOLWNodeList.NodeListClassRef Self,MemberInfo ACode)
        {
            return TObjectHelper.MethodName((DelphiClassRef)Self, ACode);
        }

        public object FieldAddress([In]string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
		#endregion delphi inline methods
    }

    /// <summary>
    /// An operation that also carries a loop variable binding. The name and arguments come from
    /// TBoldOLWOperation.
    /// </summary>
    [Serializable]
    [TUnitName(@"Elrevia.Eco.Internal.BoldOclLightWeightNodes")]
    public class TBoldOLWIteration : TBoldOLWOperation
    {

		#region private variables for implementation of properties etc
        private TBoldOLWVariableBinding fLoopVar;
		#endregion private variables for implementation of properties etc

        #region constructors etc
        public TBoldOLWIteration(int Position,[In]string OperationName, TBoldOLWVariableBinding LoopVar)
            : base(Position, OperationName)
        {
            fLoopVar = LoopVar;
        }

		#endregion constructors etc
        #region methods
        /// <summary>
        /// The base call runs the operation's AcceptVisitor, which itself calls base, so the order
        /// is node, operation, then iteration.
        /// </summary>
        public override void AcceptVisitor(TBoldOLWNodeVisitor V)
        {
            base.AcceptVisitor(V);
            V.VisitTBoldOLWIteration(this);
        }

		#endregion methods
        #region properties
        [Browsable(false)]
        public TBoldOLWVariableBinding LoopVar
        {
            get { TBoldOLWVariableBinding result = fLoopVar; return result; }
        }

		#endregion properties
    }

    /// <summary>
    /// A named variable with an index supplied at construction. ExternalVarvalue and IsLoopVar
    /// start as null and false and can only be set after construction.
    /// </summary>
    [Serializable]
    [TUnitName(@"Elrevia.Eco.Internal.BoldOclLightWeightNodes")]
    public class TBoldOLWVariableBinding : TBoldOLWNode
    {

		#region private variables for implementation of properties etc
        private string fVariableName;

        private int fTopSortedIndex;

        private object fExternalVarValue;

        private bool fIsLoopVar;
		#endregion private variables for implementation of properties etc

        #region constructors etc
        public TBoldOLWVariableBinding(int Position,[In]string VariableName, int TopSortedIndex)
            : base(Position)
        {
            fVariableName = VariableName;
            fTopSortedIndex = TopSortedIndex;
        }

		#endregion constructors etc
        #region methods
        /// <summary>
        /// The visitor receives the general node call and then the binding call.
        /// </summary>
        public override void AcceptVisitor(TBoldOLWNodeVisitor V)
        {
            base.AcceptVisitor(V);
            V.VisitTBoldOLWVariableBinding(this);
        }

		#endregion methods
        #region properties
        [Browsable(false)]
        public string VariableName
        {
            get { string result = fVariableName; return result; }
        }


        [Browsable(false)]
        public int TopSortedIndex
        {
            get { int result = fTopSortedIndex; return result; }
        }


        [Browsable(false)]
        public object ExternalVarvalue
        {
            get { object result = fExternalVarValue; return result; }
            set { fExternalVarValue = value; }
        }


        [Browsable(false)]
        public bool IsLoopVar
        {
            get { bool result = fIsLoopVar; return result; }
            set { fIsLoopVar = value; }
        }

		#endregion properties
    }

    /// <summary>
    /// A member access on the node MemberOf. It keeps the member name and the feature's index, and
    /// Qualifier starts as an empty list.
    /// </summary>
    [Serializable]
    [TUnitName(@"Elrevia.Eco.Internal.BoldOclLightWeightNodes")]
    public class TBoldOLWMember : TBoldOLWNode
    {

		#region private variables for implementation of properties etc
        private int fMemberIndex;

        private string fMemberName;

        private TBoldOLWNode fmemberOf;

        private TBoldOLWNodeList fQualifier;

        private bool fIsBoolean;
		#endregion private variables for implementation of properties etc

        #region constructors etc
        public TBoldOLWMember(int Position, [In]string memberName, IStructuralFeature UMLRtInfo, TBoldOLWNode MemberOf, bool IsBoolean)
            : base(Position)
        {
            fMemberName = memberName;
            // Only the index of the structural feature is kept, not UMLRtInfo itself. UMLRtInfo
            // and its EcoStructuralFeature must be non-null because both are dereferenced here.
            fMemberIndex = UMLRtInfo.EcoStructuralFeature.IndexInAllStructuralFeatures;
            fmemberOf = MemberOf;
            fQualifier = new TBoldOLWNodeList();
            fIsBoolean = IsBoolean;
        }

		#endregion constructors etc
        #region methods
        /// <summary>
        /// The visitor receives the general node call and then the member call. MemberOf and
        /// Qualifier are not visited from here.
        /// </summary>
        public override void AcceptVisitor(TBoldOLWNodeVisitor V)
        {
            base.AcceptVisitor(V);
            V.VisitTBoldOLWMember(this);
        }

		#endregion methods
        #region properties
        [Browsable(false)]
        public TBoldOLWNode MemberOf
        {
            get { TBoldOLWNode result = fmemberOf; return result; }
        }


        [Browsable(false)]
        public string MemberName
        {
            get { string result = fMemberName; return result; }
        }


        [Browsable(false)]
        public int MemberIndex
        {
            get { int result = fMemberIndex; return result; }
        }


        [Browsable(false)]
        public TBoldOLWNodeList Qualifier
        {
            get { TBoldOLWNodeList result = fQualifier; return result; }
        }


        [Browsable(false)]
        public bool IsBoolean
        {
            get { bool result = fIsBoolean; return result; }
        }

		#endregion properties
    }

    /// <summary>
    /// Common base for the literal kinds below. It adds no data of its own.
    /// </summary>
    [Serializable]
    [TUnitName(@"Elrevia.Eco.Internal.BoldOclLightWeightNodes")]
    public class TBoldOLWLiteral : TBoldOLWNode
    {

        #region constructors etc
        public TBoldOLWLiteral(int Position)
            : base(Position)
        {
        }

		#endregion constructors etc
        #region methods
        /// <summary>
        /// The visitor receives VisitTBoldOLWNode and then VisitTBoldOLWLiteral. Subclasses that
        /// call base add their own call after these.
        /// </summary>
        public override void AcceptVisitor(TBoldOLWNodeVisitor V)
        {
            base.AcceptVisitor(V);
            V.VisitTBoldOLWLiteral(this);
        }

		#endregion methods
    }

    /// <summary>
    /// Holds the literal's text as given, with no processing.
    /// </summary>
    [Serializable]
    [TUnitName(@"Elrevia.Eco.Internal.BoldOclLightWeightNodes")]
    public class TBoldOLWStrLiteral : TBoldOLWLiteral
    {

		#region private variables for implementation of properties etc
        private string fStrValue;
		#endregion private variables for implementation of properties etc

        #region constructors etc
        public TBoldOLWStrLiteral(int Position, [In]string StrValue)
            : base(Position)
        {
            fStrValue = StrValue;
        }

		#endregion constructors etc
        #region methods
        /// <summary>
        /// This override does not call base. A string literal therefore produces only
        /// VisitTBoldOLWStrLiteral, and visitors that collect literals through VisitTBoldOLWLiteral
        /// do not see it.
        /// </summary>
        public override void AcceptVisitor(TBoldOLWNodeVisitor V)
        {
            V.VisitTBoldOLWStrLiteral(this);
        }

		#endregion methods
        #region properties
        [Browsable(false)]
        public string StrValue
        {
            get { string result = fStrValue; return result; }
        }

		#endregion properties
    }

    /// <summary>
    /// A date literal stored as a DateTime. It derives from TBoldOLWMomentLiteral, which is
    /// declared further down.
    /// </summary>
    [Serializable]
    [TUnitName(@"Elrevia.Eco.Internal.BoldOclLightWeightNodes")]
    public class TBoldOLWDateLiteral : TBoldOLWMomentLiteral
    {

		#region private variables for implementation of properties etc
        private DateTime fDateTimeValue;
		#endregion private variables for implementation of properties etc


        private DateTime GetDateValue()
        {
            DateTime result = fDateTimeValue;
            return result;
        }


        private void SetDateValue([In]DateTime Value)
        {
            fDateTimeValue = Value;
        }


        #region constructors etc
        public TBoldOLWDateLiteral(int Position, DateTime DateTimeValue)
            : base(Position)
        {
            fDateTimeValue = DateTimeValue;
        }

		#endregion constructors etc
        #region methods
        /// <summary>
        /// The base call runs the inherited TBoldOLWLiteral override, so the order is node,
        /// literal, then date.
        /// </summary>
        public override void AcceptVisitor(TBoldOLWNodeVisitor V)
        {
            base.AcceptVisitor(V);
            V.VisitTBoldOLWDateLiteral(this);
        }

		#endregion methods
        #region properties
        /// <summary>
        /// The getter and setter go through the private helpers. The value can be changed after
        /// construction, unlike most node values here.
        /// </summary>
        [Browsable(false)]
        public DateTime DateValue
        {
            get { DateTime result = GetDateValue(); return result; }
            [param: In]
            set { SetDateValue(value); }
        }

		#endregion properties
    }

    /// <summary>
    /// Shared base for the date and time literals. It has no data and no AcceptVisitor override of
    /// its own.
    /// </summary>
    [Serializable]
    [TUnitName(@"Elrevia.Eco.Internal.BoldOclLightWeightNodes")]
    public class TBoldOLWMomentLiteral : TBoldOLWLiteral
    {

        #region constructors etc
        public TBoldOLWMomentLiteral(int Position)
            : base(Position)
        {
        }

		#endregion constructors etc
    }

    /// <summary>
    /// A time literal stored as a TimeSpan.
    /// </summary>
    [Serializable]
    [TUnitName(@"Elrevia.Eco.Internal.BoldOclLightWeightNodes")]
    public class TBoldOLWTimeLiteral : TBoldOLWMomentLiteral
    {

		#region private variables for implementation of properties etc
        private TimeSpan fTimeSpanValue;
		#endregion private variables for implementation of properties etc
        private TimeSpan GetTimeValue()
        {
            TimeSpan result = fTimeSpanValue;
            return result;
        }


        private void SetTimeValue([In]TimeSpan Value)
        {
            fTimeSpanValue = Value;
        }


        #region constructors etc
        public TBoldOLWTimeLiteral(int Position, TimeSpan TimeSpanValue)
            : base(Position)
        {
            fTimeSpanValue = TimeSpanValue;
        }

		#endregion constructors etc
        #region methods
        /// <summary>
        /// The order is node, literal, then time, through the inherited literal override.
        /// </summary>
        public override void AcceptVisitor(TBoldOLWNodeVisitor V)
        {
            base.AcceptVisitor(V);
            V.VisitTBoldOLWTimeLiteral(this);
        }

		#endregion methods
        #region properties
        /// <summary>
        /// Read and written through the private helpers, so the value can change after
        /// construction.
        /// </summary>
        [Browsable(false)]
        public TimeSpan TimeValue
        {
            get { TimeSpan result = GetTimeValue(); return result; }
            [param: In]
            set { SetTimeValue(value); }
        }

		#endregion properties
    }

    /// <summary>
    /// Holds a Double that is fixed at construction.
    /// </summary>
    [Serializable]
    [TUnitName(@"Elrevia.Eco.Internal.BoldOclLightWeightNodes")]
    public class TBoldOLWFloatLiteral : TBoldOLWLiteral
    {

		#region private variables for implementation of properties etc
        private Double fFloatValue;
		#endregion private variables for implementation of properties etc

        #region constructors etc
        public TBoldOLWFloatLiteral(int Position, Double FloatValue)
            : base(Position)
        {
            fFloatValue = FloatValue;
        }

		#endregion constructors etc
        #region methods
        /// <summary>
        /// The order is node, literal, then float.
        /// </summary>
        public override void AcceptVisitor(TBoldOLWNodeVisitor V)
        {
            base.AcceptVisitor(V);
            V.VisitTBoldOLWFloatLiteral(this);
        }

		#endregion methods
        #region properties
        [Browsable(false)]
        public Double FloatValue
        {
            get { Double result = fFloatValue; return result; }
        }

		#endregion properties
    }

    /// <summary>
    /// The constructor takes no value, so Intvalue is 0 until a caller assigns it.
    /// </summary>
    [Serializable]
    [TUnitName(@"Elrevia.Eco.Internal.BoldOclLightWeightNodes")]
    public class TBoldOLWEnumLiteral : TBoldOLWLiteral
    {

		#region private variables for implementation of properties etc
        private int fIntValue;
		#endregion private variables for implementation of properties etc

        #region constructors etc
        public TBoldOLWEnumLiteral(int Position)
            : base(Position)
        {
        }

		#endregion constructors etc
        #region methods
        /// <summary>
        /// The order is node, literal, then enum.
        /// </summary>
        public override void AcceptVisitor(TBoldOLWNodeVisitor V)
        {
            base.AcceptVisitor(V);
            V.VisitTBoldOLWEnumLiteral(this);
        }

		#endregion methods
        #region properties
        [Browsable(false)]
        public int Intvalue
        {
            get { int result = fIntValue; return result; }
            set { fIntValue = value; }
        }

		#endregion properties
    }

	partial class TBoldOLWNode
	{
		/// <summary>The class reference of TBoldOLWNode.</summary>
		public class NodeClassRef : Elrevia.Delphi.DelphiClassRef
		{
			/// <summary>
			/// Class reference for TBoldOLWNode. The static class methods on the node cast it to
			/// DelphiClassRef before calling TObjectHelper.
			/// </summary>
			public NodeClassRef() : base(typeof(TBoldOLWNode)) { }
		}
	}

	partial class TBoldOLWNodeList
	{
		/// <summary>The class reference of TBoldOLWNodeList.</summary>
		public class NodeListClassRef : Elrevia.Delphi.DelphiClassRef
		{
			/// <summary>
			/// Class reference for TBoldOLWNodeList, used as Self by that list's static class
			/// methods.
			/// </summary>
			public NodeListClassRef() : base(typeof(TBoldOLWNodeList)) { }
		}
	}

	partial class TBoldOLWNodeVisitor
	{
		/// <summary>The class reference of TBoldOLWNodeVisitor.</summary>
		public class NodeVisitorClassRef : Elrevia.Delphi.DelphiClassRef
		{
			/// <summary>
			/// Class reference for TBoldOLWNodeVisitor, used as Self by the visitor's static class
			/// methods.
			/// </summary>
			public NodeVisitorClassRef() : base(typeof(TBoldOLWNodeVisitor)) { }
		}
	}
}
