/*
 * Forces the static initialization of the node, lightweight node and utility units, then calls an
 * initializer hook that does nothing further.
 */
namespace Elrevia.Eco.Internal.Units {
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi.Units;

    public sealed class BoldSqlNodeMaker {
        /// <summary>
        /// BoldSqlNodes is initialized before the other two units.
        /// </summary>
        static BoldSqlNodeMaker() {
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldSqlNodes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldOclLightWeightNodes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            BoldSqlNodeMaker.InitializeSqlNodeMaker();
        }

        public static void InitializeSqlNodeMaker() {
        }

        private class NodeMakerSlots {
            private TBoldSqlNodeMaker TBoldSqlNodeMaker;
        }
    }
}
