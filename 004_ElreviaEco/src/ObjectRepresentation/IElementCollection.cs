/*
 * An IElement that is also an ICollection, with indexed access and IElement-typed add, insert,
 * remove and lookup. SupportsAddNew and SupportsRemoveAt report whether AddNew and RemoveAt apply;
 * EnsureRange takes an index range.
 */
using System.Collections;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.ObjectRepresentation {
	public interface IElementCollection : IElement, ICollection {
		IElement this[int index]{get;set;}
		void Add(IElement value);
		void Clear();
		bool Contains(IElement value);
		bool SupportsAddNew {get;}
		bool SupportsRemoveAt {get;}
		IElement AddNew();
        int IndexOf(IElement value);
        void Insert(int index, IElement value);
		void Remove(IElement value);
		void RemoveAt(int index);
		void EnsureRange(int fromIndex, int toIndex); 
		ICollectionType UmlCollectionType {get;}
	}
}
