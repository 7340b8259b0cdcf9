/*
 * Forces the static initialization of the mapper, query and helper units that the link-default
 * mappers depend on, then calls an initializer hook that does nothing further.
 */
namespace Elrevia.Eco.Internal.Units {
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi.Units;

    public sealed class BoldPMappersLinkDefault {
        /// <summary>
        /// The call for BoldPMappers forms a cycle, because that type's constructor also triggers
        /// this one. When the chain starts there, the nested call returns before BoldPMappers has
        /// finished initializing.
        /// </summary>
        static BoldPMappersLinkDefault() {
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMappers).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Persistence.Units.SelectQuery).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldSQLQuery).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPortTemp).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMConsts).TypeHandle);
            BoldPMappersLinkDefault.InitializeLinkDefaultMappers();
        }

        public static void InitializeLinkDefaultMappers() {
        }

        /// <summary>
        /// Private nested class with one private field for each single-link and multi-link mapper
        /// type.
        /// </summary>
        private class LinkDefaultMapperSlots {
            private TBoldLinkDefaultMapper TBoldLinkDefaultMapper;

            private TBoldEmbeddedSingleLinkDefaultMapper TBoldEmbeddedSingleLinkDefaultMapper;

            private TBoldNonEmbeddedLinkDefaultMapper TBoldNonEmbeddedLinkDefaultMapper;

            private TBoldSingleLinkDefaultMapper TBoldSingleLinkDefaultMapper;

            private TBoldDirectSingleLinkDefaultMapper TBoldDirectSingleLinkDefaultMapper;

            private TBoldIndirectSingleLinkDefaultMapper TBoldIndirectSingleLinkDefaultMapper;

            private TBoldMultiLinkDefaultMapper TBoldMultiLinkDefaultMapper;

            private TBoldDirectMultiLinkDefaultMapper TBoldDirectMultiLinkDefaultMapper;

            private TBoldIndirectMultiLinkDefaultMapper TBoldIndirectMultiLinkDefaultMapper;
        }
    }
}
