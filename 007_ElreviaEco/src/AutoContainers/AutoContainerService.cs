/*
 * Turns a model element into a UI container for it. Factories are kept in a list and tried
 * newest-first, so a factory added later overrides an earlier one for the same classifier; the
 * constructor adds the list factory last, so it is checked first. CreateContainer always builds a
 * new container. RetrieveContainer may instead return a cached one from two hashtables, keyed by
 * element or by its UML type, depending on the requested reusage. Cached entries are dropped when
 * a Control container is disposed, or when a disposed one is looked up.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.AutoContainers
{
	public class AutoContainerService:IAutoContainerService
	{
		public AutoContainerService ()
		{
			this.AddFactory (new AutoContainerFactory());
			this.AddFactory (new DefaultListContainerFactory());
		}


		// Singleton instance of the AutoContainerService
		static readonly AutoContainerService m_Instance = new AutoContainerService ();
		private  Hashtable m_HashElement = new Hashtable();
		private Hashtable m_HashClass = new Hashtable();
		private ArrayList mapperCollection = new ArrayList ();

		public static IAutoContainerService Instance
		{
			get 
			{
				return m_Instance;
			}
		}

		/// <summary>
		/// Forces read-only when the object's version differs from the current one. For example,
		/// element version 3 with current version 5 gives true whatever the args say, while equal
		/// versions fall back to ForceReadOnly. Elements that are not objects, and spaces without a
		/// version service, also use ForceReadOnly.
		/// </summary>
		private bool HistoricalReadOnly(IObject o, AutoContainerArgs autoContainerArgs)
		{
			if (o == null)
				return autoContainerArgs.ForceReadOnly;            
			IVersionService versionService = (IVersionService)o.ServiceProvider.GetEcoService(typeof(IVersionService));
			if (versionService == null)
				return autoContainerArgs.ForceReadOnly;            
			int elementVersion = versionService.ElementVersion(o);
			int currentVersion = versionService.CurrentVersion;
			if (elementVersion != currentVersion)
				return true;
			else            
				return autoContainerArgs.ForceReadOnly;
		}

        #region IAutoContainerService Members

		public IAutoContainer CreateContainer(IElement element,  AutoContainerArgs autoContainerArgs)
		{
			if (element == null)
				throw new ArgumentNullException("element");
			if (autoContainerArgs == null)
				throw new ArgumentNullException ("autoContainerArgs");

			// This is null when no registered factory matches the element's type, and the caller
			// then gets that null back.
			IAutoContainer container = AutoContainerForClassifier ( element.UmlType );

			if (container != null)
			{
				// Copies the caller's args but replaces the read-only flag with the version-aware
				// value; the original args object is left unchanged.
				AutoContainerArgs args = new AutoContainerArgs (autoContainerArgs.EcoSpace,
					HistoricalReadOnly(element as IObject, autoContainerArgs),
					autoContainerArgs.MemberVisibility,
					autoContainerArgs.ContainerReusage,
					autoContainerArgs.ShowModal);
				container.EcoSpace = args.EcoSpace;
				container.BuildControls (element, args);
				container.HookUpGUI (args.EcoSpace, element);
			}

			return container;
		}

		private void RemoveContainerFromHash(Hashtable ht, object c)
		{
			// We must use a copy of the keys
			ArrayList copy = new ArrayList(ht.Count);
			foreach(object o in ht.Keys)
			{
				copy.Add(o);
			}

			// Now go through the copy
			foreach(object o in copy)
			{
				if (ht[o].Equals(c))
				{
					ht.Remove(o);
				}
			}
		}
		public void OnContainerDisposed(object sender, EventArgs e)
		{
			RemoveContainerFromHash (m_HashElement, sender);
			RemoveContainerFromHash (m_HashClass, sender);
		}

		private void StoreContainer (IAutoContainer container, IElement element)
		{
			// Existing entries are kept, so the first container stored for an element or
			// classifier stays cached until it is disposed.
			if (!m_HashElement.ContainsKey (element))
				m_HashElement.Add (element,container);
			if (!m_HashClass.Contains (element.UmlType))
				m_HashClass.Add (element.UmlType,container);
			// Only Control containers get removed from the tables automatically on disposal; other
			// containers remain.
			if (container is Control)
				((Control)container).Disposed += new EventHandler (OnContainerDisposed);
		}


		static private IAutoContainer RetrieveFromHashtable(Hashtable hashtable, object key)
		{
			// A missing key gives null from the Hashtable indexer. A container that is disposing
			// or already disposed is evicted and also reported as null, so the caller builds a new
			// one.
			IAutoContainer container = (IAutoContainer) hashtable[key];
			if (container is Control)
			{
				if (((Control)container).Disposing || ((Control)container).IsDisposed)
				{
					hashtable.Remove (key);
					container = null;
				}
			}
			return container;
		}

		private IAutoContainer RetrieveContainerForClass ( IClassifier classifier)
		{
			return RetrieveFromHashtable(m_HashClass, classifier);
		}


		private IAutoContainer RetrieveContainerForElement ( IElement element )
		{
			return RetrieveFromHashtable(m_HashElement, element);
		}

		public IAutoContainer RetrieveContainer ( IElement element, AutoContainerArgs autoContainerArgs )
		{
			if (autoContainerArgs == null)
				throw new ArgumentNullException ("autoContainerArgs");
			if (element == null)
				throw new ArgumentNullException ("element");

			IAutoContainer container = null;
			// NeverReuse matches no case and leaves the container null, so a new container is
			// always built for it.
			switch (autoContainerArgs.ContainerReusage)
			{
				case ContainerReusage.ReuseForElement:
					container = RetrieveContainerForElement ( element );
					break;
				case ContainerReusage.ReuseForClass:
					container = RetrieveContainerForClass ( element.UmlType );
					break;
			}


			// A cached container does not get BuildControls or the version read-only check again;
			// it is only hooked up to the new element.
			if (container == null)
			{
				container = CreateContainer ( element, autoContainerArgs );
				if (autoContainerArgs.ContainerReusage != ContainerReusage.NeverReuse)
					StoreContainer (container, element);
			}
			else
				container.HookUpGUI (autoContainerArgs.EcoSpace, element);
			return container;
		}


		public void RegisterContainerForElement ( IAutoContainer container, IElement element)
		{
			// Unlike StoreContainer, this overwrites any existing entry and attaches no Disposed
			// handler, so a disposed container registered here is removed only when a retrieval
			// finds it.
			m_HashElement[element] = container;
		}

        #endregion

		public IAutoContainer CreateContainer(Elrevia.Eco.Handles.EcoSpace ecoSpace, IElement element)
		{
            // Convenience overload with fixed settings: not forced read-only, all members visible,
            // no reuse, not modal.
            return CreateContainer(element, new AutoContainerArgs(ecoSpace, false, AutoContainerMemberVisibility.AllMembers, ContainerReusage.NeverReuse, false));
		}
        #region IAutoContainerFactory Members
		public void AddFactory ( IAutoContainerFactory autoContainerFactory)
		{
			if ( autoContainerFactory == null)
				throw new ArgumentNullException("autoContainerFactory");
			mapperCollection.Add(autoContainerFactory);
		}

		public bool RemoveFactory ( IAutoContainerFactory autoContainerFactory )
		{
			if (autoContainerFactory == null)
				throw new ArgumentNullException("autoContainerFactory");

			IAutoContainerFactory foundFactory = null;
			// Matching is by exact runtime type, not by instance, so any factory of the same class
			// counts. Only the first match in registration order is removed.
			foreach (IAutoContainerFactory factory in mapperCollection) 
			{
				if (factory.GetType() == autoContainerFactory.GetType())
				{
					foundFactory = factory;
					break;
				}
			}
			// When nothing matched, this removes null, which has no effect because AddFactory
			// never stores null.
			mapperCollection.Remove(foundFactory);

			return (foundFactory != null);
		}

		public ArrayList RegisteredFactories()
		{
			// Returns a shallow copy: editing the list does not change the registration, but the
			// factory objects themselves are shared.
			return (ArrayList)mapperCollection.Clone();
		}

		private IAutoContainer AutoContainerForClassifier (IClassifier classifier)
		{
			// Scans from the end, so the most recently added matching factory wins.
			for (int i = mapperCollection.Count - 1; i >= 0; i--)
			{
				if (((IAutoContainerFactory)mapperCollection[i]).Matches(classifier))
					return ((IAutoContainerFactory)mapperCollection[i]).AutoContainer;
			}
			return null;
		}

		#endregion

	}
}
