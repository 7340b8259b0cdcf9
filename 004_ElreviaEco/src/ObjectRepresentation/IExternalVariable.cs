using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.ObjectRepresentation 
{
	/// <summary>
	/// A class representing a variable created in Eco. This kind of variable are created by
	/// the IPersistenceService using the InstantiateExternalVariable method.
	/// </summary>
	public interface IExternalVariable 
	{
		/// <summary>
		/// The declared type, which stays fixed while the value behind Element changes.
		/// </summary>
		IClassifier StaticUmlType {get;}
		/// <summary>
		/// Subscribes to changes of this variable.
		/// </summary>
		void Subscribe(Elrevia.Eco.Subscription.ISubscriber subscriber);
		Elrevia.Eco.ObjectRepresentation.IElement Element{get;}
		string Name {get;}
	}
}
