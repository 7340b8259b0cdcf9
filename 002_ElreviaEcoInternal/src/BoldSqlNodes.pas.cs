/*
 * Defines the node tree that an expression is turned into before SQL is generated: general nodes,
 * operations, iterations, variable bindings, variable references, member accesses and list
 * coercions, plus a typed node list and an abstract operation symbol. Each node holds a query, an
 * object mapper, an optional WCF and its own list of alias references. AliasReferenceForAlias adds
 * each alias to a query and joins it to an alias already in the node's list. Variable references,
 * iterations and some members pass alias, query and mapper requests on to a variable binding, so
 * nodes that use one variable build up one shared query. Visitors are dispatched from the most
 * general Visit method to the most specific.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Eco;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.Units;

namespace Elrevia.Eco.Internal
{
    [TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
    public partial class TBoldSqlNode
    {
        /// <summary>
        /// Source position of the node, set once in the constructor and only read through Position.
        /// </summary>
        private int fPosition;
        private TBoldObjectPersistenceMapper fObjectMapper;
        /// <summary>
        /// Alias references this node has added to queries. AliasReferenceForAlias searches and
        /// extends it, and each new entry is joined to an earlier one.
        /// </summary>
        private TBoldSqlAliasReferenceList fAliasReferences;
        /// <summary>
        /// A WCF assigned from outside. When set, RelinquishWCF returns it as is instead of
        /// building one from the query.
        /// </summary>
        private TBoldSqlWCF fWCF;
        private TBoldSQLQuery fQuery;
        virtual protected TBoldSQLQuery GetQuery()
        {
            return this.fQuery;
        }
        virtual protected TBoldObjectPersistenceMapper GetObjectMapper()
        {
            return this.fObjectMapper;
        }
        /// <summary>
        /// Assigns first and then validates through the ObjectMapper property. A mapper whose
        /// HasAbstractMembers is true is rejected with a formatted InvalidOperationException naming
        /// its ExpressionName.
        /// </summary>
        virtual protected void SetObjectMapper(TBoldObjectPersistenceMapper Value)
        {
            this.fObjectMapper = Value;
            if ((this.HasObjectMapper)&&(this.ObjectMapper.HasAbstractMembers))
            {
                throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture,
                    ((string)(Elrevia.Delphi.Units.System.LoadResourceString(typeof(BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sChildMappedClassesNotSupported"))), this.ObjectMapper.ExpressionName));
            }
        }
        virtual protected void SetQuery(TBoldSQLQuery Value)
        {
            this.fQuery = Value;
        }
        virtual protected internal TBoldSqlAliasReferenceList GetAliasReferences()
        {
            return this.fAliasReferences;
        }
        /// <summary>
        /// Starts with an empty alias reference list. Query, ObjectMapper and WCF stay null until
        /// assigned, and HasQuery and HasObjectMapper report that.
        /// </summary>
        public TBoldSqlNode(int Position)
        {
            this.fPosition = Position;
            this.fAliasReferences = new TBoldSqlAliasReferenceList();
        }
        /// <summary>
        /// Returns the alias reference for Alias in Query, reusing or creating it. An existing
        /// entry is reused only if it has the same AliasDefinition and Query still lists it, so a
        /// reference left from another query is not returned. ForceOwntable is not read in this
        /// base version; overrides use it.
        /// </summary>
        virtual public TBoldSQLAliasReference AliasReferenceForAlias(AliasDefinition Alias, TBoldSQLQuery Query, bool ForceOwntable)
        {
            TBoldSQLAliasReference result;
            int i;
            TBoldSQLAliasReference tempAliasRef;
            TKeyJoinPair tempPair;
            StringBuilder tempString;
            int counter;
            {
                // First pass: reuse. The first matching entry wins and nothing is added or joined.
                for (i = 0; i <= fAliasReferences.Count - 1; i++)
                {
                    if ((object.Equals(this.fAliasReferences[i].AliasDefinition, Alias)) && (Query.HasAliasReferenceInList(this.fAliasReferences[i])))
                    {
                        result = this.fAliasReferences[i];
                        return result;
                    }
                }
                // No reusable reference was found, so a new one is added to the query and recorded
                // here before any join is attempted.
                result = Query.AddAliasReference(Alias);
                this.fAliasReferences.Add(result);
                tempAliasRef = null;
                // With exactly one entry, the new alias is the first in the node and there is
                // nothing to join it to.
                if (this.fAliasReferences.Count > 1)
                {
                    tempPair = null;
                    i = 0;
                    // Scans the list from index 0 and stops at the first entry that has a join key
                    // pair with Alias. That entry becomes the other side of the join. With list
                    // [A, B, C] and a pair found for B, the loop stops after i reaches 1 and
                    // tempAliasRef is B.
                    while ((tempPair == null) && (i < this.fAliasReferences.Count))
                    {
                        tempPair = TKeyJoinPair.FindJoinKey(TKeyJoinPair.KeyJoinPairFactory.Instance, Alias, this.fAliasReferences[i].AliasDefinition);
                        if (tempPair != null)
                        {
                            tempAliasRef = this.fAliasReferences[i];
                        }
                        i++;
                    }
                    // No entry can be joined to the new alias. The message lists the new alias
                    // name and every alias name in the list, separated by ", ", for example "A, B,
                    // C".
                    if (tempPair == null)
                    {
                        tempString = new StringBuilder();
                        for (i = 0; i <= fAliasReferences.Count - 1; i++)
                        {
                            if (i > 0)
                            {
                                tempString.Append(", ");
                            }
                            tempString.Append(this.fAliasReferences[i].AliasDefinition.Name);
                        }
                        throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture,
                            ((string)(Elrevia.Delphi.Units.System.LoadResourceString(typeof(BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sUnableToJoinAliases"))), Alias.Name, tempString.ToString()));
                    }
                    else
                    {
                        // Adds one join condition per key column, pairing Key1's column at each
                        // index on the new reference with Key2's column at the same index on the
                        // found reference. A two-column key gives two joins. Key2 is expected to
                        // have at least as many columns as Key1.
                        for (counter = 0; counter <= tempPair.Key1.KeyColumns.Count - 1; counter++)
                        {
                            Query.AddJoin(
                                result.GetColumnReference(tempPair.Key1.KeyColumns[counter].Column.SqlName),
                                tempAliasRef.GetColumnReference(tempPair.Key2.KeyColumns[counter].Column.SqlName));
                        }
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Hands out the node's own query field without clearing it. Subclasses return another
        /// node's query.
        /// </summary>
        virtual public TBoldSQLQuery RelinquishQuery()
        {
            return fQuery;
        }
        /// <summary>
        /// Picks the WCF in order of priority: an assigned WCF, otherwise one built from the query,
        /// otherwise null when the node has neither.
        /// </summary>
        virtual public TBoldSqlWCF RelinquishWCF()
        {
            TBoldSQLAliasReference tempAliasRef;
            int counter;
            TBoldSqlWCF result;
            if (this.fWCF != null)
            {
                result = this.fWCF;
            }
            else if (this.fQuery != null)
            {
                tempAliasRef = this.fQuery.MainAlias;
                // Building the WCF changes the query. Its retrieve list is emptied and refilled
                // with just the id key columns of the query's main alias, so the query yields
                // object ids only.
                this.fQuery.ClearColumnsToRetrieve();
                if (tempAliasRef.AliasDefinition.HasIdKey)
                {
                    for (counter = 0; counter <= tempAliasRef.AliasDefinition.IdKey.KeyColumns.Count - 1; counter++)
                    {
                        fQuery.AddColumnToRetrieve(tempAliasRef.GetColumnReference(tempAliasRef.AliasDefinition.IdKey.KeyColumns[counter].Column.SqlName));
                    }
                }
                else
                {
                    // A query whose main alias has no id key cannot be turned into a WCF. The
                    // exception names that alias.
                    throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture,
                        ((string)(Elrevia.Delphi.Units.System.LoadResourceString(typeof(BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sAliasHasNoIdKey"))), tempAliasRef.AliasName));
                }
                result = new TBoldSQLWCFWithQuery(fQuery);
            }
            else
            {
                result = null;
            }
            return result;
        }
        /// <summary>
        /// Calls only the general Visit method. Each override calls base first, so a visitor gets
        /// the general callback before the specific one.
        /// </summary>
        virtual public void AcceptVisitor(TBoldSqlNodeVisitor V)
        {
            V.VisitTBoldSqlNode(this);
        }
        /// <summary>
        /// Replaces any existing query with a new select query built from the namespace's database
        /// config and the namespace itself. ObjectMapper must already be set, because
        /// EnsureRetrievalOfMainColumns reads its MainAlias.
        /// </summary>
        public void NewQuery(TBoldSQLNameSpace NameSpace)
        {
            fQuery = new TBoldSQLQuery(TBoldSQLQueryMode.qmSelect, NameSpace.Database.Config, NameSpace);
            EnsureRetrievalOfMainColumns();
        }
        /// <summary>
        /// Resets the query's retrieved columns to the key columns of the mapper's main alias. A
        /// fresh alias reference is created when none can be reused.
        /// </summary>
        public void EnsureRetrievalOfMainColumns()
        {
            // ensure retrieval of main parts of query
            Query.ClearColumnsToRetrieve();
            TBoldSQLAliasReference tempAliasRef;
            KeyImplementation tempKey;
            int counter;
            // Goes through the virtual AliasReferenceForAlias with ForceOwntable true, so
            // subclasses that delegate alias handling decide where the main alias lands.
            tempAliasRef = AliasReferenceForAlias(ObjectMapper.MainAlias, Query, true);
            tempKey = null;
            // The first key is kept unless an id key follows, and a later id key replaces an
            // earlier one. Keys [A, B(id), C] yield B, and [A, C] yield A.
            foreach (KeyImplementation i in tempAliasRef.AliasDefinition.Keys)
            {
                if ((tempKey == null) || (i.Key.IsId))
                {
                    tempKey = i;
                }
            }
            for (counter = 0; counter <= tempKey.KeyColumns.Count - 1; counter++)
            {
                Query.AddColumnToRetrieve(tempAliasRef.GetColumnReference(tempKey.KeyColumns[counter].Column.SqlName));
            }
        }
        /// <summary>
        /// Appends the other node's alias references to this node's list. They are read through
        /// GetAliasReferences, so a variable reference contributes its binding's list.
        /// </summary>
        public void CopyAliasReferences(TBoldSqlNode node)
        {
            for (int i = 0; i <= node.GetAliasReferences().Count - 1; i++)
            {
                fAliasReferences.Add(node.GetAliasReferences()[i]);
            }
        }
        [Browsable(false)]
        public int Position
        {
            get
            {
                return this.fPosition;
            }
        }
        [Browsable(false)]
        public TBoldObjectPersistenceMapper ObjectMapper
        {
            get
            {
                return this.GetObjectMapper();
                
            }
            [param: In]
            set
            {
                this.SetObjectMapper(value);
            }
        }
        [Browsable(false)]
        public TBoldSqlWCF WCF
        {
            get
            {
                return fWCF;
            }
            set
            {
                fWCF = value;
            }
        }
        [Browsable(false)]
        public TBoldSQLQuery Query
        {
            get
            {
                return this.GetQuery();
            }
            [param: In]
            set
            {
                this.SetQuery(value);
            }
        }
        [Browsable(false)]
        public bool HasQuery
        {
            get
            {
                return this.GetHasQuery();
            }
        }
        [Browsable(false)]
        public bool HasObjectMapper
        {
            get
            {
                return this.GetHasObjectMapper();
            }
        }
        private bool GetHasObjectMapper()
        {
            bool result = this.fObjectMapper != null;
            return result;
        }
        private bool GetHasQuery()
        {
            bool result = this.fQuery != null;
            return result;
        }
        /// <summary>
        /// Resolves the mapper's main alias against Query, or against this node's own Query when
        /// null is passed. ForceOwntable is true, so a member node uses its own list instead of its
        /// variable's.
        /// </summary>
        public TBoldSQLAliasReference MainAliasRef(TBoldSQLQuery Query)
        {
            if (Query == null)
            {
                Query = this.Query;
            }
            TBoldSQLAliasReference result = this.AliasReferenceForAlias(this.ObjectMapper.MainAlias, Query, true);
            return result;
        }

        /// <summary>
        /// Free, ClassType and the static class-reference methods below all pass straight to
        /// TObjectHelper, with this instance or a NodeClass reference as the subject.
        /// </summary>
        public void Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }

        public DelphiClassRef ClassType()
        {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string ClassName(TBoldSqlNode.NodeClass Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(TBoldSqlNode.NodeClass Self, [In] string Name)
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static DelphiClassRef ClassParent(TBoldSqlNode.NodeClass Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(TBoldSqlNode.NodeClass Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(TBoldSqlNode.NodeClass Self, DelphiClassRef AClass)
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static MemberInfo MethodAddress(TBoldSqlNode.NodeClass Self, [In] string AName)
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string MethodName(TBoldSqlNode.NodeClass Self, MemberInfo ACode)
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public Object FieldAddress([In] string AName)
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref Object Message)
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// RunClassConstructor makes the BoldSqlNodes type's static initializer run before this
        /// type is first used. Every type here repeats this.
        /// </summary>
        static TBoldSqlNode()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSqlNodes).TypeHandle);
        }

        /// <summary>
        /// Linear scan of the mapper's aliases using object.Equals. It stops at the first match and
        /// returns false when the mapper has no aliases.
        /// </summary>
        private static bool ContainsAlias(TBoldObjectPersistenceMapper mapper, AliasDefinition Alias)
        {
            bool result;
            IEnumerator tempEnumerator = mapper.Aliases.GetEnumerator();
            result = false;
            while ((!result) && tempEnumerator.MoveNext())
            {
                result = (object.Equals(((AliasDefinition)tempEnumerator.Current), Alias));
            }
            return result;
        }
    }
    
    /// <summary>
    /// Wraps a single child node so the tree shows a change to list form at that point. The child
    /// is fixed at construction.
    /// </summary>
    [TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
    public class TBoldSqlListCoercion : TBoldSqlNode
    {
        private TBoldSqlNode fChild;
        public TBoldSqlListCoercion(int Position, TBoldSqlNode Child)
            : base(Position)
        {
            this.fChild = Child;
        }
        /// <summary>
        /// Visitors get VisitTBoldSqlNode first, then VisitTBoldSqlListCoercion.
        /// </summary>
        override public void AcceptVisitor(TBoldSqlNodeVisitor V)
        {
            base.AcceptVisitor(V);
            V.VisitTBoldSqlListCoercion(this);
        }
        [Browsable(false)]
        public TBoldSqlNode Child
        {
            get
            {
                return this.fChild;
            }
        }

        static TBoldSqlListCoercion()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSqlNodes).TypeHandle);
        }
    }
    /// <summary>
    /// A named operation with an ordered argument list and a symbol assigned after construction.
    /// </summary>
    [TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
    public class TBoldSqlOperation : TBoldSqlNode
    {
        /// <summary>
        /// Argument nodes, created empty here and filled by callers through Args.
        /// </summary>
        private TBoldSqlNodeList fArgs;
        private string fOperationName;
        /// <summary>
        /// Null until assigned. Visitors and callers use it to resolve the operation's mapper or to
        /// build its WCF or query.
        /// </summary>
        private TBoldSqlSymbol fSymbol;
        public TBoldSqlOperation(int Position, string OperationName)
            : base(Position)
        {
            this.fOperationName = OperationName;
            this.fArgs = new TBoldSqlNodeList();
        }
        /// <summary>
        /// The visit order here is VisitTBoldSqlNode, then VisitTBoldSqlOperation.
        /// </summary>
        override public void AcceptVisitor(TBoldSqlNodeVisitor V)
        {
            base.AcceptVisitor(V);
            V.VisitTBoldSqlOperation(this);
        }
        [Browsable(false)]
        public TBoldSqlNodeList Args
        {
            get
            {
                return this.fArgs;
            }
        }
        [Browsable(false)]
        public string OperationName
        {
            get
            {
                return this.fOperationName;
            }
        }
        [Browsable(false)]
        public TBoldSqlSymbol Symbol
        {
            get
            {
                return this.fSymbol;
            }
            set
            {
                this.fSymbol = value;
            }
        }

        static TBoldSqlOperation()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSqlNodes).TypeHandle);
        }
    }
    /// <summary>
    /// ArrayList that reads and writes its items as TBoldSqlNode and can free them all at once.
    /// </summary>
    [TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
    public class TBoldSqlNodeList : ArrayList, IDisposable
    {
        /// <summary>
        /// Set after the first Dispose so that a second call frees nothing again.
        /// </summary>
        protected internal bool Disposed_;
        /// <summary>
        /// The cast throws InvalidCastException if an item that is not a node was stored through
        /// the untyped ArrayList methods.
        /// </summary>
        private TBoldSqlNode GetItem(int index)
        {
            return (TBoldSqlNode)base[index];
        }
        private void PutItem(int index, TBoldSqlNode Value)
        {
            base[index] = Value;
        }

        /// <summary>
        /// Frees every node in index order and does not remove them from the list. Later calls do
        /// nothing because Disposed_ is already true.
        /// </summary>
        virtual public void Dispose()
        {
            if (this.Disposed_ == false)
            {
                for (int i = 0; i <= this.Count - 1; i++)
                {
                    this[i].Free();
                }
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Typed Add that hides the untyped one for TBoldSqlNode arguments. It returns the index of
        /// the new item.
        /// </summary>
        public int Add(TBoldSqlNode Item)
        {
            int result = base.Add(Item);
            return result;
        }
        /// <summary>
        /// Dispatches the visitor to each node in index order. Nested nodes are visited only if a
        /// node's Visit handling walks them itself.
        /// </summary>
        virtual public void TraverseList(TBoldSqlNodeVisitor V)
        {
            for (int i = 0; i <= this.Count - 1; i++)
            {
                this[i].AcceptVisitor(V);
            }
        }
        /// <summary>
        /// IndexerName exposes the indexer as "Items" to languages that use named indexed
        /// properties.
        /// </summary>
        [IndexerName("Items")]
        [Browsable(false)]
        public TBoldSqlNode this[int index]
        {
            get
            {
                TBoldSqlNode result = this.GetItem(index);
                return result;
            }
            set
            {
                this.PutItem(index, value);
            }
        }

        static TBoldSqlNodeList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSqlNodes).TypeHandle);
        }

        public TBoldSqlNodeList()
        {
        }

        public TBoldSqlNodeList(int capacity)
            : base(capacity)
        {
        }

        public TBoldSqlNodeList(ICollection c)
            : base(c)
        {
        }
    }
    [TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
    public abstract partial class TBoldSqlSymbol
    {
        [Browsable(false)]
        public abstract string Name
        {
            get;
        }

        /// <summary>
        /// Default result is null, meaning this symbol does not determine an object mapper for the
        /// operation.
        /// </summary>
        virtual public TBoldObjectPersistenceMapper ResolveObjectMapper(TBoldSqlOperation OperationNode)
        {
            TBoldObjectPersistenceMapper result = null;
            return result;
        }
        /// <summary>
        /// Symbols that do not override this cannot produce SQL. Calling it raises EBoldInternal
        /// with the symbol's Name.
        /// </summary>
        virtual public void BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
        {
            throw new EBoldInternal("%s can not build WCFs or Queries...", new object[] { this.Name }, default(EcoException.EcoExceptionFlags));
        }
        /// <summary>
        /// Defaults to Name, so symbols whose SQL spelling matches their name need not override it.
        /// </summary>
        [Browsable(false)]
        virtual public string SQLName
        {
            get
            {
                string result = this.Name;
                return result;
            }
        }

        public void Free()
        {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }

        public DelphiClassRef ClassType()
        {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string ClassName(TBoldSqlSymbol.SymbolClass Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(TBoldSqlSymbol.SymbolClass Self, [In] string Name)
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static DelphiClassRef ClassParent(TBoldSqlSymbol.SymbolClass Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(TBoldSqlSymbol.SymbolClass Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(TBoldSqlSymbol.SymbolClass Self, DelphiClassRef AClass)
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static MemberInfo MethodAddress(TBoldSqlSymbol.SymbolClass Self, [In] string AName)
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [Elrevia.Delphi.TMethodAttribute(4u)]
        public static string MethodName(TBoldSqlSymbol.SymbolClass Self, MemberInfo ACode)
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public Object FieldAddress([In] string AName)
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref Object Message)
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        static TBoldSqlSymbol()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSqlNodes).TypeHandle);
        }

        public TBoldSqlSymbol()
        {
        }
    }
    /// <summary>
    /// Operation that binds a loop variable. Alias requests go to that variable, so the iteration
    /// and the references to its variable share one query's aliases.
    /// </summary>
    [TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
    public class TBoldSqlIteration : TBoldSqlOperation
    {
        private TBoldSqlVariableBinding fLoopVar;
        public TBoldSqlIteration(int Position, string OperationName, TBoldSqlVariableBinding LoopVar)
            : base(Position, OperationName)
        {
            this.fLoopVar = LoopVar;
        }
        /// <summary>
        /// Ignores the iteration's own alias list and asks the loop variable's binding.
        /// </summary>
        override public TBoldSQLAliasReference AliasReferenceForAlias(AliasDefinition Alias, TBoldSQLQuery Query, bool ForceOwntable)
        {
            TBoldSQLAliasReference result = this.LoopVar.AliasReferenceForAlias(Alias, Query, ForceOwntable);
            return result;
        }
        /// <summary>
        /// Visit order is the node, operation and iteration callbacks, in that order.
        /// </summary>
        override public void AcceptVisitor(TBoldSqlNodeVisitor V)
        {
            base.AcceptVisitor(V);
            V.VisitTBoldSqlIteration(this);
        }
        [Browsable(false)]
        public TBoldSqlVariableBinding LoopVar
        {
            get
            {
                return this.fLoopVar;
            }
        }

        static TBoldSqlIteration()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSqlNodes).TypeHandle);
        }
    }
    /// <summary>
    /// Declaration of a named variable. It owns the query, mapper and alias references that each
    /// TBoldSqlVariableReference to it reads through.
    /// </summary>
    [TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
    public class TBoldSqlVariableBinding : TBoldSqlNode
    {
        private string fVariableName;
        private bool fIsExternal;
        /// <summary>
        /// Ordering index given at construction and only read back through TopSortedIndex.
        /// </summary>
        private int fTopSortedIndex;
        /// <summary>
        /// Value supplied for an external variable, stored and returned through ExternalVarvalue
        /// without checks.
        /// </summary>
        private object fExternalVarValue;
        private bool fIsLoopVar;
        /// <summary>
        /// Counts AddRef calls. It starts at 0 and is never decremented in this class.
        /// </summary>
        private int fRefCount;
        public TBoldSqlVariableBinding(int Position, string VariableName, int TopSortedIndex)
            : base(Position)
        {
            this.fVariableName = VariableName;
            this.fTopSortedIndex = TopSortedIndex;
        }
        override public void AcceptVisitor(TBoldSqlNodeVisitor V)
        {
            base.AcceptVisitor(V);
            V.VisitTBoldSqlVariableBinding(this);
        }
        /// <summary>
        /// Records one more use of the binding. Only RefCount reads the total.
        /// </summary>
        public void AddRef()
        {
            this.fRefCount++;
        }
        [Browsable(false)]
        public string VariableName
        {
            get
            {
                return this.fVariableName;
            }
        }
        [Browsable(false)]
        public int TopSortedIndex
        {
            get
            {
                return this.fTopSortedIndex;
            }
        }
        [Browsable(false)]
        public object ExternalVarvalue
        {
            get
            {
                return this.fExternalVarValue;
            }
            set
            {
                this.fExternalVarValue = value;
            }
        }
        [Browsable(false)]
        public bool IsLoopVar
        {
            get
            {
                return this.fIsLoopVar;
            }
            set
            {
                this.fIsLoopVar = value;
            }
        }
        [Browsable(false)]
        public bool IsExternal
        {
            get
            {
                return this.fIsExternal;
            }
            set
            {
                this.fIsExternal = value;
            }
        }
        [Browsable(false)]
        public int RefCount
        {
            get
            {
                return this.fRefCount;
            }
        }

        static TBoldSqlVariableBinding()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSqlNodes).TypeHandle);
        }
    }
    /// <summary>
    /// Access to a member of another node, with an optional qualifier list and a member mapper set
    /// after construction.
    /// </summary>
    [TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
    public class TBoldSqlMember : TBoldSqlNode
    {
        private int fMemberIndex;
        private string fMemberName;
        /// <summary>
        /// Node whose member is taken. Its type decides where alias requests go in
        /// AliasReferenceForAlias and QueryOfMemberOfIsEnclosing.
        /// </summary>
        private TBoldSqlNode fmemberOf;
        /// <summary>
        /// Qualifier nodes, created as an empty list here.
        /// </summary>
        private TBoldSqlNodeList fQualifier;
        private TBoldMemberPersistenceMapper fMemberMapper;
        private bool fIsBoolean;
        public TBoldSqlMember(int Position, string memberName, int MemberIndex, TBoldSqlNode MemberOf, bool IsBoolean)
            : base(Position)
        {
            this.fMemberName = memberName;
            this.fMemberIndex = MemberIndex;
            this.fmemberOf = MemberOf;
            this.fQualifier = new TBoldSqlNodeList();
            this.fIsBoolean = IsBoolean;
        }
        /// <summary>
        /// If the owner is a variable reference and an own table is not forced, aliases go to that
        /// variable's binding so joins land in the variable's query. Otherwise the member keeps
        /// them in its own list. MainAliasRef always forces the own-table path.
        /// </summary>
        override public TBoldSQLAliasReference AliasReferenceForAlias(AliasDefinition Alias, TBoldSQLQuery Query, bool ForceOwnTable)
        {
            TBoldSQLAliasReference result;
            if ((MemberOf is TBoldSqlVariableReference) && (!ForceOwnTable))
            {
                result = MemberOf.AliasReferenceForAlias(Alias, Query, ForceOwnTable);
            }
            else
            {
                result = base.AliasReferenceForAlias(Alias, Query, ForceOwnTable);
            }
            return result;
        }
        override public void AcceptVisitor(TBoldSqlNodeVisitor V)
        {
            base.AcceptVisitor(V);
            V.VisitTBoldSqlMember(this);
        }
        /// <summary>
        /// True only when the owner is a reference to a binding marked as a loop variable. A
        /// non-reference owner, or a reference to a non-loop binding, gives false.
        /// </summary>
        public bool QueryOfMemberOfIsEnclosing()
        {
            bool result = this.MemberOf is TBoldSqlVariableReference && ((TBoldSqlVariableReference)this.MemberOf).VariableBinding.IsLoopVar;
            return result;
        }
        [Browsable(false)]
        public TBoldSqlNode MemberOf
        {
            get
            {
                return this.fmemberOf;
            }
        }
        [Browsable(false)]
        public string MemberName
        {
            get
            {
                return this.fMemberName;
            }
        }
        [Browsable(false)]
        public int MemberIndex
        {
            get
            {
                return this.fMemberIndex;
            }
        }
        [Browsable(false)]
        public TBoldSqlNodeList Qualifier
        {
            get
            {
                return this.fQualifier;
            }
        }
        [Browsable(false)]
        public TBoldMemberPersistenceMapper MemberMapper
        {
            get
            {
                return this.fMemberMapper;

            }
            set
            {
                this.fMemberMapper = value;
            }
        }
        [Browsable(false)]
        public bool IsBoolean
        {
            get
            {
                return this.fIsBoolean;
            }
        }

        static TBoldSqlMember()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSqlNodes).TypeHandle);
        }
    }
    /// <summary>
    /// A use of a variable binding. Query, object mapper and alias references are all read from the
    /// binding, and setting Query or ObjectMapper throws.
    /// </summary>
    [TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
    public class TBoldSqlVariableReference : TBoldSqlNode
    {
        private TBoldSqlVariableBinding fVariableBinding;
        /// <summary>
        /// Count kept for this reference alone, separate from the binding's RefCount. It is set
        /// only through the RefCount property.
        /// </summary>
        private int fRefCount;
        /// <summary>
        /// Query reads through the binding, so every reference to one variable sees the same query.
        /// </summary>
        override protected TBoldSQLQuery GetQuery()
        {
            return this.VariableBinding.Query;
        }
        override protected TBoldObjectPersistenceMapper GetObjectMapper()
        {
            return this.VariableBinding.ObjectMapper;
        }
        /// <summary>
        /// Mapper and query belong to the binding. The setters raise EBoldInternal instead of
        /// storing anything on the reference.
        /// </summary>
        override protected void SetObjectMapper(TBoldObjectPersistenceMapper Value)
        {
            throw new EBoldInternal("Can not set Objectmapper in a variablereference");
        }
        override protected void SetQuery(TBoldSQLQuery Value)
        {
            throw new EBoldInternal("Can not set Query in a variablereference, try relinquish");
        }
        /// <summary>
        /// Returns the binding's list instead of the empty list made by the base constructor, so
        /// CopyAliasReferences from a reference copies the binding's entries.
        /// </summary>
        override protected internal TBoldSqlAliasReferenceList GetAliasReferences()
        {
            TBoldSqlAliasReferenceList result;
            result = fVariableBinding.GetAliasReferences();
            return result;
        }
        public TBoldSqlVariableReference(int Position, TBoldSqlVariableBinding VariableBinding)
            : base(Position)
        {
            this.fVariableBinding = VariableBinding;
        }
        /// <summary>
        /// Alias lookup and joining happen in the binding's list, not in the reference's.
        /// </summary>
        override public TBoldSQLAliasReference AliasReferenceForAlias(AliasDefinition Alias, TBoldSQLQuery Query, bool ForceOwntable)
        {
            TBoldSQLAliasReference result = this.VariableBinding.AliasReferenceForAlias(Alias, Query, ForceOwntable);
            return result;
        }
        override public void AcceptVisitor(TBoldSqlNodeVisitor V)
        {
            base.AcceptVisitor(V);
            V.VisitTBoldSqlVariableReference(this);
        }
        /// <summary>
        /// Hands out the binding's query field.
        /// </summary>
        override public TBoldSQLQuery RelinquishQuery()
        {
            TBoldSQLQuery result = this.VariableBinding.RelinquishQuery();
            return result;
        }
        /// <summary>
        /// Always builds a new variable WCF from the binding and this reference. The base path that
        /// uses an assigned WCF or reduces a query to id columns is not taken.
        /// </summary>
        override public TBoldSqlWCF RelinquishWCF()
        {
            TBoldSqlWCF result;
            result = new TBoldSQLWCFVariable(this.VariableBinding, this);
            return result;
        }
        /// <summary>
        /// False when there is no binding. Otherwise the result is the binding's IsExternal flag.
        /// </summary>
        public bool IsExternalVariable()
        {
            bool result = this.VariableBinding != null && this.VariableBinding.IsExternal;
            return result;
        }
        [Browsable(false)]
        public TBoldSqlVariableBinding VariableBinding
        {
            get
            {
                return this.fVariableBinding;
            }
        }
        [Browsable(false)]
        public int RefCount
        {
            get
            {
                return this.fRefCount;
            }
            set
            {
                this.fRefCount = value;
            }
        }

        static TBoldSqlVariableReference()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSqlNodes).TypeHandle);
        }
    }

    partial class TBoldSqlNode
    {
        /// <summary>The class reference of TBoldSqlNode.</summary>
        public class NodeClass : Elrevia.Delphi.DelphiClassRef
        {
            /// <summary>
            /// Class reference for TBoldSqlNode, used as the Self argument of the static class
            /// methods.
            /// </summary>
            public NodeClass() : base(typeof(TBoldSqlNode)) { }
        }
    }

    partial class TBoldSqlSymbol
    {
        /// <summary>The class reference of TBoldSqlSymbol.</summary>
        public partial class SymbolClass : Elrevia.Delphi.DelphiClassRef
        {
            /// <summary>
            /// Class reference for TBoldSqlSymbol, used as the Self argument of its static class
            /// methods.
            /// </summary>
            public SymbolClass() : base(typeof(TBoldSqlSymbol)) { }
        }
    }
}
