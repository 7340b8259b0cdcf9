/*
 * Lists external variables, indexed by position or name, enumerable, with one subscription for the
 * whole list.
 */
using System.Collections;

namespace Elrevia.Eco.ObjectRepresentation 
{
	/// <summary>
	/// Lists all the created ExternalVariables.
	/// </summary>
	public interface IExternalVariableList 
	{
		int Count { get;}
		IExternalVariable this[int index] { get;}
		IExternalVariable this[string name] { get;}
		void Subscribe(Elrevia.Eco.Subscription.ISubscriber subscriber);
		IEnumerator GetEnumerator();
	}
}
