/*
 * Base for the policies of many-valued association ends. Reads call EnsureContentsCurrent and then
 * take the list of link locators from the cache; mutations are left to subclasses.
 * RetrieveMemberValue wraps the policy and a locator in a FrontsideMultilinkAdapter, which turns
 * list calls into the methods here.
 */
using System;
using System.Collections;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Cache;
using Elrevia.Delphi;

namespace Elrevia.Eco.Internal {
    [TUnitName("Elrevia.Eco.Internal.FrontsidePolicy")]
    public abstract class MultilinkFrontsidePolicy : LinkFrontsidePolicy {
        public abstract int Add(Locator locator, object value);
        public abstract void Clear(Locator locator);
        public abstract void Insert(Locator locator, int index, object value);
        public abstract void Remove(Locator locator, object value);
        public abstract void RemoveAt(Locator locator, int index);
        public abstract void SetItem(Locator locator, int index, object value);
        /// <summary>
        /// Only for ordered ends: sets each locator's stored order number on the single end to its
        /// list position, and marks that locator modified through EndModify. Locators already in
        /// place are left untouched. With the list [A, B, C], where B holds order 2, only B is
        /// rewritten, to 1. For unordered ends nothing happens.
        /// </summary>
        protected void Reorder(IList Locators, MemberFrontsidePolicy singleEndPolicy) {
            ICache cache = GetCache();
            if (AssociationEnd.Ordering == OrderingKind.Ordered) {
                for (int i = 0; i <= Locators.Count - 1; i++) {
                    Locator currentLocator = (Locator)Locators[i];
                    if (cache.GetCurrentOrderNo(currentLocator, singleEndPolicy.Feature) != i) {
                        cache.SetCurrentOrderNo(currentLocator, singleEndPolicy.Feature, i);
                        singleEndPolicy.EndModify(currentLocator);
                    }
                }
            }
        }

        public bool Contains(Locator locator, object value) {
            bool __result;
            ICache cache = GetCache();
            EnsureContentsCurrent(locator);
            IList linkLocators = (IList)cache.GetCurrentValue(locator, Feature);
            // The cached list holds locators, so the frontend object is turned into its locator
            // before the search; IndexOf does the same.
            __result = linkLocators.Contains(Owner.Owner.GetLocatorFromFrontendObject(value));
            return __result;
        }

        public int IndexOf(Locator locator, object value) {
            int __result;
            ICache cache = GetCache();
            EnsureContentsCurrent(locator);
            IList linkLocators = (IList)cache.GetCurrentValue(locator, Feature);
            __result = linkLocators.IndexOf(Owner.Owner.GetLocatorFromFrontendObject(value));
            return __result;
        }

        public object GetItem(Locator locator, int index) {
            object __result;
            ICache cache = GetCache();
            EnsureContentsCurrent(locator);
            IList linkLocators = (IList)cache.GetCurrentValue(locator, Feature);
            // Each entry is cast to DefaultFrontsideLocator, and the frontend object is returned
            // through EnsuredLoopBack instead of the locator.
            __result = ((DefaultFrontsideLocator)linkLocators[index]).EnsuredLoopBack;
            return __result;
        }

        public int GetCount(Locator locator) {
            int __result;
            ICache cache = GetCache();
            EnsureContentsCurrent(locator);
            IList linkLocators = (IList)cache.GetCurrentValue(locator, Feature);
            __result = linkLocators.Count;
            return __result;
        }

        /// <summary>A multilink is changed through its list; it is never assigned whole.</summary>
        public override void ApplyMemberValue(Locator locator, object value, bool CallerStateMachine) {
            ThrowException("ApplyMemberValue");
        }

        public override object RetrieveMemberValue(Locator locator) {
            // Each call creates a new adapter. It stores no elements, so every instance reads the
            // current link.
            object __result = new FrontsideMultilinkAdapter(locator, this);
            return __result;
        }

        public MultilinkFrontsidePolicy(IAssociationEnd assocEnd, ClassFrontsidePolicy owner)
            : base(assocEnd, owner) {
        }
    }
}
