/*
 * Exposes members whose values are computed rather than stored: reads go through a derived-member
 * manager, and every write is refused with an InvalidOperationException.
 * DerivedMemberFrontsidePolicy takes the manager from its owner's owner when it is built, and
 * hands that manager the object's property entry for its feature. FrontsideDerivedMultilinkAdapter
 * presents a derived many-valued link as a read-only IList. Each read calls the policy's
 * GetDerivedValue again and casts the result to IList, so nothing is cached and the adapter
 * reflects the current derived list.
 */
using System;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Framework;
using Elrevia.Eco.Cache;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Delphi;

namespace Elrevia.Eco.Internal {
    [TUnitName("Elrevia.Eco.Internal.FrontsidePolicy")]
    public class DerivedMemberFrontsidePolicy : MemberFrontsidePolicy {
        public DerivedMemberFrontsidePolicy(IStructuralFeature feature, ClassFrontsidePolicy owner)
            : base(feature, owner) {
            // The manager is fetched once and kept for every later read; if the owner chain
            // supplies null here, the failure only appears later, as a NullReferenceException in
            // GetDerivedValue.
            fDerivedMemberManager = owner.Owner.DerivedMemberManager;
        }

        /// <summary>
        /// A derived value is computed, so setting one always fails, whatever the caller state
        /// machine flag says.
        /// </summary>
        public override void ApplyMemberValue(Locator locator, object value, bool CallerStateMachine) {
            throw new InvalidOperationException(BORepresentationConst.sMemberIsDerived);
        }

        public object GetDerivedValue(Locator locator) {
            // The locator is cast to IObject to reach its Properties, which are indexed by this
            // policy's Feature; the manager receives that property entry, not the locator itself.
            object value = fDerivedMemberManager.GetMemberValue(((IObject)locator).Properties[Feature]);
            return value;
        }

        public override object RetrieveMemberValue(Locator locator) {
            object value = GetDerivedValue(locator);
            return value;
        }

        private IDerivedMemberManager fDerivedMemberManager;
    }

    /// <summary>
    /// Read-only list view over a derived multilink. It keeps only the locator and the policy, and
    /// every read member evaluates the derived value anew.
    /// </summary>
    [TUnitName("Elrevia.Eco.Internal.FrontsidePolicy")]
    public class FrontsideDerivedMultilinkAdapter : System.Collections.IList {
        private Locator fLocator;
        private DerivedMemberFrontsidePolicy fPolicy;
        public System.Collections.IEnumerator GetEnumerator() {
            System.Collections.IEnumerator __result = ((System.Collections.IEnumerable)
                ((System.Collections.IList)fPolicy.GetDerivedValue(fLocator))).GetEnumerator();
            return __result;
        }
        /// <summary>
        /// Count is read on each loop pass, so the derived list is fetched for every check and
        /// again for each element. With an array of length 5 and Count 3, index 2 passes (2 &gt; 2
        /// is false) and fills slots 2 to 4, while index 3 throws ArgumentException.
        /// </summary>
        public void CopyTo(Array arr, int index) {
            if (arr == null)
                throw new ArgumentNullException("arr");
            if (index < 0)
                throw new ArgumentOutOfRangeException("index");
            if ((index > arr.Length - Count) || (arr.Rank != 1))
                throw new ArgumentException("index");
            for (int i = 0; i <= Count - 1; i++) {
                arr.SetValue(this[i], i + index);
            }
        }
        /// <summary>
        /// The locator is the lock object, not the list, so adapters built on the same locator
        /// share one lock.
        /// </summary>
        public object SyncRoot {
            get {
                object __result = fLocator;
                return __result;
            }
        }
        public bool IsSynchronized {
            get {
                bool __result = false;
                return __result;
            }
        }
        public int Count {
            get {
                int __result = ((System.Collections.ICollection)
                    ((System.Collections.IList)fPolicy.GetDerivedValue(fLocator))).Count;
                return __result;
            }
        }
        /// <summary>
        /// Add, Clear, Insert, Remove, RemoveAt and the indexer setter all throw the same
        /// exception, in line with IsReadOnly returning true.
        /// </summary>
        public int Add(object value) {
            throw new InvalidOperationException(BORepresentationConst.sDerivedAssociationIsReadOnly);
        }

        public void Clear() {
            throw new InvalidOperationException(BORepresentationConst.sDerivedAssociationIsReadOnly);
        }

        public bool Contains(object value) {
            bool __result = ((System.Collections.IList)fPolicy.GetDerivedValue(fLocator)).Contains(value);
            return __result;
        }

        public int IndexOf(object value) {
            int __result = ((System.Collections.IList)fPolicy.GetDerivedValue(fLocator)).IndexOf(value);
            return __result;
        }

        public void Insert(int index, object value) {
            throw new InvalidOperationException(BORepresentationConst.sDerivedAssociationIsReadOnly);
        }

        public void Remove(object value) {
            throw new InvalidOperationException(BORepresentationConst.sDerivedAssociationIsReadOnly);
        }

        public void RemoveAt(int index) {
            throw new InvalidOperationException(BORepresentationConst.sDerivedAssociationIsReadOnly);
        }

        public bool IsFixedSize {
            get {
                bool __result = false;
                return __result;
            }
        }
        public bool IsReadOnly {
            get {
                bool __result = true;
                return __result;
            }
        }
        public object this[int index] {
            get {
                object __result = ((System.Collections.IList)fPolicy.GetDerivedValue(fLocator))[index];
                return __result;
            }
            set {
                throw new InvalidOperationException(BORepresentationConst.sDerivedAssociationIsReadOnly);
            }
        }
        public FrontsideDerivedMultilinkAdapter(Locator locator, DerivedMemberFrontsidePolicy policy) {
            fLocator = locator;
            fPolicy = policy;
        }
    }
}
