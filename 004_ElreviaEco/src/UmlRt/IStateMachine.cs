namespace Elrevia.Eco.UmlRt
{
/// <summary>
/// A State Machine class acts as an individual Composite State. The class
/// is a specification of instances whose behavior is completely specified by the Class' StateMachine.
///  
/// </summary>
public interface IStateMachine : IModelElement, IRegionContainer
{
	/// <summary>
	/// The class whose instances this state machine drives.
	/// </summary>
	IClass Class_
	{
		get;
	}

	/// <summary>
	/// Provides test accessor.
	/// </summary>
	IEcoStateMachine EcoStateMachine
	{
		// Runtime view of this state machine.
		get;
	}


}
}
