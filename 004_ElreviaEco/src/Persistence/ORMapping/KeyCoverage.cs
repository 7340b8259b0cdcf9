/*
 * Whether a key is not covered, covered by a database-assigned value, or covered by a frozen one.
 */
namespace Elrevia.Eco.Persistence.ORMapping
{
	public enum KeyCoverage
	{
		NotCovered,
		CoveredByDbAssigned,
		CoveredByFrozen
	}
}
