/*
 * Forces the static initialization of the definition, mapper, symbol, node, utility and
 * link-mapper units in order, then calls an initializer hook that does nothing further.
 */
namespace Elrevia.Eco.Internal.Units {
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi.Units;

    public sealed class BoldSqlNodesResolver {
        /// <summary>
        /// BoldSqlSymbols is initialized before BoldSqlNodes, and both come after BoldPMappers.
        /// </summary>
        static BoldSqlNodesResolver() {
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMappers).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldSqlSymbols).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldSqlNodes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMappersLinkDefault).TypeHandle);
            BoldSqlNodesResolver.InitializeSqlNodesResolver();
        }

        public static void InitializeSqlNodesResolver() {
        }

        private class SqlNodesResolverSlots {
            private TBoldSqlNodeResolver TBoldSqlNodeResolver;
        }
    }
}
