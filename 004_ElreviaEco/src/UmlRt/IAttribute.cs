/*
 * An attribute as a structural feature with an initial value expression and ECO details.
 */
namespace Elrevia.Eco.UmlRt
{
	public interface IAttribute : IStructuralFeature
	{
		IExpression InitialValue { get; }

		IEcoAttribute EcoAttribute { get; }
	}
}
