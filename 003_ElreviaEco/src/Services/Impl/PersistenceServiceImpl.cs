using System.Collections;
using Elrevia.Eco.Cache;
using Elrevia.Eco.Framework;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Services.Impl
{
	/// <summary>
	/// The persistence service of an ecospace: it turns objects into cache locators and hands them
	/// to the persistence handler, and hands out the changes the handler reported to the change
	/// handler.
	/// </summary>
	public sealed class PersistenceServiceImpl : EcoSpacePartWithTypeSystem, IPersistenceService
	{
		public PersistenceServiceImpl(IEcoTypeSystem typeSystem) : base(typeSystem)
		{
		}

		private IObjectRepresentationProvider m_ObjectRepresentationProvider;
		private ICache m_Cache;
		private IPersistenceHandler m_PersistenceHandler;
		private IChangeHandler m_ChangeHandler;

		public IObjectRepresentationProvider ObjectRepresentationProvider
		{
			get { return m_ObjectRepresentationProvider; }
			set { m_ObjectRepresentationProvider = value; }
		}

		public ICache Cache
		{
			get { return m_Cache; }
			set { m_Cache = value; }
		}

		public IPersistenceHandler PersistenceHandler
		{
			get { return m_PersistenceHandler; }
			set { m_PersistenceHandler = value; }
		}

		public IChangeHandler ChangeHandler
		{
			get { return m_ChangeHandler; }
			set { m_ChangeHandler = value; }
		}

		protected override void DoActivate()
		{
			EnsurePropertySet(Cache, "Cache");
			EnsurePropertySet(ObjectRepresentationProvider, "ObjectRepresentationProvider");
			EnsurePropertySet(PersistenceHandler, "PersistenceHandler");
			EnsurePropertySet(ChangeHandler, "ChangeHandler");
		}

		private Locator[] Locators(IObjectList list)
		{
			return ObjectRepresentationProvider.IObjectListToLocatorArray(list);
		}

		public void UpdateDatabaseWithList(IObjectList list)
		{
			EnsureActive();
			PersistenceHandler.UpdateDatabaseWithList(Locators(list));
		}

		public void UpdateDatabase(IObjectInstance obj)
		{
			UpdateDatabaseWithList(obj.GetAsList());
		}

		public bool SupportsSync
		{
			get { return PersistenceHandler.SupportsSync; }
		}

		public bool IsPersistent
		{
			get { return PersistenceHandler.IsPersistent; }
		}

		/// <summary>
		/// Forgets what was read of every stored object that has no unsaved change, so it is read
		/// again; with fetchValues it is read at once.
		/// </summary>
		public void Refresh(bool fetchValues)
		{
			EnsureActive();
			ArrayList unloaded = UnloadLocators(Cache.GetAllLocators());
			if (fetchValues && unloaded.Count > 0)
				PersistenceHandler.Fetch((Locator[])unloaded.ToArray(typeof(Locator)));
		}

		public void RetrieveChanges()
		{
			EnsureActive();
			PersistenceHandler.RetrieveChanges();
		}

		public IChange[] GetChanges()
		{
			EnsureActive();
			return ChangeHandler.GetChanges();
		}

		public void ApplyAllChanges()
		{
			EnsureActive();
			ChangeHandler.ApplyAll();
		}

		public IObjectList GetAllWithCondition(AbstractCondition condition)
		{
			return GetAllWithCondition(condition, -1, 0);
		}

		public IObjectList GetAllWithCondition(AbstractCondition condition, int maxAnswers, int offset)
		{
			EnsureActive();
			ArrayList locators = PersistenceHandler.GetAllWithCondition(condition, maxAnswers, offset);
			// The list is of the class the condition names (an OCL condition names its result's element class).
			IClass umlClass = condition.ClassId >= 0 ? TypeSystem.AllClasses[condition.ClassId] : null;
			return ObjectRepresentationProvider.LocatorCollectionToIObjectList(locators, umlClass);
		}

		public void EnsureEnclosure(IObjectList list)
		{
			EnsureActive();
			PersistenceHandler.EnsureEnclosure(new ArrayList(Locators(list)), false);
		}

		public void Unload(IObjectList objects)
		{
			EnsureActive();
			UnloadLocators(Locators(objects));
		}

		public void Unload(IObject obj)
		{
			Unload(obj.GetAsList());
		}

		/// <summary>
		/// Marks the stored members of each stored object without unsaved changes as unread, so
		/// the next access fetches them; gives the locators it unloaded.
		/// </summary>
		internal ArrayList UnloadLocators(ICollection locators)
		{
			ArrayList result = new ArrayList();
			foreach (Locator l in locators)
			{
				if (l == null || !Cache.IsPersistent(l) || Cache.IsDirty(l)
					|| Cache.GetPersistenceState(l) == PersistenceState.Invalid)
					continue;
				foreach (IStructuralFeature f in Cache.GetUmlClass(l).EcoClass.AllStructuralFeatures)
					if (f.EcoStructuralFeature.Persistent)
						Cache.SetMemberPersistenceState(l, f, PersistenceState.Invalid);
				Cache.SetPersistenceState(l, PersistenceState.Invalid);
				result.Add(l);
			}
			return result;
		}

		public void EnsureRange(IObjectList objects, int fromIndex, int toIndex)
		{
			EnsureActive();
			Locator[] all = Locators(objects);
			if (toIndex >= all.Length)
				toIndex = all.Length - 1;
			if (fromIndex < 0)
				fromIndex = 0;
			if (toIndex < fromIndex)
				return;
			Locator[] range = new Locator[toIndex - fromIndex + 1];
			System.Array.Copy(all, fromIndex, range, 0, range.Length);
			PersistenceHandler.Fetch(range);
		}

		public void EnsureRelatedObjects(IObjectList objects, string memberName)
		{
			EnsureActive();
			PersistenceHandler.FetchLinksWithObjects(Locators(objects), memberName);
		}
	}
}
