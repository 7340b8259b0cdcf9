using System;
using System.Collections;
using Elrevia.Eco.Cache;
using Elrevia.Eco.Internal.CoreGate;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
	/// <summary>
	/// The cache: holds each object's members in the contents array of its locator, laid out by the
	/// ClassCachePolicy of its class, with the object's and each member's existence and persistence
	/// state. This part holds the member level that the class and member policies call; the
	/// ICache side (IDefaultCacheImpl, loaded by name through 003's CoreGate) builds on it.
	/// </summary>
	public partial class CacheImpl
	{
		private readonly IEcoTypeSystem fTypeSystem;
		/// <summary>IClass to its ClassCachePolicy.</summary>
		private readonly Hashtable fClassPolicies = new Hashtable();
		/// <summary>Locator to the ClassCachePolicy of its object's class.</summary>
		private readonly Hashtable fLocatorPolicies = new Hashtable();
		/// <summary>The persistent objects that have been reported dirty.</summary>
		private readonly Hashtable fDirtyObjects = new Hashtable();

		public CacheImpl(IEcoTypeSystem typeSystem)
		{
			fTypeSystem = typeSystem;
			foreach (IClass class_ in typeSystem.AllClasses)
				fClassPolicies[class_] = new ClassCachePolicy(class_, this);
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

		public bool IsDirty(IDefaultCacheLocatorInternal Locator)
		{
			return GetClassPolicy(Locator).GetDirty(GetObjectContents(Locator));
		}

		/// <summary>Raised with the locator and member after a member's current value changed.</summary>
		public event Action<IDefaultCacheLocatorInternal, IStructuralFeature> MemberValueChanged;
		/// <summary>Raised when an object turns dirty or may have turned clean.</summary>
		public event Action<IDefaultCacheLocatorInternal> ObjectDirtyChanged;
		public event Action<IDefaultCacheLocatorInternal> ObjectExistenceChanged;

		public void MemberChanged(IDefaultCacheLocatorInternal Locator, IStructuralFeature Member)
		{
			if (MemberValueChanged != null)
				MemberValueChanged(Locator, Member);
		}

		public void MarkObjectDirty(IDefaultCacheLocatorInternal Locator)
		{
			if (!fDirtyObjects.ContainsKey(Locator))
			{
				fDirtyObjects[Locator] = Locator;
				if (ObjectDirtyChanged != null)
					ObjectDirtyChanged(Locator);
			}
		}

		public void MarkObjectPossiblyCleaner(IDefaultCacheLocatorInternal Locator)
		{
			if (fDirtyObjects.ContainsKey(Locator) && !IsDirty(Locator))
			{
				fDirtyObjects.Remove(Locator);
				if (ObjectDirtyChanged != null)
					ObjectDirtyChanged(Locator);
			}
		}

		public void ExistenceChanged(IDefaultCacheLocatorInternal Locator)
		{
			if (ObjectExistenceChanged != null)
				ObjectExistenceChanged(Locator);
		}
	}
}
