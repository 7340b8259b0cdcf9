/*
 * Runs a model state machine for a single object instance. The current state is not stored as a
 * value: IsInState compares the owner's attribute values with each state's representation parts,
 * and a state change is written through the state-machine access object's SetState. Trigger opens
 * an undo transaction and builds named variables from the trigger method's arguments. It then
 * offers the trigger to every active state, and InternalTrigger picks the one transition whose OCL
 * guard passes. PerformTransition runs the exit actions inward-first, then the effect, then the
 * entry actions outer-first, following initial, untriggered and final-state steps on the way. The
 * query members list active states, transitions and triggers by region or by name, and the
 * remaining members forward class-reference helpers to TObjectHelper.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using System.Collections;
    using System.Globalization;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.ObjectRepresentation;
    using Elrevia.Eco.Services;
    using Elrevia.Eco.Subscription;
    using Elrevia.Eco.UmlRt;
    using DelphiSystem = Elrevia.Delphi.Units.System;

    [TUnitName("Elrevia.Eco.Internal.StateMachine")]
    public partial class ObjectStateMachine : IObjectStateMachine
    {
        /// <summary>
        /// RunClassConstructor makes sure the static constructor of the StateMachine unit type has
        /// run before this class's members are used. C_TrueBoolean is then boxed once for guard
        /// comparisons.
        /// </summary>
        static ObjectStateMachine()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.StateMachine).TypeHandle);
            // A single boxed true: CheckGuard calls Equals on it, so a guard passes only when the
            // OCL result is a boolean true; a null or non-boolean result fails the guard.
            C_TrueBoolean = true;
        }

        /// <summary>
        /// Resolves the OCL, action-language and variable-factory services once from the owner's
        /// service provider, and caches the state machine of the owner's UML class. Every later
        /// call uses these fields, so the access object must already return its owner here.
        /// </summary>
        public ObjectStateMachine(IStateMachineAccess StateMachineAccess)
        {
            fStateMachineAccess = StateMachineAccess;
            IObjectInstance objInstance = StateMachineAccess.GetOwner();
            fOclService = (IOclService) objInstance.ServiceProvider.GetEcoService(typeof(IOclService));
            fActionService = (IActionLanguageService) objInstance.ServiceProvider.GetEcoService(typeof(IActionLanguageService));
            fVariableFactoryService = (IVariableFactoryService) objInstance.ServiceProvider.GetEcoService(typeof(IVariableFactoryService));
            fStateMachine = objInstance.UmlClass.StateMachine;
        }

        /// <summary>
        /// With Recursive set, walks the region's AllStates collection, otherwise only its States
        /// collection. A state is added only if its kind passes FilterState and IsInState reports
        /// it active. Example: Simple without Recursive gives just the active simple states
        /// directly in the region.
        /// </summary>
        private void AddStates(StateCollection List, IRegion Region, StateFilter Filter)
        {
            if ((Filter & StateFilter.Recursive) == StateFilter.Recursive)
            {
                foreach (IState state in Region.EcoRegion.AllStates)
                    if (FilterState(ClassType() as ObjectStateMachineFactory, state, Filter))
                        if (IsInState(state))
                            List.Add(state);
            }
            else
            {
                foreach (IState state in Region.EcoRegion.States)
                    if (FilterState(ClassType() as ObjectStateMachineFactory, state, Filter))
                        if (IsInState(state))
                            List.Add(state);
            }
        }

        /// <summary>
        /// Building the variable list first means a wrong argument count or type throws
        /// InvalidOperationException before any guard is looked at. Guards are evaluated with the
        /// given subscribers, so a caller can be told when an answer may change. Unlike
        /// InternalTrigger, this check does not test for ambiguous transitions.
        /// </summary>
        private bool CanTrigger(
            ITrigger trigger, 
            IElement[] parameters, 
            ISubscriber reevaluateSubscriber, 
            ISubscriber resubscribeSubscriber, 
            ICollection States)
        {
            IExternalVariableList variableList = MakeVariableList(trigger, parameters);
            bool canTrigger = false;

            foreach (IState state in States)
            {
                // Trigger equality is by reference, so a transition with a null trigger matches
                // only a null trigger.
                foreach (ITransition transition in state.Outgoing)
                    if (transition.Trigger == trigger)
                        if (CheckGuard(transition, variableList, reevaluateSubscriber, resubscribeSubscriber))
                        {
                            canTrigger = true;
                            break;
                        }
            }
            return canTrigger;
        }

        /// <summary>
        /// A null or empty guard body always passes. Otherwise the body is evaluated against the
        /// owner with the trigger's variables, and the two subscribers are handed to the OCL
        /// service (both are null on the non-subscribing paths).
        /// </summary>
        private bool CheckGuard(ITransition Transition, IExternalVariableList variables, ISubscriber reevaluateSubscriber, ISubscriber resubscribeSubscriber)
        {
            bool passed;

            if (string.IsNullOrEmpty(Transition.Guard.Body))
            {
                passed = true;
            }
            else
            {
                passed = C_TrueBoolean.Equals(fOclService.EvaluateAndSubscribe(fStateMachineAccess.GetOwner(), 
                       variables, Transition.Guard.Body, reevaluateSubscriber, resubscribeSubscriber).AsObject);
            }
            return passed;
        }


        /// <summary>
        /// Works out how far to exit and where to start entering. By default, exiting stops at the
        /// target's region and entering starts at the target itself. The order exit, effect, entry
        /// means the source's exit actions run before the effect, and the effect before any entry
        /// action.
        /// </summary>
        private void PerformTransition(ITransition Transition, IExternalVariableList variables)
        {

            IState TargetState = (IState) Transition.Target, tmpState = null;

            IState SourceState = Transition.Source as IState;
            IRegion SourceRegion;
            IRegionContainer ContainerToEnter = null;
            SourceRegion = null;
            SourceRegion = TargetState.Container;
            ContainerToEnter = TargetState;
            // When source and target lie in different regions, a state in the source's region that
            // contains the target becomes the container to enter, and exiting stops at the
            // source's region. Example: from A in region R to B nested inside composite C in R
            // gives ContainerToEnter = C and SourceRegion = R.
            if (Transition.Source.Container != Transition.Target.Container)
            {
                foreach (IState s in Transition.Source.Container.EcoRegion.States)
                {
                    tmpState = s;
                    if (((IEcoRegionContainer) tmpState.EcoState).Contains(TargetState))
                    {
                        ContainerToEnter = s;
                        SourceRegion = Transition.Source.Container;
                        break;
                    }
                }
            }
            // The source may be a pseudo-state such as an initial vertex; then it is not an IState
            // and nothing is exited.
            if (SourceState != null)
                ExitState(SourceState, SourceState, SourceRegion);
            if (!string.IsNullOrEmpty(Transition.Effect.Body))
                fActionService.Execute(fStateMachineAccess.GetOwner(), Transition.Effect.Body, variables);
            // EnterContainer descends from ContainerToEnter down to TargetState, running entry
            // actions and the initial transitions of sibling regions.
            EnterContainer(ContainerToEnter, TargetState);
        }

        IObjectInstance global::Elrevia.Eco.ObjectRepresentation.IObjectStateMachine.Owner { get { return get_Owner(); } }
        /// <summary>
        /// Reads the owner through the access object on every call instead of caching it.
        /// </summary>
        public IObjectInstance get_Owner()
        {
            IObjectInstance result = fStateMachineAccess.GetOwner();
            return result;
        }

        /// <summary>
        /// Classifies a state as exactly one kind, checked in this order: simple, then orthogonal,
        /// otherwise single composite. The state passes only if that kind's flag is set in Filter.
        /// </summary>
        [TMethod(4u)]
        private static bool FilterState(ObjectStateMachineFactory Self, IState State, StateFilter Filter)
        {
            bool result;
            if (State.IsSimple)
                result = (Filter & StateFilter.Simple) == StateFilter.Simple;
            else if (State.IsOrthogonal)
                result = (Filter & StateFilter.Orthogonal) == StateFilter.Orthogonal;
            else
                result = (Filter & StateFilter.SingleComposite) == StateFilter.SingleComposite;
            return result;
        }

        /// <summary>
        /// Collects every outgoing transition of the given states, including untriggered ones.
        /// </summary>
        private ITransitionCollection GetTransitions(IStateCollection States)
        {
            TransitionCollection transitions = new TransitionCollection();
            foreach (IState state in States)
            {
                foreach (ITransition transition in state.Outgoing)
                {
                    transitions.Add(transition);
                }
            }
            return transitions;
        }

        /// <summary>
        /// Keeps each non-null trigger once, in the order first seen; untriggered transitions add
        /// nothing.
        /// </summary>
        private ITriggerCollection GetTriggers(IStateCollection States)
        {
            TriggerCollection triggers = new TriggerCollection();
            foreach (ITransition transition in GetTransitions(States))
            {
                if ((transition.Trigger != null) && !triggers.Contains(transition.Trigger))
                {
                    triggers.Add(transition.Trigger);
                }
            }
            return triggers;
        }

        /// <summary>
        /// Covers the outgoing transitions of whatever states GetStates returns for StateFilter.All
        /// across all regions.
        /// </summary>
        public ITransitionCollection GetTransitions()
        {
            TransitionCollection transitions = new TransitionCollection();
            foreach (IState state in GetStates(StateFilter.All))
            {
                foreach (ITransition transition in state.Outgoing)
                {
                    transitions.Add(transition);
                }
            }
            return transitions;
        }

        public ITransitionCollection GetTransitions(IRegion Region)
        {
            TransitionCollection transitions = new TransitionCollection();
            foreach (IState state in GetStates(Region, StateFilter.All))
            {
                foreach (ITransition transition in state.Outgoing)
                {
                    transitions.Add(transition);
                }
            }
            return transitions;
        }

        /// <summary>
        /// An unknown region name throws ArgumentException from RegionByName.
        /// </summary>
        public ITransitionCollection GetTransitions(string regionName)
        {
            ITransitionCollection result = GetTransitions(RegionByName(regionName));
            return result;
        }

        public ITriggerCollection GetTriggers()
        {
            ITriggerCollection result = GetTriggers(GetStates(StateFilter.All));
            return result;
        }

        public ITriggerCollection GetTriggers(IRegion Region)
        {
            ITriggerCollection result = GetTriggers(GetStates(Region, StateFilter.All));
            return result;
        }

        public ITriggerCollection GetTriggers(string regionName)
        {
            ITriggerCollection result = GetTriggers(RegionByName(regionName));
            return result;
        }

        /// <summary>
        /// Wraps the raw values through MakeElementArray, so null entries become the factory's null
        /// reference.
        /// </summary>
        public void Trigger(
            ITrigger trigger,
            object[] parameters)
        {
            Trigger(trigger, MakeElementArray(parameters));
        }

        /// <summary>
        /// The undo transaction groups every attribute change and action run during this trigger.
        /// Any exception, including NoTransitionException when no active state accepts the trigger,
        /// rolls all of it back before being rethrown.
        /// </summary>
        public void Trigger(
            ITrigger trigger,
            IElement[] parameters)
        {
            fStateMachineAccess.get_UndoService().StartTransaction();
            try
            {
                IState state;
                IExternalVariableList variables = MakeVariableList(trigger, parameters);
                bool transitionFound = false;
                // The state list is built once, before any transition runs, so states entered
                // during this trigger are not offered it again.
                foreach (object tempObject4 in GetStates(StateFilter.All))
                {
                    state = tempObject4 as IState;
                    // InternalTrigger is written before the || so it still runs for every state
                    // after a transition has been found; each orthogonal region can therefore fire
                    // on the same trigger.
                    transitionFound = (InternalTrigger(state, trigger, variables, false) != null) || transitionFound;
                }
                if (!transitionFound)
                {
                    throw new NoTransitionException();
                }
                fStateMachineAccess.get_UndoService().CommitTransaction();
            }
            catch (Exception)
            {
                fStateMachineAccess.get_UndoService().RollbackTransaction();
                // A bare throw rethrows the original exception with its stack trace after the
                // rollback.
                throw;
            }
        }

        public void Trigger(
            string triggerName,
            object[] parameters)
        {
            Trigger(TriggerByName(triggerName), parameters);
        }

        public void Trigger(
            string triggerName,
            IElement[] parameters)
        {
            Trigger(TriggerByName(triggerName), parameters);
        }

        public bool CanTrigger(ITrigger trigger, object[] parameters)
        {
            bool result = CanTrigger(trigger, MakeElementArray(parameters));
            return result;
        }

        public bool CanTrigger(ITrigger trigger, IElement[] parameters)
        {
            bool result = CanTrigger(trigger, parameters, (ISubscriber) null, (ISubscriber) null);
            return result;
        }

        /// <summary>
        /// Checks the trigger against all active states without performing anything and without an
        /// undo transaction.
        /// </summary>
        public bool CanTrigger(
            ITrigger trigger,
            IElement[] parameters,
            ISubscriber reevaluateSubscriber,
            ISubscriber resubscribeSubscriber)
        {
            bool result = CanTrigger(trigger, parameters, reevaluateSubscriber, resubscribeSubscriber, 
                            (ICollection) GetStates(StateFilter.All));
            return result;
        }

        public bool CanTrigger(
            string triggerName,
            object[] parameters)
        {
            bool result = CanTrigger(TriggerByName(triggerName), parameters);
            return result;
        }

        public bool CanTrigger(string triggerName, IElement[] parameters)
        {
            bool result = CanTrigger(TriggerByName(triggerName), parameters);
            return result;
        }

        /// <summary>
        /// Reads the regions through the owner's UmlClass rather than the cached fStateMachine, and
        /// fills one list across all regions in region order.
        /// </summary>
        public IStateCollection GetStates(StateFilter Filter)
        {
            StateCollection List = new StateCollection();
            foreach (IRegion region in ((IObjectContainer) fStateMachineAccess.GetOwner()).UmlClass.StateMachine.Regions)
                AddStates(List, region, Filter);
            IStateCollection result = List;
            return result;
        }

        public IStateCollection GetStates(IRegion Region, StateFilter Filter)
        {
            StateCollection List = new StateCollection();
            AddStates(List, Region, Filter);
            IStateCollection result = List;
            return result;
        }

        /// <summary>
        /// Returns the first active direct state of the region, of any kind, or null when none is
        /// active. ExitState uses it to find the active substate to leave.
        /// </summary>
        public IState GetState(IRegion Region)
        {
            StateCollection List = new StateCollection();
            AddStates(List, Region, StateFilter.Simple | StateFilter.SingleComposite | StateFilter.Orthogonal);
            IState result;
            
            if (List.Count == 0)
                result = null;
            else
                result = ((IStateCollection) List)[0];
            return result;
        }

        public IStateCollection GetStates(string regionName, StateFilter Filter)
        {
            IStateCollection result = GetStates(RegionByName(regionName), Filter);
            return result;
        }

        /// <summary>
        /// A state with exactly one region counts as active when any direct state of that region is
        /// active, so the check recurses downward. Otherwise every representation part must match:
        /// the owner's property for the part's attribute must equal the part's value, and a state
        /// with no parts counts as active. Example: a part (attribute X, value 3) holds only while
        /// X equals 3.
        /// </summary>
        public bool IsInState(IState state)
        {
            bool result = true;
            if (state.Regions.Count == 1)
            {
                result = IsInRegion(state.Regions[0]);
            }
            else
            {
                foreach (IStateRepresentationPart part in state.EcoState.Representation)
                {
                    if (!((IElement) ((IFeatured) fStateMachineAccess.GetOwner()).Properties[part.Attribute]).AsObject.Equals(part.Value))
                    {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }

        public bool IsInState(string stateName)
        {
            bool result = IsInState(StateByName(stateName));
            return result;
        }

        /// <summary>
        /// True once any direct state of the region is active; a region with no states gives false.
        /// </summary>
        public bool IsInRegion(IRegion Region)
        {
            bool result = false;
            foreach (IState state in Region.EcoRegion.States)
            {
                if (IsInState(state))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        public bool IsInRegion(string regionName)
        {
            bool result = IsInRegion(RegionByName(regionName));
            return result;
        }

        /// <summary>
        /// Matches by partial name. A vertex that is found but is not an IState, such as a
        /// pseudo-state, also ends in ArgumentException, because the as cast yields null.
        /// </summary>
        public IState StateByName(string Name)
        {
            IState def = fStateMachine.EcoStateMachine.GetVertexByPartialName(Name) as IState;
            if (def == null)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DelphiSystem.LoadResString(typeof(BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sUnknownStateName"), Name), "Name");
            }
            return def;
        }

        public IRegion RegionByName(string Name)
        {
            IRegion region = fStateMachine.EcoStateMachine.GetRegionByPartialName(Name);
            if (region == null)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DelphiSystem.LoadResString(typeof(BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sUnknownRegionName"), Name), "Name");
            }
            return region;
        }

        /// <summary>
        /// Uses GetTriggerByName rather than a partial-name lookup, and throws ArgumentException
        /// with parameter name "Name" when it finds nothing.
        /// </summary>
        public ITrigger TriggerByName(string Name)
        {
            ITrigger trigger = fStateMachine.EcoStateMachine.GetTriggerByName(Name);
            if (trigger == null)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DelphiSystem.LoadResString(typeof(BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sUnknownTriggerName"), Name), "Name");
            }
            return trigger;
        }

        /// <summary>
        /// Subscribes to the value of every state attribute of the machine. Because IsInState reads
        /// exactly these attributes, the subscriber hears of any change that can alter the active
        /// states.
        /// </summary>
        public void SubscribeToState(ISubscriber subscriber)
        {
            foreach (IAttribute attr in fStateMachine.EcoStateMachine.AllStateAttributes)
            {
                ((IElement) ((IFeatured) fStateMachineAccess.GetOwner()).Properties[attr]).SubscribeToValue(subscriber);
            }
        }

        /// <summary>
        /// A null array gives an empty result and the length is otherwise kept: three objects give
        /// three elements. Null entries become the factory's null reference, and other values
        /// become constants.
        /// </summary>
        private IElement[] MakeElementArray(object[] Parameters)
        {
            int count = (Parameters == null) ? 0 : Parameters.Length;
            IElement[] tmpParameters = new IElement[count];

            for (int index = 0; index < count; index++)
            {
                if (Parameters[index] == null)
                    tmpParameters[index] = fVariableFactoryService.NullReference;
                else
                    tmpParameters[index] = fVariableFactoryService.CreateConstant(Parameters[index]);
            }
            return tmpParameters;
        }

        /// <summary>
        /// Only method triggers carry arguments; for any other trigger the list is empty and
        /// Parameters is ignored. The count must match exactly, so a two-parameter method called
        /// with null throws InvalidOperationException naming 0 and 2. Each argument is added under
        /// its parameter's name, so guards and effects can refer to it by that name.
        /// </summary>
        private IExternalVariableList MakeVariableList(ITrigger Trigger, IElement[] Parameters)
        {
            IModifiableVariableList result = fVariableFactoryService.CreateVariableList();
            
            if (Trigger is IMethodTrigger)
            {
                IMethod method = ((IMethodTrigger) Trigger).Method;
                if (method.Parameters.Count != (((Parameters == null) ? 0 : ((int) Parameters.Length))))
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, DelphiSystem.LoadResString(typeof(BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sWrongParamCount"), new object[] { method.Name, ((Parameters == null) ? 0 : ((int) Parameters.Length)), method.Parameters.Count }));
                }
                for (int i = 0; i <= (method.Parameters.Count - 1); i++)
                {
                    IParameter parameter = method.Parameters[i];
                    IElement actualParameter = Parameters[i];
                    // The type check is skipped only for a null object of class type. A null for
                    // any other type reaches IsInstanceOfType(null), which returns false, and so
                    // throws.
                    if ((actualParameter.AsObject != null) || (actualParameter.UmlType.ClassifierType != ClassifierType.Class))
                    {
                        if (!parameter.Type.ObjectType.IsInstanceOfType(actualParameter.AsObject))
                        {
                            throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, DelphiSystem.LoadResString(typeof(BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sInvalidParamType"), new object[] { method.Name, i, parameter.Name , parameter.Type.Name, actualParameter.UmlType.Name }));
                        }
                    }
                    result.Add(parameter.Name, actualParameter);
                }
            }
            return result;
        }

        /// <summary>
        /// Looks at the container of the final state's region. Only when every region of that
        /// container sits in a final state does anything happen: a state with outgoing transitions
        /// fires its untriggered completion transition as mandatory, and otherwise the owning
        /// object is deleted. Example: an orthogonal state waits until both of its regions are
        /// final.
        /// </summary>
        private void FinalStateReached(IFinalState finalState)
        {
            IRegionContainer container = finalState.Container.Container;
            if (AllRegionsInFinalState(container))
            {
                if (container is IState && ((IState) container).Outgoing.Count > 0)
                {
                    InternalTrigger((IState) container, null, null, true);
                }
                else
                {
                    fStateMachineAccess.GetOwner().Delete();
                }
            }
        }

        /// <summary>
        /// Considers only outgoing transitions whose trigger equals the given one, where null means
        /// completion or initial transitions. Every matching guard is evaluated before anything is
        /// performed, so an ambiguity throws before any state changes. When Mandatory is set and no
        /// guard passes, NoTransitionException is thrown. The method returns the performed
        /// transition, or null.
        /// </summary>
        private ITransition InternalTrigger(
            IVertex Vertex,
            ITrigger trigger,
            IExternalVariableList variables,
            bool Mandatory)
        {
            ITransition selTransition = null;
            string triggerName;
            
            // The name is used only in the ambiguity message.
            if(trigger != null)
                triggerName = trigger.Name;
            else
                triggerName = "";
            foreach (ITransition Transition in Vertex.Outgoing)
            {
                if (Transition.Trigger == trigger)
                {
                    if (CheckGuard(Transition, variables, (ISubscriber) null, (ISubscriber) null))
                    {
                        if (selTransition == null)
                        {
                            selTransition = Transition;
                        }
                        else
                        {
                            // The message carries the vertex name, the trigger name and both guard
                            // bodies that passed.
                            throw new AmbiguousTransitionException(string.Format(CultureInfo.CurrentCulture, 
                                DelphiSystem.LoadResString(typeof(BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sAmbiguousTransitionsForTrigger"), new object[] { 
                                        Vertex.FullStatemachineName, triggerName, 
                                        selTransition.Guard.Body, Transition.Guard.Body }));
                        }
                    }
                }
            }
            if ((Mandatory && (selTransition == null)))
            {
                throw new NoTransitionException(string.Format(CultureInfo.CurrentCulture, 
                                            DelphiSystem.LoadResString(typeof(BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sNoValidInitialTransition"), 
                                            new object[] { Vertex.FullStatemachineName }));
            }
            if ((selTransition != null))
            {
                PerformTransition(selTransition, variables);
            }
            // After entering the target, the machine keeps moving on its own: untriggered
            // transitions of a simple target fire at once, and reaching a final state may complete
            // or delete the owner.
            if ((selTransition != null))
            {
                if ((selTransition.Target is IState))
                {
                    IState targetState = (IState) selTransition.Target;
                    // Only simple targets are chained here; composite targets already fired their
                    // regions' initial transitions inside EnterContainer.
                    if (targetState.EcoVertex.HasUntriggeredOutgoing && targetState.IsSimple)
                    {
                        InternalTrigger(selTransition.Target, null,
                            fVariableFactoryService.EmptyVariableList, false);
                    }
                    if (targetState.EcoState.IsFinalState)
                    {
                        FinalStateReached((IFinalState) targetState);
                    }
                }
            }
            return selTransition;
        }

        /// <summary>
        /// Each region must have exactly one active direct state, and that state must be final. A
        /// container with no regions counts as all final.
        /// </summary>
        private bool AllRegionsInFinalState(IRegionContainer container)
        {
            bool result = true;
            foreach (IRegion region in container.Regions)
            {
                IStateCollection stateList = GetStates(region, StateFilter.Simple | StateFilter.SingleComposite | StateFilter.Orthogonal);
                if ((stateList.Count != 1) || !stateList[0].EcoState.IsFinalState)
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Only the container that is the target itself is written through SetState, while every
        /// state passed through runs its entry action, outer ones first. Each region then either
        /// starts at its initial state (when StartState is null or not in it), enters StartState
        /// directly, or descends through the child state containing it. Example: entering C towards
        /// B in C's region R1 takes R1 down to B, while C's other region R2 starts at its initial
        /// state.
        /// </summary>
        private void EnterContainer(IRegionContainer container, IState StartState)
        {
            if (container is IState)
            {
                IState state = (IState)container;
                if (container == StartState)
                {
                    fStateMachineAccess.SetState(state);
                }
                if (!string.IsNullOrEmpty(state.Entry.Body))
                {
                    // Entry actions run without the trigger's variables.
                    fActionService.Execute(fStateMachineAccess.GetOwner(), state.Entry.Body);
                }
            }
            foreach (IRegion region in container.Regions)
            {
                if (StartState == null || !region.EcoRegion.AllStates.Contains(StartState))
                {
                    InternalTrigger(region.EcoRegion.InitialState, null, 
                                    fVariableFactoryService.EmptyVariableList, true);

                }
                else if (region.EcoRegion.States.Contains(StartState))
                {
                    EnterContainer(StartState, StartState);
                }
                else
                {
                    foreach (IState s in region.EcoRegion.States)
                    {
                        if (((IEcoRegionContainer) s.EcoState).Contains(StartState))
                        {
                            EnterContainer(s, StartState);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Leaves the active substates of each nested region first, then runs this state's exit
        /// action, then walks outward until the state's region is TargetRegion. Regions containing
        /// Source are skipped because that branch is being exited on the way up. Example: S in
        /// region R1 of C, with target D in top region T, exits S, then C's other regions, then C,
        /// and stops at T.
        /// </summary>
        private void ExitState(IState Source, IState StateToExit, IRegion TargetRegion)
        {
            foreach (IRegion region in StateToExit.Regions)
            {
                if (!region.EcoRegion.AllStates.Contains(Source))
                    ExitState(Source, GetState(region), region);
            }
            string entryCode = StateToExit.Exit.Body;
            if (!string.IsNullOrEmpty(entryCode))
            {
                fActionService.Execute(fStateMachineAccess.GetOwner(), entryCode);
            }
            if (StateToExit.Container != TargetRegion)
            {
                // The enclosing container of a region is cast to IState, so the walk must reach
                // TargetRegion before leaving the nested states.
                ExitState(Source, (IState)StateToExit.Container.Container, TargetRegion);
            }
        }

        /// <summary>
        /// Enters the top-level machine with no target, so each region fires its initial transition
        /// as mandatory. This throws NoTransitionException when no initial transition's guard
        /// passes.
        /// </summary>
        public void InitializeObject()
        {
            EnterContainer(fStateMachine, null);
        }


        /// <summary>
        /// Evaluates guard bodies against the owner.
        /// </summary>
        private IOclService fOclService;
        /// <summary>
        /// Runs effect, entry and exit bodies.
        /// </summary>
        private IActionLanguageService fActionService;
        /// <summary>
        /// Supplies constants, the null reference and the variable lists.
        /// </summary>
        private IVariableFactoryService fVariableFactoryService;
        /// <summary>
        /// Cached at construction; used for name lookups, attribute subscription and
        /// InitializeObject.
        /// </summary>
        private IStateMachine fStateMachine;
        /// <summary>
        /// Gives the owner, the undo service and SetState.
        /// </summary>
        private IStateMachineAccess fStateMachineAccess;
        IStateMachine IObjectStateMachine.StateMachine
        {
            get
            {
                IStateMachine result = fStateMachine;
                return result;
            }
        }

        /// <summary>
        /// Assigned in the static constructor and compared against guard results in CheckGuard.
        /// </summary>
        private static object C_TrueBoolean;

        /// <summary>
        /// Forwards the Delphi-style lifetime and class helpers to TObjectHelper.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(DelphiClassRef))]
        public DelphiClassRef ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// The class-level helpers take the class reference as Self and cast it to DelphiClassRef
        /// before forwarding.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(ObjectStateMachineFactory Self)
        {
            string result = TObjectHelper.ClassName((DelphiClassRef) Self);
            return result;
        }

        [TMethod(4u)]
        public static bool ClassNameIs(ObjectStateMachineFactory Self,
            [In] string Name)
        {
            bool result = TObjectHelper.ClassNameIs((DelphiClassRef) Self, Name);
            return result;
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(DelphiClassRef))]
        public static DelphiClassRef ClassParent(ObjectStateMachineFactory Self)
        {
            DelphiClassRef result = TObjectHelper.ClassParent((DelphiClassRef) Self);
            return result;
        }

        [TMethod(4u)]
        public static Type ClassInfo(ObjectStateMachineFactory Self)
        {
            Type result = TObjectHelper.ClassInfo((DelphiClassRef) Self);
            return result;
        }

        [TMethod(4u)]
        public static bool InheritsFrom(ObjectStateMachineFactory Self, DelphiClassRef AClass)
        {
            bool result = TObjectHelper.InheritsFrom((DelphiClassRef) Self, AClass);
            return result;
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(
            ObjectStateMachineFactory Self,
            [In] string AName)
        {
            MemberInfo result = TObjectHelper.MethodAddress((DelphiClassRef) Self, AName);
            return result;
        }

        [TMethod(4u)]
        public static string MethodName(ObjectStateMachineFactory Self, MemberInfo ACode)
        {
            string result = TObjectHelper.MethodName((DelphiClassRef) Self, ACode);
            return result;
        }

        /// <summary>
        /// Looks up a field by name through TObjectHelper for this instance.
        /// </summary>
        public object FieldAddress([In] string AName)
        {
            object result = TObjectHelper.FieldAddress(this, AName);
            return result;
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }

    /// <summary>The class reference of ObjectStateMachine.</summary>
    public class ObjectStateMachineFactory : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Binds this class reference to the ObjectStateMachine type. AddStates casts ClassType()
        /// to this type when it calls FilterState.
        /// </summary>
        public ObjectStateMachineFactory() : base(typeof(ObjectStateMachine)) { }
    }
}
