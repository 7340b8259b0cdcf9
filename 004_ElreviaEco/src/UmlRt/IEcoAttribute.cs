/*
 * ECO details of an attribute: nullability, database default, length, initial value and a state
 * flag.
 */
namespace Elrevia.Eco.UmlRt
{
	public interface IEcoAttribute : IEcoStructuralFeature
	{
		bool AllowNull { get; }
		string DefaultDbValue { get; }
		int Length { get; }
		object InitialValueAsObject { get; }
		bool IsStateAttribute { get; }
	}
}
