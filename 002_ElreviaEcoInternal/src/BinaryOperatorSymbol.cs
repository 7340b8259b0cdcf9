/*
 * Builds the SQL condition for a two-argument operator. BuildWCFOrQuery joins the WCFs of both
 * arguments into one infix WCF that carries SQLName. CollectArgWCFs then handles each argument
 * that holds a query: it moves the current WCF into that query and replaces it with an exists
 * condition over the query. The nested factory hangs under the root symbol factory bcm, and the
 * operator subclasses' factories take it as their parent.
 */
namespace Elrevia.Eco.Internal {
    using System;
    
    internal partial class BinaryOperatorSymbol : TBSS_Symbol {
        #region Protected procedures
        
        /// <summary>
        /// Adds DestNode's current WCF to the conditions of SourceNode's query, then gives DestNode
        /// an exists condition over that query in its place. The alias is the query's MainAlias
        /// when it has one, otherwise SourceNode.MainAliasRef of the query.
        /// </summary>
        protected void ConvertQueryToWCF(TBoldSqlNode SourceNode, TBoldSqlNode DestNode) {
            TBoldSQLQuery MyQuery;
            
            MyQuery = SourceNode.RelinquishQuery();
            MyQuery.AddWCF(DestNode.RelinquishWCF());
            if (MyQuery.MainAlias != null) {
                DestNode.WCF = new TBoldSQLWCFExists(MyQuery, MyQuery.MainAlias);
            } else {
                DestNode.WCF = new TBoldSQLWCFExists(MyQuery, SourceNode.MainAliasRef(MyQuery));
            }
        } // ConvertQueryToWCF
        
        /// <summary>
        /// Argument 1 is handled before argument 0. When both hold queries, argument 1's query
        /// takes the infix WCF, and argument 0's query then takes the exists condition built from
        /// it. Argument 0's query therefore ends up outermost.
        /// </summary>
        protected void CollectArgWCFs(TBoldSqlOperation OpNode) {
            if (OpNode.Args[1].HasQuery) {
                this.ConvertQueryToWCF(OpNode.Args[1], OpNode);
            }
            if (OpNode.Args[0].HasQuery) {
                this.ConvertQueryToWCF(OpNode.Args[0], OpNode);
            }
        } // CollectArgWCFs
        #endregion
        #region Public procedures
        
        /// <summary>
        /// The infix WCF must be on OperationNode before CollectArgWCFs runs, because
        /// ConvertQueryToWCF relinquishes OperationNode's WCF into the argument queries.
        /// </summary>
        public override void BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace) {
            OperationNode.WCF = new TBoldSQLWCFBinaryInfix(OperationNode.Args[0].RelinquishWCF(), OperationNode.Args[1].RelinquishWCF(), this.SQLName);
            this.CollectArgWCFs(OperationNode);
        } // BuildWCFOrQuery
        #endregion

        /// <summary>
        /// Forces the class constructor of the BoldSqlSymbols unit type, so its static setup is
        /// done before this symbol type is used.
        /// </summary>
        static BinaryOperatorSymbol() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public BinaryOperatorSymbol() {
        }
        #region Nested type: BinaryOperatorSymbolFactory

        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class BinaryOperatorSymbolFactory : TBSS_Symbol.SymbolFactory {
            public BinaryOperatorSymbolFactory() : base() {
                this.FInstanceTypeHandle = typeof(BinaryOperatorSymbol).TypeHandle;
                this.FClassParent = TBSS_Symbol.SymbolFactory.bcm;
            }

            static BinaryOperatorSymbolFactory() {
                // The single factory instance is stored in bcl before BinaryOperatorSymbol's class
                // constructor is forced. The comparison and arithmetic factories read bcl as their
                // parent.
                bcl = new BinaryOperatorSymbol.BinaryOperatorSymbolFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BinaryOperatorSymbol).TypeHandle);
            }

            public virtual object Create() {
                object result = new BinaryOperatorSymbol();
                return result;
            }
        } // BinaryOperatorSymbolFactory
        #endregion
    } // BinaryOperatorSymbol
} // Elrevia.Eco.Internal
