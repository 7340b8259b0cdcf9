/*
 * A constraint with a body expression and ECO details.
 */
namespace Elrevia.Eco.UmlRt
{
	public interface IConstraint : IModelElement
	{
		IExpression Body { get; }

		IEcoConstraint EcoConstraint { get; }
	}
}
