/*
 * Walks a tree of SQL nodes and fills in each node's object mapper, and for member nodes their
 * member mapper, from the system persistence mapper. Most visit methods resolve children before
 * the parent, so a parent's mapper can come from resolved children. Type nodes and variable
 * bindings take the mapper at their TopSortedIndex. Operations and iterations get theirs from the
 * symbol found by operation name, and link members take the link's other-end mapper.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Eco.Persistence.Connection;
    using Elrevia.Eco.Ocl.ParserCore;
    using Elrevia.Eco.Internal.Units;

   [TUnitName("Elrevia.Eco.Internal.BoldSqlNodesResolver")]
   public class TBoldSqlNodeResolver : TBoldSqlNodeVisitor
    {
        private TBoldSystemPersistenceMapper fSystemMapper;
        private TBoldSqlNode fRootNode;
        private TBoldSqlNodeList fExternalVariables;

        protected internal override void VisitTBoldSqlNode(TBoldSqlNode N)
        {
        }

        protected internal override void VisitTBoldSqlListCoercion(TBoldSqlListCoercion N)
        {
            N.Child.AcceptVisitor(this);
            N.ObjectMapper = ((TBoldSqlNode)N.Child).ObjectMapper;
        }

        protected internal override void VisitTBoldSqlOperation(TBoldSqlOperation N)
        {
            // A node whose runtime type is a subclass of TBoldSqlOperation is left untouched here.
            // The arguments are resolved before the symbol computes the node's mapper.
            if (N.GetType().Equals(typeof(TBoldSqlOperation)))
            {
                N.Symbol = TBoldSqlSymbols.FindSymbolByName(N.OperationName);
                N.Args.TraverseList(this);
                N.ObjectMapper = N.Symbol.ResolveObjectMapper(N);
            }
        }
        
        /// <summary>
        /// Only the first argument is resolved before the symbol computes the mapper. The loop
        /// variable then receives that mapper, and the other arguments are visited last, after the
        /// loop variable has one.
        /// </summary>
        protected internal override void VisitTBoldSqlIteration(TBoldSqlIteration N)
        {
            int i;
            int E;
            N.Args[0].AcceptVisitor(this);
            N.Symbol = TBoldSqlSymbols.FindSymbolByName(N.OperationName);
            N.ObjectMapper = N.Symbol.ResolveObjectMapper(N);

            N.LoopVar.ObjectMapper = N.ObjectMapper;
            N.LoopVar.AcceptVisitor((TBoldSqlNodeVisitor)this);
            N.LoopVar.IsLoopVar = true;

            for (i=1, E = N.Args.Count -1; i <= E; i++)
                N.Args[i].AcceptVisitor(this);
        }

        protected internal override void VisitTBoldSqlMember(TBoldSqlMember N)
        {
            N.MemberOf.AcceptVisitor(this);
            // MemberIndex goes through the owner's object mapper indexer, and the result selects
            // the member mapper. A non-link member keeps whatever ObjectMapper it already had.
            N.MemberMapper = N.MemberOf.ObjectMapper.MemberPersistenceMappers[N.MemberOf.ObjectMapper[N.MemberIndex]];
            if (N.MemberMapper is TBoldLinkDefaultMapper)
                N.ObjectMapper = ((TBoldLinkDefaultMapper)N.MemberMapper).OtherEndObjectMapper;
        }

        protected internal override void VisitTBoldSqlLiteral(TBoldSqlLiteral N)
        {
        }

        protected internal override void VisitTBoldSqlStrLiteral(TBoldSqlStrLiteral N)
        {
        }

        protected internal override void VisitTBoldSqlFloatLiteral(TBoldSqlFloatLiteral N)
        {
        }

        protected internal override void VisitTBoldSqlEnumLiteral(TBoldSqlEnumLiteral N)
        {
        }

        protected internal override void VisitTBoldSqlDateLiteral(TBoldSqlDateLiteral N)
        {
        }

        protected internal override void VisitTBoldSqlTimeLiteral(TBoldSqlTimeLiteral N)
        {
        }

        protected internal override void VisitTBoldSqlIntLiteral(TBoldSqlIntLiteral N)
        {
        }

        protected internal override void VisitTBoldSqlVariableBinding(TBoldSqlVariableBinding N)
        {
            // A binding that already has a mapper, or whose TopSortedIndex is -1, is left
            // unchanged.
            if (!N.HasObjectMapper && N.TopSortedIndex != -1)
            {
                N.ObjectMapper = fSystemMapper.ObjectPersistenceMappers[N.TopSortedIndex];
            }
        }

        protected internal override void VisitTBoldSqlVariableReference(TBoldSqlVariableReference N)
        {
            // The reference copies the binding's count as it stands after this AddRef, so
            // references visited later hold later counts.
            N.VariableBinding.AddRef();
            N.RefCount = N.VariableBinding.RefCount;
        }

        protected internal override void VisitTBoldSqlTypeNode(TBoldSqlTypeNode N)
        {
            N.ObjectMapper = fSystemMapper.ObjectPersistenceMappers[N.TopSortedIndex];
        }

        public TBoldSqlNodeResolver(TBoldSystemPersistenceMapper SystemMapper, TBoldSqlNode RootNode, TBoldSqlNodeList ExternalVariables)
        {
            fRootNode = RootNode;
            fExternalVariables = ExternalVariables;
            fSystemMapper = SystemMapper;
        }

        public void Execute()
        {
            int i;
            int E;

            // External variables are visited before the root, so their bindings are resolved
            // before any node of the tree; either part may be null and is then skipped.
            if (fExternalVariables != null)
            {
                for (i=0, E = fExternalVariables.Count-1; i <= E; i++)
                    fExternalVariables[i].AcceptVisitor(this);
            }
            if (fRootNode != null)
                fRootNode.AcceptVisitor(this);
        }
        static TBoldSqlNodeResolver()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.BoldSqlNodesResolver).TypeHandle);
        }

    }
}
