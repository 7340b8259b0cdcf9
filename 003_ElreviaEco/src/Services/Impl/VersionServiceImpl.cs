/*
 * Answers version queries for an EcoSpace. The saved-version range and the mapping between
 * versions and times are delegated to the persistence handler. An element's version is the
 * timestamp of the object id that the cache holds for the object's locator, and an older version
 * of an object is reached through a locator for the same id with another timestamp. Properties are
 * always resolved through their owning object. Every GetChangePointCondition overload ends in one
 * that finds the objects' least common class, checks that it is versioned, resolves member names
 * and builds a ChangePointCondition. Activation requires Cache, ObjectRepresentationProvider and
 * PersistenceHandler to be set.
 */
using Elrevia.Eco.Framework;
using Elrevia.Eco.Services;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Cache;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Handles;

namespace Elrevia.Eco.Services.Impl
{
	public sealed class VersionServiceImpl : EcoSpacePart, IVersionService
	{
		private IObjectRepresentationProvider m_ObjectRepresentationProvider = null;
		private Elrevia.Eco.Cache.ICache m_Cache = null;
		private IPersistenceHandler m_PersistenceHandler = null;
  

		public IObjectRepresentationProvider ObjectRepresentationProvider
		{
			get { return m_ObjectRepresentationProvider; }
			set { m_ObjectRepresentationProvider = value; }
		}

		public Elrevia.Eco.Cache.ICache Cache
		{
			get  { return m_Cache;  }
			set  { m_Cache = value; }
		}

		public IPersistenceHandler PersistenceHandler
		{
			get { return m_PersistenceHandler;  }
			set { m_PersistenceHandler = value; }
		}

		protected override void DoActivate()
		{
			EnsurePropertySet(this.Cache, "Cache");
			EnsurePropertySet(
				ObjectRepresentationProvider, "ObjectRepresentationProvider");
			EnsurePropertySet(
				PersistenceHandler, "PersistenceHandler");
		}

		//
		// Implementation of IVersionService interface
		//

		int IVersionService.MaxSavedVersion
		{
			get { return this.PersistenceHandler.MaxSavedVersion; }
		}


		int IVersionService.CurrentVersion
		{
			// Reported as int.MaxValue, which is above any other int version number.
			get { return int.MaxValue; }
		}


		/// <summary>
		/// A property reports its owner's version, found by recursion; an object reports the
		/// timestamp of its cache id; any other content type gives -1.
		/// </summary>
		public int ElementVersion(IElement element)
		{
			if (element == null)
				throw new System.ArgumentNullException("element");
			if (element.IsProperty)
				return this.ElementVersion((element as IProperty).Owner);
			else
				if (element.ContentType == ContentType.Object)
				return 
					Cache.GetIdByLocator(
					ObjectRepresentationProvider.LocatorForIObject(
					(element as IObject).ObjectInstance)).Timestamp;
			else
				return -1;
		}


		/// <summary>
		/// For a property, the owner is fetched at the requested version and the same structural
		/// feature is read from it. For an object whose id has timestamp 5, asking for version 5
		/// reuses its locator. Asking for version 3 with a DefaultId ensures a locator for a clone
		/// of the id stamped 3. With any other id type, a null locator is passed to
		/// IObjectForLocator.
		/// </summary>
		public IElement GetVersion(int version, IElement element)
		{
			if (element == null)
				throw new System.ArgumentNullException("element");
			if (element.IsProperty)
			{
				IProperty p = element as IProperty;
				return 
					(GetVersion(version, p.Owner) as IObjectInstance).Properties[
					p.StructuralFeature];
			}
			else
				if (element.ContentType == ContentType.Object)
			{
				Elrevia.Eco.Cache.Locator oldLoc = 
					ObjectRepresentationProvider.LocatorForIObject(
					(element as IObject).ObjectInstance);
				Elrevia.Eco.Cache.Locator newLoc;
				ObjectId id = Cache.GetIdByLocator(oldLoc);
				if (version == id.Timestamp)
				{
					// Old version is exactly the actual; don't create new locator
					newLoc = oldLoc;
				}
				else
					if (id is DefaultId)
					// Another version is requested; create locator, if OID is default
					newLoc = 
					Cache.GetEnsuredLocatorById(
					(id as DefaultId).CloneWithTimestamp(version) as ObjectId);
				else
					// No old version, only actual version
					newLoc = null;
				return ObjectRepresentationProvider.IObjectForLocator(newLoc);
			}
			else
				// Not possible yet to have versioned properties; return actual
				return element;
		}

		System.DateTime IVersionService.TimeForVersion(int version)
		{
			return PersistenceHandler.TimeForVersion(version);
		}


		int IVersionService.VersionAtTime(System.DateTime time)
		{
			return PersistenceHandler.VersionAtTime(time);
		}


		/// <summary>
		/// Turns the members into their indexes in the class's AllStructuralFeatures and turns the
		/// objects into their ObjectIds in list order; the resulting condition carries the class
		/// index, the ids, the version range and the member indexes.
		/// </summary>
		private Elrevia.Eco.Persistence.AbstractCondition InternalGetChangePointCondition(
			IClass c, IObjectList objects, int startVersion, int stopVersion,
			IStructuralFeature[] members)
		{
			if (members == null)
				throw new System.ArgumentNullException("members");
			if (objects == null)
				throw new System.ArgumentNullException("objects");
			if (c == null)
				throw new System.ArgumentNullException("c");
			int[] membernums = new int[members.Length];
			for (int i=0; i < members.Length; i++)
			{
				membernums[i] = members[i].EcoStructuralFeature.IndexInAllStructuralFeatures;
			}
			ObjectIdList ids = new ObjectIdList();
			foreach (IObjectInstance oi in objects)
			{
				ids.Add(
					(Cache.GetIdByLocator(
					ObjectRepresentationProvider.LocatorForIObject(oi))));
			}
			return new ChangePointCondition(
				c.EcoClass.InternalIndex, ids, startVersion, stopVersion, membernums);
		}


		public Elrevia.Eco.Persistence.AbstractCondition GetChangePointCondition(
			IObjectList objects, int startVersion, int stopVersion, string[] members)
		{
			if (objects == null)
				throw new System.ArgumentNullException("objects");
			if (objects.Count == 0)
				throw new System.ArgumentException(
					HandlesStringRes.sNoObjectsInParameter, "objects");
			// The class is narrowed to the least common type of all the objects. For example, Dog
			// and Cat objects that share the supertype Animal give Animal, so each named member
			// must exist on that common type.
			IClass c = objects[0].UmlClass;
			for (int i=1; i < objects.Count; i++)
				c = objects[i].UmlClass.EcoClass.LeastCommonType(c) as IClass;
			IStructuralFeature[] memberfeatures =
				new IStructuralFeature[members.Length];
			// Change points can only be asked for on a versioned class; otherwise an
			// ArgumentException is thrown.
			if (!c.EcoClass.Versioned)
				throw new System.ArgumentException(
					HandlesStringRes.sClassNotVersioned(c.Name));
			// Each name is looked up among the common class's structural features; an unknown name
			// raises an ArgumentException that names it.
			for (int j=0; j < members.Length; j++)
			{
				memberfeatures[j] = c.EcoClass.AllStructuralFeatures.GetItemByName(members[j]);
			if (memberfeatures[j] == null)
				throw new System.ArgumentException(
					HandlesStringRes.sNoMemberWithName(members[j]), "members");
			}
			return InternalGetChangePointCondition(
				c, objects, startVersion, stopVersion,memberfeatures);
		}

		public Elrevia.Eco.Persistence.AbstractCondition GetChangePointCondition(
			IObjectList objects, int startVersion, int stopVersion)
		{
			// With no member names, the condition gets an empty member-index array.
			return GetChangePointCondition(
				objects, startVersion, stopVersion, new string[0]);
		}

		public Elrevia.Eco.Persistence.AbstractCondition GetChangePointCondition(
			IObject obj, int startVersion, int stopVersion, string[] members)
		{
			if (obj == null)
				throw new System.ArgumentNullException("obj");
			// The single object is wrapped as a one-element list through
			// IObjectContainer.GetAsList, so it goes through the same class and member checks.
			return GetChangePointCondition(
				(obj as IObjectContainer).GetAsList(), startVersion, stopVersion, members);
		}

		public Elrevia.Eco.Persistence.AbstractCondition GetChangePointCondition(
			IObject obj, int startVersion, int stopVersion)
		{
			if (obj == null)
				throw new System.ArgumentNullException("obj");
			return GetChangePointCondition(
				obj, startVersion, stopVersion, new string[0]);

		}

	}
}
