using System;
using System.Collections;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Eco.Cache;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
	/// <summary>
	/// Puts into an update's precondition what each stored object looked like when it was read,
	/// as its class's optimistic locking mode asks: the timestamp, the fetched values of the
	/// modified members, or of all members. The mapper then refuses the update where the
	/// database holds other values now.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldOptimisticLockingSupport")]
	public class TBoldOptimisticLockHandler
	{
		private IEcoTypeSystem fTypeSystem;

		private TBoldSystemPersistenceHandler fPersistenceHandler;

		private ICache fCache;

		private TBoldRegionFactory fRegionFactory;

		public TBoldOptimisticLockHandler(IEcoTypeSystem TypeSystem)
		{
			fTypeSystem = TypeSystem;
		}

		/// <summary>
		/// A new object has nothing stored to compare with and is skipped. A deleted object has
		/// all its fetched members checked, so a delete fails when someone changed the object.
		/// </summary>
		public void AddOptimisticLocks(ArrayList Locators, OptimisticLockingPrecondition Precondition)
		{
			foreach (Locator loc in Locators)
			{
				ObjectId id = Cache.GetIdByLocator(loc);
				if (id == null || !id.IsStorable)
				{
					continue;
				}
				IEcoClass ecoClass = Cache.GetUmlClass(loc).EcoClass;
				OptimisticLockingMode mode = ecoClass.OptimisticLockingMode;
				if (mode == OptimisticLockingMode.Off)
				{
					continue;
				}
				ObjectContents contents = Precondition.Datablock.GetEnsuredObjectContents(id);
				if (mode == OptimisticLockingMode.TimeStamp)
				{
					contents.Timestamp = Cache.GetTimestamp(loc);
					continue;
				}
				bool allMembers = mode == OptimisticLockingMode.AllMembers || Cache.GetExistenceState(loc) == Elrevia.Eco.Cache.ExistenceState.Deleted;
				IStructuralFeatureCollection features = ecoClass.AllStructuralFeatures;
				for (int i = 0; i < ((ICollection)features).Count; i++)
				{
					IStructuralFeature feature = features[i];
					IEcoStructuralFeature ecoFeature = feature.EcoStructuralFeature;
					if (!ecoFeature.Persistent || ecoFeature.IsDerived || !ecoFeature.IsStoredInObject || !Cache.GetMemberHasFetchedValue(loc, feature))
					{
						continue;
					}
					if (allMembers || Cache.GetMemberPersistenceState(loc, feature) == PersistenceState.Modified)
					{
						contents.SetMember(i, DataBlockConverter.GetDatablockFetchedValue(Cache, loc, feature));
					}
				}
			}
		}

		[Browsable(false)]
		public TBoldSystemPersistenceHandler PersistenceHandler
		{
			get { return fPersistenceHandler; }
			set { fPersistenceHandler = value; }
		}

		[Browsable(false)]
		public ICache Cache
		{
			get { return fCache; }
			set { fCache = value; }
		}

		[Browsable(false)]
		public TBoldRegionFactory RegionFactory
		{
			get { return fRegionFactory; }
			set { fRegionFactory = value; }
		}
	}
}
