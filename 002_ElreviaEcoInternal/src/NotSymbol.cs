namespace Elrevia.Eco.Internal {
    using System;

    /// <summary>
    /// OCL "not": the argument's condition under NOT. An argument reached through a link carries
    /// its own query; its condition is tested in that query, and NOT applies to the EXISTS.
    /// </summary>
    internal class NotSymbol : UnaryPrefixSymbol {
        public override string Name { get {
            return "not";
        } }

        public override string SQLName { get {
            return "NOT";
        } }

        public override void BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace) {
            TBoldSqlWCF wcf = OperationNode.Args[0].RelinquishWCF();
            if (OperationNode.Args[0].HasQuery && !(OperationNode.Args[0] is TBoldSqlVariableReference)) {
                OperationNode.Args[0].Query.AddWCF(wcf);
                TBoldSQLQuery query = OperationNode.Args[0].RelinquishQuery();
                wcf = new TBoldSQLWCFExists(query, query.MainAlias ?? OperationNode.Args[0].MainAliasRef(query));
            }
            OperationNode.WCF = new TBoldSQLWCFUnaryPrefix(wcf, this.SQLName);
        }
    }
}
