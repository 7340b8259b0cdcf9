namespace Elrevia.Eco.Internal
{
	using System.Collections;
	using Elrevia.Eco.Cache;
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// One object's values as a value space (an undo block) records them apart from the cache:
	/// the object's existence and persistence state and, by member index, the members recorded so
	/// far; a member not recorded is null.
	/// </summary>
	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldFreeStandingValues")]
	public class TBoldFreeStandingObjectContents
	{
		private readonly Locator fObjectId;
		private readonly ArrayList fMembers = new ArrayList();

		public ExistenceState BoldExistenceState;
		public PersistenceState BoldPersistenceState;

		public TBoldFreeStandingObjectContents(Locator ObjectId)
		{
			fObjectId = ObjectId;
		}

		public Locator ObjectId
		{
			get { return fObjectId; }
		}

		public int MemberCount
		{
			get { return fMembers.Count; }
		}

		public TBoldFreeStandingMember this[int Index]
		{
			get { return (TBoldFreeStandingMember)fMembers[Index]; }
		}

		/// <summary>The member at Index, made empty first if it is not recorded yet.</summary>
		public TBoldFreeStandingMember EnsureMemberByType(int Index)
		{
			while (fMembers.Count <= Index)
			{
				fMembers.Add(null);
			}
			if (fMembers[Index] == null)
			{
				fMembers[Index] = new TBoldFreeStandingMember();
			}
			return (TBoldFreeStandingMember)fMembers[Index];
		}

		/// <summary>
		/// Takes the object's states from the cache; with WithMembers also the current value of each
		/// member stored in the object (with OnlyModified only those modified since they were read).
		/// </summary>
		public void ApplyCacheObjectContents(ICache cache, Locator locator, bool WithMembers, bool OnlyModified)
		{
			BoldExistenceState = cache.GetExistenceState(locator);
			BoldPersistenceState = cache.GetPersistenceState(locator);
			if (WithMembers)
			{
				IStructuralFeatureCollection features = cache.GetUmlClass(locator).EcoClass.AllStructuralFeatures;
				for (int i = 0; i < features.Count; i++)
				{
					IStructuralFeature feature = features[i];
					PersistenceState state = cache.GetMemberPersistenceState(locator, feature);
					if (feature.EcoStructuralFeature.IsStoredInObject && (!OnlyModified || state == PersistenceState.Modified))
					{
						TBoldFreeStandingMember member = EnsureMemberByType(i);
						member.Contents = cache.GetCurrentValue(locator, feature);
						member.BoldPersistenceState = state;
					}
				}
			}
		}
	}

	/// <summary>One recorded member value and its persistence state.</summary>
	[Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldFreeStandingValues")]
	public class TBoldFreeStandingMember
	{
		public object Contents;
		public PersistenceState BoldPersistenceState;

		public void AssignContent(TBoldFreeStandingMember Source)
		{
			Contents = Source.Contents;
			BoldPersistenceState = Source.BoldPersistenceState;
		}
	}
}
