/*
 * Makes a many-valued end read-only. Every mutating member of MultilinkFrontsidePolicy throws with
 * the same message, while count, item, Contains and IndexOf are inherited unchanged. The list
 * adapter forwards Add, Insert, Remove, RemoveAt, Clear and the indexer setter to these overrides,
 * so those calls on the list fail here.
 */
using System;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Cache;
using Elrevia.Eco.Framework;
using Elrevia.Delphi;

namespace Elrevia.Eco.Internal {
    [TUnitName("Elrevia.Eco.Internal.FrontsidePolicy")]
    public class ToInnerMultiFrontsidePolicy : MultilinkFrontsidePolicy {
        public override int Add(Locator locator, object value) {
            throw new InvalidOperationException(BORepresentationConst.sListOfLinkObjectsIsReadOnly);
        }

        public override void Clear(Locator locator) {
            throw new InvalidOperationException(BORepresentationConst.sListOfLinkObjectsIsReadOnly);
        }

        public override void Insert(Locator locator, int index, object value) {
            throw new InvalidOperationException(BORepresentationConst.sListOfLinkObjectsIsReadOnly);
        }

        public override void Remove(Locator locator, object value) {
            throw new InvalidOperationException(BORepresentationConst.sListOfLinkObjectsIsReadOnly);
        }

        public override void RemoveAt(Locator locator, int index) {
            throw new InvalidOperationException(BORepresentationConst.sListOfLinkObjectsIsReadOnly);
        }

        /// <summary>
        /// Writing through the adapter's indexer reaches this override, so replacing an element
        /// fails too.
        /// </summary>
        public override void SetItem(Locator locator, int index, object value) {
            throw new InvalidOperationException(BORepresentationConst.sListOfLinkObjectsIsReadOnly);
        }

        public ToInnerMultiFrontsidePolicy(IAssociationEnd assocEnd, ClassFrontsidePolicy owner)
            : base(assocEnd, owner) {
        }
    }
}
