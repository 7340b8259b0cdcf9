/*
 * A collection data type with an element type, a kind and a CollectionKinds set.
 */
namespace Elrevia.Eco.UmlRt
{
	public interface ICollectionType : IDataType
	{
		IClassifier ElementType { get; }

		CollectionTypeKind Kind { get; }

		ICollectionKinds CollectionKinds { get; }
	}
}
