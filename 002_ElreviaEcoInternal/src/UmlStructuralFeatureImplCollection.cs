/*
 * Typed wrapper over the shared feature collection for structural features. The interface indexer
 * and name lookup cast base results to IStructuralFeature, while the public Items indexer casts
 * them to UmlStructuralFeatureImpl. The ICollection members forward to the base. EcoClassImpl
 * keeps one per class as its flattened feature list, with inherited features first.
 */
using System;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Internal.Units;
using System.Collections;

using Elrevia.Eco.ObjectRepresentation;

namespace Elrevia.Eco.Internal
{
    [TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
    public class UmlStructuralFeatureImplCollection : UmlFeatureImplCollection, IStructuralFeatureCollection
    {
        IStructuralFeature global::Elrevia.Eco.UmlRt.IStructuralFeatureCollection.this[int Index] { get { return get_Item(Index); } }
        /// <summary>
        /// Explicit cast: a null item passes through, while an item that is not an
        /// IStructuralFeature raises InvalidCastException.
        /// </summary>
        public IStructuralFeature get_Item(int Index)
        {
            IStructuralFeature result;
            result = ((IStructuralFeature)(this.BaseGetItem(Index)));
            return result;
        }
        
        /// <summary>
        /// EcoClassImpl treats a null result as "name not yet present" when enforcing unique
        /// feature names, and uses it to find derivation overrides by name.
        /// </summary>
        public IStructuralFeature GetItemByName(string Name)
        {
            IStructuralFeature result;
            result = ((IStructuralFeature) (this.BaseGetItemByName(Name)));
            return result;
        }
        
        /// <summary>
        /// Stricter than get_Item: an item that implements IStructuralFeature but is not a
        /// UmlStructuralFeatureImpl raises InvalidCastException here.
        /// </summary>
        public UmlStructuralFeatureImpl get_UmlStructuralFeatureImpl(int i)
        {
            UmlStructuralFeatureImpl result;
            result = ((UmlStructuralFeatureImpl) (this.BaseGetItem(i)));
            return result;
        }

        /// <summary>
        /// Public indexer exposed under the name Items; it returns the implementation type, while
        /// the interface indexer above returns IStructuralFeature.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [Browsable(false)]
        public UmlStructuralFeatureImpl this[int i]
        {
          get
          {
            return this.get_UmlStructuralFeatureImpl(i);
          }
        }

        /// <summary>
        /// Forces the BoldSystemRT type initializer to run before this collection type is first
        /// used.
        /// </summary>
        static UmlStructuralFeatureImplCollection()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public UmlStructuralFeatureImplCollection() : base()
        {
        }


        /// <summary>
        /// GetEnumerator
        /// </summary>
        public new System.Collections.IEnumerator GetEnumerator()
        {
            System.Collections.IEnumerator result;
            result = base.GetEnumerator();
            return result;
        }

        /// <summary>
        /// CopyTo
        /// </summary>
        public new void CopyTo(System.Array arr, int index)
        {
            base.CopyTo(arr, index);
        }

        int global::System.Collections.ICollection.Count { get { return get_Count(); } }
        /// <summary>
        /// get_Count
        /// </summary>
        public new int get_Count()
        {
            int result;
            result = base.get_Count();
            return result;
        }

        object global::System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } }
        /// <summary>
        /// get_SyncRoot
        /// </summary>
        public new object get_SyncRoot()
        {
            object result;
            result = base.get_SyncRoot();
            return result;
        }

        bool global::System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
        /// <summary>
        /// get_IsSynchronized
        /// </summary>
        public new bool get_IsSynchronized()
        {
            bool result;
            result = base.get_IsSynchronized();
            return result;
        }

    }
}
