/*
 * Builds and checks the runtime model of a class's state machine: StateMachineImpl owns named
 * top-level regions, and each RegionImpl owns vertexes, transitions and, after setup, lists of its
 * states. Setup runs in stages: regions and vertexes are added, then
 * InitializePartialNameDictionaries fills the name lookups, then Ecoify walks every region
 * depth-first, binding state attributes, collecting states and the initial pseudostate, and ends
 * with PostEcoifySanityCheck. Problems are not thrown; they are logged through InitializationError
 * on the owning type system, and setup carries on. Triggers are resolved lazily by method name and
 * cached per machine. The remaining classes are typed views over the model element collection
 * bases.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Internal.Units;

namespace Elrevia.Eco.Internal {
	
	/// <summary>
	/// Named, typed view of a region's direct states; callers in this file test GetItemByName
	/// against null to detect a missing name.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.StateMachineRT")]
	public sealed class StateNamedCollection : ModelElementNamedCollectionBase, IStateNamedCollection, IStateCollection, System.Collections.ICollection, System.Collections.IEnumerable {
		/// <summary>
		/// The explicit interface indexer casts the untyped base item, so a non-state stored in the
		/// base list would fail here.
		/// </summary>
		IState global::Elrevia.Eco.UmlRt.IStateCollection.this[int Index] { get { return get_Item(Index); } }
		public IState get_Item(int Index)
		{
		    var r = (IState)BaseGetItem(Index);
		    return r;
		}
		public IState GetItemByName(string Name)
		{
		    var r = (IState)BaseGetItemByName(Name);
		    return r;
		}
		/// <summary>
		/// These `new` members hide the base members of the same name and forward to them, so the
		/// interface and the class expose the same behaviour.
		/// </summary>
		public new System.Collections.IEnumerator GetEnumerator()
		{
		    var r = base.GetEnumerator();
		    return r;
		}
		public new void CopyTo(System.Array arr, int index)
		{
			base.CopyTo(arr, index);
		}
		int global::System.Collections.ICollection.Count { get { return get_Count(); } }
		public new int get_Count()
		{
		    var r = base.Count;
		    return r;
		}
		object global::System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } }
		public new object get_SyncRoot()
		{
		    var r = base.SyncRoot;
		    return r;
		}
		bool global::System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
		public new bool get_IsSynchronized()
		{
		    var r = base.IsSynchronized;
		    return r;
		}
		public new bool Contains(object Item)
		{
		    var r = base.Contains(Item);
		    return r;
		}
	}
	
	/// <summary>
	/// Unnamed, ordered list of states that accepts entries through Add; RegionImpl.AddStates fills
	/// it with flattened state lists.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.StateMachineRT")]
	public sealed class StateCollection : ModelElementCollectionBase, IStateCollection, System.Collections.ICollection, System.Collections.IEnumerable {
		IState global::Elrevia.Eco.UmlRt.IStateCollection.this[int Index] { get { return get_Item(Index); } }
		public IState get_Item(int Index)
		{
		    var r = (IState)BaseGetItem(Index);
		    return r;
		}
		public void Add(IState state)
		{
			base.Add(state);
		}
		public new System.Collections.IEnumerator GetEnumerator()
		{
		    var r = base.GetEnumerator();
		    return r;
		}
		public new void CopyTo(System.Array arr, int index)
		{
			base.CopyTo(arr, index);
		}
		int global::System.Collections.ICollection.Count { get { return get_Count(); } }
		public new int get_Count()
		{
		    var r = base.Count;
		    return r;
		}
		object global::System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } }
		public new object get_SyncRoot()
		{
		    var r = base.SyncRoot;
		    return r;
		}
		bool global::System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
		public new bool get_IsSynchronized()
		{
		    var r = base.IsSynchronized;
		    return r;
		}
		public new bool Contains(object Item)
		{
		    var r = base.Contains(Item);
		    return r;
		}
	}
	
	/// <summary>
	/// Typed, unnamed list of state representation parts; members forward to
	/// ModelElementCollectionBase and cast items on the way out.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.StateMachineRT")]
	public sealed class StateRepresentationPartCollection : ModelElementCollectionBase, IStateRepresentationPartCollection, System.Collections.ICollection, System.Collections.IEnumerable {
		IStateRepresentationPart global::Elrevia.Eco.UmlRt.IStateRepresentationPartCollection.this[int Index] { get { return get_Item(Index); } }
		public IStateRepresentationPart get_Item(int Index)
		{
		    var r = (IStateRepresentationPart)BaseGetItem(Index);
		    return r;
		}
		public void Add(IStateRepresentationPart part)
		{
			base.Add(part);
		}
		public new System.Collections.IEnumerator GetEnumerator()
		{
		    var r = base.GetEnumerator();
		    return r;
		}
		public new void CopyTo(System.Array arr, int index)
		{
			base.CopyTo(arr, index);
		}
		int global::System.Collections.ICollection.Count { get { return get_Count(); } }
		public new int get_Count()
		{
		    var r = base.Count;
		    return r;
		}
		object global::System.Collections.ICollection.SyncRoot { get { return get_SyncRoot(); } }
		public new object get_SyncRoot()
		{
		    var r = base.SyncRoot;
		    return r;
		}
		bool global::System.Collections.ICollection.IsSynchronized { get { return get_IsSynchronized(); } }
		public new bool get_IsSynchronized()
		{
		    var r = base.IsSynchronized;
		    return r;
		}
	}
	
	[TUnitName("Elrevia.Eco.Internal.StateMachineRT")]
	public sealed class StateMachineImpl : TSimpleModelElementWithSystem, IStateMachine, IEcoStateMachine, IErrorLogger, IEcoRegionContainer, IModelElement, IRegionContainer {
		/// <summary>
		/// Top-level regions only; nested regions hang off states and are reached through
		/// RegionImpl.
		/// </summary>
		private RegionCollection fRegions;
		/// <summary>
		/// Both dictionaries stay null until InitializePartialNameDictionaries runs, so the name
		/// lookups below need that call first.
		/// </summary>
		private Elrevia.Eco.UmlRt.Impl.PartialNameDictionary fVertexNameDictionary;
		private Elrevia.Eco.UmlRt.Impl.PartialNameDictionary fRegionNameDictionary;
		/// <summary>
		/// Cache from trigger name to trigger. A name that resolves to no method is stored as null,
		/// so each later call resolves it again and logs the error again.
		/// </summary>
		private System.Collections.Hashtable fTriggerByName;
		private IClass fClass;
		/// <summary>
		/// Attributes reported through AddUsedStateAttrbute, each held once.
		/// </summary>
		private AttributeCollectionImpl fAllStateAttributes;
		IClass global::Elrevia.Eco.UmlRt.IStateMachine.Class_ { get { return get_Class_(); } }
		public IClass get_Class_()
		{
		    var r = fClass;
		    return r;
		}
		IEcoStateMachine global::Elrevia.Eco.UmlRt.IStateMachine.EcoStateMachine { get { return get_EcoStateMachine(); } }
		public IEcoStateMachine get_EcoStateMachine()
		{
		    // The machine is its own Eco-specific view.
		    IEcoStateMachine r = this;
		    return r;
		}
		public IVertex GetVertexByFullName(string FullName)
		{
		    // The dictionary returns a model element; the cast through object turns it into the
		    // vertex interface, and a non-vertex entry would fail the cast.
		    var r = (IVertex)(object)fVertexNameDictionary.ElementByFullName(FullName);
		    return r;
		}
		public IVertex GetVertexByPartialName(string PartialName)
		{
		    var r = (IVertex)(object)fVertexNameDictionary.ElementByPartialName(PartialName);
		    return r;
		}
		public IRegion GetRegionByFullName(string FullName)
		{
		    var r = (IRegion)(object)fRegionNameDictionary.ElementByFullName(FullName);
		    return r;
		}
		public IRegion GetRegionByPartialName(string PartialName)
		{
		    var r = (IRegion)(object)fRegionNameDictionary.ElementByPartialName(PartialName);
		    return r;
		}
		/// <summary>
		/// A cache miss searches the class and its superclasses for a method with this name. The
		/// result is stored even when it is null.
		/// </summary>
		public ITrigger GetTriggerByName(string name)
		{
		    var Result = (ITrigger)fTriggerByName[name];
			if (((object) Result == null))
			{
				Result = GetNewTrigger(name, fClass, fClass.Name);
				fTriggerByName[name] = Result;
			}
		    return Result;
		}
		IAttributeCollection global::Elrevia.Eco.UmlRt.IEcoStateMachine.AllStateAttributes { get { return get_AllStateAttributes(); } }
		public IAttributeCollection get_AllStateAttributes()
		{
		    var r = fAllStateAttributes;
		    return r;
		}
		IEcoRegionContainer global::Elrevia.Eco.UmlRt.IRegionContainer.EcoRegionContainer { get { return get_EcoRegionContainer(); } }
		public IEcoRegionContainer get_EcoRegionContainer()
		{
		    IEcoRegionContainer r = this;
		    return r;
		}
		IRegionCollection global::Elrevia.Eco.UmlRt.IRegionContainer.Regions { get { return get_Regions(); } }
		public IRegionCollection get_Regions()
		{
		    var r = fRegions;
		    return r;
		}
		/// <summary>
		/// Top-level regions start their full names with their own name and do not consult this
		/// empty value.
		/// </summary>
		string IEcoRegionContainer.FullStatemachineName {
			get { return ""; }
		}
		/// <summary>
		/// Works only after Ecoify, because AllStates is built there. It includes states nested in
		/// composite states at any depth, since AddStates recurses.
		/// </summary>
		public bool Contains(IState state)
		{
			{
				foreach (var item in get_Regions()) {
					var R = item as IRegion;
					if (R.EcoRegion.AllStates.Contains(state))
					return true;
				}
			}
		    return false;
		}
		/// <summary>
		/// Walks from c up the superclass chain. The first feature named Name that is a method
		/// wins. An attribute with that name is skipped and the search moves to the superclass.
		/// When the chain runs out (c is null), an error naming the leaf class is logged and null
		/// is returned. Example: Fire is declared on A and the machine's class B derives from A; B
		/// has no feature Fire, so the search recurses to A and returns a MethodTrigger for A.Fire.
		/// </summary>
		private ITrigger GetNewTrigger(string Name, IClass c, string LeafClassName)
		{
			if (((object) c == null))
			{
				InitializationError(false, RTModelConst.sTriggerIsNotAMethodOnClass, Name, LeafClassName);
				return null;
			}
		    var AttrOrMethod = ((IClassifier)c).Features.GetItemByName(Name);
			if (((AttrOrMethod != null)) && ((AttrOrMethod.FeatureType == FeatureType.Method)))
			{
				// A method not flagged as a trigger is still used as one; the missing flag is only
				// logged.
				if (!((IMethod)(object)AttrOrMethod).EcoMethod.IsTrigger)
				InitializationError(false, RTModelConst.sIsTriggerNotSet, LeafClassName, Name);
				return new MethodTrigger((MethodImpl)(object)AttrOrMethod);
			}
		    var r = GetNewTrigger(Name, c.EcoClass.SuperClass, LeafClassName);
		    return r;
		}
		/// <summary>
		/// The name dictionaries and the regions' state lists are not created here; they come from
		/// later setup calls.
		/// </summary>
		public StateMachineImpl(string Name, IEcoTypeSystem EcoTypeSystem, IClass Class_) : base(Name, EcoTypeSystem)
		{
			fRegions = new RegionCollection();
			fTriggerByName = new System.Collections.Hashtable();
			fClass = Class_;
			fAllStateAttributes = new AttributeCollectionImpl();
		}
		/// <summary>
		/// A second region with an already used name is logged as a browsable error and left out of
		/// the machine.
		/// </summary>
		public void AddRegion(IRegion Region, IErrorLogger ErrorLogger)
		{
			if (((object) fRegions.GetItemByName(Region.Name) == null))
			{
				fRegions.AddNamed(Region);
			}
			else
			{
				ErrorLogger.InitializationError(true, RTModelConst.sStatemachineMultipleRegionsSameName, Name, Region.Name);
			}
		}
		/// <summary>
		/// Creates fresh dictionaries on every call, then lets each top-level region install itself
		/// and its vertexes.
		/// </summary>
		public void InitializePartialNameDictionaries()
		{
			fVertexNameDictionary = new Elrevia.Eco.UmlRt.Impl.PartialNameDictionary();
			fRegionNameDictionary = new Elrevia.Eco.UmlRt.Impl.PartialNameDictionary();
			{
				foreach (var item in fRegions) {
					var R = item as RegionImpl;
					R.InitializePartialNameDictionary(fVertexNameDictionary, fRegionNameDictionary);
				}
			}
		}
		/// <summary>
		/// Top-level regions start with no state attribute and no defining region, and each passes
		/// itself as the top simple region. The sanity check runs only after every region is
		/// ecoified.
		/// </summary>
		public void Ecoify()
		{
			{
				foreach (var item in fRegions) {
					var R = item as RegionImpl;
					R.Ecoify(this, null, null, R);
				}
			}
			PostEcoifySanityCheck();
		}
		/// <summary>
		/// Also called at the end of Ecoify; calling it again repeats its checks and logs the same
		/// errors again.
		/// </summary>
		public void PostEcoifySanityCheck()
		{
			{
				foreach (var item in fRegions) {
					var R = item as RegionImpl;
					R.PostEcoifySanityCheck(this);
				}
			}
		}
		/// <summary>
		/// Searches Class_ first, then its superclasses. A feature with this name that is not an
		/// attribute does not stop the search; it moves up the chain. Returns null after the root
		/// class. Ensure is only passed through here.
		/// </summary>
		public IAttribute GetStateAttribute(IClass Class_, string Name, bool Ensure)
		{
		    var Attr = ((IClassifier)Class_).Features.GetItemByName(Name);
			if (((Attr != null)) && ((Attr.FeatureType == FeatureType.Attribute)))
			{
			    var r = (IAttribute)(object)Attr;
			    return r;
			}
			else{ if (((object) Class_.EcoClass.SuperClass != null))
			{
			    var r = GetStateAttribute(Class_.EcoClass.SuperClass, Name, Ensure);
			    return r;
			}
			else{
			    return null;}}
		}
		/// <summary>
		/// A found attribute without the IsStateAttribute tag is still returned, with a logged
		/// error. A missing attribute logs only when Ensure is set. At most one of the two errors
		/// applies to a call.
		/// </summary>
		public IAttribute GetStateAttribute(string Name, bool Ensure)
		{
		    var Result = GetStateAttribute(fClass, Name, Ensure);
			if ((((object) Result != null)) && !(EcoTaggedValues.IsStateAttribute.GetValue(Result.TaggedValues)))
			{
				InitializationError(false, RTModelConst.sIsStateAttributeNotSet, Name, get_Class_().Name);
			}
			if ((((object) Result == null)) && Ensure)
			{
				InitializationError(false, RTModelConst.sStateAttributeNotAnAttributeOnClass, Name, get_Class_().Name);
			}
		    return Result;
		}
		public VertexImpl GetVertexImplByFullName(string FullName)
		{
		    var r = (VertexImpl)(object)fVertexNameDictionary.ElementByFullName(FullName);
		    return r;
		}
		/// <summary>
		/// Copies the argument array before forwarding. The message is prefixed with the machine's
		/// error header, formatted with the class name under the invariant culture, and sent to the
		/// type system that owns the class.
		/// </summary>
		public void InitializationError(bool Browsable, string Message, params object[] args)
		{
			args = (object[]) args.Clone();
			((EcoTypeSystemImpl)(object)((IEcoClassifier)fClass.EcoClass).TypeSystem).InitializationError(Browsable, string.Format(System.Globalization.CultureInfo.InvariantCulture, RTModelConst.sErrorInitializingStateMachine, fClass.Name) + Message, args);
		}
		/// <summary>
		/// Deduplicates, so many regions sharing one state attribute add it once.
		/// </summary>
		public void AddUsedStateAttrbute(IAttribute Attribute)
		{
			if (!(fAllStateAttributes.Contains(Attribute)))
			{
				fAllStateAttributes.AddNamed(Attribute);
			}
		}
        /// <summary>
        /// These members hide the base members and forward to them, so IModelElement calls reach
        /// the base implementation.
        /// </summary>
        public new bool IsSame(IModelElement value)
        {
            var r = base.IsSame(value);
            return r;
        }
        public new int GetIsSameHashCode()
        {
            var r = base.GetIsSameHashCode();
            return r;
        }
        string global::Elrevia.Eco.UmlRt.IModelElement.Name { get { return get_Name(); } }
        public new string get_Name()
        {
            var r = base.Name;
            return r;
        }
        IConstraintCollection global::Elrevia.Eco.UmlRt.IModelElement.Constraints { get { return get_Constraints(); } }
        public new IConstraintCollection get_Constraints()
        {
            var r = base.Constraints;
            return r;
        }
        ITaggedValueCollection global::Elrevia.Eco.UmlRt.IModelElement.TaggedValues { get { return get_TaggedValues(); } }
        public new ITaggedValueCollection get_TaggedValues()
        {
            var r = base.TaggedValues;
            return r;
        }
        IPackage global::Elrevia.Eco.UmlRt.IModelElement.Package { get { return get_Package(); } }
        public new IPackage get_Package()
        {
            var r = base.Package;
            return r;
        }
    }
	
	internal sealed partial class MethodTrigger : IMethodTrigger, ITrigger {
		/// <summary>
		/// The method this trigger fires; the trigger's Name is the method's name. The constructor
		/// also sets the method's Trigger back-reference to this instance.
		/// </summary>
		private IMethod fMethod;
		string global::Elrevia.Eco.UmlRt.ITrigger.Name { get { return get_Name(); } }
		public string get_Name()
		{
		    var r = fMethod.Name;
		    return r;
		}
		IMethod global::Elrevia.Eco.UmlRt.IMethodTrigger.Method { get { return get_Method(); } }
		public IMethod get_Method()
		{
		    var r = fMethod;
		    return r;
		}
		public MethodTrigger(MethodImpl Method)
		{
			fMethod = Method;
			Method.Trigger = this;
		}
		/// <summary>
		/// Free and the static members below forward to TObjectHelper. The static ones take the
		/// class reference MethodTriggerFactory as Self and cast it to DelphiClassRef.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(DelphiClassRef))]
		public DelphiClassRef ClassType()
		{
		    var r = TObjectHelper.ClassType(this);
		    return r;
		}
		[TMethod(4u)]
		public static string ClassName(MethodTriggerFactory Self)
		{
		    var r = TObjectHelper.ClassName((DelphiClassRef)Self);
		    return r;
		}
		[TMethod(4u)]
		public static bool ClassNameIs(MethodTriggerFactory Self, [In] string Name)
		{
		    var r = TObjectHelper.ClassNameIs((DelphiClassRef)Self, Name);
		    return r;
		}
		[TMethod(4u)]
		[return: TAliasType(typeof(DelphiClassRef))]
		public static DelphiClassRef ClassParent(MethodTriggerFactory Self)
		{
		    var r = TObjectHelper.ClassParent((DelphiClassRef)Self);
		    return r;
		}
		[TMethod(4u)]
		public static System.Type ClassInfo(MethodTriggerFactory Self)
		{
		    var r = TObjectHelper.ClassInfo((DelphiClassRef)Self);
		    return r;
		}
		[TMethod(4u)]
		public static bool InheritsFrom(MethodTriggerFactory Self, DelphiClassRef AClass)
		{
		    var r = TObjectHelper.InheritsFrom((DelphiClassRef)Self, AClass);
		    return r;
		}
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MethodTriggerFactory Self, [In] string AName)
		{
		    var r = TObjectHelper.MethodAddress((DelphiClassRef)Self, AName);
		    return r;
		}
		[TMethod(4u)]
		public static string MethodName(MethodTriggerFactory Self, System.Reflection.MemberInfo ACode)
		{
		    var r = TObjectHelper.MethodName((DelphiClassRef)Self, ACode);
		    return r;
		}
		public object FieldAddress([In] string AName)
		{
		    var r = TObjectHelper.FieldAddress(this, AName);
		    return r;
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	
	[TUnitName("Elrevia.Eco.Internal.StateMachineRT")]
	public sealed class RegionImpl : TModelElementImpl, IRegion, IEcoRegion, IModelElement {
		/// <summary>
		/// Transitions added through AddTransition, in the order they were added and with no
		/// duplicate check.
		/// </summary>
		private TransitionCollection fTransitions;
		private VertexCollection fVertexes;
		/// <summary>
		/// fStates, fAllStates and fAllSimpleStates are null until Ecoify builds them.
		/// </summary>
		private StateNamedCollection fStates;
		private StateCollection fAllStates;
		private StateCollection fAllSimpleStates;
		/// <summary>
		/// Either the state machine (top-level region) or the state that contains this region; the
		/// constructor casts it to IState when it is not a machine.
		/// </summary>
		private IRegionContainer fContainer;
		private IAttribute fStateAttribute;
		/// <summary>
		/// The first vertex in this region that is not a state; any such vertex is taken as the
		/// initial pseudostate.
		/// </summary>
		private IPseudostate fInitialState;
		private bool fIsTopLevel;
		/// <summary>
		/// False only for a nested region whose containing state has no incoming transitions.
		/// Example: top-level gives true; nested with 2 incoming gives true; nested with 0 incoming
		/// gives false.
		/// </summary>
		private bool fNeedsInitialState;
		ITransitionCollection global::Elrevia.Eco.UmlRt.IRegion.Transitions { get { return get_Transitions(); } }
		public ITransitionCollection get_Transitions()
		{
		    var r = fTransitions;
		    return r;
		}
		IVertexCollection global::Elrevia.Eco.UmlRt.IRegion.Vertexes { get { return get_Vertexes(); } }
		public IVertexCollection get_Vertexes()
		{
		    var r = fVertexes;
		    return r;
		}
		IRegionContainer global::Elrevia.Eco.UmlRt.IRegion.Container { get { return get_Container(); } }
		public IRegionContainer get_Container()
		{
		    var r = fContainer;
		    return r;
		}
		IEcoRegion global::Elrevia.Eco.UmlRt.IRegion.EcoRegion { get { return get_EcoRegion(); } }
		public IEcoRegion get_EcoRegion()
		{
		    IEcoRegion r = this;
		    return r;
		}
		/// <summary>
		/// A top-level region uses its own name. A nested region uses its container's full name,
		/// and appends "." plus its own name only when the container has more than one region.
		/// Example: container name X with regions Left and Right gives "X.Left"; with Left alone it
		/// gives "X", so a lone region shares its state's name.
		/// </summary>
		string IRegion.FullStatemachineName {
			get {
				if (get_IsTopLevel())
				{
				    var r = Name;
				    return r;
				}
				string Result = get_Container().EcoRegionContainer.FullStatemachineName;
				if ((get_Container().Regions.Count > 1))
				{
					Result += '.' + Name;
				}
			    return Result;
			}
		}
		IAttribute global::Elrevia.Eco.UmlRt.IEcoRegion.StateAttribute { get { return get_StateAttribute(); } }
		[System.Runtime.CompilerServices.SpecialName]
		public IAttribute get_StateAttribute()
		{
		    var r = fStateAttribute;
		    return r;
		}
		IStateNamedCollection global::Elrevia.Eco.UmlRt.IEcoRegion.States { get { return get_States(); } }
		public IStateNamedCollection get_States()
		{
		    var r = fStates;
		    return r;
		}
		IPseudostate global::Elrevia.Eco.UmlRt.IEcoRegion.InitialState { get { return get_InitialState(); } }
		public IPseudostate get_InitialState()
		{
		    var r = fInitialState;
		    return r;
		}
		IStateCollection global::Elrevia.Eco.UmlRt.IEcoRegion.AllSimpleStates { get { return get_AllSimpleStates(); } }
		public IStateCollection get_AllSimpleStates()
		{
		    var r = fAllSimpleStates;
		    return r;
		}
		IStateCollection global::Elrevia.Eco.UmlRt.IEcoRegion.AllStates { get { return get_AllStates(); } }
		public IStateCollection get_AllStates()
		{
		    var r = fAllStates;
		    return r;
		}
		bool global::Elrevia.Eco.UmlRt.IEcoRegion.IsTopLevel { get { return get_IsTopLevel(); } }
		public bool get_IsTopLevel()
		{
		    var r = fIsTopLevel;
		    return r;
		}
		public RegionImpl(IRegionContainer Container, string Name) : base(Name)
		{
			fContainer = Container;
			fTransitions = new TransitionCollection();
			fVertexes = new VertexCollection();
			// A container that is neither a state machine nor a state would fail the IState cast
			// on the next line.
			fIsTopLevel = ((object) Container is IStateMachine);
			fNeedsInitialState = ((!fIsTopLevel && ((IState)(object)Container).Incoming.Count <= 0)? 0 : 1) != 0;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_StateAttribute(IAttribute Value)
		{
			fStateAttribute = Value;
		}
		/// <summary>
		/// Names must be unique within the region; a duplicate is logged as browsable and not
		/// added.
		/// </summary>
		public void AddVertex(IVertex Vertex, IErrorLogger ErrorLogger)
		{
			if (((object) fVertexes.GetItemByName(Vertex.Name) == null))
			{
				fVertexes.AddNamed(Vertex);
			}
			else
			{
				ErrorLogger.InitializationError(true, RTModelConst.sMultipleVertextesSameName, Vertex.Name);
			}
		}
		protected override string GetUmlClassName()
		{
		    var r = "Region";
		    return r;
		}
		public void AddTransition(ITransition Transition)
		{
			fTransitions.Add(Transition);
		}
		/// <summary>
		/// Installs this region under its full state machine name before letting each vertex
		/// install itself.
		/// </summary>
		public void InitializePartialNameDictionary(Elrevia.Eco.UmlRt.Impl.PartialNameDictionary VertexNameDictionary, Elrevia.Eco.UmlRt.Impl.PartialNameDictionary RegionNameDictionary)
		{
			RegionNameDictionary.Install(((IRegion)this).FullStatemachineName, this);
			{
				foreach (var item in fVertexes) {
					var V = item as VertexImpl;
					V.InitializePartialNameDictionary(VertexNameDictionary, RegionNameDictionary);
				}
			}
		}
		/// <summary>
		/// StateAttribute and VariableDefiningRegion come from the enclosing region. A region with
		/// its own non-empty state attribute tag replaces both for its vertexes, and Ensure is
		/// true, so a missing attribute is logged. Each vertex is ecoified before it is sorted:
		/// states go into fStates by unique name, and any other vertex becomes the initial
		/// pseudostate. A second such vertex is logged and ignored.
		/// </summary>
		public void Ecoify(StateMachineImpl StateMachine, IAttribute StateAttribute, IRegion VariableDefiningRegion, IRegion TopSimpleRegion)
		{
			fStates = new StateNamedCollection();
			fAllStates = new StateCollection();
			string AttrName = EcoTaggedValues.StateAttribute.GetValue(get_TaggedValues());
			if (((AttrName != "")))
			{
				StateAttribute = StateMachine.GetStateAttribute(AttrName, true);
				VariableDefiningRegion = this;
			}
			{
				foreach (var item in fVertexes) {
					var V = item as VertexImpl;
					V.Ecoify(StateMachine, StateAttribute, VariableDefiningRegion, TopSimpleRegion);
					if (((object) V is IState))
					{
						if (((object) fStates.GetItemByName(V.Name) == null))
						{
							fStates.AddNamed(V);
						}
						else
						{
							StateMachine.InitializationError(true, RTModelConst.sMultipleVertextesSameName, V.Name);
						}
					}
					else{ if (((object) fInitialState == null))
					{
						fInitialState = (IPseudostate)(object)V;
					}
					else
					{
						StateMachine.InitializationError(true, RTModelConst.sRegionHasMultipleInitialStates, ((IRegion)this).FullStatemachineName);
					}}
				}
			}
			// A missing initial pseudostate is an error only where fNeedsInitialState holds.
			if ((((object) fInitialState == null) && fNeedsInitialState))
			{
				StateMachine.InitializationError(true, RTModelConst.sRegionHasNoInitialState, ((IRegion)this).FullStatemachineName);
			}
			// The flattened lists are built after the loop. AddStates reads the nested regions'
			// fStates, so it relies on those regions already holding their state lists.
			fAllStates = new StateCollection();
			AddStates(fAllStates, true);
			fAllSimpleStates = new StateCollection();
			AddStates(fAllSimpleStates, false);
		}
		/// <summary>
		/// Checks every vertex, then every transition.
		/// </summary>
		public void PostEcoifySanityCheck(StateMachineImpl StateMachine)
		{
			{
				foreach (var item in get_Vertexes()) {
					var V = item as VertexImpl;
					V.PostEcoifySanityCheck(StateMachine);
					// A final vertex in a nested region requires the containing state to have an
					// untriggered outgoing transition. The check runs once per final vertex, so a
					// region with two final vertexes logs the error twice.
					if (V.get_EcoVertex().IsFinalState && !fIsTopLevel && !((IEcoVertex)((IState)(object)get_Container()).EcoState).HasUntriggeredOutgoing)
					{
						StateMachine.InitializationError(true, RTModelConst.sNoUnguardedExitStateFromRegionToFinal, ((IRegion)this).FullStatemachineName, get_Container().EcoRegionContainer.FullStatemachineName);
					}
				}
			}
			{
				foreach (var item in get_Transitions()) {
					var T = item as TransitionImpl;
					T.PostEcoifySanityCheck(StateMachine);
				}
			}
		}
		/// <summary>
		/// Depth-first pre-order: each state comes before the states of its nested regions. With
		/// All set, every state is added; otherwise only states without regions are added. Example:
		/// A is simple and B holds a region with C and D; All gives A, B, C, D, while simple gives
		/// A, C, D. Nested regions are still visited for composite states that are skipped.
		/// </summary>
		public void AddStates(StateCollection List, bool All)
		{
			{
				System.Collections.IEnumerator enumerator = fStates.GetEnumerator();
				try
				{
	                while (enumerator.MoveNext())
	                {
	                    var S = enumerator.Current as IState;
	                    if ((All || (((IRegionContainer)S).Regions.Count == 0)))
					List.Add(S);
					foreach (var item in ((IRegionContainer)S).Regions) {
						var R = item as RegionImpl;
						R.AddStates(List, All);
					}
	                }
		        }
				finally
				{
	                // The enumerator is disposed in finally even if a nested AddStates throws.
	                IDisposable disposable = enumerator as IDisposable;
	                if (disposable != null)
	                {
	                    disposable.Dispose();
	                }
		        }
			}
		}
        /// <summary>
        /// These members hide the base members and forward to them unchanged.
        /// </summary>
        public new bool IsSame(IModelElement value)
        {
            var r = base.IsSame(value);
            return r;
        }
        public new int GetIsSameHashCode()
        {
            var r = base.GetIsSameHashCode();
            return r;
        }
        string global::Elrevia.Eco.UmlRt.IModelElement.Name { get { return get_Name(); } }
        public new string get_Name()
        {
            var r = base.Name;
            return r;
        }
        IConstraintCollection global::Elrevia.Eco.UmlRt.IModelElement.Constraints { get { return get_Constraints(); } }
        public new IConstraintCollection get_Constraints()
        {
            var r = base.Constraints;
            return r;
        }
        ITaggedValueCollection global::Elrevia.Eco.UmlRt.IModelElement.TaggedValues { get { return get_TaggedValues(); } }
        public new ITaggedValueCollection get_TaggedValues()
        {
            var r = base.TaggedValues;
            return r;
        }
        IPackage global::Elrevia.Eco.UmlRt.IModelElement.Package { get { return get_Package(); } }
        public new IPackage get_Package()
        {
            var r = base.Package;
            return r;
        }
    }

	/// <summary>The class reference of MethodTrigger.</summary>
	public class MethodTriggerFactory : Elrevia.Delphi.DelphiClassRef
	{
		/// <summary>
		/// Binds the class reference to the MethodTrigger type, which is how the static members
		/// above receive their Self.
		/// </summary>
		public MethodTriggerFactory() : base(typeof(MethodTrigger)) { }
	}

	/// <summary>The transitions of a state machine, or those leaving or entering a vertex.</summary>
	[TUnitName("Elrevia.Eco.Internal.StateMachineRT")]
	public sealed class TransitionCollection : ModelElementCollectionBase, ITransitionCollection
	{
		/// <summary>
		/// The explicit indexer casts the base item to a transition.
		/// </summary>
		ITransition ITransitionCollection.this[int Index] { get { return (ITransition)BaseGetItem(Index); } }

		/// <summary>
		/// Accepts any transition, including one already in the list.
		/// </summary>
		public void Add(ITransition Transition)
		{
			base.Add(Transition);
		}
	}

	/// <summary>The regions of a state machine or composite state, by name.</summary>
	[TUnitName("Elrevia.Eco.Internal.StateMachineRT")]
	public sealed class RegionCollection : ModelElementNamedCollectionBase, IRegionCollection
	{
		/// <summary>
		/// The typed indexer and name lookup exist only on the interface view and cast the base
		/// results.
		/// </summary>
		IRegion IRegionCollection.this[int Index] { get { return (IRegion)BaseGetItem(Index); } }

		IRegion IRegionCollection.GetItemByName(string Name)
		{
			return (IRegion)BaseGetItemByName(Name);
		}
	}

	/// <summary>The vertexes (states and pseudostates) of a region, by name.</summary>
	[TUnitName("Elrevia.Eco.Internal.StateMachineRT")]
	public sealed class VertexCollection : ModelElementNamedCollectionBase, IVertexCollection
	{
		/// <summary>
		/// Interface-only typed access; the name lookup casts whatever the base returns for Name.
		/// </summary>
		IVertex IVertexCollection.this[int Index] { get { return (IVertex)BaseGetItem(Index); } }

		IVertex IVertexCollection.GetItemByName(string Name)
		{
			return (IVertex)BaseGetItemByName(Name);
		}
	}
}
