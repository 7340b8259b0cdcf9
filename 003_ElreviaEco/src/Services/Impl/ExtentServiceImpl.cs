using System;
using System.Collections;
using Elrevia.Eco.Cache;
using Elrevia.Eco.Framework;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Subscription;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Services.Impl
{
	/// <summary>
	/// The extent service of an ecospace: the objects of a class (subclasses included), those in
	/// the cache or, where the class is stored, all of them; and news of objects that come into
	/// existence or leave it.
	/// </summary>
	public sealed class ExtentServiceImpl : EcoSpacePartWithTypeSystem, IExtentService
	{
		private IObjectRepresentationProvider m_ObjectRepresentationProvider;
		private ICache m_Cache;
		private IPersistenceHandler m_PersistenceHandler;
		private PersistenceServiceImpl m_PersistenceService;
		private QualifiedPublisher m_Added;
		private QualifiedPublisher m_Removed;

		public ExtentServiceImpl(IEcoTypeSystem typeSystem) : base(typeSystem)
		{
		}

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

		/// <summary>
		/// Unloads the objects of a class.
		/// </summary>
		public PersistenceServiceImpl PersistenceService
		{
			get { return m_PersistenceService; }
			set { m_PersistenceService = value; }
		}

		protected override void DoActivate()
		{
			EnsurePropertySet(Cache, "Cache");
			EnsurePropertySet(ObjectRepresentationProvider, "ObjectRepresentationProvider");
			EnsurePropertySet(PersistenceHandler, "PersistenceHandler");
			m_Added = new QualifiedPublisher();
			m_Removed = new QualifiedPublisher();
			Cache.ExistenceChanged += new LocatorEventHandler(HandleExistenceChanged);
		}

		protected override void DoDeactivate()
		{
			Cache.ExistenceChanged -= new LocatorEventHandler(HandleExistenceChanged);
			m_Added = null;
			m_Removed = null;
		}

		private IClass ClassOf(Type t)
		{
			IClass result = TypeSystem.GetClassByType(t);
			if (result == null)
				throw new ArgumentException(t.FullName, "t");
			return result;
		}

		private IClass ClassOf(string className)
		{
			IClass result = TypeSystem.GetClassifierByName(className) as IClass;
			if (result == null)
				throw new ArgumentException(className, "className");
			return result;
		}

		private ArrayList LoadedLocators(IClass c)
		{
			ArrayList result = new ArrayList();
			foreach (Locator l in Cache.GetAllLocators())
				if (Cache.GetExistenceState(l) == ExistenceState.Existing
					&& Cache.GetUmlClass(l).EcoClassifier.ConformsTo(c))
					result.Add(l);
			return result;
		}

		public IObjectList AllLoadedInstances(IClass c)
		{
			EnsureActive();
			return ObjectRepresentationProvider.LocatorCollectionToIObjectList(LoadedLocators(c), c);
		}

		public IObjectList AllLoadedInstances(Type t)
		{
			return AllLoadedInstances(ClassOf(t));
		}

		public IObjectList AllLoadedInstances(string className)
		{
			return AllLoadedInstances(ClassOf(className));
		}

		/// <summary>
		/// The stored objects of a stored class, as the persistence handler finds them, and the
		/// new ones not yet saved; in an ecospace without storage, those in the cache.
		/// </summary>
		public IObjectList AllInstances(IClass c)
		{
			EnsureActive();
			ArrayList loaded = LoadedLocators(c);
			if (!PersistenceHandler.IsPersistent || !c.EcoClass.Persistent)
				return Follow(ObjectRepresentationProvider.LocatorCollectionToIObjectList(loaded, c), c);
			ArrayList result = PersistenceHandler.GetAllWithCondition(
				new AllInstancesCondition(c.EcoClass.InternalIndex), -1, 0);
			foreach (Locator l in loaded)
				if (!Cache.IsPersistent(l) && !result.Contains(l))
					result.Add(l);
			return Follow(ObjectRepresentationProvider.LocatorCollectionToIObjectList(result, c), c);
		}

		/// <summary>
		/// The list follows the objects of the class that come into existence or leave it.
		/// </summary>
		private IObjectList Follow(IObjectList list, IClass c)
		{
			m_Added.AddSubscription(c, new ExtentFollower(list, true));
			m_Removed.AddSubscription(c, new ExtentFollower(list, false));
			return list;
		}

		public IObjectList AllInstances(Type t)
		{
			return AllInstances(ClassOf(t));
		}

		public IObjectList AllInstances(string className)
		{
			return AllInstances(ClassOf(className));
		}

		public void SubscribeToObjectAdded(ISubscriber subscriber, IClass c)
		{
			EnsureActive();
			m_Added.AddSubscription(c, subscriber);
		}

		public void SubscribeToObjectAdded(ISubscriber subscriber, Type t)
		{
			SubscribeToObjectAdded(subscriber, ClassOf(t));
		}

		public void SubscribeToObjectAdded(ISubscriber subscriber, string className)
		{
			SubscribeToObjectAdded(subscriber, ClassOf(className));
		}

		public void SubscribeToObjectRemoved(ISubscriber subscriber, IClass c)
		{
			EnsureActive();
			m_Removed.AddSubscription(c, subscriber);
		}

		public void SubscribeToObjectRemoved(ISubscriber subscriber, Type t)
		{
			SubscribeToObjectRemoved(subscriber, ClassOf(t));
		}

		public void SubscribeToObjectRemoved(ISubscriber subscriber, string className)
		{
			SubscribeToObjectRemoved(subscriber, ClassOf(className));
		}

		public void Unload(IClass c)
		{
			EnsureActive();
			m_PersistenceService.UnloadLocators(LoadedLocators(c));
		}

		/// <summary>
		/// An object that comes into existence is news to the subscribers of its class and of each
		/// superclass; one that stops existing, likewise.
		/// </summary>
		private void HandleExistenceChanged(object sender, LocatorEventArgs args)
		{
			QualifiedPublisher publisher =
				Cache.GetExistenceState(args.Locator) == ExistenceState.Existing ? m_Added : m_Removed;
			EventArgs e = new ElementChangedEventArgs(ObjectRepresentationProvider.IObjectForLocator(args.Locator));
			for (IClass c = Cache.GetUmlClass(args.Locator); c != null; c = c.EcoClass.SuperClass)
				publisher.Send(c, this, e);
		}
	}
}
