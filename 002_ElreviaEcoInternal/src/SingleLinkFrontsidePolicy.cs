/*
 * Reads a single-valued association end. After EnsureContentsCurrent it takes the linked locator
 * from the cache and returns the frontend object behind it, or null when there is no link.
 * Assignment is left to subclasses.
 */
using Elrevia.Eco.Cache;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Delphi;

namespace Elrevia.Eco.Internal {
    [TUnitName("Elrevia.Eco.Internal.FrontsidePolicy")]
    public abstract class SingleLinkFrontsidePolicy : LinkFrontsidePolicy {
        public override object RetrieveMemberValue(Locator locator) {
            object __result;
            ICache cache = GetCache();
            EnsureContentsCurrent(locator);
            object linkObject = cache.GetCurrentValue(locator, Feature);
            if (linkObject != null) {
                __result = ((DefaultFrontsideLocator)linkObject).EnsuredLoopBack;
            }
            else {
                __result = null;
            }
            return __result;
        }

        public SingleLinkFrontsidePolicy(IAssociationEnd assocEnd, ClassFrontsidePolicy owner)
            : base(assocEnd, owner) {
        }
    }
}
