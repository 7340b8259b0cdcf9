/*
 * Gives the shared feature collection a method-typed face. The indexer and name lookup cast what
 * the base collection returns to IMethod, and the ICollection members just forward to the base.
 * EcoClassImpl keeps one of these per class, holding inherited and own methods.
 */
using System;
using System.Collections;

using Elrevia.Delphi;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Support;
using Elrevia.Eco.ObjectRepresentation;

namespace Elrevia.Eco.Internal
{
    [TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
    public class MethodCollectionImpl : UmlFeatureImplCollection, IMethodCollection
    {
        IMethod global::Elrevia.Eco.UmlRt.IMethodCollection.this[int Index] { get { return get_Item(Index); } }
        /// <summary>
        /// The cast is explicit, so an item at Index that is not an IMethod raises
        /// InvalidCastException rather than yielding null.
        /// </summary>
        public IMethod get_Item(int Index)
        {
            IMethod result;
            result = ((IMethod)(this.BaseGetItem(Index)));
            return result;
        }

        /// <summary>
        /// A null from the base lookup passes through the cast unchanged; any other non-method item
        /// raises InvalidCastException.
        /// </summary>
        public IMethod GetItemByName(string Name)
        {
            IMethod result;
            result = ((IMethod) (this.BaseGetItemByName(Name)));
            return result;
        }

        /// <summary>
        /// Forces the BoldSystemRT type initializer to run before this collection type is first
        /// used.
        /// </summary>
        static MethodCollectionImpl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public MethodCollectionImpl() : base()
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
