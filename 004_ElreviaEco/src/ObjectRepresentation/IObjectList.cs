using Elrevia.Eco.UmlRt;
using System.Collections;

namespace Elrevia.Eco.ObjectRepresentation 
{
	/// <summary>
	/// A list of IInstances. It is similar to a collection of instances, but the instance is supporting
	/// the IObject interface.
	/// </summary>
	public interface IObjectList : IObjectContainer, IEnumerable 
	{
		/// <summary>
		/// An ordered list of objects of one class.
		/// </summary>
		IObjectInstance this[int index]{get;set;}
		void Add(IObject value);
		bool Contains(IObject value);
		bool SupportsAddNew{get;}
		bool SupportsRemoveAt{get;}
		IElement AddNew();
        int IndexOf(IObject value);
        void Insert(int index, IObject value);
		void Remove(IObject value);
		void RemoveAt(int index);
		/// <summary>
		/// Loads the objects reached through the named member for every object in the list.
		/// </summary>
		void EnsureRelatedObjects(string memberName);
        /// <summary>
        /// When true, deleted objects are taken out of the list.
        /// </summary>
        bool RemoveDeletedObjects { get; set; }
	}
}
