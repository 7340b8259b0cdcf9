/*
 * Kinds of state machine vertex: regular, initial or final state.
 */
namespace Elrevia.Eco.Internal.StateMachineTransport
{
	public enum VertexKind
	{
		RegularState,
		InitialState,
		FinalState
	}
}
