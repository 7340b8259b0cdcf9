/*
 * Builds the runtime model of state machine vertices and transitions and checks it once it has
 * been turned into an EcoSpace. Creating a vertex registers it with its containing region, and
 * creating a transition adds it to its source's outgoing set, its target's incoming set and its
 * region. Ecoify then scans each vertex's outgoing transitions to cache whether any lacks a
 * trigger and stores the top simple region. PostEcoifySanityCheck reports model errors through
 * StateMachine.InitializationError: repeated unguarded triggers, mixed triggered and untriggered
 * transitions, transitions crossing region boundaries, and triggers leaving an initial state.
 */
using System;
using System.Collections;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.UmlRt.Impl;


#pragma warning disable 0612   // Ignore warnings on obsolete members
namespace Elrevia.Eco.Internal
{
  /// <summary>
  /// Implementation helper of Vertex.
  /// </summary>
  [Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.StateMachineRT")]
  public abstract partial class VertexImpl : TModelElementImpl, IVertex, IEcoVertex
  {
    /// <summary>
    /// Starts empty and is filled by the TransitionImpl constructor, which adds each new transition
    /// whose source is this vertex.
    /// </summary>
    private TransitionCollection fOutgoing;
    
    /// <summary>
    /// Filled by the TransitionImpl constructor for each transition whose target is this vertex.
    /// </summary>
    private TransitionCollection fIncoming;
    
    /// <summary>
    /// Assigned only in the constructor, and never null after it, because the constructor calls
    /// AddVertex on it.
    /// </summary>
    private IRegion fContainer;

    /// <summary>
    /// Stays null until Ecoify runs.
    /// </summary>
    private IRegion fTopSimpleRegion;

    /// <summary>
    /// Set to true by Ecoify when an outgoing transition has no trigger, and never set back to
    /// false.
    /// </summary>
    private bool fHasUntriggeredOutgoing;

    /// <summary>
    /// InitialStateImpl implements this by installing its full state machine name in the vertex
    /// dictionary.
    /// </summary>
    public abstract void InitializePartialNameDictionary(PartialNameDictionary VertexNameDictionary, PartialNameDictionary RegionNameDictionary);

    ITransitionCollection global::Elrevia.Eco.UmlRt.IVertex.Outgoing { get { return get_Outgoing(); } }
    public ITransitionCollection get_Outgoing()
    {
      ITransitionCollection result = null;
      result = this.fOutgoing;
      return result;
    }   
    
    ITransitionCollection global::Elrevia.Eco.UmlRt.IVertex.Incoming { get { return get_Incoming(); } }
    public ITransitionCollection get_Incoming()
    {
      ITransitionCollection result = null;
      result = this.fIncoming;
      return result;
    }   
    
    IRegion global::Elrevia.Eco.UmlRt.IVertex.Container { get { return get_Container(); } }
    public IRegion get_Container()
    {
      IRegion result = null;
      result = this.fContainer;
      return result;
    }   
    
    string IVertex.FullStatemachineName
    {
      get
      {
        string result = null;
        result = get_FullStateMachineName();
        return result;
      }
    }   
    /// <summary>
    /// Joins the container's full name and this vertex's name with a dot, so a container named
    /// "Machine.Top" and a vertex "Idle" give "Machine.Top.Idle".
    /// </summary>
    public string get_FullStateMachineName() => get_Container().FullStatemachineName+"."+this.Name;
    
    IEcoVertex global::Elrevia.Eco.UmlRt.IVertex.EcoVertex { get { return get_EcoVertex(); } }
    /// <summary>
    /// The vertex itself is the IEcoVertex, so this returns this instance.
    /// </summary>
    public IEcoVertex get_EcoVertex()
    {
      IEcoVertex result = null;
      result = this;
      return result;
    }   
    
    bool global::Elrevia.Eco.UmlRt.IEcoVertex.HasUntriggeredOutgoing { get { return get_HasUntriggeredOutgoing(); } }
    public bool get_HasUntriggeredOutgoing()
    {
      bool result = false;
      result = this.fHasUntriggeredOutgoing;
      return result;
    }   
    
    /// <summary>
    /// False here; a subclass can override it to mark itself as a final state.
    /// </summary>
    virtual public bool IsFinalState
    {
      get
      {
        bool result = false;
        result = false;
        return result;
      }
    }   
    
    IRegion global::Elrevia.Eco.UmlRt.IEcoVertex.TopSimpleRegion { get { return get_TopSimpleRegion(); } }
    public IRegion get_TopSimpleRegion()
    {
      IRegion result = null;
      result = this.fTopSimpleRegion;
      return result;
    }   

    /// <summary>
    /// The collections are created before AddVertex runs, so the region receives a vertex whose
    /// transition sets already exist. It receives this object before any derived constructor body
    /// has run.
    /// </summary>
    public VertexImpl(RegionImpl Container, string Name, IErrorLogger ErrorLogger)
      : base(Name)
    {
      this.fIncoming = new Elrevia.Eco.Internal.TransitionCollection();
      this.fOutgoing = new Elrevia.Eco.Internal.TransitionCollection();
      this.fContainer = Container;

      Container.AddVertex(this,ErrorLogger);
    }
    
    /// <summary>
    /// Exposes the concrete collection so TransitionImpl can add to it. Browsable(false) keeps it
    /// out of designer property lists.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    public TransitionCollection OutgoingImpl
    {
      get
      {
        TransitionCollection result = null;
        result = this.fOutgoing;
        return result;
      }
    }   

    [System.ComponentModel.BrowsableAttribute(false)]
    public TransitionCollection IncomingImpl
    {
      get
      {
        TransitionCollection result = null;
        result = this.fIncoming;
        return result;
      }
    }   
    
    /// <summary>
    /// Must run after all transitions are created, because it reads the outgoing set at that
    /// moment. For example, outgoing transitions with triggers A and none set the flag to true.
    /// </summary>
    virtual public void Ecoify(StateMachineImpl StateMachine,
			       IAttribute StateAttribute,
			       IRegion VariableDefiningRegion,
			       IRegion TopSimpleRegion)
    {
      ITransition aTransition = null;
      foreach(Object __Ecoify_Loop1  in this.get_Outgoing())
      {
        
        aTransition = __Ecoify_Loop1 as ITransition;
        if (aTransition.Trigger == null)
        {
          this.fHasUntriggeredOutgoing = true;
        }
        
      } //foreach 
      this.fTopSimpleRegion = TopSimpleRegion;
    }
    
    /// <summary>
    /// Maps each outgoing trigger to a marker for how often it occurs, with one shared key for all
    /// transitions that have no trigger. It then raises errors for repeated unguarded triggers and
    /// for a mix of triggered and untriggered transitions.
    /// </summary>
    virtual public void PostEcoifySanityCheck(StateMachineImpl StateMachine)
    {
      object triggerKey = null;
      object noTriggerKey = null;
      object unguardedTriggerKey = null;
      System.Collections.Hashtable TriggerMap = null;
      ITransition T = null;
      string S = null;
      // Fresh objects can't equal any trigger, so they serve both as the key for "no trigger" and
      // as marker values.
      noTriggerKey = new System.Object();
      unguardedTriggerKey = new System.Object();
      TriggerMap = new System.Collections.Hashtable(get_Outgoing().Count);
      foreach(Object __PostEcoifySanityCheck_Loop2  in this.get_Outgoing())
      {
        
        T = __PostEcoifySanityCheck_Loop2 as ITransition;
        if (T.Trigger!= null)
        {
          triggerKey = T.Trigger;
        }
        else
        {
          triggerKey = noTriggerKey;
        }
        // The map records how often each trigger occurs. The first time a key is seen it gets
        // noTriggerKey, the second and any later time unguardedTriggerKey. So
        // "repeated" is tracked by count greater than one.
        if (object.ReferenceEquals(noTriggerKey,TriggerMap[triggerKey]))
        {
          TriggerMap[triggerKey] = unguardedTriggerKey;
        }
        else if (TriggerMap[triggerKey] == null)
        {
          TriggerMap[triggerKey] = noTriggerKey;
        }
        
      } //foreach 
      // Counts differ only when two transitions share a key. For triggers A, A and B there are
      // three transitions but two keys, so the second pass runs. A second triggerless transition
      // also causes a shared key here.
      if (get_Outgoing().Count!=TriggerMap.Count)
      {
        // Walks the transitions again to find those whose key was marked as seen more than once.
        foreach(Object __PostEcoifySanityCheck_Loop3  in this.get_Outgoing())
        {
          
          T = __PostEcoifySanityCheck_Loop3 as ITransition;
          if (T.Trigger!= null)
          {
            triggerKey = T.Trigger;
            S = T.Trigger.Name;
          }
          else
          {
            triggerKey = noTriggerKey;
            S = "<None>";
          }
          // Only keys that end on the "seen more than once" marker are reported. An error is
          // raised once for each unguarded transition carrying the key, so the same trigger can be
          // reported more than once.
          if (object.ReferenceEquals(TriggerMap[triggerKey],unguardedTriggerKey) &&
	      (T.Guard.Body == null || T.Guard.Body.Length == 0))
          {
            StateMachine.InitializationError(true,Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Eco.Internal.Units.RTModelConst),"Elrevia.Eco.Internal.RTModelConst:sMultipleUnguardedTransitionsForTrigger"),new System.Object[] {this.get_FullStateMachineName(),S});
          }
          
        } //foreach 
      }
      // The triggerless key is present when any transition lacks a trigger. More than one key then
      // means at least one triggered transition exists as well. For example, triggers none and A
      // give two keys.
      if (TriggerMap[noTriggerKey]!=null && TriggerMap.Count>1)
      {
        // The mix is reported for every vertex that is not an IState, and for an IState with no
        // regions. A state that has regions may mix the two.
        if (!((this as IState)!= null) || ((this as IState).Regions.Count <= 0))
        {
          StateMachine.InitializationError(true,Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Eco.Internal.Units.RTModelConst),"Elrevia.Eco.Internal.RTModelConst:sTransitionsWithAndWithoutTriggers"),new System.Object[] {this.get_FullStateMachineName()});
        }
      }
    }
  }

  /// <summary>
  /// One transition between two vertices within a region. Its guard and effect start as empty
  /// objects, and its trigger starts as null, which the vertex checks treat as untriggered.
  /// </summary>
  [Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.StateMachineRT")]
  public sealed class TransitionImpl
    : ITransition
  {
    IExpression global::Elrevia.Eco.UmlRt.ITransition.Guard { get { return get_Guard(); } }
    /// Returns the value for the Guard read-write property.
    [System.Runtime.CompilerServices.SpecialName]
    public  IExpression get_Guard()
    {
      IExpression result = null;
      result = this.fGuard;
      return result;
    }    
    IVertex global::Elrevia.Eco.UmlRt.ITransition.Source { get { return get_Source(); } }
    /// Returns the value for the Source read-write property.
    [System.Runtime.CompilerServices.SpecialName]
    public  IVertex get_Source()
    {
      IVertex result = null;
      result = this.fSource;
      return result;
    }
    IVertex global::Elrevia.Eco.UmlRt.ITransition.Target { get { return get_Target(); } }
    /// Returns the value for the Target read-write property.
    [System.Runtime.CompilerServices.SpecialName]
    public  IVertex get_Target()
    {
      IVertex result = null;
      result = this.fTarget;
      return result;
    }
    IRegion global::Elrevia.Eco.UmlRt.ITransition.Region { get { return get_Region(); } }
    /// Returns the value for the Region property.
    public  IRegion get_Region()
    {
      IRegion result = null;
      result = this.fRegion;
      return result;
    }
    ITrigger global::Elrevia.Eco.UmlRt.ITransition.Trigger { get { return get_Trigger(); } }
    /// Returns the value for the Trigger read-write property.
    [System.Runtime.CompilerServices.SpecialName]
    public  ITrigger get_Trigger()
    {
      ITrigger result = null;
      result = this.fTrigger;
      return result;
    }
    IActivity global::Elrevia.Eco.UmlRt.ITransition.Effect { get { return get_Effect(); } }
    /// Returns the value for the Effect read-write property.
    [System.Runtime.CompilerServices.SpecialName]
    public  IActivity get_Effect()
    {
      IActivity result = null;
      result = this.fEffect;
      return result;

    }
    
    /// Assigns the passed values to the corresponding attributes and references.
    public TransitionImpl(RegionImpl Region, VertexImpl Source, VertexImpl Target)
    {
      // All three arguments are used at once to register the transition, so each null is rejected
      // before any collection is changed.
      if (Region==null)
        throw new System.ArgumentNullException("Region");
      if (Source==null)
        throw new System.ArgumentNullException("Source");
      if (Target==null)
        throw new System.ArgumentNullException("Target");
      this.fRegion = Region;
      this.fGuard = OclExpressionImpl.Empty();
      this.fEffect = OclActivityImpl.Empty();
      this.fSource = Source;
      // Adding to the source's outgoing set is what makes the transition visible to that vertex's
      // Ecoify and sanity checks.
      Source.OutgoingImpl.Add(this);
      this.fTarget = Target;
      Target.IncomingImpl.Add(this);
      Region.AddTransition(this);
    }
    
    /// Sanity checks after generating EcoSpace.
    public void PostEcoifySanityCheck(StateMachineImpl StateMachine)
    {
      // The error is raised only when neither vertex's container region lists the other among its
      // AllStates. A transition is accepted if the target lies within the source's region, or the
      // source within the target's.
      if ((!this.get_Source().Container.EcoRegion.AllStates.Contains(this.get_Target())) && (!this.get_Target().Container.EcoRegion.AllStates.Contains(this.get_Source())))
        StateMachine.InitializationError(true,Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Eco.Internal.Units.RTModelConst),"Elrevia.Eco.Internal.RTModelConst:sTransitionCrossesRegionBoundary"),new System.Object[] {this.get_Source().FullStatemachineName,this.get_Target().FullStatemachineName});
    }
    
    /// Sets the referenced Expression object.
    [System.Runtime.CompilerServices.SpecialName]
    public  void set_Guard(IExpression Value)
    {
            // Replaces the guard reference only; a null here would make the vertex check's read of
            // Guard.Body throw.
            this.fGuard = Value;
    }

    /// Sets the referenced Vertex object.
    [System.Runtime.CompilerServices.SpecialName]
    public  void set_Source(IVertex Value)
    {
            // Changes only this field. The outgoing sets of the old and new source vertices are
            // left as they were.
            this.fSource = Value;
    }

    /// Sets the referenced Vertex object.
    [System.Runtime.CompilerServices.SpecialName]
    public  void set_Target(IVertex Value)
    {
            // Changes only this field. The incoming sets of the old and new target vertices are
            // left as they were.
            this.fTarget = Value;
    }
    /// Sets the referenced Trigger object.
    [System.Runtime.CompilerServices.SpecialName]
    public  void set_Trigger(ITrigger Value)
    {
            // A null value makes this transition count as untriggered in the vertex checks.
            this.fTrigger = Value;
    }
    /// Sets the referenced Activity object.
    [System.Runtime.CompilerServices.SpecialName]
    public  void set_Effect(IActivity Value)
    {
            this.fEffect = Value;
    }
        private IExpression fGuard;
        private IVertex fSource;
        private IVertex fTarget;
        private IRegion fRegion;
        private ITrigger fTrigger;
        private IActivity fEffect;
  }

  /// <summary>
  /// Pairs an attribute with a value. Both are set only in the constructor, with no null checks.
  /// </summary>
  [Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.StateMachineRT")]
  public class StateRepresentationPartImpl
    : IStateRepresentationPart
  {
    IAttribute global::Elrevia.Eco.UmlRt.IStateRepresentationPart.Attribute { get { return get_Attribute(); } }
    /// Returns the value for the Attribute read-write property.
    public  IAttribute get_Attribute()
    {
      IAttribute result = null;
      result = this.fAttribute;
      return result;
    }    
    System.Object global::Elrevia.Eco.UmlRt.IStateRepresentationPart.Value { get { return get_Value(); } }
    /// Returns the value for the Value read-write property.
    public  System.Object get_Value()
    {
      System.Object result = null;
      result = this.fValue;
      return result;

    }
    
    /// Assigns the passed values to the corresponding attributes and references.
    public StateRepresentationPartImpl(IAttribute Attribute, object Value)
    {
      this.fAttribute = Attribute;
      this.fValue = Value;
    }
    
        private IAttribute fAttribute;
        private object fValue;
  }

  [Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.StateMachineRT")]
  public sealed class InitialStateImpl
    : VertexImpl,IPseudostate
  {
    PseudostateKind global::Elrevia.Eco.UmlRt.IPseudostate.Kind { get { return get_Kind(); } }
    /// <summary>
    /// The kind here is always Initial.
    /// </summary>
    public PseudostateKind get_Kind()
    {
      PseudostateKind result = PseudostateKind.Initial;
      return result;
    }   

    /// <summary>
    /// Reports the UML class name "Pseudostate" for the initial state.
    /// </summary>
    protected override string GetUmlClassName()
    {
      string result = default(string);
      result = "Pseudostate";
      return result;
    }

    public override void InitializePartialNameDictionary(PartialNameDictionary VertexNameDictionary, PartialNameDictionary RegionNameDictionary)
    {
      // Only the vertex dictionary is filled, keyed by the full state machine name. The region
      // dictionary is not touched.
      VertexNameDictionary.Install(((IVertex)this).FullStatemachineName, this);
    }

    public InitialStateImpl(RegionImpl Container, string Name, IErrorLogger ErrorLogger)
    
      :
      base(Container, Name, ErrorLogger)
    {
    }
    
    /// <summary>
    /// Runs the shared vertex checks first, then raises one error for each outgoing transition that
    /// has a trigger. One triggered transition can therefore produce both this error and the
    /// mixed-trigger error from the base check.
    /// </summary>
    override public void PostEcoifySanityCheck(StateMachineImpl StateMachine)
    {
      ITransition T = null;
      base.PostEcoifySanityCheck(StateMachine);
      foreach(Object __PostEcoifySanityCheck_Loop4  in this.get_Outgoing())
      {
        
        T = __PostEcoifySanityCheck_Loop4 as ITransition;
        if (T.Trigger!= null)
        {
          StateMachine.InitializationError(true,Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Eco.Internal.Units.RTModelConst),"Elrevia.Eco.Internal.RTModelConst:sTriggersNotAllowedFromInitialState"),new System.Object[] {((IVertex)this).FullStatemachineName,T.Trigger.Name});
        }
        
      } //foreach 
    }
  }

#pragma warning restore 0612

}
