/*
 * Declares an abstract base for the generic attribute mappers that adds no members of its own. It
 * passes the UML class, owning object mapper, member index and structural feature straight to
 * TBoldMemberPersistenceMapper.
 */
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Internal;
using Elrevia.Delphi;
using Elrevia.Eco.UmlRt;
using System.Runtime.InteropServices;

namespace Elrevia.Eco.Internal
{
    [TUnitName("Elrevia.Eco.Internal.BoldPMappers")]
    public abstract class TBoldAbstractGenericAttributeMapper : TBoldMemberPersistenceMapper
    {
        /*	Methods		*/

        public TBoldAbstractGenericAttributeMapper(IClass umlClass, TBoldObjectPersistenceMapper Owner, [In] int MemberIndex, IStructuralFeature StructuralFeature)
            : base(umlClass, Owner, MemberIndex, StructuralFeature)
        {
        }
    }
}
