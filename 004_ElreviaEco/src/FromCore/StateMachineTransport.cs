namespace Elrevia.Eco.Internal.StateMachineTransport
{
	/// <summary>
	/// A region of a state machine as the model's StateMachine attribute carries it (XML): its
	/// vertexes and the transitions between them.
	/// </summary>
	/// <summary>A named element of the transport: a region or a vertex.</summary>
	public class NamedTransportElement
	{
		public string Name;
	}

	public class RegionTransport : NamedTransportElement
	{
		public string StateAttribute;
		public VertexTransport[] Vertexes;
		public TransitionTransport[] Transitions;
	}

	/// <summary>A whole state machine; it is read as its top region.</summary>
	public class StateMachineTransport : RegionTransport
	{
	}

	/// <summary>A state (regular, initial or final), with the regions nested in it.</summary>
	public class VertexTransport : NamedTransportElement
	{
		public VertexKind Kind;
		public RegionTransport[] Regions;
		public string Entry;
		public string Exit;
		public string Representation;
	}

	/// <summary>A transition, its ends named by the vertexes' names within the state machine.</summary>
	public class TransitionTransport
	{
		public string Source;
		public string Target;
		public string Guard;
		public string Effect;
		public string Trigger;
	}
}
