/*
 * Base for the policies of association ends. At construction it records the end, the class the end
 * points to and the opposite end. GetOppositeEndPolicy uses these to find the member policy that
 * governs the other side of the same link.
 */
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Cache;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Delphi;
using System.ComponentModel;

namespace Elrevia.Eco.Internal {
    [TUnitName("Elrevia.Eco.Internal.FrontsidePolicy")]
    public abstract class LinkFrontsidePolicy : MemberFrontsidePolicy {
        private IAssociationEnd fAssocEnd;
        private IClass fReferredClass;
        private IAssociationEnd fOppositeEnd;
        protected MemberFrontsidePolicy GetOppositeEndPolicy() {
            // Looks up the policy of the referred class, then picks the member by the opposite
            // end's position among all structural features.
            MemberFrontsidePolicy __result = Owner.Owner.GetClassPolicy(fReferredClass).GetMemberPolicy(((IEcoStructuralFeature)OppositeEnd.EcoAssociationEnd).IndexInAllStructuralFeatures);
            return __result;
        }

        protected IAssociationEnd OppositeEnd {
            get {
                IAssociationEnd __result = fOppositeEnd;
                return __result;
            }
        }
        public LinkFrontsidePolicy(IAssociationEnd assocEnd, ClassFrontsidePolicy owner)
            : base(assocEnd, owner) {
            fAssocEnd = assocEnd;
            fReferredClass = (IClass)fAssocEnd.Type_;
            // This reads through the AssociationEnd property, so it must come after fAssocEnd is
            // assigned.
            fOppositeEnd = AssociationEnd.OppositeEnd;
        }

        [Browsable(false)]
        public IAssociationEnd AssociationEnd {
            get {
                IAssociationEnd __result = fAssocEnd;
                return __result;
            }
        }
    }
}
