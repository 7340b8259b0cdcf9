/*
 * Forces the static initialization of the query, mapper, definition and constant units that the
 * SQL node types depend on. It then calls an initializer hook that does nothing further. A private
 * nested class lists the node types as fields.
 */
namespace Elrevia.Eco.Internal.Units {
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi.Units;

    public sealed class BoldSqlNodes {
        /// <summary>
        /// BoldPMappers's constructor also triggers this one, which makes a cycle. When entered
        /// from there, the nested BoldPMappers call returns while that constructor is still
        /// running.
        /// </summary>
        static BoldSqlNodes() {
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Persistence.Units.SelectQuery).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMappers).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldSQLQuery).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldCommonConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMConsts).TypeHandle);
            BoldSqlNodes.InitializeSqlNodes();
        }

        public static void InitializeSqlNodes() {
        }

        /// <summary>
        /// Private nested class with one field per node type: visitors, lists, operations,
        /// iterations, members, variables and each literal kind. The fields are private, so no code
        /// outside the class can use them.
        /// </summary>
        private class SqlNodeSlots {
            private TBoldSqlNodeVisitor TBoldSqlNodeVisitor;

            private TBoldSqlNodeList TBoldSqlNodeList;

            private TBoldSqlNode TBoldSqlNode;

            private TBoldSqlTypeNode TBoldSqlTypeNode;

            private TBoldSqlListCoercion TBoldSqlListCoercion;

            private TBoldSqlOperation TBoldSqlOperation;

            private TBoldSqlIteration TBoldSqlIteration;

            private TBoldSqlMember TBoldSqlMember;

            private TBoldSqlVariableBinding TBoldSqlVariableBinding;

            private TBoldSqlVariableReference TBoldSqlVariableReference;

            private TBoldSqlLiteral TBoldSqlLiteral;

            private TBoldSqlStrLiteral TBoldSqlStrLiteral;

            private TBoldSqlDateLiteral TBoldSqlDateLiteral;

            private TBoldSqlTimeLiteral TBoldSqlTimeLiteral;

            private TBoldSqlFloatLiteral TBoldSqlFloatLiteral;

            private TBoldSqlIntLiteral TBoldSqlIntLiteral;

            private TBoldSqlEnumLiteral TBoldSqlEnumLiteral;

            private TBoldSqlSymbol TBoldSqlSymbol;

            private TBoldSQLWCFVariable TBoldSQLWCFVariable;
        }
    }
}
