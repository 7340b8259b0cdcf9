using Elrevia.Eco.Subscription;

namespace Elrevia.Eco.ObjectRepresentation 
{
	/// <summary>
	/// This interface allows objects to subscribe to the element of an object
	/// which can be any change on that particular variable not just changes to values.
	/// </summary>
	public interface ISubscribableElementProvider : IElementProvider 
	{
		/// <summary>
		/// Unlike value subscription, this also fires when the element itself is replaced.
		/// </summary>
		void SubscribeToElement(ISubscriber subscriber);
	}
}
