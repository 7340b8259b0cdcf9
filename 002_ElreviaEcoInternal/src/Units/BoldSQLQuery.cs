/*
 * Makes sure the static constructors of Elrevia.Delphi.Units.System, BoldDefs, BoldPMDefs,
 * BoldPortTemp and BoldUtils have run, in that order, on first use of BoldSQLQuery. It then calls
 * InitializeSqlQueries, which has no statements. The private nested SqlQueryTypes class declares
 * one field per type in its list, each named exactly like its type.
 */
namespace Elrevia.Eco.Internal.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Eco;
    using Elrevia.Eco.Internal;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Persistence;

    public sealed class BoldSQLQuery
    {
        /// <summary>
        /// The listed order decides which type initializes first when none has run yet. A type
        /// already initialized is skipped, since the runtime runs each static constructor at most
        /// once.
        /// </summary>
        static BoldSQLQuery()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPortTemp).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            InitializeSqlQueries();
        }

        /// <summary>
        /// The body is empty, so calling it from outside only starts the static constructor on
        /// first use.
        /// </summary>
        public static void InitializeSqlQueries()
        {
        }

        /// <summary>
        /// C# lets a field share its type's name. Inside this class each simple name such as
        /// TBoldSQLJoin means the field where a value is expected and the type where a type is
        /// expected.
        /// </summary>
        private sealed class SqlQueryTypes
        {
            private TBoldSQLQueryMode TBoldSQLQueryMode;
            private TBoldSqlQueryParameter TBoldSqlQueryParameter;
            private TBoldSqlQueryParameterList TBoldSqlQueryParameterList;
            private TBoldSQLJoin TBoldSQLJoin;
            private TBoldSQLAliasReference TBoldSQLAliasReference;
            private TBoldSQLColumnReference TBoldSQLColumnReference;
            private TBoldSqlWCF TBoldSqlWCF;
            private TBoldSQLWCFBinary TBoldSQLWCFBinary;
            private TBoldSQLWCFBinaryInfix TBoldSQLWCFBinaryInfix;
            private TBoldSQLWCFBinaryPrefix TBoldSQLWCFBinaryPrefix;
            private TBoldSQLWCFUnary TBoldSQLWCFUnary;
            private TBoldSQLWCFUnaryPrefix TBoldSQLWCFUnaryPrefix;
            private TBoldSQLWCFUnaryPostfix TBoldSQLWCFUnaryPostfix;
            private TBoldSQLWCFString TBoldSQLWCFString;
            private TBoldSQLWCFLiteralString TBoldSQLWCFLiteralString;
            private TBoldSQLWCFInteger TBoldSQLWCFInteger;
            private TBoldSQLWCFFloat TBoldSQLWCFFloat;
            private TBoldSQLWCFDate TBoldSQLWCFDate;
            private TBoldSQLWCFTime TBoldSQLWCFTime;
            private TBoldSQLWCFColumnRef TBoldSQLWCFColumnRef;
            private TBoldSQLWCFJoin TBoldSQLWCFJoin;
            private TBoldSQLWCFWithQuery TBoldSQLWCFWithQuery;
            private TBoldSQLWCFExists TBoldSQLWCFExists;
            private TBoldSQLWCFInQuery TBoldSQLWCFInQuery;
            private TBoldSQLWCFGroupFunction TBoldSQLWCFGroupFunction;
            private TBoldSQLWCFSize TBoldSQLWCFSize;
            private TBoldSQLWCFGroupFunctionWithColumn TBoldSQLWCFGroupFunctionWithColumn;
            private TBoldSQLWCFGenericExpression TBoldSQLWCFGenericExpression;
            private TBoldSQLNameSpace TBoldSQLNameSpace;
            private TBoldSqlOrderByColumn TBoldSqlOrderByColumn;
            private TBoldSQLQuery TBoldSQLQuery;
            private TBoldSqlAliasReferenceList TBoldSqlAliasReferenceList;
        }
    }
}
