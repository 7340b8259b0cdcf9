/*
 * Base contract for values in the object representation. It covers a ContentType tag, a collection
 * view, cloning with a read-only choice, equality with a matching hash code, assignment, raw
 * object access, the UML type, and value subscription.
 */
using Elrevia.Eco.Subscription;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.ObjectRepresentation;

namespace Elrevia.Eco.ObjectRepresentation 
{
	public interface IElement 
	{
		ContentType ContentType { get;}
		IElementCollection GetAsCollection();
		IElement CloneValue(bool readOnly);
		bool Mutable { get;}
		bool ReadOnly { get;}
		bool IsProperty { get;}
		bool IsEqual(IElement element);
		int GetIsEqualHashCode();
		void Assign(IElement element);
		object AsObject {get; set;}
		IClassifier UmlType{get;}
		void SubscribeToValue(ISubscriber subscriber);
	}
}
