/*
 * Makes a single-valued end read-only. Reading is inherited from SingleLinkFrontsidePolicy, and
 * assigning a value always throws InvalidOperationException, whatever the caller state machine
 * flag says.
 */
using System;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.UmlRt;
using Elrevia.Delphi;

namespace Elrevia.Eco.Internal {
    [TUnitName("Elrevia.Eco.Internal.FrontsidePolicy")]
    public class ToInnerSingleFrontsidePolicy : SingleLinkFrontsidePolicy {
        public override void ApplyMemberValue(Cache.Locator locator, object value, bool CallerStateMachine) {
            throw new InvalidOperationException(BORepresentationConst.sEndOfLinkObjectIsReadOnly);
        }

        public ToInnerSingleFrontsidePolicy(IAssociationEnd assocEnd, ClassFrontsidePolicy owner)
            : base(assocEnd, owner) {
        }
    }
}
