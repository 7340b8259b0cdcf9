/*
 * An IObject that also has a state machine and invokes methods by IMethod or by name, with object
 * or IElement arguments. InvokeQuery adds a reevaluate and a resubscribe subscriber.
 */
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.ObjectRepresentation {
	public interface IObjectInstance : IObject {	
		IObjectStateMachine StateMachine {get;}
		object Invoke(IMethod method, object[] parameters);
		object Invoke(string methodName, object[] parameters);
        object Invoke(IMethod method, Elrevia.Eco.ObjectRepresentation.IElement[] parameters);
		object InvokeQuery(IMethod method, Elrevia.Eco.ObjectRepresentation.IElement[] parameters,
			Elrevia.Eco.Subscription.ISubscriber reevaluateSubscriber,
			Elrevia.Eco.Subscription.ISubscriber resubscribeSubscriber);
	}
}
