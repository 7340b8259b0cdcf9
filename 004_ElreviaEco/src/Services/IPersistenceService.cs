namespace Elrevia.Eco.Services
{
	using Elrevia.Eco.ObjectRepresentation;
	using Elrevia.Eco.Persistence;

	/// <summary>
	/// Saves, fetches, refreshes and unloads objects through the persistence mapper.
	/// </summary>
	public interface IPersistenceService
	{
		void UpdateDatabaseWithList(IObjectList list);

		void UpdateDatabase(IObjectInstance obj);

		/// <summary>
		/// True if this persistence service supports the optimistic synchronization methods,
		/// false otherwise.
		/// </summary>
		bool SupportsSync { get; }

		/// <summary>
		/// fetchValues decides whether values are fetched again as part of the refresh.
		/// </summary>
		void Refresh(bool fetchValues);

		/// <summary>
		/// Fetches changes from the store, which GetChanges then reports.
		/// </summary>
		void RetrieveChanges();

		IChange[] GetChanges();

		/// <summary>
		/// Applies the changes reported by GetChanges.
		/// </summary>
		void ApplyAllChanges();

		IObjectList GetAllWithCondition(AbstractCondition condition);

		/// <summary>
		/// maxAnswers and offset limit the result to a single page.
		/// </summary>
		IObjectList GetAllWithCondition(
			AbstractCondition condition,
			int maxAnswers,
			int offset
			);

		/// <summary>
		/// Takes a list of objects to update; exactly what it adds is up to the implementation.
		/// </summary>
		void EnsureEnclosure(IObjectList list);

		void Unload(IObjectList objects);

		void Unload(IObject obj);

		/// <summary>
		/// Ensures that the supplied sublist of the objectlist, <code>objects</code> has the correct values,
		/// as indicated by the database.
		/// </summary>
		/// <param name="objects">The list to be processed</param>
		/// <param name="fromIndex">Start of interval to consider</param>
		/// <param name="toIndex">End of interval to consider</param>
		void EnsureRange(IObjectList objects, int fromIndex, int toIndex);

		/// <summary>
		/// Ensures that the supplied member is correct for all objects.
		/// That is, all objects are current and the correct member has values.
		/// </summary>
		/// <param name="objects">The objects to be processed</param>
		/// <param name="memberName">The member to be ensured</param>
		void EnsureRelatedObjects(IObjectList objects, string memberName);

		/// <summary>
		/// Returns true if the eco system is bound to the defaut persistence mapper, otherwise false.
		/// </summary>
		bool IsPersistent { get; }
	}
}
