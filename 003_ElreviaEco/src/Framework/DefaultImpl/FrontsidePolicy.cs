/*
 * Exposes an object from the core assembly, created by type name, as a part whose settings and
 * activation are forwarded to it. That object holds every value these properties read or write.
 * The cache, undo service, persistence handler, service provider, type system and variable factory
 * can be assigned, while the object representation provider, object factory service and locator
 * owner are only read back from it.
 */
namespace Elrevia.Eco.Framework.DefaultImpl
{
  using Elrevia.Eco.Cache;
  using Elrevia.Eco.Internal.CoreGate;
  using Elrevia.Eco.ObjectImplementation;
  using Elrevia.Eco.ObjectRepresentation;
  using Elrevia.Eco.Persistence;
  using Elrevia.Eco.Services;
  using Elrevia.Eco.UmlRt;

  public class FrontsidePolicy : EcoSpacePart
  {
    /// <summary>
    /// Built while the wrapper is constructed; Activator.CreateInstance needs a public
    /// parameterless constructor on the resolved type and throws when there is none.
    /// </summary>
    private IDefaultFrontsidePolicy frontsidePolicyImpl = 
                (IDefaultFrontsidePolicy)
                System.Activator.CreateInstance(
                  Elrevia.Eco.Internal.DefaultImpl.CoreGate.CoreAssembly.GetType("Elrevia.Eco.Internal.DefaultFrontsidePolicy"));

    public FrontsidePolicy()
    {
    }

    public Elrevia.Eco.Cache.ICache Cache
    {
      get
      {
        return frontsidePolicyImpl.Cache;
      }
      set
      {
        frontsidePolicyImpl.Cache = value;
      }
    }
    public Elrevia.Eco.Services.IUndoService UndoService
    {
      get
      {
        return frontsidePolicyImpl.UndoService;
      }
      set
      {
        frontsidePolicyImpl.UndoService = value;
      }
    }
    public IPersistenceHandler PersistenceHandler
    {
      get
      {
        return frontsidePolicyImpl.PersistenceHandler;
      }
      set
      {
        frontsidePolicyImpl.PersistenceHandler = value;
      }
    }
    public Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider ServiceProvider
    {
      get
      {
        return frontsidePolicyImpl.ServiceProvider;
      }
      set
      {
        frontsidePolicyImpl.ServiceProvider = value;
      }
    }
    public Elrevia.Eco.UmlRt.IEcoTypeSystem TypeSystem
    {
      get
      {
        return frontsidePolicyImpl.TypeSystem;
      }
      set
      {
        frontsidePolicyImpl.TypeSystem = value;
      }
    }
    public Elrevia.Eco.Services.IVariableFactoryService VariableFactory
    {
      get
      {
        return frontsidePolicyImpl.VariableFactory;
      }
      set
      {
        frontsidePolicyImpl.VariableFactory = value;
      }
    }
    /// <summary>
    /// Read-only here: the value is whatever the wrapped object supplies.
    /// </summary>
    public IObjectRepresentationProvider ObjectRepresentationProvider
    {
      get
      {
        return frontsidePolicyImpl.ObjectRepresentationProvider;
      }
    }
    public Elrevia.Eco.Services.IObjectFactoryService ObjectFactoryService
    {
      get
      {
        return frontsidePolicyImpl.ObjectFactoryService;
      }
    }
    public object LocatorOwner
    {
      get
      {
        return frontsidePolicyImpl.LocatorOwner;
      }
    }
    /// <summary>
    /// Uses an as-cast, so the result is null, not an exception, when the wrapped object does not
    /// implement that interface.
    /// </summary>
    public Elrevia.Eco.ObjectImplementation.IInternalObjectContentFactory InternalObjectContentFactory
    {
      get
      {
        return frontsidePolicyImpl as IInternalObjectContentFactory;
      }
    }

    public bool EnforceStringLength
    {
      get
      {
        return frontsidePolicyImpl.EnforceStringLength;
      }
      set
      {
        frontsidePolicyImpl.EnforceStringLength = value;
      }
    }

    /// <summary>
    /// Activation does no checks of its own; any requirement on the assigned settings rests with
    /// the wrapped object.
    /// </summary>
    protected override void DoActivate()
    {
      frontsidePolicyImpl.Activate();
    }

    protected override void DoDeactivate()
    {
      frontsidePolicyImpl.DeActivate();
    }
  }
}
