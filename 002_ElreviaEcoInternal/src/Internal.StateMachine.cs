/*
 * Declares state-machine access for an object that is also an object container, a featured item
 * and an element, exposing its owner, a state setter and an undo service.
 */
namespace Elrevia.Eco.Internal
{
	public interface IStateMachineAccess : Elrevia.Eco.ObjectRepresentation.IObject, Elrevia.Eco.ObjectRepresentation.IObjectContainer, Elrevia.Eco.ObjectRepresentation.IFeatured, Elrevia.Eco.ObjectRepresentation.IElement
	{
		Elrevia.Eco.ObjectRepresentation.IObjectInstance GetOwner();
		void SetState(Elrevia.Eco.UmlRt.IState State);
		Elrevia.Eco.Services.IUndoService get_UndoService();
	}
}
