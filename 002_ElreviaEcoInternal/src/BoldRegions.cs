namespace Elrevia.Eco.Internal
{
    using System;
    using System.Collections;
    using Elrevia.Eco.Cache;
    using Elrevia.Eco.Framework;
    using Elrevia.Eco.Subscription;
    using Elrevia.Eco.UmlRt;

    /// <summary>
    /// Makes the regions of objects: one region per region definition and root object, kept in a
    /// lookup by the region's id so the same region is handed out again.
    /// </summary>
    public sealed class TBoldRegionFactory
    {
        private readonly IEcoTypeSystem fTypeSystem;
        internal readonly TBoldRegionLookup fLookup = new TBoldRegionLookup();
        private IObjectRepresentationProvider fObjectRepresentationProvider;
        private ICache fCache;

        public TBoldRegionFactory(IEcoTypeSystem TypeSystem)
        {
            fTypeSystem = TypeSystem;
        }

        public IObjectRepresentationProvider ObjectRepresentationProvider
        {
            get { return fObjectRepresentationProvider; }
            set { fObjectRepresentationProvider = value; }
        }

        public ICache Cache
        {
            get { return fCache; }
            set { fCache = value; }
        }

        /// <summary>The id of the region a core definition gives for a root object: "Core:ObjectId".</summary>
        public string GetRegionId(TBoldRegionCoreDefinition CoreDefinition, Locator RootLocator)
        {
            return CoreDefinition.Name + ":" + fCache.GetIdByLocator(RootLocator).ToString();
        }

        /// <summary>
        /// The region of the core definition rooted in the object; null where the definition has no
        /// concrete definition for the object's class.
        /// </summary>
        public TBoldRegion GetRegion(TBoldRegionCoreDefinition CoreDefinition, Locator RootLocator)
        {
            TBoldRegion result = fLookup.Find(GetRegionId(CoreDefinition, RootLocator));
            if (result == null)
            {
                TBoldConcreteRegionDefinition definition = CoreDefinition.ConcreteDefinitions.FindByRootClass(fCache.GetUmlClass(RootLocator));
                if (definition != null)
                {
                    result = new TBoldRegion(definition, RootLocator, this);
                    fLookup.Add(result);
                }
            }
            return result;
        }
    }

    /// <summary>Regions by their id (TBoldRegion.ToString).</summary>
    public partial class TBoldRegionLookup : Hashtable
    {
        public void Add(TBoldRegion Region)
        {
            this[Region.ToString()] = Region;
        }

        public void Remove(TBoldRegion Region)
        {
            Remove(Region.ToString());
        }

        public TBoldRegion Find(string RegionId)
        {
            return (TBoldRegion)this[RegionId];
        }
    }

    /// <summary>A list of regions, each once.</summary>
    public sealed class TBoldRegionList
    {
        private readonly ArrayList fRegions = new ArrayList();

        public void Add(TBoldRegion Region)
        {
            if (Region != null && !fRegions.Contains(Region))
                fRegions.Add(Region);
        }

        public int Count { get { return fRegions.Count; } }
        public TBoldRegion this[int Index] { get { return (TBoldRegion)fRegions[Index]; } }
    }

    /// <summary>An object of a region and the members of it the region holds.</summary>
    public sealed class TRegionElement
    {
        private readonly Locator fLocator;
        private readonly IStructuralFeature[] fMembers;

        public TRegionElement(Locator Locator, IStructuralFeature[] Members)
        {
            fLocator = Locator;
            fMembers = Members;
        }

        public Locator Locator { get { return fLocator; } }
        public IStructuralFeature[] Members { get { return fMembers; } }
    }

    /// <summary>Tells whether an id change is about to happen (PreChange) or has happened.</summary>
    public sealed class IdChangedEventargs : EventArgs
    {
        private readonly bool fPreChange;

        public IdChangedEventargs(bool PreChange)
        {
            fPreChange = PreChange;
        }

        public bool PreChange { get { return fPreChange; } }
    }

    /// <summary>Passes changes of the root object's id to its region, until deactivated.</summary>
    public sealed class TBoldIdChangedAdapter : ISubscriber
    {
        private TBoldRegion fRegion;

        public TBoldIdChangedAdapter(TBoldRegion Region)
        {
            fRegion = Region;
        }

        public void Deactivate()
        {
            fRegion = null;
        }

        public bool Receive(object sender, EventArgs e)
        {
            if (fRegion != null)
                fRegion.ReceiveIdEvent(e);
            return fRegion != null;
        }

        public bool IsAlive()
        {
            return fRegion != null;
        }
    }

    /// <summary>Tells its region that an object list the region navigates has changed.</summary>
    public sealed class TBoldRegionChangedAdapter : ISubscriber
    {
        private readonly TBoldRegion fRegion;

        public TBoldRegionChangedAdapter(TBoldRegion Region)
        {
            fRegion = Region;
        }

        public bool Receive(object sender, EventArgs e)
        {
            fRegion.ReceiveRegionChanged();
            return true;
        }

        public bool IsAlive()
        {
            return true;
        }
    }
}
