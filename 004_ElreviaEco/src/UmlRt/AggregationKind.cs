/*
 * Aggregation of an association end, as read from IAssociationEnd.Aggregation.
 */
namespace Elrevia.Eco.UmlRt
{
	public enum AggregationKind
	{
		None,
		Aggregate,
		Composite
	}
}
