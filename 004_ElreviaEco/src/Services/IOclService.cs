/*
 * Evaluates OCL expressions to elements, optionally from a root element and with an external
 * variable list. EvaluateAndSubscribe variants also take two subscribers, one for reevaluation and
 * one for resubscription, and some of them take the root's classifier explicitly.
 */
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Subscription;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Services
{
	public interface IOclService : IOclTypeService
	{
		IElement Evaluate(string expression);

		IElement Evaluate(string expression, IExternalVariableList variableList);

		IElement Evaluate(IElement root, string expression);

		/// <summary>
		/// Here the variable list comes before the expression, while the two-argument overload puts
		/// the expression first.
		/// </summary>
		IElement Evaluate(
			IElement root, IExternalVariableList variableList, string expression);

		IElement EvaluateAndSubscribe(
			IElement root, string expression,
			ISubscriber reevaluateSubscriber, ISubscriber resubscribeSubscriber);

		IElement EvaluateAndSubscribe(
			IElement root, IExternalVariableList variableList, string expression,
			ISubscriber reevaluateSubscriber, ISubscriber resubscribeSubscriber);


		/// <summary>
		/// These two overloads add an IClassifier for the root alongside the root element itself.
		/// </summary>
		IElement EvaluateAndSubscribe(
			IElement root, IClassifier rootType,
			string expression, ISubscriber reevaluateSubscriber, ISubscriber resubscribeSubscriber);

		IElement EvaluateAndSubscribe(
			IElement root, IClassifier rootType, IExternalVariableList variableList,
			string expression, ISubscriber reevaluateSubscriber, ISubscriber resubscribeSubscriber);

		IElement GetDerivedElement(IElement root, string expression);
	}
}
