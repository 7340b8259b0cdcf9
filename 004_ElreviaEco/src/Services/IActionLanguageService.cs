/*
 * Runs action language expressions: Execute returns nothing and Evaluate returns an IElement, each
 * with an optional root element and an optional external variable list.
 */
namespace Elrevia.Eco.Services
{
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Subscription;
	using Elrevia.Eco.UmlRt;

	public interface IActionLanguageService : IActionLanguageTypeService
	{
		void Execute(string expression);

		void Execute(
			string expression, IExternalVariableList variableList);

		void Execute(IElement root, string expression);

		void Execute(
			IElement root, string expression, IExternalVariableList variableList);

		/// <summary>
		/// Unlike the Execute overloads, these hand the resulting element back to the caller.
		/// </summary>
		IElement Evaluate(string expression);

		IElement Evaluate(
			string expression, IExternalVariableList variableList);

		IElement Evaluate(
			IElement root, string expression);

		IElement Evaluate(
			IElement root, string expression, IExternalVariableList variableList);
	}
}
