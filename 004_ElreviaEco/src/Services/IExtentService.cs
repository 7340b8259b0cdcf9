/*
 * Gives the instances of a class, all of them or only those loaded, with the class named by
 * IClass, CLR Type or class name, and lets subscribers follow additions and removals.
 */
namespace Elrevia.Eco.Services
{
	using System;
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Subscription;
	using Elrevia.Eco.UmlRt;

	public interface IExtentService
	{
		IObjectList AllInstances(IClass c);
		IObjectList AllInstances(Type t);
		IObjectList AllInstances(string className);

		IObjectList AllLoadedInstances(IClass c);
		IObjectList AllLoadedInstances(Type t);
		IObjectList AllLoadedInstances(string className);

		void SubscribeToObjectAdded(ISubscriber subscriber, IClass c);
		void SubscribeToObjectAdded(ISubscriber subscriber, Type t);
		void SubscribeToObjectAdded(ISubscriber subscriber, string className);

		void SubscribeToObjectRemoved(ISubscriber subscriber, IClass c);
		void SubscribeToObjectRemoved(ISubscriber subscriber, Type t);
		void SubscribeToObjectRemoved(ISubscriber subscriber, string className);

		/// <summary>
		/// Unlike the other members, Unload has only an IClass overload.
		/// </summary>
		void Unload(IClass c);
	}
}
