/*
 * Gives one collection type of each kind: general, set, bag, sequence and ordered set.
 */
namespace Elrevia.Eco.UmlRt
{
	public interface ICollectionKinds
	{
		ICollectionType CollectionType { get; }
		ISetType SetType { get; }
		IBagType BagType { get; }
		ISequenceType SequenceType { get; }
		IOrderedSetType OrderedSetType { get; }
	}
}
