/*
 * Adds a case-insensitive name index to the list-backed element collection. AddNamed appends to
 * the base list and records the element in a hashtable under its Name, GetItemByName reads that
 * table, and indexing, enumeration and count still use the list.
 */
using System;
using System.Collections;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal {
	public class ModelElementNamedCollectionBase : ModelElementCollectionBase, IModelElementCollection {
		private Hashtable fHashTable;
		new public IModelElement this[int Index] {
			get { return (IModelElement)(BaseGetItem(Index)); }
		}
		public IModelElement GetItemByName(string Name) {
			return (IModelElement) BaseGetItemByName(Name);
		}
		protected object BaseGetItemByName(string Name) {
			return fHashTable[Name];
		}
		protected ModelElementNamedCollectionBase() {
			fHashTable = new Hashtable(CaseInsensitiveHashCodeProvider.DefaultInvariant, CaseInsensitiveComparer.DefaultInvariant);
		}
		new public bool Contains(object Item) {
			return base.Contains(Item);
		}
		public void AddNamed(IModelElement Item) {
			Add(Item);
			// Indexer assignment overwrites, so an element whose name matches an earlier one,
			// ignoring case, replaces it in the table while both stay in the list; AddConstraint
			// looks the name up first to avoid this.
			fHashTable[Item.Name] = Item;
		}
		new public System.Collections.IEnumerator GetEnumerator() {
			return base.GetEnumerator();
		}
		new public void CopyTo(Array arr, int index) {
			base.CopyTo(arr, index);
		}
		new public int Count {
			get { return base.Count; }
		}
		new public object SyncRoot {
			get { return base.SyncRoot; }
		}
		new public bool IsSynchronized {
			get { return base.IsSynchronized; }
		}
        static ModelElementNamedCollectionBase() {
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystemRT).TypeHandle);
        }
	}
}
