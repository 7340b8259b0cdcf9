/*
 * Forces the static initialization of the query, node, definition and mapper units, including the
 * link-default mappers, and then calls an initializer hook that does no further work.
 */
namespace Elrevia.Eco.Internal.Units {
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi.Units;

    public sealed class BoldSqlQueryGenerator {
        /// <summary>
        /// BoldSQLQuery is initialized first, then the node units, then the mapper units.
        /// </summary>
        static BoldSqlQueryGenerator() {
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldSQLQuery).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldSqlNodes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMappers).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMappersLinkDefault).TypeHandle);
            BoldSqlQueryGenerator.InitializeSqlQueryGenerator();
        }

        public static void InitializeSqlQueryGenerator() {
        }

        private class SqlQueryGeneratorSlots {
            private TBoldSqlQueryGenerator TBoldSqlQueryGenerator;
        }
    }
}
