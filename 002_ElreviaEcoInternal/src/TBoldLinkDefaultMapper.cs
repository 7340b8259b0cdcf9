/*
 * Abstract base for link member persistence mappers: derived classes supply the mapper for the
 * object at the other end of the link, which is exposed as OtherEndObjectMapper. The indexer gives
 * access to the object mappers held by the system persistence mapper.
 */
namespace Elrevia.Eco.Internal {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.UmlRt;

    [global::Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldPMappersLinkDefault")]
    public abstract class TBoldLinkDefaultMapper : TBoldMemberPersistenceMapper {
        // Static methods and constructor
        static TBoldLinkDefaultMapper() {
            // Forces the unit class's static initialization to run before any use of this type.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPMappersLinkDefault).TypeHandle);
        }

        public TBoldLinkDefaultMapper(IClass umlClass, TBoldObjectPersistenceMapper Owner, [In] int MemberIndex, IStructuralFeature StructuralFeature) : base(umlClass, Owner, MemberIndex, StructuralFeature) {
        }

        // Methods
        protected abstract TBoldObjectPersistenceMapper GetOtherEndObjectMapper();
        
        private TBoldObjectPersistenceMapper GetObjectPersistenceMappers(int Index) {
            // The lookup goes through SystemPersistenceMapper, not Owner.
            TBoldObjectPersistenceMapper mapper = this.SystemPersistenceMapper.ObjectPersistenceMappers[Index];
            return mapper;
        }

        // Properties
        [Browsable(false)]
        public TBoldObjectPersistenceMapper OtherEndObjectMapper {
            get {
                // Not cached, so each read calls the derived override again.
                TBoldObjectPersistenceMapper mapper = this.GetOtherEndObjectMapper();
                return mapper;
            }
        }

        /// <summary>
        /// IndexerName makes the compiled indexer property named ObjectPersistenceMappers instead
        /// of Item.
        /// </summary>
        [Browsable(false), IndexerName("ObjectPersistenceMappers")]
        public TBoldObjectPersistenceMapper this[int Index] {
            get {
                TBoldObjectPersistenceMapper mapper = this.GetObjectPersistenceMappers(Index);
                return mapper;
            }
        }
    }
}
