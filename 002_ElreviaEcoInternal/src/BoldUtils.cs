/*
 * Structs that carry state between helper steps for locator lists, caching, cascade checks, and
 * region expansion and lookup. Each is a flat set of public fields with no behavior, so a struct
 * created without assignment has false flags and null references.
 */
namespace Elrevia.Eco.Internal {
  using System.Collections;
  using System.Runtime.InteropServices;

  using Elrevia.Eco.Cache;
  using Elrevia.Eco.Framework;
  using Elrevia.Eco.ObjectRepresentation;
  using Elrevia.Eco.UmlRt;

  [StructLayout(LayoutKind.Auto)]
  internal struct PrefixInfo {
    public string Prefix;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct LocatorListOptions {
    public ArrayList LocatorList;
    public bool ValidateOnly;
    public bool ListIsEnclosure;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct CacheContext {
    public ICache cache;
    public IObjectRepresentationProvider objRepProv;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct CascadeCheckState {
    /// <summary>
    /// ArrayList is a reference type, so every copy of this struct reads from and adds to the same
    /// list of checked objects.
    /// </summary>
    public ArrayList CheckedObjects;
    public bool Cascade;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct RegionExpansionState {
    public IAssociationEnd Navigation;
    public TBoldRegionLookup Regions;
    public TBoldRegionCoreDefinition CoreDef;
    public TBoldRegionLookup AlreadyExpandedRegions;
    public TBoldRegionLookup AlreadyKnownRegions;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct RegionLookupContext {
    public ICache Cache;
    public TBoldRegionLookup AdditionalRegions;
    public IPersistenceHandler PersistenceHandler;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct RegionEnclosureState {
    public TBoldRegion Region;
    public IObjectList Enclosure;
    public bool ValidateOnly;
  }
}
