/*
 * Presents the multilink of one object as a live System.Collections.IList.
 * FrontsideMultilinkAdapter stores only the object's locator and its MultilinkFrontsidePolicy, and
 * forwards every list call to the policy along with that locator. Reads and writes therefore act
 * directly on the cached link, and no copy is held. MultilinkAdapterEnumerator walks the adapter
 * by index through its Count and indexer, so each step sees the current state of the link rather
 * than a snapshot.
 */
using System;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Cache;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Framework;
using Elrevia.Delphi;

namespace Elrevia.Eco.Internal {
    [TUnitName("Elrevia.Eco.Internal.FrontsidePolicy")]
    public class FrontsideMultilinkAdapter : System.Collections.IList {
        private Locator fLocator;
        private MultilinkFrontsidePolicy fPolicy;
        public System.Collections.IEnumerator GetEnumerator() {
            // Enumeration goes through this adapter's indexer rather than through an enumerator of
            // the underlying list.
            System.Collections.IEnumerator __result = new MultilinkAdapterEnumerator(this);
            return __result;
        }
        public void CopyTo(Array arr, int index) {
            if (arr == null)
                throw new ArgumentNullException("arr");
            if (index < 0)
                throw new ArgumentOutOfRangeException("index");
            // With an array of length 4 and Count 4, only index 0 is accepted (1 > 0 throws).
            // Multi-dimensional arrays are rejected.
            if ((index > arr.Length - Count) || (arr.Rank != 1))
                throw new ArgumentException("index");
            // Count and each this[i] call go to the policy, so a link that changes during the copy
            // changes what gets copied.
            for (int i = 0; i <= Count - 1; i++) {
                arr.SetValue(this[i], i + index);
            }
        }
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
                int __result = fPolicy.GetCount(fLocator);
                return __result;
            }
        }
        /// <summary>
        /// The returned index is whatever the policy's Add reports. The adapter makes no checks of
        /// its own, so a read-only policy raises its exception from here.
        /// </summary>
        public int Add(object value) {
            int __result = fPolicy.Add(fLocator, value);
            return __result;
        }

        public void Clear() {
            fPolicy.Clear(fLocator);
        }

        public bool Contains(object value) {
            bool __result = fPolicy.Contains(fLocator, value);
            return __result;
        }

        public int IndexOf(object value) {
            int __result = fPolicy.IndexOf(fLocator, value);
            return __result;
        }

        public void Insert(int index, object value) {
            fPolicy.Insert(fLocator, index, value);
        }

        public void Remove(object value) {
            fPolicy.Remove(fLocator, value);
        }

        public void RemoveAt(int index) {
            fPolicy.RemoveAt(fLocator, index);
        }

        public bool IsFixedSize {
            get {
                bool __result = false;
                return __result;
            }
        }
        public bool IsReadOnly {
            get {
                bool __result = false;
                return __result;
            }
        }
        /// <summary>
        /// The getter returns the frontend object that the policy resolves from the stored locator
        /// at that index.
        /// </summary>
        public object this[int index] {
            get {
                object __result = fPolicy.GetItem(fLocator, index);
                return __result;
            }
            set {
                fPolicy.SetItem(fLocator, index, value);
            }
        }
        public FrontsideMultilinkAdapter(Locator locator, MultilinkFrontsidePolicy policy) {
            fLocator = locator;
            fPolicy = policy;
        }
    }

    internal class MultilinkAdapterEnumerator : System.Collections.IEnumerator {
        private FrontsideMultilinkAdapter FAdapter;
        /// <summary>
        /// The index starts at -1, before the first element, so MoveNext must be called before
        /// Current is read.
        /// </summary>
        private int FCurrentIndex;
        public MultilinkAdapterEnumerator(FrontsideMultilinkAdapter Adapter) {
            FAdapter = Adapter;
            FCurrentIndex = -1;
        }

        public object Current {
            get {
                if (FCurrentIndex < 0)
                    throw new InvalidOperationException(BORepresentationConst.sEnumeratorIsPositionedBeforeFirstElement);
                // Count is read again here, so if the link shrank after MoveNext, the enumerator
                // reports that it is past the end instead of indexing out of range.
                if (FCurrentIndex > FAdapter.Count - 1)
                    throw new InvalidOperationException(BORepresentationConst.sEnumeratorIsPositionedAfterLastElement);
                object __result = FAdapter[FCurrentIndex];
                return __result;
            }
        }

        public bool MoveNext() {
            bool __result;
            // The index advances only while another element exists. With Count 3 it runs 0, 1 and
            // 2, and the fourth call returns false, leaving the index at 2.
            if (FCurrentIndex < FAdapter.Count - 1) {
                FCurrentIndex++;
                __result = true;
            }
            else {
                __result = false;
            }
            return __result;
        }

        public void Reset() {
            // Goes back to the before-first position, so the next MoveNext starts again at index
            // 0.
            FCurrentIndex = -1;
        }
    }
}
