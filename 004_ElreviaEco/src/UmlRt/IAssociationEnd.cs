/*
 * An association end as a structural feature, with navigability, ordering, aggregation, its
 * opposite end and association, qualifiers, kind and ECO details.
 */
namespace Elrevia.Eco.UmlRt
{
	public interface IAssociationEnd : IStructuralFeature
	{
		bool IsNavigable { get; }
		OrderingKind Ordering { get; }
		AggregationKind Aggregation { get; }
		IAssociationEnd OppositeEnd { get; }
		IAssociation Association { get; }
		IQualifierCollection Qualifiers { get; }
		AssociationEndKind AssociationEndKind { get; }

		IEcoAssociationEnd EcoAssociationEnd { get; }
	}
}
