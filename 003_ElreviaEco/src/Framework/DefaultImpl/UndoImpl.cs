/*
 * Wraps an undo implementation built by reflection from the core assembly with the type system,
 * and forwards part activation to it. The undoable cache and undo service are only read from it;
 * the cache, persistence handler and object representation provider are assigned on it from
 * outside.
 */
namespace Elrevia.Eco.Framework.DefaultImpl
{
  using Elrevia.Eco.Cache;
  using Elrevia.Eco.Internal.CoreGate;
  using Elrevia.Eco.ObjectRepresentation;
  using Elrevia.Eco.Services;
  using Elrevia.Eco.UmlRt;

  public class UndoImpl : EcoSpacePart
  {
    private readonly IDefaultUndoImpl m_Undo;

    public UndoImpl(IEcoTypeSystem typeSystem)
    {
      m_Undo = (IDefaultUndoImpl)
        Constructor.CreateFromType(
          Elrevia.Eco.Internal.DefaultImpl.CoreGate.CoreAssembly.GetType("Elrevia.Eco.Internal.UndoImpl"),
          new object[] { typeSystem }
        );
    }

    protected override void DoActivate()
    {
      m_Undo.Activate();
    }

    protected override void DoDeactivate()
    {
      m_Undo.Deactivate();
    }

    /// <summary>
    /// Distinct from Cache below: this one comes from the wrapped object and cannot be set, while
    /// Cache is the one assigned to it.
    /// </summary>
    public Elrevia.Eco.Cache.ICache UndoableCache
    {
      get
      {
        return m_Undo.UndoableCache;
      }
    }
    public IUndoService UndoService
    {
      get
      {
        return m_Undo.UndoService;
      }
    }
    public IObjectRepresentationProvider ObjectRepresentationProvider
    {
      get
      {
        return m_Undo.ObjectRepresentationProvider;
      }
      set
      {
        m_Undo.ObjectRepresentationProvider = value;
      }
    }
    public Elrevia.Eco.Cache.ICache Cache
    {
      get
      {
        return m_Undo.Cache;
      }
      set
      {
        m_Undo.Cache = value;
      }
    }
    public IPersistenceHandler PersistenceHandler
    {
      get
      {
        return m_Undo.PersistenceHandler;
      }
      set
      {
        m_Undo.PersistenceHandler = value;
      }
    }
  }
}
