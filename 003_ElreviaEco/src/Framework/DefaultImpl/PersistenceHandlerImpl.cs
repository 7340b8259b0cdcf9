/*
 * Makes a persistence handler from a core assembly class, given the type system, and exposes it as
 * a part. Activation and deactivation pass straight through, and every setting (OptimisticLocking,
 * UpdateWholeObjects, ChangeHandler, Cache, ObjectRepresentationProvider, PersistenceMapper) lives
 * only on the wrapped object.
 */
namespace Elrevia.Eco.Framework.DefaultImpl
{
  using Elrevia.Eco.Cache;
  using Elrevia.Eco.Internal.CoreGate;
  using Elrevia.Eco.ObjectRepresentation;
  using Elrevia.Eco.Persistence;
  using Elrevia.Eco.UmlRt;

  public class PersistenceHandlerImpl : EcoSpacePart
  {
    private readonly IDefaultPersistenceHandlerImpl m_PersistenceHandler;

    public PersistenceHandlerImpl(IEcoTypeSystem typeSystem)
    {
      m_PersistenceHandler = (IDefaultPersistenceHandlerImpl)
        Constructor.CreateFromType(
          Elrevia.Eco.Internal.DefaultImpl.CoreGate.CoreAssembly.GetType("Elrevia.Eco.Internal.TBoldSystemPersistenceHandler"),
          new object[] { typeSystem }
        );
    }

    protected override void DoActivate()
    {
      m_PersistenceHandler.Activate();
    }

    protected override void DoDeactivate()
    {
      m_PersistenceHandler.Deactivate();
    }

    /// <summary>
    /// Returns the wrapped object itself; it can be assigned to FrontsidePolicy.PersistenceHandler
    /// or UndoImpl.PersistenceHandler so those parts share this one instance.
    /// </summary>
    public IPersistenceHandler PersistenceHandler
    {
      get
      {
        return m_PersistenceHandler;
      }
    }

    /// <summary>
    /// The flag is read and written on the wrapped object each time, so a value set here is visible
    /// through PersistenceHandler at once.
    /// </summary>
    public bool OptimisticLocking
    {
      get
      {
        return m_PersistenceHandler.OptimisticLocking;
      }
      set
      {
        m_PersistenceHandler.OptimisticLocking = value;
      }
    }

    public bool UpdateWholeObjects
    {
      get
      {
        return m_PersistenceHandler.UpdateWholeObjects;
      }
      set
      {
        m_PersistenceHandler.UpdateWholeObjects = value;
      }
    }

    public IChangeHandler ChangeHandler
    {
      get
      {
        return m_PersistenceHandler.ChangeHandler;
      }
      set
      {
        m_PersistenceHandler.ChangeHandler = value;
      }
    }

    /// <summary>
    /// Setting it replaces the cache the wrapped object uses; nothing here checks that it matches
    /// the cache handed to the other parts.
    /// </summary>
    public Elrevia.Eco.Cache.ICache Cache
    {
      get
      {
        return m_PersistenceHandler.Cache;
      }
      set
      {
        m_PersistenceHandler.Cache = value;
      }
    }

    public IObjectRepresentationProvider ObjectRepresentationProvider
    {
      get
      {
        return m_PersistenceHandler.ObjectRepresentationProvider;
      }
      set
      {
        m_PersistenceHandler.ObjectRepresentationProvider = value;
      }
    }

    public IPersistenceMapper PersistenceMapper
    {
      get
      {
        return m_PersistenceHandler.PersistenceMapper;
      }
      set
      {
        m_PersistenceHandler.PersistenceMapper = value;
      }
    }
  }
}
