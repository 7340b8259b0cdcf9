/*
 * Declares the class references of the state types. VertexImpl's reference is created at type load
 * into VertexClass. The state, regular-state and final-state references are static fields with no
 * initializer, so they are null until assigned.
 */
namespace Elrevia.Eco.Internal
{
	using Elrevia.Delphi;

	partial class VertexImpl
	{
		/// <summary>The class reference of VertexImpl, the root of the state class references.</summary>
		public class VertexFactory : DelphiClassRef
		{
			public static readonly VertexFactory VertexClass = new VertexFactory();

			public VertexFactory()
			{
				// Each new VertexFactory refers to VertexImpl through its type handle.
				FInstanceTypeHandle = typeof(VertexImpl).TypeHandle;
			}
		}
	}

	partial class StateImpl
	{
		private Elrevia.Eco.UmlRt.IActivity fEntry;
		private Elrevia.Eco.UmlRt.IActivity fExit;
		private RegionCollection fRegions;
		private StateRepresentationPartCollection fRepresentation;

		partial class StateFactory
		{
			public static StateFactory StateClass;
		}
	}

	partial class RegularStateImpl
	{
		partial class RegularStateFactory
		{
			public static RegularStateFactory RegularStateClass;
		}
	}

	partial class FinalStateImpl
	{
		partial class FinalStateFactory
		{
			public static FinalStateFactory FinalStateClass;
		}
	}
}
