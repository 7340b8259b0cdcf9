/*
 * Collection kinds read from ICollectionType.Kind: one general kind and four specific ones.
 */
namespace Elrevia.Eco.UmlRt
{
	public enum CollectionTypeKind
	{
		Collection,
		Bag,
		Set,
		Sequence,
		OrderedSet
	}
}
