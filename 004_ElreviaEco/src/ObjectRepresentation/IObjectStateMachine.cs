using System;

using Elrevia.Eco.UmlRt;
using Elrevia.Eco.ObjectRepresentation;

namespace Elrevia.Eco.ObjectRepresentation
{
	/// <summary>
	/// The interface used to control the behavour of the IObject. The StateMachine interface provide methods for triggering
	/// events on the IObject and retrieving information about what state the IObject is currently in.
	/// </summary>
	public interface IObjectStateMachine 
	{
        /// <summary>
        /// The IObject that the StateMachine controls
        /// </summary>
        IObjectInstance Owner { get;}
        /// <summary>
        /// The IStateMachine from the UmlRt model.
        /// </summary>
        IStateMachine StateMachine { get;}

        /// <summary>
        /// Triggers one event in the state machine on the object. The event match a transition in the state machine and
        /// the state machine moves to the new state and thus the new behaviour of the object.
        /// <seealso cref="CanTrigger(ITrigger,IElement[])"/>
        /// </summary>
        /// <param name="trigger">The Trigger event which is going to be triggered.</param>
        /// <param name="parameters">The parameters used when evaluating the trigger</param>
        /// <seealso cref="CanTrigger(ITrigger,IElement[])"/>
        void Trigger(ITrigger trigger, object[] parameters);

        /// <summary>
        /// Triggers one event in the state machine on the object. The event match a transition in the state machine and
        /// the state machine moves to the new state and thus the new behaviour of the object.
        /// <seealso cref="CanTrigger(ITrigger,IElement[])"/>
        /// </summary>
        /// <param name="trigger">The Trigger event which is going to be triggered.</param>
        /// <param name="parameters">The parameters used when evaluating the trigger</param>
        /// <seealso cref="CanTrigger(ITrigger,IElement[])"/>
        void Trigger(ITrigger trigger, IElement[] parameters);

		/// <summary>
		/// Triggers one trigger on the object. The trigger refers to a trigger in the statemachine
		/// and will evaluate and execute the statemachine to the following state. Triggers are only
		/// done on the statemachine for this object.
		/// <seealso cref="CanTrigger(String,Elrevia.Eco.ObjectRepresentation.IElement[])"/>
		/// </summary>
		/// <param name="triggerName">The name of the trigger in quotation marks ("").</param>
		/// <param name="parameters">The parameters used when evaluating the triggervalue</param>
		/// <seealso cref="CanTrigger(String,Elrevia.Eco.ObjectRepresentation.IElement[])"/>
		void Trigger(string triggerName, object[] parameters);

		/// <summary>
		/// Triggers one trigger on the object. The trigger refers to a trigger in the statemachine
		/// and will evaluate and execute the statemachine to the following state. Triggers are only
		/// done on the statemachine for this object.
		/// <seealso cref="CanTrigger(String,Elrevia.Eco.ObjectRepresentation.IElement[])"/>
		/// </summary>
		/// <param name="triggerName">The name of the trigger in quotation marks ("").</param>
		/// <param name="parameters">The parameters used when evaluating the triggervalue</param>
		/// <seealso cref="CanTrigger(String,Elrevia.Eco.ObjectRepresentation.IElement[])"/>
		void Trigger(string triggerName, IElement[] parameters);

        /// <summary>
        /// Tests if the event that matches the method parameter can be triggered. The CanTrigger should be the same as 
        /// the Trigger, except for an OclException which means that the trigger that is asked for cannot be triggered
        /// without getting an OclException.
        /// </summary>
        /// <param name="trigger">The Trigger event which should be tested if it's available to Trigger.</param>
        /// <param name="parameters">The parameters used when evaluating the trigger</param>
        bool CanTrigger(ITrigger trigger, object[] parameters);
        /// <summary>
        /// Tests if the event that matches the method parameter can be triggered. The CanTrigger should be the same as 
        /// the Trigger, except for an OclException which means that the trigger that is asked for cannot be triggered
        /// without getting an OclException.
        /// </summary>
        /// <param name="trigger">The Trigger event which should be tested if it's available to Trigger.</param>
        /// <param name="parameters">The parameters used when evaluating the trigger</param>
        bool CanTrigger(ITrigger trigger, IElement[] parameters);

        /// <summary>
        /// Tests if the event that matches the method parameter can be triggered. The CanTrigger should be the same as 
        /// the Trigger, except for an OclException which means that the trigger that is asked for cannot be triggered
        /// without getting an OclException.
        /// </summary>
        /// <param name="trigger">The Trigger event which should be tested if it's available to Trigger.</param>
        /// <param name="parameters">The parameters used when evaluating the trigger</param>
        /// <param name="reevaluateSubscriber">A Subscriber that Triggers if any of the subscribed values changed.</param>
        /// <param name="resubscribeSubscriber">A Subscriber that Triggers a Resubscription of the current query (topmost state machine) that the object is part of.</param>
        /// <seealso cref="CanTrigger(ITrigger,IElement[])"/>
        bool CanTrigger(ITrigger trigger, IElement[] parameters, Elrevia.Eco.Subscription.ISubscriber reevaluateSubscriber, Elrevia.Eco.Subscription.ISubscriber resubscribeSubscriber);

        /// <summary>
        /// Tests if the event that matches the method parameter can be triggered. The CanTrigger should be the same as 
        /// the Trigger, except for an OclException which means that the trigger that is asked for cannot be triggered
        /// without getting an OclException.
        /// </summary>
        /// <param name="triggerName">The name of the trigger in quotation marks ("").</param>
        /// <param name="parameters">The parameters used when evaluating the trigger</param>
        /// <returns>Returns if the trigger is ready to be triggered or not.</returns>
        /// <seealso cref="Trigger(String,Elrevia.Eco.ObjectRepresentation.IElement[])"/>
        bool CanTrigger(string triggerName, object[] parameters);

        /// <summary>
        /// Tests if the event that matches the method parameter can be triggered. The CanTrigger should be the same as 
        /// the Trigger, except for an OclException which means that the trigger that is asked for cannot be triggered
        /// without getting an OclException.
        /// </summary>
        /// <param name="triggerName">The name of the trigger in quotation marks ("").</param>
        /// <param name="parameters">The parameters used when evaluating the trigger</param>
        /// <returns>Returns if the trigger is ready to be triggered or not.</returns>
        /// <seealso cref="Trigger(String,Elrevia.Eco.ObjectRepresentation.IElement[])"/>
        bool CanTrigger(string triggerName, IElement[] parameters);

		/// <summary>
		/// The filter flags pick which kinds of state to return; StateFilter.All returns every
		/// kind.
		/// </summary>
		IStateCollection GetStates(StateFilter filter);
		IStateCollection GetStates(IRegion region, StateFilter filter);
		/// <summary>
		/// Each query can cover the whole machine or be narrowed to a region given by object or by
		/// name.
		/// </summary>
		IStateCollection GetStates(string regionName, StateFilter filter);
		ITriggerCollection GetTriggers();
		ITriggerCollection GetTriggers(IRegion region);
		ITriggerCollection GetTriggers(string regionName);
		ITransitionCollection GetTransitions();
		ITransitionCollection GetTransitions(IRegion region);
		ITransitionCollection GetTransitions(string regionName);
		
		/// <summary>
		/// Tests the current state, given by object or by name.
		/// </summary>
		bool IsInState(IState state);
		bool IsInState(string stateName);
		
		/// <summary>
		/// Tests whether the object is in the given region, given by object or by name.
		/// </summary>
		bool IsInRegion(IRegion region);
		bool IsInRegion(string regionName);

		/// <summary>
		/// Finds a region or state of this machine by name.
		/// </summary>
		IRegion RegionByName(string regionName);
		IState StateByName(string stateName);
		/// <summary>
		/// Notifies the subscriber when the object's state changes.
		/// </summary>
		void SubscribeToState(Elrevia.Eco.Subscription.ISubscriber subscriber);
	}
}
