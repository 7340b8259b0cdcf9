/*
 * An element holding objects of one UML class, viewable as an IObjectList.
 */
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.ObjectRepresentation {
	public interface IObjectContainer : IElement{
		void Clear();
		int Count {get;}
		IClass UmlClass{get;}
		IObjectList GetAsList();
	}
}
