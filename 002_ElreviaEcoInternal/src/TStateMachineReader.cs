/*
 * Builds a StateMachineImpl for a UmlClass from a collection of transport objects that describe
 * regions, vertices and transitions. The build runs in two passes over the same transport tree.
 * The first pass creates each region and its states recursively and records each RegionImpl
 * against its RegionTransport. The second pass runs after the machine's name dictionaries are
 * initialized and creates the transitions, finding their end vertices by full name. Any exception
 * raised during the build is reported on the class as an initialization error, and Read then
 * returns null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.UmlCodeAttributes;
using Elrevia.Eco.Internal.StateMachineTransport;
using Elrevia.Eco.Internal.Units;
namespace Elrevia.Eco.Internal
{
	/// <summary>
	/// This class rebuilds a set of StateMachineTransport to an object structure compliant with the UML 
	/// Representation in EcoUMLRT.
	/// </summary>

	public class TStateMachineReader
	{
		/// <summary>
		/// Rebuilds a StateMachine on a certain UmlClass
		/// </summary>
		/// <param name="Name">Name of the statemachine</param>
		/// <param name="StateMachineTransports"> collection of StateMachineTransport objects that shall be rebuilt to an object structure</param>
		/// <param name="UmlClass">Optional UmlClass wo which the rebuilt object structure will be referenced from</param>
		public static StateMachineImpl Read(string Name, ICollection StateMachineTransports, UmlClassImpl UmlClass)
		{
			StateMachineImpl Result;
			try
			{
				Result = new TStateMachineReader().BuildStatemachine(Name, StateMachineTransports, UmlClass);
				return Result;
			}
			catch(Exception e)
			{
				// Any exception from the build ends here, including the ArgumentException raised
				// when a transition end cannot be resolved. The class gets the error text and the
				// caller gets null, so callers must check the result.
				UmlClass.InitializationError(false, BoldHandlesConst.sErrorBuildingStateMachineFromTransportFormat, e.ToString());
				return null;
			}
		}

		private TStateMachineReader()
		{
			fRegionByRegionTransport = new Hashtable();
		}

		/// <summary>
		/// Maps each RegionTransport to the RegionImpl built from it. It is filled by
		/// BuildRegionAndStates in the first pass and read by BuildRegionTransitions in the second.
		/// </summary>
		private Hashtable fRegionByRegionTransport;

		private RegionImpl GetRegionByRegionTransport(RegionTransport Reg)
		{
			RegionImpl Result;

			// Yields null for a transport that was not built in the first pass.
			Result = (RegionImpl)( fRegionByRegionTransport[Reg] );
			return Result;
		}


		private TransitionImpl BuildTransition(TransitionTransport Trans, RegionImpl Region, StateMachineImpl StateMachine, string NamePrefix)
		{
			VertexImpl S;
			VertexImpl T;
			TransitionImpl Result;

			// Lookup is by full name, so every vertex must already exist. For example, a top
			// transport named "Main" with Source "Idle" is looked up as "Main.Idle".
			S = StateMachine.GetVertexImplByFullName(NamePrefix + Trans.Source);
			T = StateMachine.GetVertexImplByFullName(NamePrefix + Trans.Target);
			if (S == null)
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, BoldHandlesConst.sSourceIsNotAVertex, NamePrefix, Trans.Source), "Trans");
			if (T == null)
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, BoldHandlesConst.sTargetIsNotAVertex, NamePrefix, Trans.Target), "Trans");
			Result = new TransitionImpl(Region,S,T);
			// Guard and effect are always wrapped, even when their text is empty, while a trigger
			// is attached only when its name is non-empty.
			Result.set_Guard(new OclExpressionImpl(Trans.Guard));
			Result.set_Effect(new OclActivityImpl(Trans.Effect));
			if (!string.IsNullOrEmpty(Trans.Trigger))
			{
				Result.set_Trigger(StateMachine.GetTriggerByName(Trans.Trigger));
			}
			return Result;
		}

		private RegionImpl BuildRegionAndStates(RegionTransport Reg, IRegionContainer Container)
		{
			RegionImpl Result;

			Result = new RegionImpl(Container, Reg.Name);
			Result.TaggedValueImpl.SetValue(EcoTaggedValues.StateAttribute.Tag, Reg.StateAttribute);
			// Records the region so the transition pass can find it again from the same transport
			// object.
			fRegionByRegionTransport[Reg] = Result;
			if (Reg.Vertexes != null)
				foreach(VertexTransport Vtx in Reg.Vertexes)
				{
					switch(Vtx.Kind)
					{
						case VertexKind.RegularState: BuildRegularState(Vtx, Result); break;
						// Initial states get no entry action or representation, and vertex kinds
						// other than these three are skipped.
						case VertexKind.InitialState: new InitialStateImpl(Result, Vtx.Name, fErrorLogger); break;
						case VertexKind.FinalState: BuildFinalStateState(Vtx, Result); break;
					}
				}
			return Result;
		}

		private void BuildRegionTransitions(RegionTransport Reg, StateMachineImpl StateMachine, string NamePrefix)
		{
			RegionImpl Region;

			Region = GetRegionByRegionTransport(Reg);
			if (Reg.Transitions != null)
				foreach(TransitionTransport Trans in Reg.Transitions)
				{
					BuildTransition(Trans, Region, StateMachine, NamePrefix);
				}
			// Nested regions of regular states are walked with the same prefix, so nested
			// transition ends are also resolved under the top transport's name.
			if (Reg.Vertexes != null)
				foreach(VertexTransport Vtx in Reg.Vertexes)
					if (Vtx.Kind == VertexKind.RegularState && Vtx.Regions != null)
						foreach (RegionTransport SubReg in Vtx.Regions)
						{
							BuildRegionTransitions(SubReg, StateMachine, NamePrefix);
						}
		}

		private StateImpl BuildRegularState(VertexTransport Vtx, RegionImpl Reg)
		{
			StateImpl Result;

			Result = new RegularStateImpl(Reg, Vtx.Name, fErrorLogger);
			if (Vtx.Regions != null)
				foreach (RegionTransport Region in Vtx.Regions)
				{
					// Sub-regions are built recursively, with this state as their container,
					// before its entry and exit are set.
					Result.AddRegion(BuildRegionAndStates(Region, Result), fErrorLogger);
				}
			Result.set_Entry(new OclActivityImpl(Vtx.Entry));
			Result.set_Exit(new OclActivityImpl(Vtx.Exit));
			Result.TaggedValueImpl.SetValue(EcoTaggedValues.Representation.Tag, Vtx.Representation);
			return Result;
		}

		private FinalStateImpl BuildFinalStateState(VertexTransport Vtx, RegionImpl Reg)
		{
			FinalStateImpl Result;

			Result = new FinalStateImpl(Reg, Vtx.Name, fErrorLogger);
			Result.set_Entry(new OclActivityImpl(Vtx.Entry));
			Result.TaggedValueImpl.SetValue(EcoTaggedValues.Representation.Tag, Vtx.Representation);
			return Result;
		}

		private StateMachineImpl BuildStatemachine(string Name, ICollection StateMachineTransports, UmlClassImpl UmlClass)
		{
			StateMachineImpl Result;

			Result = new StateMachineImpl(Name, UmlClass.EcoTypeSystem, UmlClass);
			// Set before any vertex is created, because every state constructor receives this
			// logger.
			this.fErrorLogger = Result;
			UmlClass.set_StateMachine(Result);
			foreach (object StM in StateMachineTransports)
			{
				StateMachineTransport.StateMachineTransport ST = StM as StateMachineTransport.StateMachineTransport;
				// Each top-level transport becomes one region directly under the state machine.
				Result.AddRegion(BuildRegionAndStates(ST, Result), fErrorLogger);
			}
			// Must run after all vertices exist and before any transition looks them up by full
			// name.
			Result.InitializePartialNameDictionaries();
			foreach (object StM in StateMachineTransports)
			{
				StateMachineTransport.StateMachineTransport ST = StM as StateMachineTransport.StateMachineTransport;
				// The prefix is the top transport's name plus a dot.
				string name = ST.Name + '.';
				BuildRegionTransitions(ST, Result, name);
			}
			// Runs only once regions, states and transitions are all in place.
			Result.Ecoify();
			return Result;
		}


		private IErrorLogger fErrorLogger;
	}
}
