/*
 * Moves data between objects and storage: it fetches datablocks and id lists by condition, applies
 * updates that return id translations, a version and a sync version, maps between versions and
 * clock times, and reports the changes since a sync version.
 */
namespace Elrevia.Eco.Persistence
{
	using Elrevia.Eco.DataRepresentation;
	using System;


	public interface IPersistenceMapper
	{
		void Fetch(ObjectIdList idList, out Datablock datablock, int[] memberIdList);
		void FetchIDListWithCondition(AbstractCondition condition, out ObjectIdList result, int maxResults, int offset);
		void VersionForTime(DateTime clockTime, out int version);
		void TimeForVersion(int version, out DateTime clockTime);
		bool SupportsSync { get; }
		void Update(Datablock datablock, UpdatePrecondition precondition, out IdTranslationList translationList, out int version, out SyncVersion syncVersion, out UpdateResult result);
		void GetChangesSince(SyncVersion syncVersion, SyncVersion[] excludeList, out DBChangeCollection changes, out SyncVersion lastSyncVersion);
		SyncVersion CurrentSyncVersion { get; }
	}
}
