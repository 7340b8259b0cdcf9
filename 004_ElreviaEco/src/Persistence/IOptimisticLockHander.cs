/*
 * Adds optimistic locks for a set of locators under a given precondition.
 */
namespace Elrevia.Eco.Persistence
{
	using System.Collections;

	public interface IOptimisticLockHander
	{
		void AddOptimisticLocks(IEnumerable locators, OptimisticLockingPrecondition preCondition);
	}
}
