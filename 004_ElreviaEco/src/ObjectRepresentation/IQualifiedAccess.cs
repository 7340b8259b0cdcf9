using Elrevia.Eco.Subscription;

namespace Elrevia.Eco.ObjectRepresentation 
{
	/// <summary>
	/// Access to Qualifed Attributes and Associations. It uses two subcribers for on for subscribing
	/// to all the qualifiers and an subscriber that subscribes to the end result if it's changed.
	/// </summary>
	public interface IQualifiedAccess 
	{
		/// <summary>
		/// Looks up the object for the given qualifier values. The pair subscribes to the
		/// qualifiers and to the result.
		/// </summary>
		IObjectInstance GetByQualifierAndSubscribe(IElement[] Qualifiers,SubscriberPair Subscribers);
	}
}
