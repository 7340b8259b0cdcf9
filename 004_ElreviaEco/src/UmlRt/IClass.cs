/*
 * A class classifier with ECO details, association-class data and a state machine.
 */
namespace Elrevia.Eco.UmlRt
{
	public interface IClass : IClassifier
	{
		IEcoClass EcoClass { get; }

		bool IsAssociationClass { get; }

		IAssociation Association { get; }

		IStateMachine StateMachine { get; }
	}
}
