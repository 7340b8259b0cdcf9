/*
 * Moves object data between an in-memory object cache and a persistence mapper. Fetching turns
 * locators into object ids, asks the mapper for a data block and writes the returned values and
 * links into the cache. Links are applied from both ends so the opposite role of a link stays in
 * step. Saving grows the given locators into an enclosure of linked objects, builds a block of
 * changed members and can add optimistic-lock preconditions. After a successful update it
 * translates ids, timestamps and member states, destroys deleted objects and raises
 * ObjectsUpdated. For sync it tracks the last sync version read and the versions of its own
 * updates, so RetrieveChanges can pass other writers' changes to the change handler.
 */
using global::System;
using global::System.Collections;
using global::Elrevia.Eco.Internal.CoreGate;
using global::Elrevia.Eco.Cache;
using global::Elrevia.Eco.Internal;
using global::Elrevia.Eco.DataRepresentation;
using global::Elrevia.Eco.Framework;
using global::Elrevia.Eco.Persistence;
using global::Elrevia.Eco.Services;
using global::Elrevia.Eco.UmlRt;
namespace Elrevia.Eco.Internal
{
	/// <summary>
	/// Each database call goes through PersistenceMapper, so with no mapper set the handler reports
	/// itself as not persistent and FetchLinksWithObjects does nothing. Cache and ChangeHandler
	/// must be assigned before activation.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldSystemPersistenceHandler")]
	sealed public class TBoldSystemPersistenceHandler : EcoSpacePartWithTypeSystem, IPersistenceHandler, IDefaultPersistenceHandlerImpl
	{
		private Elrevia.Eco.Cache.ICache fCache = null;
		private Elrevia.Eco.Framework.IObjectRepresentationProvider fObjectRepresentationProvider = null;
		private bool fOptimisticLocking = false;
		/// <summary>
		/// Set to -1 in the constructor and in DoActivate, then written directly by the mapper's
		/// Update as an out argument; MaxSavedVersion returns it.
		/// </summary>
		private System.Int32 fTimeStampOfLatestUpdate;
		/// <summary>
		/// Created on first use through SyncVersionsOfOwnUpdates and set back to null by
		/// RetrieveChanges and DoDeactivate. It holds the sync versions of this handler's own
		/// updates so they can be excluded when changes are read.
		/// </summary>
		private System.Collections.ArrayList fSyncVersionsOfOwnUpdates = null;
		/// <summary>
		/// Stays SyncVersion.None until the first fetch, query, update or sync read, when
		/// EnsureFirstCurrentToSyncVersion takes the mapper's current version. RetrieveChanges then
		/// advances it.
		/// </summary>
		private Elrevia.Eco.Persistence.SyncVersion fCurrentToSyncVersion;
		/// <summary>
		/// Read and filled by TimeForVersion, so each version is resolved by the mapper once while
		/// it remains in this cache.
		/// </summary>
		private Elrevia.Eco.Internal.TBoldTimeMappingCache fTimestampToTimeCache;
		private Elrevia.Eco.Internal.TBoldTimeMappingCache fTimeToTimestampCache;
		/// <summary>
		/// Computed once by get_SupportsSync, and fSupportsSyncInit marks that it is set. A mapper
		/// assigned after the first call does not change the cached answer.
		/// </summary>
		private bool fSupportsSync;
		private bool fSupportsSyncInit = false;
		private Elrevia.Eco.Persistence.IPersistenceMapper fPMapper;
		/// <summary>
		/// When true, BuildBlockForUpdate sends every persistent member stored in the object, not
		/// just the modified ones.
		/// </summary>
		private bool fUpdateWholeObjects;
		/// <summary>
		/// Created in DoActivate only when OptimisticLocking is true. While it is null, updates
		/// carry no precondition.
		/// </summary>
		private Elrevia.Eco.Internal.TBoldOptimisticLockHandler fOptimisticLockHandler = null;
		private Elrevia.Eco.Framework.IChangeHandler fChangeHandler = null;
		/// <summary>
		/// Shared delegate behind both ObjectsUpdated and ObjectsUpdatedEvent; invoked at the end
		/// of UpdateDatabaseWithList.
		/// </summary>
		private Elrevia.Eco.Framework.LocatorArrayEventHandler fObjectsUpdated;
		/// <summary>
		/// Loads a named role for a batch of objects, then the objects that role points to. This
		/// takes up to three mapper round trips: the objects themselves, the link member where it
		/// is kept outside the object row, and the linked objects that still need a default fetch.
		/// A null or empty array does nothing.
		/// </summary>
		public void FetchLinksWithObjects(Elrevia.Eco.Cache.Locator[] objects, System.String LinkName)
		{
			#region Local Declarations
			// Holder's list is used first for objects whose link member must be fetched, then
			// cleared and reused for the link targets.
			FetchListHolder Holder = new FetchListHolder();
			Elrevia.Eco.Cache.Locator[] FetchArray;
			Elrevia.Eco.Cache.Locator loc;
			Elrevia.Eco.UmlRt.IClass LocClass;
			System.Int32 i;
			System.Int32 j;
			System.Collections.IList list;
			Elrevia.Eco.Cache.Locator m;
			Elrevia.Eco.UmlRt.IStructuralFeature feature;
			Elrevia.Eco.UmlRt.IAssociationEnd aEnd;
			System.Int32 index;
			#endregion Local Declarations

			if (get_IsPersistent())
			{
				if (((objects != null) ? objects.Length : 0) != 0)
				{
					Holder.FetchList = new System.Collections.ArrayList();
					// The objects must be loaded before their classes are read and before stored
					// link values can be read in the second loop.
					Fetch(objects);
					// Starts from the first object's class and narrows to the least common type
					// over all objects, so the role name is looked up on a type every object has.
					// Two classes sharing only a base class resolve to that base.
					LocClass = Cache.GetUmlClass(objects[0]);
					for (i = 0; i < objects.Length; i++)
					{
						loc = objects[i];
						LocClass = (IClass)((IClassifier)LocClass).EcoClassifier.LeastCommonType((IClassifier)Cache.GetUmlClass(loc));
					}
					// LeastCommonType gives null when the objects share no class, and then no role
					// lookup is possible.
					if ((LocClass == null))
					{
						throw (new System.InvalidOperationException((Convert.ToString((object)Elrevia.Delphi.Units.System.LocalString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst),"Elrevia.Eco.Internal.BORepresentationConst:sNoCommonSuperClass")))));
					}
					// An unknown name yields no feature, and an attribute is not an association
					// end, so both cases fail the next check.
					feature = LocClass.EcoClass.AllStructuralFeatures.GetItemByName((System.String)LinkName);
					if ((!(feature is IAssociationEnd)))
					{
						throw (new System.InvalidOperationException((Convert.ToString((object)System.String.Format((IFormatProvider)System.Globalization.CultureInfo.CurrentCulture,(Convert.ToString((object)Elrevia.Delphi.Units.System.LocalString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst),"Elrevia.Eco.Internal.BORepresentationConst:sNoSuchRoleInClass"))),(System.Object)((IModelElement)LocClass).Name,(System.Object)LinkName)))));
					}
					if ((feature.EcoStructuralFeature.IsDerived))
					{
						throw (new System.InvalidOperationException((Convert.ToString((object)Elrevia.Delphi.Units.System.LocalString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst),"Elrevia.Eco.Internal.BORepresentationConst:sMemberIsDerived")))));
					}
					aEnd = ((IAssociationEnd)feature);
					// The member id is the end's position in AllStructuralFeatures, which is the
					// index the mapper's Fetch takes.
					index = ((IEcoStructuralFeature)aEnd.EcoAssociationEnd).IndexInAllStructuralFeatures;
					// Only a persistent, normal end whose value is not stored in the object row
					// needs its own member fetch. A stored end already came with the object fetch
					// above.
					if ((((!(((IStructuralFeature)aEnd).EcoStructuralFeature.IsStoredInObject) && ((IStructuralFeature)aEnd).EcoStructuralFeature.Persistent) && (aEnd.AssociationEndKind == AssociationEndKind.Normal))))
					{
						for (i = 0; i < objects.Length; i++)
						{
							loc = objects[i];
							// Only objects whose role is still Invalid are sent, so links already
							// loaded or edited locally are not overwritten.
							if (Cache.GetMemberPersistenceState(loc, (IStructuralFeature)aEnd) == PersistenceState.Invalid)
							{
								Holder.FetchList.Add((object)loc);
							}
						}
						if ((Holder.FetchList.Count > 0))
						{
							FetchArray = new Elrevia.Eco.Cache.Locator[Holder.FetchList.Count];
							Holder.FetchList.CopyTo((System.Array)FetchArray, 0);
							Fetch(FetchArray, (System.Int32)index);
						}
					}
					Holder.FetchList.Clear();
					for (i = 0; i < objects.Length; i++)
					{
						loc = objects[i];
						// An upper bound above one means the current value is an IList of
						// locators. Otherwise it is a single locator or null, and AddToFetchList
						// ignores null.
						if ((((IStructuralFeature)aEnd).Multiplicity.Upper > 1))
						{
							list = (IList)Cache.GetCurrentValue((Elrevia.Eco.Cache.Locator)loc, (IStructuralFeature)aEnd);
							for (j = 0; j < list.Count; j++)
							{
								m = (Elrevia.Eco.Cache.Locator)list[j];
								// AddToFetchList skips duplicates and targets that have no Invalid
								// default member, so shared targets are sent once.
								AddToFetchList(this, ref Holder, m);
							}
						}
						else
						{
							m = (Elrevia.Eco.Cache.Locator)Cache.GetCurrentValue((Elrevia.Eco.Cache.Locator)loc, (IStructuralFeature)aEnd);
							AddToFetchList(this, ref Holder, m);
						}
					}
					if ((Holder.FetchList.Count > 0))
					{
						FetchArray = new Elrevia.Eco.Cache.Locator[Holder.FetchList.Count];
						Holder.FetchList.CopyTo((System.Array)FetchArray, 0);
						Fetch(FetchArray);
					}
				}
			}
		}
		System.Int32 global::Elrevia.Eco.Framework.IPersistenceHandler.MaxSavedVersion { get { return get_MaxSavedVersion(); } }
		public System.Int32 get_MaxSavedVersion()
		{
			return fTimeStampOfLatestUpdate;
		}
		/// <summary>
		/// A hit in the timestamp cache returns at once. A miss asks the mapper and stores the
		/// answer, so asking twice for version 7 calls the mapper once.
		/// </summary>
		public System.DateTime TimeForVersion(System.Int32 version)
		{
			System.DateTime ClockTime = default(System.DateTime);
			if ((!(fTimestampToTimeCache.TimeForTimestamp(version, ref ClockTime))))
			{
				PersistenceMapper.TimeForVersion(version, out ClockTime);
				fTimestampToTimeCache.Add(version, ClockTime);
			}
			return ClockTime;
		}
		/// <summary>
		/// Each call goes to the mapper; nothing is cached on this path.
		/// </summary>
		public System.Int32 VersionAtTime(System.DateTime ClockTime)
		{
			System.Int32 version;
			PersistenceMapper.VersionForTime(ClockTime, out version);
			return version;
		}
		#region _Impl code
		/// <summary>
		/// Runs after a fetch to mark as Current each requested member that the returned data left
		/// Invalid. Without this, a member the mapper did not return would keep
		/// ObjectNeedsDefaultFetch true and be fetched again on every access.
		/// </summary>
		internal void EndFetchMembers(Elrevia.Eco.Cache.Locator loc, params System.Int32[] MemberIdList)
		{
			// The copy keeps later changes to the caller's array out of this call; a null list
			// stays null.
			MemberIdList = (System.Int32[])MemberIdList?.Clone();
			#region Local Declarations
			LocatorHolder Holder = new LocatorHolder();
			System.Int32 i;
			System.Int32 index;
			Elrevia.Eco.UmlRt.IEcoClass LocClass;
			Elrevia.Eco.UmlRt.IStructuralFeature feature;
			#endregion Local Declarations

			Holder.CacheLocator = loc;
			LocClass = Cache.GetUmlClass(Holder.CacheLocator).EcoClass;
			// With explicit member ids only those members are settled. With none, the default set
			// is used: persistent members that are neither delayed-fetch nor derived.
			if ((((System.Int32)((MemberIdList != null) ? MemberIdList.Length : 0) > 0)))
			{
				for (i = 0; i < MemberIdList.Length; i++)
				{
					index = MemberIdList[i];
					ClearPendingMember(ref Holder, this, (IStructuralFeature)LocClass.AllStructuralFeatures[(System.Int32)index]);
				}
			}
			else
			{
				foreach (object FORENUM in (IEnumerable)LocClass.AllStructuralFeatures)
				{
					feature = FORENUM as IStructuralFeature;
					if ((((!(feature.EcoStructuralFeature.IsDelayedFetch) && !(feature.EcoStructuralFeature.IsDerived)) && feature.EcoStructuralFeature.Persistent)))
					{
						ClearPendingMember(ref Holder, this, (IStructuralFeature)feature);
					}
				}
			}
		}
		#endregion _Impl code
		#region Private
		private System.Collections.ArrayList SyncVersionsOfOwnUpdates
		{
			get
			{
				if ((fSyncVersionsOfOwnUpdates == null))
				{
					fSyncVersionsOfOwnUpdates = new System.Collections.ArrayList();
				}
				return fSyncVersionsOfOwnUpdates;
			}
		}
		/// <summary>
		/// Returns true as soon as one persistent member that is not delayed-fetch is Invalid. A
		/// fully loaded object returns false, which lets Fetch leave it out of the mapper call.
		/// </summary>
		private System.Boolean ObjectNeedsDefaultFetch(Elrevia.Eco.Cache.Locator loc)
		{
			#region Local Declarations
			Elrevia.Eco.UmlRt.IClass LocClass;
			Elrevia.Eco.UmlRt.IStructuralFeature feature;
			#endregion Local Declarations

			LocClass = Cache.GetUmlClass(loc);
			foreach (object FORENUM in (IEnumerable)LocClass.EcoClass.AllStructuralFeatures)
			{
				feature = FORENUM as IStructuralFeature;
				if ((!(feature.EcoStructuralFeature.IsDelayedFetch) && feature.EcoStructuralFeature.Persistent && (Cache.GetMemberPersistenceState((Elrevia.Eco.Cache.Locator)loc, (IStructuralFeature)feature) == PersistenceState.Invalid)))
				{
					return (true);
				}
			}
			return (false);
		}
		/// <summary>
		/// Builds the save block with one ObjectContents per locator, keyed by its cache id and
		/// carrying the cache timestamp. A member goes out when it is persistent, stored in the
		/// object, not assigned by the database, and either modified or UpdateWholeObjects is set.
		/// </summary>
		private Elrevia.Eco.DataRepresentation.Datablock BuildBlockForUpdate(System.Collections.ICollection LocatorList)
		{
			#region Local Declarations
			Elrevia.Eco.DataRepresentation.Datablock retval;
			Elrevia.Eco.Cache.Locator loc;
			System.Int32 i;
			Elrevia.Eco.DataRepresentation.ObjectContents contents;
			Elrevia.Eco.DataRepresentation.ObjectId ObjectId;
			Elrevia.Eco.UmlRt.IStructuralFeatureCollection AllStructuralFeatures;
			Elrevia.Eco.UmlRt.IStructuralFeature Feature;
			Elrevia.Eco.Cache.Locator TargetLocator;
			Elrevia.Eco.DataRepresentation.ObjectId TypedLocator;
			#endregion Local Declarations

			retval = new Elrevia.Eco.DataRepresentation.Datablock();
			foreach (object FORENUM in (IEnumerable)LocatorList)
			{
				loc = FORENUM as Elrevia.Eco.Cache.Locator;
				ObjectId = Cache.GetIdByLocator(loc);
				contents = retval.GetEnsuredObjectContents(ObjectId);
				contents.Timestamp = (System.Int32)Cache.GetTimestamp(loc);
				// Only modified objects say whether they exist or were deleted. Objects that were
				// added only to complete the enclosure go out as existing, with no member changed.
				if ((Cache.GetPersistenceState(loc) == PersistenceState.Modified))
				{
					if ((Cache.GetExistenceState(loc) == Elrevia.Eco.Cache.ExistenceState.Deleted))
					{
						contents.ExistenceState = Elrevia.Eco.DataRepresentation.ExistenceState.Deleted;
					}
					else
					{
						// An object with no database key yet (an id of the cache) is new.
						contents.ExistenceState = ObjectId.IsStorable ? Elrevia.Eco.DataRepresentation.ExistenceState.Existing : Elrevia.Eco.DataRepresentation.ExistenceState.New;
					}
				}
				else
				{
					contents.ExistenceState = Elrevia.Eco.DataRepresentation.ExistenceState.Existing;
				}
				// The loop index is used as the member id in SetMember, the same numbering Fetch
				// and the mapper use.
				AllStructuralFeatures = Cache.GetUmlClass(loc).EcoClass.AllStructuralFeatures;
				for (i = 0; i < ((System.Collections.ICollection)AllStructuralFeatures).Count; i++)
				{
					Feature = AllStructuralFeatures[i];
					// DbAssign members are left for the database to fill. Members kept outside the
					// row, such as multi-valued link ends, are not part of this object's contents.
					if ((((Feature.EcoStructuralFeature.Persistent && !(Feature.EcoStructuralFeature.SaveAction == Elrevia.Eco.UmlRt.SaveAction.DbAssign)) && Feature.EcoStructuralFeature.IsStoredInObject)))
					{
						if (((Cache.GetMemberPersistenceState(loc, (IStructuralFeature)Feature) == PersistenceState.Modified) || UpdateWholeObjects))
						{
							// A Freeze member is written only when the object goes out as
							// Existing; for New or Deleted contents it is skipped.
							if (((!(Feature.EcoStructuralFeature.SaveAction == Elrevia.Eco.UmlRt.SaveAction.Freeze) || (contents.ExistenceState == Elrevia.Eco.DataRepresentation.ExistenceState.Existing))))
							{
								// A single link is sent as the target's id plus the cache's order
								// number. The id is null when the link is empty, which clears the
								// stored reference.
								if ((((IFeature)Feature).FeatureType == Elrevia.Eco.UmlRt.FeatureType.AssociationEnd))
								{
									TargetLocator = (Elrevia.Eco.Cache.Locator)Cache.GetCurrentValue(loc, (IStructuralFeature)Feature);
									if ((!(TargetLocator == null)))
									{
										TypedLocator = Cache.GetIdByLocator(TargetLocator);
									}
									else
									{
										TypedLocator = null;
									}
									contents.SetMember(i, (object)new Elrevia.Eco.DataRepresentation.SingleAssociationEnd(TypedLocator, Cache.GetCurrentOrderNo(loc, (IStructuralFeature)Feature)));
								}
								else
								{
									contents.SetMember(i, (object)Cache.GetCurrentValue(loc, (IStructuralFeature)Feature));
								}
							}
						}
					}
				}
			}
			return (retval);
		}
		/// <summary>
		/// Writes a fetched block into the cache. Ids missing from the block are skipped, and a
		/// timestamp of -1 leaves the cached one unchanged. Existence is not overwritten for
		/// locally Modified objects, so pending local deletes and creations survive. Only Invalid
		/// members take the fetched value, so local edits and members already loaded are kept.
		/// </summary>
		private void ApplyFetchedDataBlock(Elrevia.Eco.DataRepresentation.ObjectIdList ObjectIdList, Elrevia.Eco.DataRepresentation.Datablock FetchedDataBlock)
		{
			#region Local Declarations
			Elrevia.Eco.DataRepresentation.ObjectContents contents;
			System.Int32 i;
			Elrevia.Eco.Cache.Locator loc;
			Elrevia.Eco.DataRepresentation.ObjectId ObjectId;
			System.Object newValue;
			Elrevia.Eco.UmlRt.IStructuralFeature Feature;
			#endregion Local Declarations

			foreach (object FORENUM in (IEnumerable)ObjectIdList)
			{
				ObjectId = FORENUM as Elrevia.Eco.DataRepresentation.ObjectId;
				contents = FetchedDataBlock.GetObjectContents(ObjectId);
				if (((contents != null)))
				{
					// Creates a cache entry for an id the cache does not yet know, so every
					// fetched id gets a locator.
					loc = Cache.GetEnsuredLocatorById(ObjectId);
					if ((contents.Timestamp != -1))
					{
						Cache.SetTimestamp(loc, (System.Int32)contents.Timestamp);
					}
					if ((Cache.GetPersistenceState(loc) != PersistenceState.Modified))
					{
						if ((contents.ExistenceState == Elrevia.Eco.DataRepresentation.ExistenceState.Deleted))
						{
							Cache.SetExistenceState(loc, Elrevia.Eco.Cache.ExistenceState.Deleted);
						}
						else
						{
							Cache.SetExistenceState(loc, Elrevia.Eco.Cache.ExistenceState.Existing);
						}
					}
					for (i = 0; i < contents.MemberCount; i++)
					{
						if ((contents.IsMemberAssigned((System.Int32)i)))
						{
							// The member index in the block is the position in the object's
							// AllStructuralFeatures.
							Feature = Cache.GetUmlClass(loc).EcoClass.AllStructuralFeatures[i];
							newValue = contents.GetMember((System.Int32)i);
							if ((Cache.GetMemberPersistenceState(loc, (IStructuralFeature)Feature) == PersistenceState.Invalid))
							{
								// Link values are dispatched by their shape; any other value goes
								// straight into both the current and the fetched slot.
								if ((newValue is MultiAssociationEnd))
								{
									ApplyDirectMultilink((MultiAssociationEnd)newValue, loc, (IStructuralFeature)Feature);
								}
								else
								{
									if ((newValue is IndirectMultiAssociationEnd))
									{
										ApplyIndirectMultilink((IndirectMultiAssociationEnd)newValue, loc, (IStructuralFeature)Feature);
									}
									else
									{
										if ((newValue is SingleAssociationEnd))
										{
											ApplyDirectSinglelink((SingleAssociationEnd)newValue, loc, (IStructuralFeature)Feature);
										}
										else
										{
											if ((newValue is IndirectSingleAssociationEnd))
											{
												ApplyIndirectSinglelink((IndirectSingleAssociationEnd)newValue, loc, (IStructuralFeature)Feature);
											}
											else
											{
												Cache.SetCurrentAndFetchedValue(loc, (IStructuralFeature)Feature, (object)newValue);
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The list end is not written here. Instead each listed target gets its opposite end
		/// pointed back at this object, and the list member is then marked Current. For an ordered
		/// end the list position becomes the order number, so the third id gets order number 2;
		/// otherwise -1 leaves order numbers alone.
		/// </summary>
		private void ApplyDirectMultilink(Elrevia.Eco.DataRepresentation.MultiAssociationEnd sourceValue, Elrevia.Eco.Cache.Locator locator, Elrevia.Eco.UmlRt.IStructuralFeature StructuralFeature)
		{
			#region Local Declarations
			System.Int32 i;
			Elrevia.Eco.Cache.Locator targetLocator = null;
			Elrevia.Eco.DataRepresentation.ObjectId targetId;
			Elrevia.Eco.UmlRt.IAssociationEnd aEnd;
			Elrevia.Eco.UmlRt.IAssociationEnd OppositeEnd;
			System.Boolean isOrdered;
			#endregion Local Declarations

			aEnd = ((IAssociationEnd)StructuralFeature);
			OppositeEnd = aEnd.OppositeEnd;
			isOrdered = (aEnd.Ordering == Elrevia.Eco.UmlRt.OrderingKind.Ordered);
			for (i = 0; i < sourceValue.List.Count; i++)
			{
				targetId = sourceValue.List[i];
				targetLocator = Cache.GetEnsuredLocatorById(targetId);
				if ((isOrdered))
				{
					ApplyEmbeddedLink(targetLocator, (IStructuralFeature)OppositeEnd, locator, i);
				}
				else
				{
					ApplyEmbeddedLink(targetLocator, (IStructuralFeature)OppositeEnd, locator, -1);
				}
			}
			Cache.SetMemberPersistenceState((Elrevia.Eco.Cache.Locator)locator, (IStructuralFeature)StructuralFeature, PersistenceState.Current);
		}
		/// <summary>
		/// List1 and List2 are read as parallel lists, so entry i of both belongs to one link. The
		/// Id1 object gets its EndPointingHere member set to this object and its EndPointingAway
		/// member set to the Id2 object. Then this end is marked Current.
		/// </summary>
		private void ApplyIndirectMultilink(Elrevia.Eco.DataRepresentation.IndirectMultiAssociationEnd sourceValue, Elrevia.Eco.Cache.Locator locator, Elrevia.Eco.UmlRt.IStructuralFeature StructuralFeature)
		{
			#region Local Declarations
			System.Int32 i;
			Elrevia.Eco.DataRepresentation.ObjectId Id1;
			Elrevia.Eco.DataRepresentation.ObjectId Id2;
			Elrevia.Eco.Cache.Locator idLocator;
			Elrevia.Eco.Cache.Locator targetLocator = null;
			Elrevia.Eco.UmlRt.IAssociationEnd aEnd;
			Elrevia.Eco.UmlRt.IAssociationEnd EndPointingHere;
			Elrevia.Eco.UmlRt.IAssociationEnd EndPointingAway;
			System.Boolean isOrdered;
			#endregion Local Declarations

			aEnd = ((IAssociationEnd)StructuralFeature);
			EndPointingHere = aEnd.EcoAssociationEnd.AssociationClassEndPointingHere;
			EndPointingAway = aEnd.EcoAssociationEnd.AssociationClassEndPointingAway;
			isOrdered = (aEnd.Ordering == Elrevia.Eco.UmlRt.OrderingKind.Ordered);
			for (i = 0; i < sourceValue.List1.Count; i++)
			{
				Id1 = (Elrevia.Eco.DataRepresentation.ObjectId)sourceValue.List1[i];
				Id2 = (Elrevia.Eco.DataRepresentation.ObjectId)sourceValue.List2[i];
				// A link entry missing either id cannot be applied, so the fetch stops with an
				// internal error.
				if (((Id1 == null) || (Id2 == null)))
				{
					throw (new EBoldInternal("Internal Error, null value in link object"));
				}
				idLocator = Cache.GetEnsuredLocatorById(Id2);
				targetLocator = Cache.GetEnsuredLocatorById(Id1);
				if ((isOrdered))
				{
					ApplyEmbeddedLink(targetLocator, (IStructuralFeature)EndPointingHere, locator, i);
				}
				else
				{
					ApplyEmbeddedLink(targetLocator, (IStructuralFeature)EndPointingHere, locator, -1);
				}
				ApplyEmbeddedLink(targetLocator, (IStructuralFeature)EndPointingAway, idLocator, -1);
			}
			Cache.SetMemberPersistenceState((Elrevia.Eco.Cache.Locator)locator, (IStructuralFeature)StructuralFeature, PersistenceState.Current);
		}
		/// <summary>
		/// Same as the list form for at most one link; a null Id1 means no link, and the end is
		/// only marked Current.
		/// </summary>
		private void ApplyIndirectSinglelink(Elrevia.Eco.DataRepresentation.IndirectSingleAssociationEnd sourceValue, Elrevia.Eco.Cache.Locator locator, Elrevia.Eco.UmlRt.IStructuralFeature StructuralFeature)
		{
			#region Local Declarations
			Elrevia.Eco.Cache.Locator targetLocator;
			Elrevia.Eco.DataRepresentation.ObjectId Id1;
			Elrevia.Eco.DataRepresentation.ObjectId Id2;
			Elrevia.Eco.Cache.Locator idLocator;
			Elrevia.Eco.UmlRt.IAssociationEnd aEnd;
			Elrevia.Eco.UmlRt.IAssociationEnd EndPointingHere;
			Elrevia.Eco.UmlRt.IAssociationEnd EndPointingAway;
			#endregion Local Declarations

			aEnd = ((IAssociationEnd)StructuralFeature);
			EndPointingHere = aEnd.EcoAssociationEnd.AssociationClassEndPointingHere;
			EndPointingAway = aEnd.EcoAssociationEnd.AssociationClassEndPointingAway;
			if (((sourceValue.Id1 != null)))
			{
				Id1 = sourceValue.Id1;
				Id2 = sourceValue.Id2;
				idLocator = Cache.GetEnsuredLocatorById(Id2);
				targetLocator = Cache.GetEnsuredLocatorById(Id1);
				ApplyEmbeddedLink(targetLocator, (IStructuralFeature)EndPointingHere, locator, -1);
				ApplyEmbeddedLink(targetLocator, (IStructuralFeature)EndPointingAway, idLocator, -1);
			}
			Cache.SetMemberPersistenceState((Elrevia.Eco.Cache.Locator)locator, (IStructuralFeature)StructuralFeature, PersistenceState.Current);
		}
		/// <summary>
		/// For an end stored in this object, the fetched target is checked against the target's
		/// loaded opposite end before it is stored. An end not stored here is applied from the
		/// other side by setting the target's opposite end.
		/// </summary>
		private void ApplyDirectSinglelink(Elrevia.Eco.DataRepresentation.SingleAssociationEnd sourceValue, Elrevia.Eco.Cache.Locator locator, Elrevia.Eco.UmlRt.IStructuralFeature StructuralFeature)
		{
			#region Local Declarations
			Elrevia.Eco.Cache.Locator targetLocator;
			System.Object test;
			Elrevia.Eco.UmlRt.IAssociationEnd aEnd;
			Elrevia.Eco.UmlRt.IAssociationEnd OppositeEnd;
			#endregion Local Declarations

			aEnd = ((IAssociationEnd)StructuralFeature);
			OppositeEnd = aEnd.OppositeEnd;
			if ((sourceValue.Id != null))
			{
				targetLocator = Cache.GetEnsuredLocatorById(sourceValue.Id);
			}
			else
			{
				targetLocator = null;
			}
			if ((((IEcoStructuralFeature)aEnd.EcoAssociationEnd).IsStoredInObject))
			{
				if (((targetLocator != null)))
				{
					// A single opposite end that already points at a different object contradicts
					// the fetched link. The conflict is reported and this end is stored as empty.
					if ((((IStructuralFeature)OppositeEnd).Multiplicity.IsSingle))
					{
						test = Cache.GetCurrentValue((Elrevia.Eco.Cache.Locator)targetLocator, (IStructuralFeature)OppositeEnd);
						if (((!(test == null) && !(test.Equals(locator)))))
						{
							ChangeHandler.AddLinkConflict((Elrevia.Eco.Cache.Locator)locator, (IAssociationEnd)aEnd, (Elrevia.Eco.Cache.Locator)targetLocator);
							targetLocator = null;
						}
					}
					else
					{
						// An opposite list that is still Invalid cannot contradict anything and is
						// left to be loaded later.
						if ((Cache.GetMemberPersistenceState((Elrevia.Eco.Cache.Locator)targetLocator, (IStructuralFeature)OppositeEnd) != PersistenceState.Invalid))
						{
							test = Cache.GetCurrentValue((Elrevia.Eco.Cache.Locator)targetLocator, (IStructuralFeature)OppositeEnd);
							// A list not changed here was read or saved before another ecospace linked this
							// object: it is read again. Only a list changed here contradicts the link.
							if ((!(test as IList).Contains((object)locator)) && Cache.GetMemberPersistenceState(targetLocator, OppositeEnd) == PersistenceState.Current)
								Cache.SetMemberPersistenceState(targetLocator, OppositeEnd, PersistenceState.Invalid);
							else if ((!(test as IList).Contains((object)locator)))
							{
								ChangeHandler.AddLinkConflict((Elrevia.Eco.Cache.Locator)locator, (IAssociationEnd)aEnd, (Elrevia.Eco.Cache.Locator)targetLocator);
								targetLocator = null;
							}
						}
					}
					// When the link is kept and the opposite end is single, that end is marked
					// Current.
					if (((targetLocator != null && ((IStructuralFeature)OppositeEnd).Multiplicity.IsSingle)))
					{
						Cache.SetMemberPersistenceState((Elrevia.Eco.Cache.Locator)targetLocator, (IStructuralFeature)OppositeEnd, PersistenceState.Current);
					}
				}
				// After a conflict the target is null here, so the end is stored empty, with the
				// fetched order number.
				Cache.SetCurrentAndFetchedValue((Elrevia.Eco.Cache.Locator)locator, (IStructuralFeature)StructuralFeature, (object)targetLocator);
				Cache.SetCurrentAndFetchedOrderNo((Elrevia.Eco.Cache.Locator)locator, (IStructuralFeature)StructuralFeature, (System.Int32)sourceValue.OrderNo);
			}
			else
			{
				if ((targetLocator != null))
				{
					ApplyEmbeddedLink(targetLocator, (IStructuralFeature)OppositeEnd, locator, -1);
				}
			}
		}
		/// <summary>
		/// Writes a link value into a member only while it is Invalid, then marks it Current. An
		/// order number of -1 leaves the cached order number as it is. Members already loaded or
		/// edited locally keep their value.
		/// </summary>
		private void ApplyEmbeddedLink(Elrevia.Eco.Cache.Locator locator, Elrevia.Eco.UmlRt.IStructuralFeature StructuralFeature, Elrevia.Eco.Cache.Locator value, System.Int32 orderNo)
		{
			#region Local Declarations
			Elrevia.Eco.Cache.PersistenceState myState;
			#endregion Local Declarations

			myState = Cache.GetMemberPersistenceState((Elrevia.Eco.Cache.Locator)locator, (IStructuralFeature)StructuralFeature);
			if ((myState == PersistenceState.Invalid))
			{
				Cache.SetCurrentAndFetchedValue((Elrevia.Eco.Cache.Locator)locator, (IStructuralFeature)StructuralFeature, (object)value);
				if ((orderNo != -1))
				{
					Cache.SetCurrentAndFetchedOrderNo((Elrevia.Eco.Cache.Locator)locator, (IStructuralFeature)StructuralFeature, (System.Int32)orderNo);
				}
				Cache.SetMemberPersistenceState((Elrevia.Eco.Cache.Locator)locator, (IStructuralFeature)StructuralFeature, PersistenceState.Current);
			}
			else
			{
				if (((myState != PersistenceState.Modified) && (myState == PersistenceState.Current)))
				{
					((object)Cache.GetCurrentValue((Elrevia.Eco.Cache.Locator)locator, (IStructuralFeature)StructuralFeature)).Equals((object)value);
				}
			}
		}
		/// <summary>
		/// On first use with sync support, takes the mapper's current sync version as the starting
		/// point. This is called before each mapper read or write, so later RetrieveChanges calls
		/// report changes made after that first use.
		/// </summary>
		private void EnsureFirstCurrentToSyncVersion()
		{
			if ((get_SupportsSync() && object.Equals((object)fCurrentToSyncVersion, (object)Elrevia.Eco.Persistence.SyncVersion.None)))
			{
				fCurrentToSyncVersion = PersistenceMapper.CurrentSyncVersion;
			}
		}
		private void ClearSyncVersionsOfOwnUpdates()
		{
			fSyncVersionsOfOwnUpdates = null;
		}
		#endregion Private
		/// <summary>
		/// EnsurePropertySet checks Cache and ChangeHandler before anything else. The latest saved
		/// version is reset to -1. With OptimisticLocking on, a lock handler and region factory are
		/// built over the same type system and cache; the factory takes
		/// ObjectRepresentationProvider as it is at this moment.
		/// </summary>
		protected override void DoActivate()
		{
			TBoldRegionFactory RegionFactory;
			EnsurePropertySet((object)Cache, ((System.String)("Cache")));
			EnsurePropertySet((object)ChangeHandler, ((System.String)("ChangeHandler")));
			fTimeStampOfLatestUpdate = (System.Int32)(-1);
			if ((OptimisticLocking))
			{
				OptimisticLockHandler = new TBoldOptimisticLockHandler(TypeSystem);
				OptimisticLockHandler.PersistenceHandler = this;
				OptimisticLockHandler.Cache = Cache;
				RegionFactory = new TBoldRegionFactory(TypeSystem);
				RegionFactory.ObjectRepresentationProvider = ObjectRepresentationProvider;
				RegionFactory.Cache = Cache;
				OptimisticLockHandler.RegionFactory = RegionFactory;
			}
		}
		/// <summary>
		/// Drops the own-update versions; the current sync version is kept.
		/// </summary>
		protected override void DoDeactivate()
		{
			ClearSyncVersionsOfOwnUpdates();
		}
		/// <summary>
		/// The two time caches are created with sizes 100 and 20; the sync version starts as None
		/// and the latest saved version as -1.
		/// </summary>
		public TBoldSystemPersistenceHandler(Elrevia.Eco.UmlRt.IEcoTypeSystem TypeSystem) : base(TypeSystem)
		{
			fCurrentToSyncVersion = Elrevia.Eco.Persistence.SyncVersion.None;
			fTimeStampOfLatestUpdate = (System.Int32)(-1);
			fTimestampToTimeCache = new TBoldTimeMappingCache(100);
			fTimeToTimestampCache = new TBoldTimeMappingCache(20);
		}
		/// <summary>
		/// Grows the list in place so that objects whose stored links change because of this save
		/// are saved with it. With ValidateOnly it only checks, and it returns true when nothing
		/// was missing.
		/// </summary>
		public System.Boolean EnsureEnclosure(System.Collections.ArrayList LocatorList, System.Boolean ValidateOnly)
		{
			#region Local Declarations
			LocatorListOptions Options = new LocatorListOptions();
			System.Int32 i;
			Elrevia.Eco.Cache.Locator loc;
			Elrevia.Eco.UmlRt.IStructuralFeatureCollection feature;
			Elrevia.Eco.UmlRt.IStructuralFeature strucfeature;
			System.Object featureValue;
			Elrevia.Eco.UmlRt.IAssociationEnd RoleRTInfo;
			Elrevia.Eco.Cache.Locator olocator;
			#endregion Local Declarations

			Options.ValidateOnly = ValidateOnly;
			Options.LocatorList = LocatorList;
			Options.ListIsEnclosure = true;
			// Count is read on every pass, so objects appended by AddToEnclosure are examined too,
			// until no more are added.
			for (i = 0; i < Options.LocatorList.Count; i++)
			{
				loc = (Elrevia.Eco.Cache.Locator)Options.LocatorList[i];
				if ((loc != null))
				{
					feature = Cache.GetUmlClass(loc).EcoClass.AllStructuralFeatures;
					foreach (object FORENUM in (IEnumerable)feature)
					{
						strucfeature = FORENUM as IStructuralFeature;
						if ((((IFeature)strucfeature).FeatureType == Elrevia.Eco.UmlRt.FeatureType.AssociationEnd))
						{
							RoleRTInfo = (IAssociationEnd)strucfeature;
							// Only a modified, persistent, single end stored in the object can
							// move a foreign key. If A's link moves from B to C and the opposite
							// ends are stored, C is added as the new target and B is added from
							// the fetched value by AddLinkedLocators.
							if ((((IStructuralFeature)RoleRTInfo).Multiplicity.IsSingle && ((IStructuralFeature)RoleRTInfo).EcoStructuralFeature.Persistent && ((IStructuralFeature)RoleRTInfo).EcoStructuralFeature.IsStoredInObject && (Cache.GetMemberPersistenceState((Elrevia.Eco.Cache.Locator)loc, (IStructuralFeature)strucfeature) == PersistenceState.Modified)))
							{
								olocator = (Elrevia.Eco.Cache.Locator)Cache.GetCurrentValue((Elrevia.Eco.Cache.Locator)loc, (IStructuralFeature)strucfeature);
								if (((olocator != null) && ((IStructuralFeature)RoleRTInfo.OppositeEnd).EcoStructuralFeature.IsStoredInObject))
								{
									AddToEnclosure(ref Options, this, olocator);
									AddLinkedLocators(ref Options, this, loc, RoleRTInfo);
								}
								else
								{
									// This path runs when the target is null or its opposite end
									// is not stored in the object. A target with no database key
									// is added, and for a single opposite end the object it was
									// previously linked to, read from the target's fetched value,
									// is added as well.
									AddNonStorableToEnclosure(ref Options, this, olocator);
									if ((((IStructuralFeature)RoleRTInfo.OppositeEnd).Multiplicity.IsSingle && (olocator != null)))
									{
										featureValue = Cache.GetFetchedValue((Elrevia.Eco.Cache.Locator)olocator, (IStructuralFeature)RoleRTInfo.OppositeEnd);
										if ((featureValue != null))
										{
											AddToEnclosure(ref Options, this, (Elrevia.Eco.Cache.Locator)featureValue);
										}
									}
								}
							}
							// For a deleted object, every persistent role's previously linked
							// objects are added when their side stores the link.
							if (((Cache.GetExistenceState((Elrevia.Eco.Cache.Locator)loc) == Elrevia.Eco.Cache.ExistenceState.Deleted) && ((IStructuralFeature)RoleRTInfo).EcoStructuralFeature.Persistent))
							{
								AddLinkedLocators(ref Options, this, loc, RoleRTInfo);
							}
						}
					}
				}
			}
			return (Options.ListIsEnclosure);
		}
		/// <summary>
		/// Without a mapper this throws. MaxAnswers and Offset go to the mapper unchanged, and ids
		/// of locally deleted objects are left out afterwards, so the result can hold fewer than
		/// MaxAnswers locators.
		/// </summary>
		public System.Collections.ArrayList GetAllWithCondition(Elrevia.Eco.Persistence.AbstractCondition Condition, System.Int32 MaxAnswers, System.Int32 Offset)
		{
			#region Local Declarations
			System.Collections.ArrayList retVal = null;
			Elrevia.Eco.DataRepresentation.ObjectIdList idList;
			Elrevia.Eco.Cache.Locator loc;
			Elrevia.Eco.DataRepresentation.ObjectId ObjectId;
			#endregion Local Declarations

			if ((PersistenceMapper == null))
			{
				throw (new System.InvalidOperationException((Convert.ToString((object)Elrevia.Delphi.Units.System.LocalString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst),"Elrevia.Eco.Internal.BORepresentationConst:sNoPersistenceControllerAvailable")))));
			}
			retVal = new System.Collections.ArrayList();
			EnsureFirstCurrentToSyncVersion();
			PersistenceMapper.FetchIDListWithCondition(Condition, out idList, MaxAnswers, Offset);
			foreach (object FORENUM in (IEnumerable)idList)
			{
				ObjectId = FORENUM as Elrevia.Eco.DataRepresentation.ObjectId;
				loc = Cache.GetEnsuredLocatorById(ObjectId);
				if ((Cache.GetExistenceState((Elrevia.Eco.Cache.Locator)loc) != Elrevia.Eco.Cache.ExistenceState.Deleted))
				{
					retVal.Add((Elrevia.Eco.Cache.Locator)loc);
				}
			}
			return retVal;
		}
		/// <summary>
		/// Saves the given objects in a fixed order: filter, grow the enclosure, add locks, build
		/// and send the block, handle failure, copy new timestamps, translate ids, reset states,
		/// then destroy deleted objects and raise ObjectsUpdated.
		/// </summary>
		public void UpdateDatabaseWithList(params Elrevia.Eco.Cache.Locator[] LocatorList)
		{
			LocatorList = (Elrevia.Eco.Cache.Locator[])LocatorList.Clone();
			#region Local Declarations
			Elrevia.Eco.Cache.Locator loc;
			System.Int32 j;
			System.Collections.ArrayList myLocatorList;
			System.Int32 i;
			Elrevia.Eco.UmlRt.IStructuralFeature feature;
			Elrevia.Eco.DataRepresentation.IdTranslationList IdTranslationList;
			Elrevia.Eco.Persistence.UpdateResult UpdateResult;
			Elrevia.Eco.Persistence.OptimisticLockingPrecondition OptimisticLocking;
			Elrevia.Eco.Persistence.SyncVersion SyncVersion;
			System.Collections.ArrayList LocatorsToDestroy;
			Elrevia.Eco.DataRepresentation.ObjectContents contents;
			Elrevia.Eco.UmlRt.IClass FetchedClass;
			Elrevia.Eco.DataRepresentation.ObjectId ObjectId;
			#endregion Local Declarations

			EnsureFirstCurrentToSyncVersion();
			myLocatorList = new System.Collections.ArrayList();
			LocatorsToDestroy = new System.Collections.ArrayList();
			try
			{
				for (j = 0; j < ((LocatorList != null) ? LocatorList.Length : 0); j++)
				{
					loc = LocatorList[j];
					if ((loc != null))
					{
						// Null and non-persistent locators are skipped. A persistent locator this
						// cache does not hold stops the save before anything is sent.
						if ((Cache.IsPersistent((Elrevia.Eco.Cache.Locator)loc)))
						{
							if ((!(Cache.Contains((Elrevia.Eco.Cache.Locator)loc))))
							{
								throw (new System.InvalidOperationException((Convert.ToString((object)Elrevia.Delphi.Units.System.LocalString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst),"Elrevia.Eco.Internal.BORepresentationConst:sForeignObjectsInUpdateDatabase")))));
							}
							myLocatorList.Add((Elrevia.Eco.Cache.Locator)loc);
						}
					}
				}
				if (((System.Int32)myLocatorList.Count > 0))
				{
					// The list is grown in place; the boolean result is not needed because
					// ValidateOnly is false.
					EnsureEnclosure(myLocatorList, (System.Boolean)false);
					OptimisticLocking = null;
					if (((OptimisticLockHandler != null)))
					{
						OptimisticLocking = new Elrevia.Eco.Persistence.OptimisticLockingPrecondition();
						OptimisticLockHandler.AddOptimisticLocks((System.Collections.ArrayList)myLocatorList, (Elrevia.Eco.Persistence.OptimisticLockingPrecondition)OptimisticLocking);
						// A precondition with no locks is dropped, so the mapper then receives
						// null.
						if ((!(OptimisticLocking.HasOptimisticLocks)))
						{
							OptimisticLocking = null;
						}
					}
					PersistenceMapper.Update(BuildBlockForUpdate((System.Collections.ICollection)myLocatorList), (Elrevia.Eco.Persistence.UpdatePrecondition)OptimisticLocking, out IdTranslationList, out fTimeStampOfLatestUpdate, out SyncVersion, out UpdateResult);
					if (get_SupportsSync())
					{
						// The sync version is recorded before the result is checked, so a failed
						// update still lands in the list.
						SyncVersionsOfOwnUpdates.Add((object)SyncVersion);
					}
					// On failure, conflicts from optimistic locking reach the change handler: a
					// deleted object is reported as deleted, and otherwise each loaded persistent
					// member is reported as changed. The exception then skips translation, state
					// resets and the event, and the finally block has nothing to destroy.
					if (((UpdateResult != null) && UpdateResult.Failed))
					{
						if ((UpdateResult is Elrevia.Eco.Persistence.OptimisticLockingResult))
						{
							foreach (object FORENUM in (IEnumerable)((Elrevia.Eco.Persistence.OptimisticLockingResult)UpdateResult).Conflicts)
							{
								contents = FORENUM as Elrevia.Eco.DataRepresentation.ObjectContents;
								loc = Cache.GetEnsuredLocatorById(contents.ObjectId);
								if ((contents.ExistenceState == Elrevia.Eco.DataRepresentation.ExistenceState.Deleted))
								{
									ChangeHandler.AddObjectDeleted((Elrevia.Eco.Cache.Locator)loc);
								}
								else
								{
									FetchedClass = Cache.GetUmlClass(loc);
									foreach (object FeatureEntry in (IEnumerable)FetchedClass.EcoClass.AllStructuralFeatures)
									{
										feature = FeatureEntry as IStructuralFeature;
										if ((feature.EcoStructuralFeature.Persistent && (Cache.GetMemberPersistenceState((Elrevia.Eco.Cache.Locator)loc, (IStructuralFeature)feature) != PersistenceState.Invalid)))
										{
											ChangeHandler.AddMemberChanged((Elrevia.Eco.Cache.Locator)loc, (IStructuralFeature)feature);
										}
									}
								}
							}
						}
						throw (new Elrevia.Eco.Services.OptimisticLockException((Convert.ToString((object)Elrevia.Delphi.Units.System.LocalString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst),"Elrevia.Eco.Internal.BORepresentationConst:sOptimisticLockingConflict")))));
					}
					foreach (object FORENUM in (IEnumerable)myLocatorList)
					{
						loc = FORENUM as Elrevia.Eco.Cache.Locator;
						ObjectId = Cache.GetIdByLocator(loc);
						// Timestamps are looked up by the old id, so this must run before
						// ApplyTranslationList replaces temporary ids. A result of -1 leaves the
						// object's timestamp unchanged.
						i = (System.Int32)IdTranslationList.TranslateTimestamp(ObjectId);
						if ((i != -1))
						{
							Cache.SetTimestamp((Elrevia.Eco.Cache.Locator)loc, (System.Int32)i);
						}
					}
					Cache.ApplyTranslationList(IdTranslationList);
					// EndUpdateForAll fills LocatorsToDestroy, and the finally block destroys
					// whatever it collected even if a later step throws.
					EndUpdateForAll((System.Collections.ICollection)myLocatorList, (System.Collections.ArrayList)LocatorsToDestroy);
				}
			}
			finally
			{
				foreach (object FORENUM in (IEnumerable)LocatorsToDestroy)
				{
					loc = FORENUM as Elrevia.Eco.Cache.Locator;
					Cache.DestroyObject((Elrevia.Eco.Cache.Locator)loc);
				}
			}
			// Handlers receive the copy of the caller's list, not the grown enclosure.
			if (((fObjectsUpdated != null)))
			{
				fObjectsUpdated.Invoke(this, new LocatorCollectionEventArgs((System.Collections.ICollection)LocatorList));
			}
		}
		System.Boolean global::Elrevia.Eco.Framework.IPersistenceHandler.IsPersistent { get { return get_IsPersistent(); } }
		/// <summary>
		/// Reported as persistent exactly when a mapper is assigned.
		/// </summary>
		public System.Boolean get_IsPersistent()
		{
			return (PersistenceMapper != null);
		}
		System.Boolean global::Elrevia.Eco.Framework.IPersistenceHandler.SupportsSync { get { return get_SupportsSync(); } }
		public System.Boolean get_SupportsSync()
		{
			if ((fSupportsSyncInit == false))
			{
				fSupportsSync = (PersistenceMapper != null && PersistenceMapper.SupportsSync);
				fSupportsSyncInit = true;
			}
			return fSupportsSync;
		}
		/// <summary>
		/// Requires sync support. Asks the mapper for changes since the current sync version,
		/// excluding this handler's own updates, and turns each change into change-handler calls.
		/// Changes to objects not in the cache are dropped, except creations, which are reported by
		/// id. The sync version is then advanced and the own-update list cleared.
		/// </summary>
		public void RetrieveChanges()
		{
			#region Local Declarations
			Elrevia.Eco.Persistence.SyncVersion[] versionsExceptList;
			Elrevia.Eco.Persistence.DBChange change;
			Elrevia.Eco.Cache.Locator loc;
			System.Int32[] members;
			System.Int32 j;
			System.Int32 i;
			Elrevia.Eco.Persistence.DBChangeCollection changes;
			Elrevia.Eco.Persistence.SyncVersion newSyncversion;
			Elrevia.Eco.UmlRt.IClass UpdatedClass;
			Elrevia.Eco.UmlRt.IStructuralFeature feature;
			Elrevia.Eco.Persistence.DBChange.ChangeKind kind;
			#endregion Local Declarations

			if (!(get_SupportsSync()))
			{
				throw (new System.NotSupportedException((Convert.ToString((object)Elrevia.Delphi.Units.System.LocalString(typeof(Elrevia.Eco.Internal.Units.BORepresentationConst),"Elrevia.Eco.Internal.BORepresentationConst:sSupportsSyncIsNotEnabled")))));
			}
			EnsureFirstCurrentToSyncVersion();
			versionsExceptList = new Elrevia.Eco.Persistence.SyncVersion[SyncVersionsOfOwnUpdates.Count];
			SyncVersionsOfOwnUpdates.CopyTo((System.Array)versionsExceptList);
			PersistenceMapper.GetChangesSince(fCurrentToSyncVersion, versionsExceptList, out changes, out newSyncversion);
			// The all-changed flag is reported first; the individual changes in the collection are
			// still processed.
			if ((changes.All))
			{
				ChangeHandler.AddAllChanged();
			}
			foreach (object FORENUM in (IEnumerable)changes)
			{
				change = FORENUM as Elrevia.Eco.Persistence.DBChange;
				loc = Cache.GetLocatorById(change.ObjectId);
				kind = change.Kind;
				if ((kind == Elrevia.Eco.Persistence.DBChange.ChangeKind.ckObjectChanged))
				{
					if ((loc != null))
					{
						UpdatedClass = Cache.GetUmlClass(loc);
						NotifyAllMembersChanged(this, loc, UpdatedClass);
					}
				}
				else if (((kind == Elrevia.Eco.Persistence.DBChange.ChangeKind.ckMembersChanged) || (kind == Elrevia.Eco.Persistence.DBChange.ChangeKind.ckObjectCreated)))
				{
					if ((loc != null))
					{
						UpdatedClass = Cache.GetUmlClass(loc);
						members = change.MemberIds;
						for (j = 0; j < ((members != null) ? members.Length : 0); j++)
						{
							i = members[j];
							// A member id of -1 stands for the whole object, so every loaded
							// member is reported.
							if ((i == -1))
							{
								NotifyAllMembersChanged(this, loc, UpdatedClass);
							}
							else
							{
								feature = UpdatedClass.EcoClass.AllStructuralFeatures[i];
								// Invalid members are not reported, because their values will come
								// from the database anyway.
								if ((Cache.GetMemberPersistenceState((Elrevia.Eco.Cache.Locator)loc, (IStructuralFeature)feature) != PersistenceState.Invalid))
								{
									ChangeHandler.AddMemberChanged((Elrevia.Eco.Cache.Locator)loc, (IStructuralFeature)feature);
								}
							}
						}
					}
					else if ((change.Kind == Elrevia.Eco.Persistence.DBChange.ChangeKind.ckObjectCreated))
					{
						ChangeHandler.AddObjectCreated(change.ObjectId);
					}
				}
				else if ((kind == Elrevia.Eco.Persistence.DBChange.ChangeKind.ckObjectDeleted))
				{
					if ((loc != null))
					{
						ChangeHandler.AddObjectDeleted((Elrevia.Eco.Cache.Locator)loc);
					}
				}
			}
			fCurrentToSyncVersion = newSyncversion;
			ClearSyncVersionsOfOwnUpdates();
		}
		/// <summary>
		/// Ends a save. Each Modified object becomes Current, and its destroy flag is true when it
		/// still exists. That flag goes to ResetMemberStates as isNew, so DbAssign members are made
		/// Invalid and re-read later. Objects present only for the enclosure pass false. Deleted
		/// objects are collected for destruction.
		/// </summary>
		public void EndUpdateForAll(System.Collections.ICollection LocatorList, System.Collections.ArrayList LocatorsToDestroy)
		{
			#region Local Declarations
			Elrevia.Eco.Cache.Locator loc;
			System.Boolean destroy;
			#endregion Local Declarations

			foreach (object FORENUM in (IEnumerable)LocatorList)
			{
				loc = FORENUM as Elrevia.Eco.Cache.Locator;
				destroy = false;
				if ((Cache.GetPersistenceState((Elrevia.Eco.Cache.Locator)loc) == PersistenceState.Modified))
				{
					destroy = (Cache.GetExistenceState((Elrevia.Eco.Cache.Locator)loc) == Elrevia.Eco.Cache.ExistenceState.Existing);
					Cache.SetPersistenceState((Elrevia.Eco.Cache.Locator)loc, PersistenceState.Current);
				}
				ResetMemberStates(this, loc, destroy);
				if ((Cache.GetExistenceState((Elrevia.Eco.Cache.Locator)loc) == Elrevia.Eco.Cache.ExistenceState.Deleted))
				{
					LocatorsToDestroy.Add((Elrevia.Eco.Cache.Locator)loc);
				}
			}
		}
		/// <summary>
		/// With member ids, every locator is sent; without them, only those that still need a
		/// default fetch. When none qualify no mapper call is made. After the block is applied,
		/// EndFetchMembers runs for every locator in the array.
		/// </summary>
		public void Fetch(Elrevia.Eco.Cache.Locator[] locators, params System.Int32[] members)
		{
			members = (System.Int32[])members?.Clone();
			locators = (Elrevia.Eco.Cache.Locator[])locators.Clone();
			#region Local Declarations
			Elrevia.Eco.DataRepresentation.ObjectIdList ObjectIdList;
			System.Int32 i;
			Elrevia.Eco.Cache.Locator loc;
			Elrevia.Eco.DataRepresentation.Datablock DataBlock;
			#endregion Local Declarations

			ObjectIdList = new Elrevia.Eco.DataRepresentation.ObjectIdList();
			for (i = 0; i < ((locators != null) ? locators.Length : 0); i++)
			{
				loc = locators[i];
				if ((((System.Int32)((members != null) ? members.Length : 0) > 0) || ObjectNeedsDefaultFetch((Elrevia.Eco.Cache.Locator)loc)))
				{
					ObjectIdList.Add(Cache.GetIdByLocator((Elrevia.Eco.Cache.Locator)loc));
				}
			}
			if ((ObjectIdList.Count != 0))
			{
				EnsureFirstCurrentToSyncVersion();
				PersistenceMapper.Fetch(ObjectIdList, out DataBlock, members);
				ApplyFetchedDataBlock(ObjectIdList, DataBlock);
				for (i = 0; i < ((locators != null) ? locators.Length : 0); i++)
				{
					loc = locators[i];
					EndFetchMembers((Elrevia.Eco.Cache.Locator)loc, members);
				}
			}
		}
		/// <summary>
		/// Delegates with no member ids, which means a default fetch of the objects that need one.
		/// </summary>
		public void Fetch(params Elrevia.Eco.Cache.Locator[] locators)
		{
			locators = (Elrevia.Eco.Cache.Locator[])locators.Clone();
			Fetch((Elrevia.Eco.Cache.Locator[])locators, new System.Int32[0]);
		}
		public void Fetch(Elrevia.Eco.Cache.Locator loc)
		{
			Elrevia.Eco.Cache.Locator[] locators = new Elrevia.Eco.Cache.Locator[1];
			locators[0] = loc;
			Fetch(locators, new System.Int32[0]);
		}
		/// <summary>
		/// A delayed-fetch member is requested by its index. Any other member belongs to the
		/// default set, so a plain object fetch is made, which sends nothing if the object has no
		/// Invalid default member.
		/// </summary>
		public void Fetch(Elrevia.Eco.Cache.Locator loc, Elrevia.Eco.UmlRt.IStructuralFeature feature)
		{
			#region Local Declarations
			Elrevia.Eco.Cache.Locator[] locators;
			System.Int32[] members;
			Elrevia.Eco.UmlRt.IEcoStructuralFeature ecoFeature;
			#endregion Local Declarations

			locators = new Elrevia.Eco.Cache.Locator[1];
			locators[0] = loc;
			ecoFeature = feature.EcoStructuralFeature;
			if ((ecoFeature.IsDelayedFetch))
			{
				members = new System.Int32[1];
				members[0] = (System.Int32)ecoFeature.IndexInAllStructuralFeatures;
			}
			else
			{
				members = new System.Int32[0];
			}
			Fetch(locators, members);
		}
		/// <summary>
		/// Forwards to ObjectsUpdatedEvent, so both event names share one delegate.
		/// </summary>
		public event Elrevia.Eco.Framework.LocatorArrayEventHandler ObjectsUpdated
		{
			add
			{
				ObjectsUpdatedEvent += value;
			}
			remove
			{
				ObjectsUpdatedEvent -= value;
			}
		}
		/// <summary>
		/// Read only in DoActivate; a change takes effect at the next activation.
		/// </summary>
		public System.Boolean OptimisticLocking
		{
			get
			{
				return fOptimisticLocking;
			}
			set
			{
				fOptimisticLocking = value;
			}
		}
		public Elrevia.Eco.Persistence.IPersistenceMapper PersistenceMapper
		{
			get
			{
				return fPMapper;
			}
			set
			{
				fPMapper = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public Elrevia.Eco.Internal.TBoldOptimisticLockHandler OptimisticLockHandler
		{
			get {
				return fOptimisticLockHandler;
			}
			set {
				fOptimisticLockHandler = value;
			}
		}
		/// <summary>
		/// Read by BuildBlockForUpdate on each save.
		/// </summary>
		public System.Boolean UpdateWholeObjects
		{
			get
			{
				return fUpdateWholeObjects;
			}
			set
			{
				fUpdateWholeObjects = value;
			}
		}
		public Elrevia.Eco.Cache.ICache Cache
		{
			get
			{
				return fCache;
			}
			set
			{
				fCache = value;
			}
		}
		public Elrevia.Eco.Framework.IChangeHandler ChangeHandler
		{
			get
			{
				return fChangeHandler;
			}
			set
			{
				fChangeHandler = value;
			}
		}
		public Elrevia.Eco.Framework.IObjectRepresentationProvider ObjectRepresentationProvider
		{
			get
			{
				return fObjectRepresentationProvider;
			}
			set
			{
				fObjectRepresentationProvider = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public event Elrevia.Eco.Framework.LocatorArrayEventHandler ObjectsUpdatedEvent
		{
			// Synchronized accessors lock the instance while the delegate is combined or removed,
			// so concurrent subscribes are not lost.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				fObjectsUpdated = System.Delegate.Combine(fObjectsUpdated, (System.Delegate)value) as Elrevia.Eco.Framework.LocatorArrayEventHandler;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				fObjectsUpdated = System.Delegate.Remove(fObjectsUpdated, (System.Delegate)value) as Elrevia.Eco.Framework.LocatorArrayEventHandler;
			}
		}
		/// <summary>
		/// Counts only non-null, persistent locators not already listed. Any such locator makes the
		/// list not an enclosure; it is appended only when ValidateOnly is false, at the end where
		/// EnsureEnclosure's loop will reach it.
		/// </summary>
		private static void AddToEnclosure(ref LocatorListOptions Options, TBoldSystemPersistenceHandler Handler, Elrevia.Eco.Cache.Locator loc)
		{
			if (((loc != null) && Handler.Cache.IsPersistent(loc) && !Options.LocatorList.Contains((object)loc)))
			{
				if ((!Options.ValidateOnly))
				{
					Options.LocatorList.Add((object)loc);
				}
				Options.ListIsEnclosure = false;
			}
		}
		/// <summary>
		/// Only objects whose id is not storable, meaning they have no database key yet, are added.
		/// </summary>
		private static void AddNonStorableToEnclosure(ref LocatorListOptions Options, TBoldSystemPersistenceHandler Handler, Elrevia.Eco.Cache.Locator loc)
		{
			if (((loc != null) && !Handler.Cache.GetIdByLocator(loc).IsStorable))
			{
				AddToEnclosure(ref Options, Handler, loc);
			}
		}
		/// <summary>
		/// Uses the fetched value, the links as last loaded or saved, and acts only when the
		/// opposite end is stored in the object. A single role adds one object; a list role adds
		/// each entry.
		/// </summary>
		private static void AddLinkedLocators(ref LocatorListOptions Options, TBoldSystemPersistenceHandler Handler, Elrevia.Eco.Cache.Locator locator, Elrevia.Eco.UmlRt.IAssociationEnd RoleRTInfo)
		{
			#region Local Declarations
			Elrevia.Eco.Cache.Locator linked;
			System.Object featureValue;
			#endregion Local Declarations

			if ((((IStructuralFeature)RoleRTInfo.OppositeEnd).EcoStructuralFeature.IsStoredInObject))
			{
				featureValue = Handler.Cache.GetFetchedValue(locator, (IStructuralFeature)RoleRTInfo);
				if ((((IStructuralFeature)RoleRTInfo).Multiplicity.IsSingle))
				{
					linked = (Elrevia.Eco.Cache.Locator)featureValue;
					AddToEnclosure(ref Options, Handler, linked);
				}
				else
				{
					foreach (object FORENUM in (IEnumerable)((IList)featureValue))
					{
						linked = FORENUM as Elrevia.Eco.Cache.Locator;
						AddToEnclosure(ref Options, Handler, linked);
					}
				}
			}
		}
		/// <summary>
		/// Skips null, duplicate and already fully loaded locators.
		/// </summary>
		private static void AddToFetchList(TBoldSystemPersistenceHandler Handler, ref FetchListHolder Holder, Elrevia.Eco.Cache.Locator loc)
		{
			if (((loc != null) && !Holder.FetchList.Contains((object)loc) && Handler.ObjectNeedsDefaultFetch(loc)))
			{
				Holder.FetchList.Add((object)loc);
			}
		}
		/// <summary>
		/// Reports each persistent member stored in the object that is loaded; Invalid members are
		/// skipped.
		/// </summary>
		private static void NotifyAllMembersChanged(TBoldSystemPersistenceHandler Handler, Elrevia.Eco.Cache.Locator loc, Elrevia.Eco.UmlRt.IClass UpdatedClass)
		{
			Elrevia.Eco.UmlRt.IStructuralFeature feature;
			foreach (object FORENUM in (IEnumerable)UpdatedClass.EcoClass.AllStructuralFeatures)
			{
				feature = FORENUM as IStructuralFeature;
				if ((feature.EcoStructuralFeature.IsStoredInObject && feature.EcoStructuralFeature.Persistent && (Handler.Cache.GetMemberPersistenceState(loc, feature) != PersistenceState.Invalid)))
				{
					Handler.ChangeHandler.AddMemberChanged(loc, feature);
				}
			}
		}
		/// <summary>
		/// For each modified persistent member, the current value becomes the fetched value when it
		/// is stored in the object, and the member becomes Current. With isNew true, DbAssign
		/// members are made Invalid, so the value assigned by the database is fetched on next
		/// access.
		/// </summary>
		private static void ResetMemberStates(TBoldSystemPersistenceHandler Handler, Elrevia.Eco.Cache.Locator loc, System.Boolean isNew)
		{
			#region Local Declarations
			Elrevia.Eco.UmlRt.IStructuralFeature feature;
			Elrevia.Eco.UmlRt.IClass LocClass;
			#endregion Local Declarations

			LocClass = Handler.Cache.GetUmlClass(loc);
			foreach (object FORENUM in (IEnumerable)LocClass.EcoClass.AllStructuralFeatures)
			{
				feature = FORENUM as IStructuralFeature;
				if ((feature.EcoStructuralFeature.Persistent && (Handler.Cache.GetMemberPersistenceState(loc, feature) == PersistenceState.Modified)))
				{
					if ((feature.EcoStructuralFeature.IsStoredInObject))
					{
						Handler.Cache.SetFetchedValue(loc, feature, (object)Handler.Cache.GetCurrentValue(loc, feature));
					}
					Handler.Cache.SetMemberPersistenceState(loc, feature, PersistenceState.Current);
				}
				if ((isNew && (feature.EcoStructuralFeature.SaveAction == Elrevia.Eco.UmlRt.SaveAction.DbAssign)))
				{
					Handler.Cache.SetMemberPersistenceState(loc, feature, PersistenceState.Invalid);
				}
			}
		}
		/// <summary>
		/// Leaves Current, Modified and other loaded states unchanged; only an Invalid member is
		/// moved to Current.
		/// </summary>
		private static void ClearPendingMember(ref LocatorHolder Holder, TBoldSystemPersistenceHandler Handler, Elrevia.Eco.UmlRt.IStructuralFeature StructuralFeature)
		{
			if ((Handler.Cache.GetMemberPersistenceState(Holder.CacheLocator, StructuralFeature) == PersistenceState.Invalid))
			{
				Handler.Cache.SetMemberPersistenceState(Holder.CacheLocator, StructuralFeature, PersistenceState.Current);
			}
		}
	}
}
