using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.ObjectRepresentation
{
	/// <summary>
	/// A collection of properties.
	/// </summary>
	public interface IPropertyCollection 
	{
		/// <summary>
		/// Properties can be found by position, structural feature, name or loopback index.
		/// </summary>
		IProperty this[int index]{get;}
		IProperty this[IStructuralFeature feature]{get;}
		IProperty this[string name]{get;}
		/// <summary>
		/// Uses the member index numbering of IContent and ILoopBack.
		/// </summary>
		IProperty GetByLoopbackIndex(int loopbackIndex);
		int Count {get;}
		/// <summary>
		/// Subscribes to possible whenever possible changes of properties.
		/// </summary>
		/// <param name="subscriber">An EcoSubscriber that will be updated</param>
		void SubscribeToPropertyChanged(Elrevia.Eco.Subscription.ISubscriber subscriber);
	}
}
