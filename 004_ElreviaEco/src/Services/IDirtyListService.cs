/*
 * Lists dirty objects, tells whether any exist, and accepts subscribers.
 */
namespace Elrevia.Eco.Services
{
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Subscription;

	public interface IDirtyListService
	{
		IObjectList AllDirtyObjects();

		bool HasDirtyObjects();

		void Subscribe(ISubscriber subscriber);
	}
}
