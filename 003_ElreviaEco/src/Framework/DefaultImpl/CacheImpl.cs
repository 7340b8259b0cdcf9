/*
 * Wraps a cache object built by reflection from a class in the core assembly, handing it the type
 * system at construction. Part activation and deactivation pass straight to that object, and the
 * Persistent and LocatorFactory settings are stored only on it.
 */
namespace Elrevia.Eco.Framework.DefaultImpl
{
  using Elrevia.Eco.Cache;
  using Elrevia.Eco.UmlRt;

  public class CacheImpl : EcoSpacePart
  {
    private readonly Elrevia.Eco.Internal.CoreGate.IDefaultCacheImpl m_Cache;

    public CacheImpl(IEcoTypeSystem typeSystem)
    {
      m_Cache =
        (Elrevia.Eco.Internal.CoreGate.IDefaultCacheImpl)Constructor.CreateFromType(
          Elrevia.Eco.Internal.DefaultImpl.CoreGate.CoreAssembly.GetType("Elrevia.Eco.Internal.CacheImpl"),
          new object[] { typeSystem }
        );
    }

    protected override void DoActivate()
    {
      m_Cache.Activate();
    }

    protected override void DoDeactivate()
    {
      m_Cache.Deactivate();
    }

    /// <summary>
    /// Returns the wrapped object itself, so every caller shares its state.
    /// </summary>
    public Elrevia.Eco.Cache.ICache Cache
    {
      get
      {
        return m_Cache;
      }
    }
    public bool Persistent
    {
      get
      {
        return m_Cache.Persistent;
      }
      set
      {
        m_Cache.Persistent = value;
      }
    }
    public Elrevia.Eco.Internal.CoreGate.AbstractDefaultCacheLocatorFactory LocatorFactory
    {
      get
      {
        return m_Cache.LocatorFactory;
      }
      set
      {
        m_Cache.LocatorFactory = value;
      }
    }
  }
}
