using System;
using System.Collections;
using Elrevia.Eco.Cache;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.Internal.CoreGate;
using Elrevia.Eco.UmlRt;
using ExistenceState = Elrevia.Eco.Cache.ExistenceState;

namespace Elrevia.Eco.Internal
{
	/// <summary>
	/// The cache: holds each object's members in the contents array of its locator, laid out by the
	/// ClassCachePolicy of its class, with the object's and each member's existence and persistence
	/// state. The member level is what the class and member policies call; the ICache side
	/// (IDefaultCacheImpl, loaded by name through 003's CoreGate) is what the front side, undo and
	/// persistence handler call, with the locators the LocatorFactory makes.
	/// </summary>
	public partial class CacheImpl : IDefaultCacheImpl
	{
		private readonly IEcoTypeSystem fTypeSystem;
		/// <summary>IClass to its ClassCachePolicy.</summary>
		private readonly Hashtable fClassPolicies = new Hashtable();
		/// <summary>Locator to the ClassCachePolicy of its object's class.</summary>
		private readonly Hashtable fLocatorPolicies = new Hashtable();
		/// <summary>The persistent objects that have been reported dirty.</summary>
		private readonly Hashtable fDirtyObjects = new Hashtable();

		/// <summary>The class id of an object id (the class's InternalIndex) to its IClass.</summary>
		private readonly Hashtable fClassesById = new Hashtable();
		/// <summary>The locators in the order they came into the cache.</summary>
		private readonly ArrayList fLocators = new ArrayList();
		private readonly Hashtable fLocatorsById = new Hashtable();
		private AbstractDefaultCacheLocatorFactory fLocatorFactory;
		private bool fPersistent;

		public CacheImpl(IEcoTypeSystem typeSystem)
		{
			fTypeSystem = typeSystem;
			foreach (IClass class_ in typeSystem.AllClasses)
			{
				fClassPolicies[class_] = new ClassCachePolicy(class_, this);
				fClassesById[class_.EcoClass.InternalIndex] = class_;
			}
			// Member policies refer to other classes' member policies, so they are joined once all exist.
			foreach (ClassCachePolicy policy in fClassPolicies.Values)
				policy.Pass2();
		}

		public ClassCachePolicy GetClassPolicy(IClass class_)
		{
			return (ClassCachePolicy)fClassPolicies[class_];
		}

		public ClassCachePolicy GetClassPolicy(IDefaultCacheLocatorInternal Locator)
		{
			return (ClassCachePolicy)fLocatorPolicies[Locator];
		}

		/// <summary>Gives the locator the empty contents of an object of class_.</summary>
		public object[] CreateContents(IDefaultCacheLocatorInternal Locator, IClass class_, bool IsNew, bool Persistent)
		{
			ClassCachePolicy policy = GetClassPolicy(class_);
			fLocatorPolicies[Locator] = policy;
			return policy.CreateContent(Locator, IsNew, Persistent);
		}

		public object[] GetObjectContents(IDefaultCacheLocatorInternal Locator)
		{
			return Locator.Contents;
		}

		/// <summary>Null for a derived member.</summary>
		public MemberCachePolicy GetMemberPolicy(IStructuralFeature Member)
		{
			return GetClassPolicy((IClass)((IFeature)Member).Owner).GetMemberPolicy(Member);
		}

		public PersistenceState GetMemberPersistenceState(IDefaultCacheLocatorInternal Locator, IStructuralFeature Member)
		{
			return GetMemberPolicy(Member).GetPersistenceState(GetObjectContents(Locator));
		}

		/// <summary>A member has a fetched value unless it is still to be read or never read.</summary>
		public bool GetMemberHasFetchedValue(IDefaultCacheLocatorInternal Locator, IStructuralFeature Member)
		{
			PersistenceState state = GetMemberPersistenceState(Locator, Member);
			return state == PersistenceState.Current || state == PersistenceState.Modified;
		}

		public object GetFetchedValue(IDefaultCacheLocatorInternal Locator, IStructuralFeature Member)
		{
			return GetMemberPolicy(Member).GetFetchedValue(Locator);
		}

		public object GetCurrentValue(IDefaultCacheLocatorInternal Locator, IStructuralFeature Member)
		{
			return GetMemberPolicy(Member).GetCurrentValue_cache(Locator);
		}

		public void SetCurrentValue(IDefaultCacheLocatorInternal Locator, IStructuralFeature Member, object value)
		{
			GetMemberPolicy(Member).SetCurrentValue_cache(Locator, value);
		}

		public void MemberChanged(IDefaultCacheLocatorInternal Locator, IStructuralFeature Member)
		{
			if (ValueChanged != null)
				ValueChanged((Locator)Locator, Member);
		}

		public void MarkObjectDirty(IDefaultCacheLocatorInternal Locator)
		{
			if (!fDirtyObjects.ContainsKey(Locator))
			{
				fDirtyObjects[Locator] = Locator;
				SendLocatorEvent(DirtyChanged, Locator);
			}
		}

		public void MarkObjectPossiblyCleaner(IDefaultCacheLocatorInternal Locator)
		{
			if (fDirtyObjects.ContainsKey(Locator) && !IsDirty((Locator)Locator))
			{
				fDirtyObjects.Remove(Locator);
				SendLocatorEvent(DirtyChanged, Locator);
			}
		}

		public void ExistenceChanged(IDefaultCacheLocatorInternal Locator)
		{
			SendLocatorEvent(fExistenceChanged, Locator);
		}

		private void SendLocatorEvent(LocatorEventHandler handler, IDefaultCacheLocatorInternal Locator)
		{
			if (handler != null)
				handler(this, new LocatorEventArgs((Locator)Locator));
		}

		public event ValueChangedDelegate ValueChanged;
		public event LocatorEventHandler LocatorAdded;
		public event LocatorEventHandler DirtyChanged;
		public event CanDestroyDelegate CanDestroy;
		private LocatorEventHandler fExistenceChanged;
		event LocatorEventHandler ICache.ExistenceChanged
		{
			add { fExistenceChanged += value; }
			remove { fExistenceChanged -= value; }
		}

		public void Activate()
		{
		}

		/// <summary>The objects go with the ecospace that held them.</summary>
		public void Deactivate()
		{
			foreach (IDefaultCacheLocatorInternal loc in fLocators)
				loc.Contents = null;
			fLocators.Clear();
			fLocatorsById.Clear();
			fLocatorPolicies.Clear();
			fDirtyObjects.Clear();
		}

		/// <summary>Whether objects of persistent classes are stored (an ecospace with a persistence mapper).</summary>
		public bool Persistent
		{
			get { return fPersistent; }
			set { fPersistent = value; }
		}

		public AbstractDefaultCacheLocatorFactory LocatorFactory
		{
			get { return fLocatorFactory; }
			set { fLocatorFactory = value; }
		}

		private static IDefaultCacheLocatorInternal Internal(Locator locator)
		{
			return (IDefaultCacheLocatorInternal)locator;
		}

		/// <summary>A new locator holding a new object of class_ (IsNew) or a known object not read yet.</summary>
		private Locator AddLocator(ObjectId id, IClass class_, bool IsNew)
		{
			IDefaultCacheLocatorInternal loc = fLocatorFactory.CreateLocator();
			loc.ObjectId = id;
			CreateContents(loc, class_, IsNew, fPersistent);
			fLocators.Add(loc);
			fLocatorsById[id] = loc;
			if (LocatorAdded != null)
				LocatorAdded(this, new LocatorEventArgs((Locator)loc));
			return (Locator)loc;
		}

		public Locator[] GetAllLocators()
		{
			Locator[] result = new Locator[fLocators.Count];
			fLocators.CopyTo(result);
			return result;
		}

		public void ApplyTranslationList(IdTranslationList idTranslationList)
		{
			for (int i = 0; i < idTranslationList.Count; i++)
			{
				Locator loc = GetLocatorById(idTranslationList.OldIds[i]);
				if (loc != null)
					SetObjectId(loc, idTranslationList.NewIds[i]);
			}
		}

		public void SetObjectId(Locator locator, ObjectId newId)
		{
			IDefaultCacheLocatorInternal loc = Internal(locator);
			if (loc.ObjectId != null)
				fLocatorsById.Remove(loc.ObjectId);
			loc.ObjectId = newId;
			// A deleted object's id translates to none.
			if (newId != null)
				fLocatorsById[newId] = loc;
		}

		public Locator GetEnsuredLocatorById(ObjectId objectId)
		{
			Locator result = GetLocatorById(objectId);
			if (result == null)
				result = AddLocator(objectId, (IClass)fClassesById[objectId.ClassId], false);
			return result;
		}

		public Locator GetLocatorById(ObjectId objectId)
		{
			return (Locator)fLocatorsById[objectId];
		}

		public ObjectId GetIdByLocator(Locator locator)
		{
			return Internal(locator).ObjectId;
		}

		/// <summary>The new object gets an id of its own until the persistence mapper gives it a key.</summary>
		public Locator CreateNewObject(IClass class_)
		{
			return AddLocator(new InternalId(class_.EcoClass.InternalIndex), class_, true);
		}

		/// <summary>A CanDestroy handler that answers false keeps the object in the cache.</summary>
		public void DestroyObject(Locator locator)
		{
			if (CanDestroy != null)
			{
				CanDestroyResult result = new CanDestroyResult();
				CanDestroy(locator, result);
				if (!result.Result)
					return;
			}
			IDefaultCacheLocatorInternal loc = Internal(locator);
			fLocators.Remove(loc);
			if (loc.ObjectId != null)
				fLocatorsById.Remove(loc.ObjectId);
			fLocatorPolicies.Remove(loc);
			fDirtyObjects.Remove(loc);
			loc.Contents = null;
		}

		public IClass GetUmlClass(Locator locator)
		{
			return GetClassPolicy(Internal(locator)).UmlClass;
		}

		public void SetExistenceState(Locator locator, ExistenceState value)
		{
			IDefaultCacheLocatorInternal loc = Internal(locator);
			GetClassPolicy(loc).SetExistenceState(loc.Contents, loc, value);
		}

		/// <summary>An object destroyed in the cache (its contents gone) no longer exists.</summary>
		public ExistenceState GetExistenceState(Locator locator)
		{
			IDefaultCacheLocatorInternal loc = Internal(locator);
			if (loc.Contents == null)
				return ExistenceState.Deleted;
			return GetClassPolicy(loc).GetExistenceState(loc.Contents);
		}

		public void SetPersistenceState(Locator locator, PersistenceState value)
		{
			IDefaultCacheLocatorInternal loc = Internal(locator);
			GetClassPolicy(loc).SetPersistenceState(loc.Contents, loc, value);
		}

		public PersistenceState GetPersistenceState(Locator locator)
		{
			IDefaultCacheLocatorInternal loc = Internal(locator);
			return GetClassPolicy(loc).GetPersistenceState(loc.Contents);
		}

		public bool IsPersistent(Locator locator)
		{
			IDefaultCacheLocatorInternal loc = Internal(locator);
			return GetClassPolicy(loc).GetPersistent(loc.Contents);
		}

		public bool IsDirty(Locator locator)
		{
			IDefaultCacheLocatorInternal loc = Internal(locator);
			return GetClassPolicy(loc).GetDirty(loc.Contents);
		}

		public bool Contains(Locator locator)
		{
			return fLocatorPolicies.ContainsKey(locator);
		}

		public int GetTimestamp(Locator locator)
		{
			IDefaultCacheLocatorInternal loc = Internal(locator);
			return GetClassPolicy(loc).GetVersion(loc.Contents);
		}

		public void SetTimestamp(Locator locator, int value)
		{
			IDefaultCacheLocatorInternal loc = Internal(locator);
			GetClassPolicy(loc).SetVersion(loc.Contents, value);
		}

		private TBoldAbstractObjectReferenceController GetReferenceController(IStructuralFeature structuralFeature)
		{
			return (TBoldAbstractObjectReferenceController)GetMemberPolicy(structuralFeature);
		}

		/// <summary>The opposite ordered list is resorted when it is next read.</summary>
		public void SetCurrentOrderNo(Locator locator, IStructuralFeature structuralFeature, int orderNo)
		{
			TBoldAbstractObjectReferenceController controller = GetReferenceController(structuralFeature);
			controller.SetOrderNo(Internal(locator), orderNo);
			controller.SetOrderNo_cache(orderNo, Internal(locator));
			TBoldMainMultiLinkController opposite = controller.MainOppositeEndController as TBoldMainMultiLinkController;
			IDefaultCacheLocatorInternal target = controller.GetContentsAsLocator(Internal(locator));
			if (opposite != null && target != null)
				opposite.MarkPossiblyOutOfOrder(target);
		}

		public void SetCurrentAndFetchedOrderNo(Locator locator, IStructuralFeature structuralFeature, int orderNo)
		{
			SetCurrentOrderNo(locator, structuralFeature, orderNo);
			TBoldAbstractObjectReferenceController controller = GetReferenceController(structuralFeature);
			object[] contents = Internal(locator).Contents;
			// Without a kept old value the fetched value is the current one.
			if (controller.GetMemberSlots() == 2 && controller.HasOldMemberContent(contents))
				controller.SetOrderNo(controller.GetEnsuredOldValues(contents), orderNo);
		}

		public int GetCurrentOrderNo(Locator locator, IStructuralFeature structuralFeature)
		{
			return GetReferenceController(structuralFeature).GetOrderNo(Internal(locator));
		}

		public int GetFetchedOrderNo(Locator locator, IStructuralFeature structuralFeature)
		{
			return GetReferenceController(structuralFeature).GetFetchedOrderNo(Internal(locator));
		}

		public PersistenceState GetMemberPersistenceState(Locator locator, IStructuralFeature structuralFeature)
		{
			return GetMemberPersistenceState(Internal(locator), structuralFeature);
		}

		public void SetMemberPersistenceState(Locator locator, IStructuralFeature structuralFeature, PersistenceState value)
		{
			GetMemberPolicy(structuralFeature).SetPersistenceState(Internal(locator), value);
		}

		public object GetCurrentValue(Locator locator, IStructuralFeature structuralFeature)
		{
			return GetCurrentValue(Internal(locator), structuralFeature);
		}

		public void SetCurrentValue(Locator locator, IStructuralFeature structuralFeature, object value)
		{
			SetCurrentValue(Internal(locator), structuralFeature, value);
		}

		public object GetFetchedValue(Locator locator, IStructuralFeature structuralFeature)
		{
			return GetFetchedValue(Internal(locator), structuralFeature);
		}

		public bool GetMemberHasFetchedValue(Locator locator, IStructuralFeature structuralFeature)
		{
			return GetMemberHasFetchedValue(Internal(locator), structuralFeature);
		}

		public void SetFetchedValue(Locator locator, IStructuralFeature structuralFeature, object value)
		{
			GetMemberPolicy(structuralFeature).SetFetchedValue(Internal(locator), value);
		}

		public void SetCurrentAndFetchedValue(Locator locator, IStructuralFeature structuralFeature, object value)
		{
			GetMemberPolicy(structuralFeature).SetCurrentAndFetchedValue(value, Internal(locator));
		}
	}
}
