/*
 * Turns an OCL expression into an AbstractCondition for retrieval, or executes it to an object
 * list, optionally with a root element, variables, a maximum answer count and an offset.
 */
namespace Elrevia.Eco.Services
{
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Persistence;

	
	public interface IOclPsService : IOclPsTypeService
	{
		AbstractCondition CreateRetrieveCondition(
			IElement root,
			IExternalVariableList variableList,
			string expression
			);

		IObjectList Execute(string expression);

		IObjectList Execute(string expression, int maxAnswers, int offset);

		IObjectList Execute(IElement root, string expression);

		IObjectList Execute(IElement root, IExternalVariableList variableList,
			string expression, int maxAnswers, int offset);
	}
}
