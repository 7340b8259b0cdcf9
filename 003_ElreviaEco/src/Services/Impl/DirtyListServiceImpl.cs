/*
 * Keeps a lazily updated list of dirty objects for an EcoSpace. The cache's DirtyChanged event
 * only records the affected locator and notifies subscribers at once. The list is brought in line
 * with the cache's dirty flags the next time AllDirtyObjects or HasDirtyObjects is called.
 * Activation builds the list, the publisher and the pending-locator table, then hooks the event;
 * deactivation drops them and unhooks it.
 */
using Elrevia.Eco.Framework;
using Elrevia.Eco.Services;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Interfaces;
using Elrevia.Eco.Subscription;


namespace Elrevia.Eco.Services.Impl
{
	public sealed class DirtyListServiceImpl : EcoSpacePart, IDirtyListService
	{
		private IObjectRepresentationProvider m_ObjectRepresentationProvider = null;
		private Elrevia.Eco.Cache.ICache m_Cache = null;
		private IVariableFactoryService m_VariableFactoryService = null;
		private IObjectList m_DirtyObjects;
		/// <summary>
		/// Locators whose dirty state changed since the last reconciliation. The table is used as a
		/// set, with each locator as both key and value, so repeated changes to one object are
		/// checked only once.
		/// </summary>
		private System.Collections.Hashtable m_UnsureLocators;
		private Elrevia.Eco.Subscription.Publisher m_DirtyChangedPublisher;

		public IObjectRepresentationProvider ObjectRepresentationProvider
		{
			get { return m_ObjectRepresentationProvider; }
			set { m_ObjectRepresentationProvider = value; }
		}

		public Elrevia.Eco.Cache.ICache Cache
		{
			get { return m_Cache;  }
			set  { m_Cache = value; }
		}

		public IVariableFactoryService VariableFactoryService
		{
			get { return m_VariableFactoryService; }
			set
			{
				m_VariableFactoryService = value;
			}
		}

		/// <summary>
		/// Asks the cache whether each pending locator is still dirty, then adds or removes its
		/// object; the Contains checks keep the list free of duplicates. For example, if an object
		/// becomes dirty and is saved before anyone queries, its locator is pending once, IsDirty
		/// returns false, and the object is never added.
		/// </summary>
		private void EnsureDirtyObjects()
		{
			if (m_UnsureLocators.Count == 0)
				return;
			IObject io;
			foreach (Elrevia.Eco.Cache.Locator l in m_UnsureLocators.Keys)
			{
				io = ObjectRepresentationProvider.IObjectForLocator(l);
				if (m_Cache.IsDirty(l))
				{
					if (!m_DirtyObjects.Contains(io))
						m_DirtyObjects.Add(io);
				}
				else
				{
					if (m_DirtyObjects.Contains(io))
						m_DirtyObjects.Remove(io);
				}
			}
			// A fresh table replaces the old one after the loop, because changing the Keys
			// collection inside the foreach would throw.
			m_UnsureLocators = new System.Collections.Hashtable();
		}

		IObjectList IDirtyListService.AllDirtyObjects()
		{
			EnsureActive();
			EnsureDirtyObjects();
			// Callers get CloneValue(true) of the reconciled list rather than the internal list
			// itself.
			return m_DirtyObjects.CloneValue(true) as IObjectList;
		}

		bool Elrevia.Eco.Services.IDirtyListService.HasDirtyObjects()
		{
			EnsureActive();
			EnsureDirtyObjects();
			return m_DirtyObjects.Count > 0;
		}


		void Elrevia.Eco.Services.IDirtyListService.Subscribe(
			Elrevia.Eco.Subscription.ISubscriber subscriber)
		{
			EnsureActive();
			m_DirtyChangedPublisher.AddSubscription(subscriber);
		}

		private void HandleDirtyChange(
			object sender, 
			Elrevia.Eco.Cache.LocatorEventArgs args)
		{
			if (args == null)
				throw new System.ArgumentNullException("args");
			EnsureActive();
			Elrevia.Eco.Cache.Locator l = args.Locator;
			m_UnsureLocators[l] = l;
			// Subscribers hear about the change immediately, even though the list itself is
			// updated only on the next query.
			m_DirtyChangedPublisher.Send(
				this,
				new ElementChangedEventArgs(
				ObjectRepresentationProvider.IObjectForLocator(l)));
		}


		protected override void DoActivate()
		{
			EnsurePropertySet(this.Cache, "Cache");
			EnsurePropertySet(
				ObjectRepresentationProvider, "ObjectRepresentationProvider");
			EnsurePropertySet(VariableFactoryService, "VariableFactoryService");
			m_DirtyObjects =
				VariableFactoryService.CreateUntypedObjectList(false);
			if (m_DirtyObjects == null)
				throw new System.InvalidOperationException(
					InterfacesStringRes.sPropertyNull("m_DirtyObjects"));
			m_DirtyObjects.RemoveDeletedObjects = false;
			m_DirtyChangedPublisher = new Publisher();
			m_UnsureLocators = new System.Collections.Hashtable();
			// The handler is hooked last, after the list, publisher and table it uses have been
			// created.
			this.Cache.DirtyChanged += 
				new Elrevia.Eco.Cache.LocatorEventHandler(this.HandleDirtyChange);

		}

		protected override void DoDeactivate()
		{
			m_DirtyObjects = null;
			m_DirtyChangedPublisher = null;
			m_UnsureLocators = null;
			// A newly constructed delegate still unhooks the handler, because delegates with the
			// same target and method compare equal.
			this.Cache.DirtyChanged -=
				new Elrevia.Eco.Cache.LocatorEventHandler(HandleDirtyChange);
		}


	}
}
