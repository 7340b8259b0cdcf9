/*
 * Data-layer existence states; the Cache enum starts with NotCreated, not New.
 */
namespace Elrevia.Eco.DataRepresentation
{
	public enum ExistenceState
	{
		New,
		Existing,
		Deleted,
		esModified
	}
}
