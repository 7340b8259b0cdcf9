/*
 * Runtime model of a state in a state machine, with a regular and a final variant, each paired
 * with a factory that creates its instances. A state holds entry and exit activities, its child
 * regions and a list of representation parts, each part pairing an attribute with the value that
 * encodes the state. The region count alone decides whether a state is simple, composite or
 * orthogonal. During setup, InitializePartialNameDictionary registers states by full name. Ecoify
 * builds the representation parts, either handing the work to a single child region or copying the
 * parts of the state that owns the variable-defining region and adding its own. Static
 * constructors force StateMachineRT's type initializer to run before any of these types is used.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Eco.Internal.Units;

// ReSharper disable InconsistentNaming
namespace Elrevia.Eco.Internal
{
	public partial class StateImpl : VertexImpl, Elrevia.Eco.UmlRt.IState, Elrevia.Eco.UmlRt.IEcoState, Elrevia.Eco.UmlRt.IEcoVertex, Elrevia.Eco.UmlRt.IEcoRegionContainer, Elrevia.Eco.UmlRt.IVertex, Elrevia.Eco.UmlRt.IModelElement, Elrevia.Eco.UmlRt.IRegionContainer
	{
		/// <summary>
		/// Explicit interface members like this one forward to the public get_ methods. fEntry
		/// starts as an empty OCL activity, so it is never null unless set_Entry stores null.
		/// </summary>
		Elrevia.Eco.UmlRt.IActivity global::Elrevia.Eco.UmlRt.IState.Entry { get { return get_Entry(); } }
		public Elrevia.Eco.UmlRt.IActivity get_Entry()
		{
			Elrevia.Eco.UmlRt.IActivity result = fEntry;
			return result;
		}
		
		Elrevia.Eco.UmlRt.IActivity global::Elrevia.Eco.UmlRt.IState.Exit { get { return get_Exit(); } }
		public Elrevia.Eco.UmlRt.IActivity get_Exit()
		{
			Elrevia.Eco.UmlRt.IActivity result = fExit;
			return result;
		}
		
		Elrevia.Eco.UmlRt.IRegionCollection global::Elrevia.Eco.UmlRt.IRegionContainer.Regions { get { return get_Regions(); } }
		public Elrevia.Eco.UmlRt.IRegionCollection get_Regions()
		{
			Elrevia.Eco.UmlRt.IRegionCollection result = fRegions;
			return result;
		}
		
		/// <summary>
		/// The state serves as its own Eco view, so EcoState returns this same object.
		/// </summary>
		Elrevia.Eco.UmlRt.IEcoState global::Elrevia.Eco.UmlRt.IState.EcoState { get { return get_EcoState(); } }
		public Elrevia.Eco.UmlRt.IEcoState get_EcoState()
		{
			Elrevia.Eco.UmlRt.IEcoState result = this;
			return result;
		}
		
		bool global::Elrevia.Eco.UmlRt.IState.IsSimple { get { return get_IsSimple(); } }
		/// <summary>
		/// The three shape tests depend only on the region count, so exactly one of them holds: 0
		/// regions means simple, 1 means composite, and 2 or more means orthogonal.
		/// </summary>
		public bool get_IsSimple()
		{
			bool result = (((ModelElementCollectionBase) fRegions).Count) == (0);
			return result;
		}
		
		bool global::Elrevia.Eco.UmlRt.IState.IsComposite { get { return get_IsComposite(); } }
		/// <summary>
		/// True only for exactly one region; by this test a state with two regions is orthogonal
		/// and not composite.
		/// </summary>
		public bool get_IsComposite()
		{
			bool result = (((ModelElementCollectionBase) fRegions).Count) == (1);
			return result;
		}
		
		bool global::Elrevia.Eco.UmlRt.IState.IsOrthogonal { get { return get_IsOrthogonal(); } }
		public bool get_IsOrthogonal()
		{
			bool result = (((ModelElementCollectionBase) fRegions).Count) > (1);
			return result;
		}
		
		/// <summary>
		/// Returns true as soon as any child region's AllStates contains the given state. It
		/// returns false when there are no regions or when none of them contains it.
		/// </summary>
		public bool Contains(Elrevia.Eco.UmlRt.IState state)
		{
			bool result;
			Elrevia.Eco.UmlRt.IRegion aRegion;
			result = false;
			foreach (object item in (IEnumerable) get_Regions())
			{
				aRegion = item as Elrevia.Eco.UmlRt.IRegion;
				if (aRegion.EcoRegion.AllStates.Contains(state))
				{
					result = true;
					break;
				}
			}
			return result;
		}
		
		Elrevia.Eco.UmlRt.IStateRepresentationPartCollection global::Elrevia.Eco.UmlRt.IEcoState.Representation { get { return get_Representation(); } }
		/// <summary>
		/// Stays empty until Ecoify fills it; each Ecoify call replaces the collection instead of
		/// appending to the old one.
		/// </summary>
		public Elrevia.Eco.UmlRt.IStateRepresentationPartCollection get_Representation()
		{
			Elrevia.Eco.UmlRt.IStateRepresentationPartCollection result = fRepresentation;
			return result;
		}
		
		Elrevia.Eco.UmlRt.IEcoRegionContainer global::Elrevia.Eco.UmlRt.IRegionContainer.EcoRegionContainer { get { return get_EcoRegionContainer(); } }
		public Elrevia.Eco.UmlRt.IEcoRegionContainer get_EcoRegionContainer()
		{
			Elrevia.Eco.UmlRt.IEcoRegionContainer result = this;
			return result;
		}
		
		/// <summary>
		/// Converts Value to the attribute's simple type and appends one part pairing the attribute
		/// with that value, then records the attribute as used by the state machine. If the
		/// conversion throws ArgumentException, the error is logged with the state's full name, the
		/// value and the attribute name, and the part is still added with a null value. Other
		/// exceptions, such as a failed cast when the attribute's type is not a simple type, are
		/// not caught here.
		/// </summary>
		private void AddRepresenationPart(StateMachineImpl StateMachine, Elrevia.Eco.UmlRt.IAttribute Attribute, string Value)
		{
			object EcoValue;
			EcoValue =null;
			try
			{
				EcoValue = ((Elrevia.Eco.UmlRt.ISimpleType)((Elrevia.Eco.UmlRt.IStructuralFeature)Attribute).Type_).EcoSimpleType.AsObjectFromString(Value);
			}
			catch (System.ArgumentException)
			{
				StateMachine.InitializationError(true, Elrevia.Eco.Internal.Units.RTModelConst.sInvalidValueForStateVariable, new object[]{get_FullStateMachineName(), Value, ((Elrevia.Eco.UmlRt.IModelElement)Attribute).Name});
			}
			fRepresentation.Add(new StateRepresentationPartImpl(Attribute, EcoValue));
			StateMachine.AddUsedStateAttrbute(Attribute);
		}
		
		/// <summary>
		/// Fixed UML metaclass name; neither subclass here overrides it.
		/// </summary>
		protected override string GetUmlClassName()
		{
			string result = "State";
			return result;
		}
		
		/// <summary>
		/// All four fields get empty, non-null values here, so the getters can be used before
		/// Ecoify runs.
		/// </summary>
		public StateImpl(RegionImpl Container, string Name, IErrorLogger ErrorLogger) : base(Container, Name, ErrorLogger)
		{
			fEntry = OclActivityImpl.Empty();
			fExit = OclActivityImpl.Empty();
			fRegions = new RegionCollection();
			fRepresentation = new StateRepresentationPartCollection();
		}
		
		/// <summary>
		/// Stores the activity exactly as given, with no check, so a null value is kept.
		/// </summary>
		public void set_Entry(Elrevia.Eco.UmlRt.IActivity Value)
		{
			fEntry = Value;
		}
		
		public void set_Exit(Elrevia.Eco.UmlRt.IActivity Value)
		{
			fExit = Value;
		}
		
		/// <summary>
		/// Region names must be unique within a state. If a region with the same name already
		/// exists, the new one is not added, and an error naming this state and the region goes to
		/// the supplied logger. The first region keeps its place.
		/// </summary>
		public void AddRegion(Elrevia.Eco.UmlRt.IRegion Region, IErrorLogger ErrorLogger)
		{
			if ((fRegions.GetItemByName(((Elrevia.Eco.UmlRt.IModelElement)Region).Name)) == null)
			{
				fRegions.AddNamed(Region);
			}
			else
			{
				ErrorLogger.InitializationError(true, Elrevia.Eco.Internal.Units.RTModelConst.sStateMultipleRegionsSameName, new object[]{((TModelElementImpl)this).Name, ((Elrevia.Eco.UmlRt.IModelElement)Region).Name});
			};
		}
		
		/// <summary>
		/// Registers the child regions first, recursing through each RegionImpl, and then installs
		/// this state in the vertex dictionary under its full state-machine name. The region
		/// dictionary is only passed down to the regions.
		/// </summary>
		public override void InitializePartialNameDictionary(Elrevia.Eco.UmlRt.Impl.PartialNameDictionary VertexNameDictionary, Elrevia.Eco.UmlRt.Impl.PartialNameDictionary RegionNameDictionary)
		{
			if (((ModelElementCollectionBase) fRegions).Count > 0)
			{
				RegionImpl aRegion;
				foreach (object item in (IEnumerable) fRegions)
				{
					aRegion = item as RegionImpl;
					aRegion.InitializePartialNameDictionary(VertexNameDictionary, RegionNameDictionary);
				}
			};
			VertexNameDictionary.Install(get_FullStateMachineName(), (Elrevia.Eco.UmlRt.IModelElement)this);
		}
		
		/// <summary>
		/// Builds this state's representation after the base Ecoify has run. StateAttribute is the
		/// attribute that receives the state's value, the representation of the state owning
		/// VariableDefiningRegion is copied in, and default names are taken relative to
		/// TopSimpleRegion.
		/// </summary>
		public override void Ecoify(StateMachineImpl StateMachine, Elrevia.Eco.UmlRt.IAttribute StateAttribute, Elrevia.Eco.UmlRt.IRegion VariableDefiningRegion, Elrevia.Eco.UmlRt.IRegion TopSimpleRegion)
		{
			string RepresentationString;
			RegionImpl aRegion;
			bool UseContainerReprRule;
			StateRepresentationPartImpl Part;
			base.Ecoify(StateMachine, StateAttribute, VariableDefiningRegion, TopSimpleRegion);
			// A fresh collection discards the parts from any earlier call, so they are not
			// duplicated.
			fRepresentation = new StateRepresentationPartCollection();
			RepresentationString = Elrevia.Eco.UmlRt.EcoTaggedValues.Representation.GetValue(get_TaggedValues());
			// Without a Representation tagged value, the value is the full name minus
			// TopSimpleRegion's full name and one more character. For example, a state named
			// "Top.Sub.Idle" under a region named "Top" (3 characters) gives Substring(4), which
			// is "Sub.Idle". If the region's name is null, only the first character is dropped.
			if (string.IsNullOrEmpty(RepresentationString))
			{
				RepresentationString = get_FullStateMachineName().Substring(((TopSimpleRegion.FullStatemachineName?.Length ?? 0) + 1));
			};
			// The container rule applies only when there is exactly one region and that region
			// either names no StateAttribute tagged value or names this same attribute. The
			// comparison is ordinal, so "status" and "Status" differ and the rule is not used.
			UseContainerReprRule = false;
			if ((((ModelElementCollectionBase) fRegions).Count) == (1))
			{
				string RegionStateAttribute = Elrevia.Eco.UmlRt.EcoTaggedValues.StateAttribute.GetValue(((RegionImpl)((Elrevia.Eco.UmlRt.IRegionCollection)fRegions)[0]).get_TaggedValues());
				UseContainerReprRule = string.IsNullOrEmpty(RegionStateAttribute) || ((System.String.CompareOrdinal(RegionStateAttribute, ((Elrevia.Eco.UmlRt.IModelElement)StateAttribute).Name)) == (0));
			}
			// Under the container rule, this state adds no part of its own and keeps an empty
			// representation. Its single region is Ecoified with the same attribute and regions,
			// so the encoding is left to the states inside it.
			if (UseContainerReprRule)
			{
				((RegionImpl)((Elrevia.Eco.UmlRt.IRegionCollection)fRegions)[0]).Ecoify(StateMachine, StateAttribute, VariableDefiningRegion, TopSimpleRegion);
			}
			else
			{
				// Otherwise an attribute is required. When it is null, an error is logged, and
				// neither parts nor child regions are processed.
				if (StateAttribute != null)
				{
					// Parts of the state that owns VariableDefiningRegion come first, as the same
					// part objects, followed by this state's own part. For example, parent parts
					// [A=x] plus an own part B=y give [A=x, B=y]. If that container is not a
					// state, only the own part is added.
					if (VariableDefiningRegion.Container is Elrevia.Eco.UmlRt.IState)
					{
						foreach (object item in (IEnumerable) ((Elrevia.Eco.UmlRt.IState)VariableDefiningRegion.Container).EcoState.Representation)
						{
							Part = item as StateRepresentationPartImpl;
							fRepresentation.Add(Part);
						}
					};
					AddRepresenationPart(StateMachine, StateAttribute, RepresentationString);
					// Each child region is Ecoified with no attribute and as its own
					// TopSimpleRegion, so default names inside it are taken relative to that
					// region. VariableDefiningRegion stays the same.
					foreach (object item in (IEnumerable) fRegions)
					{
						aRegion = item as RegionImpl;
						aRegion.Ecoify(StateMachine, null, VariableDefiningRegion, aRegion);
					}
				}
				else
				{
					StateMachine.InitializationError(true, Elrevia.Eco.Internal.Units.RTModelConst.sNoStateAttributeForRegionContainingState, new object[]{get_FullStateMachineName()});
				};
			};
		}
		
		/// <summary>
		/// RunClassConstructor runs StateMachineRT's static constructor if it has not run yet, so
		/// it completes before StateImpl is first used; the subclasses repeat the same call.
		/// </summary>
		static StateImpl()
		{
			RuntimeHelpers.RunClassConstructor(typeof(StateMachineRT).TypeHandle);
		}
		
		/// <summary>
		/// IsSame and GetIsSameHashCode hide the base members with new and only forward to them, so
		/// equality and hashing stay those of the base class.
		/// </summary>
		new public bool IsSame(Elrevia.Eco.UmlRt.IModelElement value)
		{
			bool result = base.IsSame(value);
			return result;
		}
		
		new public int GetIsSameHashCode()
		{
			int result = base.GetIsSameHashCode();
			return result;
		}

		/// <summary>
		/// This member and those that follow, up to TopSimpleRegion, re-expose base class members
		/// under the interface names this class lists. Each one only forwards to the base and adds
		/// no logic.
		/// </summary>
		string global::Elrevia.Eco.UmlRt.IModelElement.Name { get { return get_Name(); } }
		new public string get_Name()
		{
			string result = base.Name;
			return result;
		}
		
		Elrevia.Eco.UmlRt.IConstraintCollection global::Elrevia.Eco.UmlRt.IModelElement.Constraints { get { return get_Constraints(); } }
		new public Elrevia.Eco.UmlRt.IConstraintCollection get_Constraints()
		{
			Elrevia.Eco.UmlRt.IConstraintCollection result = base.Constraints;
			return result;
		}
		
		Elrevia.Eco.UmlRt.ITaggedValueCollection global::Elrevia.Eco.UmlRt.IModelElement.TaggedValues { get { return get_TaggedValues(); } }
		new public Elrevia.Eco.UmlRt.ITaggedValueCollection get_TaggedValues()
		{
			Elrevia.Eco.UmlRt.ITaggedValueCollection result = base.TaggedValues;
			return result;
		}
		
		Elrevia.Eco.UmlRt.IPackage global::Elrevia.Eco.UmlRt.IModelElement.Package { get { return get_Package(); } }
		new public Elrevia.Eco.UmlRt.IPackage get_Package()
		{
			Elrevia.Eco.UmlRt.IPackage result = base.Package;
			return result;
		}
		
		Elrevia.Eco.UmlRt.ITransitionCollection global::Elrevia.Eco.UmlRt.IVertex.Outgoing { get { return get_Outgoing(); } }
		new public Elrevia.Eco.UmlRt.ITransitionCollection get_Outgoing()
		{
			Elrevia.Eco.UmlRt.ITransitionCollection result = base.get_Outgoing();
			return result;
		}
		
		Elrevia.Eco.UmlRt.ITransitionCollection global::Elrevia.Eco.UmlRt.IVertex.Incoming { get { return get_Incoming(); } }
		new public Elrevia.Eco.UmlRt.ITransitionCollection get_Incoming()
		{
			Elrevia.Eco.UmlRt.ITransitionCollection result = base.get_Incoming();
			return result;
		}
		
		Elrevia.Eco.UmlRt.IRegion global::Elrevia.Eco.UmlRt.IVertex.Container { get { return get_Container(); } }
		new public Elrevia.Eco.UmlRt.IRegion get_Container()
		{
			Elrevia.Eco.UmlRt.IRegion result = base.get_Container();
			return result;
		}
		
		new public string get_FullStateMachineName()
		{
			string result = base.get_FullStateMachineName();
			return result;
		}
		/// <summary>
		/// The interface spells the name FullStatemachineName. It forwards to the same full name
		/// that is used for dictionary keys, error messages and the default representation.
		/// </summary>
		string Elrevia.Eco.UmlRt.IEcoRegionContainer.FullStatemachineName => get_FullStateMachineName();
		
		Elrevia.Eco.UmlRt.IEcoVertex global::Elrevia.Eco.UmlRt.IVertex.EcoVertex { get { return get_EcoVertex(); } }
		new public Elrevia.Eco.UmlRt.IEcoVertex get_EcoVertex()
		{
			Elrevia.Eco.UmlRt.IEcoVertex result = base.get_EcoVertex();
			return result;
		}
		
		bool global::Elrevia.Eco.UmlRt.IEcoVertex.HasUntriggeredOutgoing { get { return get_HasUntriggeredOutgoing(); } }
		new public bool get_HasUntriggeredOutgoing()
		{
			bool result = base.get_HasUntriggeredOutgoing();
			return result;
		}
		
		/// <summary>
		/// Calls the virtual property, so callers going through the interface see FinalStateImpl's
		/// override.
		/// </summary>
		bool global::Elrevia.Eco.UmlRt.IEcoVertex.IsFinalState { get { return IsFinalState; } }
		public override bool IsFinalState { get
		{
			bool result = base.IsFinalState;
			return result;
		} }
		
		Elrevia.Eco.UmlRt.IRegion global::Elrevia.Eco.UmlRt.IEcoVertex.TopSimpleRegion { get { return get_TopSimpleRegion(); } }
		new public Elrevia.Eco.UmlRt.IRegion get_TopSimpleRegion()
		{
			Elrevia.Eco.UmlRt.IRegion result = base.get_TopSimpleRegion();
			return result;
		}
		
		[CLSCompliant(false), ComVisible(false)]
		public partial class StateFactory : Elrevia.Eco.Internal.VertexImpl.VertexFactory
		{
			/// <summary>
			/// Each factory records the runtime type it builds and links to its parent factory,
			/// here the vertex factory, so the factories form a chain that follows the class
			/// hierarchy.
			/// </summary>
			public StateFactory()
			{
				FInstanceTypeHandle = typeof(Elrevia.Eco.Internal.StateImpl).TypeHandle;
				FClassParent = Elrevia.Eco.Internal.VertexImpl.VertexFactory.VertexClass;
			}
			
			/// <summary>
			/// Creates the single StateClass instance once and makes sure StateImpl's own static
			/// constructor has run.
			/// </summary>
			static StateFactory()
			{
				StateClass = new StateFactory();
				RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.StateImpl).TypeHandle);
			}
			
			/// <summary>
			/// Declared new, not override. A call through a VertexFactory-typed reference reaches
			/// the base method, while a call typed as StateFactory builds a StateImpl.
			/// </summary>
			new public virtual object CreateInstance(RegionImpl Container, string Name, IErrorLogger ErrorLogger)
			{
				object result = new StateImpl(Container, Name, ErrorLogger);
				return result;
			}
		}
	}
	
	public sealed partial class RegularStateImpl : StateImpl
	{
		/// <summary>
		/// Runs the same StateMachineRT initialization as StateImpl does.
		/// </summary>
		static RegularStateImpl()
		{
			RuntimeHelpers.RunClassConstructor(typeof(StateMachineRT).TypeHandle);
		}
		
		/// <summary>
		/// Adds no state or behavior to StateImpl; it only gives regular states their own type and
		/// factory.
		/// </summary>
		public RegularStateImpl(RegionImpl Container, string Name, IErrorLogger ErrorLogger) : base(Container, Name, ErrorLogger)
		{
		}
		
		[CLSCompliant(false), ComVisible(false)]
		public partial class RegularStateFactory : Elrevia.Eco.Internal.StateImpl.StateFactory
		{
			/// <summary>
			/// The parent is the shared state factory, one step up the chain.
			/// </summary>
			public RegularStateFactory()
			{
				FInstanceTypeHandle = typeof(Elrevia.Eco.Internal.RegularStateImpl).TypeHandle;
				FClassParent = Elrevia.Eco.Internal.StateImpl.StateFactory.StateClass;
			}
			
			/// <summary>
			/// Creates the single RegularStateClass instance and runs RegularStateImpl's static
			/// constructor.
			/// </summary>
			static RegularStateFactory()
			{
				RegularStateClass = new RegularStateFactory();
				RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.RegularStateImpl).TypeHandle);
			}
			
			/// <summary>
			/// Hides StateFactory.CreateInstance with new, so only calls typed as
			/// RegularStateFactory create a RegularStateImpl.
			/// </summary>
			new public virtual object CreateInstance(RegionImpl Container, string Name, IErrorLogger ErrorLogger)
			{
				object result = new RegularStateImpl(Container, Name, ErrorLogger);
				return result;
			}
		}
	}
	
	public sealed partial class FinalStateImpl : StateImpl, Elrevia.Eco.UmlRt.IFinalState, Elrevia.Eco.UmlRt.IState, Elrevia.Eco.UmlRt.IVertex, Elrevia.Eco.UmlRt.IModelElement, Elrevia.Eco.UmlRt.IRegionContainer
	{
		/// <summary>
		/// Always true for a final state, whatever its regions; StateImpl returns the base value
		/// instead.
		/// </summary>
		public override bool IsFinalState { get
		{
			bool result = true;
			return result;
		} }
		
		static FinalStateImpl()
		{
			RuntimeHelpers.RunClassConstructor(typeof(StateMachineRT).TypeHandle);
		}
		
		public FinalStateImpl(RegionImpl Container, string Name, IErrorLogger ErrorLogger) : base(Container, Name, ErrorLogger)
		{
		}
		
		/// <summary>
		/// FinalStateImpl lists IRegionContainer, IState, IVertex and IModelElement again, so these
		/// explicit members re-implement those interfaces for it. Each one forwards to StateImpl,
		/// so the values match those of any other state.
		/// </summary>
		Elrevia.Eco.UmlRt.IRegionCollection global::Elrevia.Eco.UmlRt.IRegionContainer.Regions { get { return get_Regions(); } }
		new public Elrevia.Eco.UmlRt.IRegionCollection get_Regions()
		{
			Elrevia.Eco.UmlRt.IRegionCollection result = base.get_Regions();
			return result;
		}
		
		Elrevia.Eco.UmlRt.IEcoRegionContainer global::Elrevia.Eco.UmlRt.IRegionContainer.EcoRegionContainer { get { return get_EcoRegionContainer(); } }
		new public Elrevia.Eco.UmlRt.IEcoRegionContainer get_EcoRegionContainer()
		{
			Elrevia.Eco.UmlRt.IEcoRegionContainer result = base.get_EcoRegionContainer();
			return result;
		}
		
		new public bool IsSame(Elrevia.Eco.UmlRt.IModelElement value)
		{
			bool result = base.IsSame(value);
			return result;
		}
		
		new public int GetIsSameHashCode()
		{
			int result = base.GetIsSameHashCode();
			return result;
		}
		
		string global::Elrevia.Eco.UmlRt.IModelElement.Name { get { return get_Name(); } }
		new public string get_Name()
		{
			string result = base.get_Name();
			return result;
		}
		
		Elrevia.Eco.UmlRt.IConstraintCollection global::Elrevia.Eco.UmlRt.IModelElement.Constraints { get { return get_Constraints(); } }
		new public Elrevia.Eco.UmlRt.IConstraintCollection get_Constraints()
		{
			Elrevia.Eco.UmlRt.IConstraintCollection result = base.get_Constraints();
			return result;
		}
		
		Elrevia.Eco.UmlRt.ITaggedValueCollection global::Elrevia.Eco.UmlRt.IModelElement.TaggedValues { get { return get_TaggedValues(); } }
		new public Elrevia.Eco.UmlRt.ITaggedValueCollection get_TaggedValues()
		{
			Elrevia.Eco.UmlRt.ITaggedValueCollection result = base.get_TaggedValues();
			return result;
		}
		
		Elrevia.Eco.UmlRt.IPackage global::Elrevia.Eco.UmlRt.IModelElement.Package { get { return get_Package(); } }
		new public Elrevia.Eco.UmlRt.IPackage get_Package()
		{
			Elrevia.Eco.UmlRt.IPackage result = base.get_Package();
			return result;
		}
		
		Elrevia.Eco.UmlRt.ITransitionCollection global::Elrevia.Eco.UmlRt.IVertex.Outgoing { get { return get_Outgoing(); } }
		new public Elrevia.Eco.UmlRt.ITransitionCollection get_Outgoing()
		{
			Elrevia.Eco.UmlRt.ITransitionCollection result = base.get_Outgoing();
			return result;
		}
		
		Elrevia.Eco.UmlRt.ITransitionCollection global::Elrevia.Eco.UmlRt.IVertex.Incoming { get { return get_Incoming(); } }
		new public Elrevia.Eco.UmlRt.ITransitionCollection get_Incoming()
		{
			Elrevia.Eco.UmlRt.ITransitionCollection result = base.get_Incoming();
			return result;
		}
		
		Elrevia.Eco.UmlRt.IRegion global::Elrevia.Eco.UmlRt.IVertex.Container { get { return get_Container(); } }
		new public Elrevia.Eco.UmlRt.IRegion get_Container()
		{
			Elrevia.Eco.UmlRt.IRegion result = base.get_Container();
			return result;
		}

		/// <summary>
		/// Reads the base full name directly, without a public get_ wrapper of its own.
		/// </summary>
		string Elrevia.Eco.UmlRt.IVertex.FullStatemachineName
		{
			get
			{
				string result = base.get_FullStateMachineName();
				return result;
			}
		}
		
		Elrevia.Eco.UmlRt.IEcoVertex global::Elrevia.Eco.UmlRt.IVertex.EcoVertex { get { return get_EcoVertex(); } }
		new public Elrevia.Eco.UmlRt.IEcoVertex get_EcoVertex()
		{
			Elrevia.Eco.UmlRt.IEcoVertex result = base.get_EcoVertex();
			return result;
		}
		
		Elrevia.Eco.UmlRt.IActivity global::Elrevia.Eco.UmlRt.IState.Entry { get { return get_Entry(); } }
		new public Elrevia.Eco.UmlRt.IActivity get_Entry()
		{
			Elrevia.Eco.UmlRt.IActivity result = base.get_Entry();
			return result;
		}
		
		Elrevia.Eco.UmlRt.IActivity global::Elrevia.Eco.UmlRt.IState.Exit { get { return get_Exit(); } }
		new public Elrevia.Eco.UmlRt.IActivity get_Exit()
		{
			Elrevia.Eco.UmlRt.IActivity result = base.get_Exit();
			return result;
		}
		
		bool global::Elrevia.Eco.UmlRt.IState.IsSimple { get { return get_IsSimple(); } }
		/// <summary>
		/// Final states follow the same region-count rules, so a final state that has regions is
		/// not simple.
		/// </summary>
		new public bool get_IsSimple()
		{
			bool result = base.get_IsSimple();
			return result;
		}
		
		bool global::Elrevia.Eco.UmlRt.IState.IsComposite { get { return get_IsComposite(); } }
		new public bool get_IsComposite()
		{
			bool result = base.get_IsComposite();
			return result;
		}
		
		bool global::Elrevia.Eco.UmlRt.IState.IsOrthogonal { get { return get_IsOrthogonal(); } }
		new public bool get_IsOrthogonal()
		{
			bool result = base.get_IsOrthogonal();
			return result;
		}
		
		Elrevia.Eco.UmlRt.IEcoState global::Elrevia.Eco.UmlRt.IState.EcoState { get { return get_EcoState(); } }
		new public Elrevia.Eco.UmlRt.IEcoState get_EcoState()
		{
			Elrevia.Eco.UmlRt.IEcoState result = base.get_EcoState();
			return result;
		}
		
		[CLSCompliant(false), ComVisible(false)]
		public partial class FinalStateFactory : Elrevia.Eco.Internal.StateImpl.StateFactory
		{
			/// <summary>
			/// The parent is StateClass, so the final and regular factories sit side by side under
			/// the state factory.
			/// </summary>
			public FinalStateFactory()
			{
				FInstanceTypeHandle = typeof(Elrevia.Eco.Internal.FinalStateImpl).TypeHandle;
				FClassParent = Elrevia.Eco.Internal.StateImpl.StateFactory.StateClass;
			}
			
			/// <summary>
			/// Creates the single FinalStateClass instance and runs FinalStateImpl's static
			/// constructor.
			/// </summary>
			static FinalStateFactory()
			{
				FinalStateClass = new FinalStateFactory();
				RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.FinalStateImpl).TypeHandle);
			}
			
			/// <summary>
			/// Builds a FinalStateImpl, whose IsFinalState is always true. Like the other
			/// factories, it hides the base method rather than overriding it.
			/// </summary>
			new public virtual object CreateInstance(RegionImpl Container, string Name, IErrorLogger ErrorLogger)
			{
				object result = new FinalStateImpl(Container, Name, ErrorLogger);
				return result;
			}
		}
	}
}
// ReSharper restore InconsistentNaming
