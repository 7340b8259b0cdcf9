/*
 * Builds three cooperating service objects from core assembly classes and exposes them together.
 * The first is constructed with the type system; the other two each receive the type system plus
 * the service the first one returns, so all three work against one shared instance. The remaining
 * properties forward every read and write to the first object, which holds the collaborating
 * services and the cache; none of them is stored in this class.
 */
namespace Elrevia.Eco.Framework.DefaultImpl
{
  using Elrevia.Eco.Cache;
  using Elrevia.Eco.Internal.CoreGate;
  using Elrevia.Eco.ObjectRepresentation;
  using Elrevia.Eco.Services;
  using Elrevia.Eco.UmlRt;

  public class OclServicesImpl
  {
    private readonly IDefaultOclService oclServiceImpl;
    private readonly IActionLanguageService actionLanguageService;
    private readonly IOclPsService oclPsService;

    public OclServicesImpl(IEcoTypeSystem typeSystem)
    {
      // Must come first: the next two constructions read the OclService property, which goes
      // through this field and would throw NullReferenceException while it is still null.
      oclServiceImpl = 
        (IDefaultOclService)Constructor.CreateFromType(
          Elrevia.Eco.Internal.DefaultImpl.CoreGate.CoreAssembly.GetType("Elrevia.Eco.Internal.TBoldOclService"),
          new object[] { typeSystem }
        );

      // Receives the same service object that OclService returns, not the field's own object.
      actionLanguageService = (IActionLanguageService)
        Constructor.CreateFromType(
          Elrevia.Eco.Internal.DefaultImpl.CoreGate.CoreAssembly.GetType("Elrevia.Eco.Internal.TBoldActionService"),
          new object[] { typeSystem, OclService }
        );

      oclPsService = (IOclPsService)Constructor.CreateFromType(
          Elrevia.Eco.Internal.DefaultImpl.CoreGate.CoreAssembly.GetType("Elrevia.Eco.Internal.TBoldOclPsService"),
          new object[] { typeSystem, OclService }
        );
    }

    /// <summary>
    /// Each read asks the wrapped object anew; if it later returns a different instance, the other
    /// two services keep the one they got at construction.
    /// </summary>
    public Elrevia.Eco.Services.IOclService OclService
    {
      get
      {
        return oclServiceImpl.OclService;
      }
    }

    /// <summary>
    /// Held here directly, unlike the forwarding properties below, and fixed after construction.
    /// </summary>
    public Elrevia.Eco.Services.IActionLanguageService ActionLanguageService
    {
      get
      {
        return actionLanguageService;
      }
    }

    public Elrevia.Eco.Services.IOclPsService OclPsService
    {
      get
      {
        return oclPsService;
      }
    }

    public IVariableFactoryService VariableFactory
    {
      get
      {
        return oclServiceImpl.VariableFactory;
      }
      set
      {
        oclServiceImpl.VariableFactory = value;
      }
    }
    public IObjectFactoryService ObjectFactory
    {
      get
      {
        return oclServiceImpl.ObjectFactory;
      }
      set
      { 
        oclServiceImpl.ObjectFactory = value;
      }
    }
    public IVersionService VersionService
    {
      get
      {
        return oclServiceImpl.VersionService;
      }
      set
      {
        oclServiceImpl.VersionService = value;
      }
    }
    public IPersistenceService PersistenceService
    {
      get
      {
        return oclServiceImpl.PersistenceService;
      }
      set
      {
        oclServiceImpl.PersistenceService = value;
      }
    }
    public IUndoService UndoService
    {
      get
      {
        return oclServiceImpl.UndoService;
      }
      set
      {
        oclServiceImpl.UndoService = value;
      }
    }
    public IExtentService ExtentService
    {
      get
      {
        return oclServiceImpl.ExtentService;
      }
      set
      {
        oclServiceImpl.ExtentService = value;
      }
    }
    public IExternalIdService ExternalIdService
    {
      get
      {
        return oclServiceImpl.ExternalIdService;
      }
      set
      {
        oclServiceImpl.ExternalIdService = value;
      }
    }
    public Elrevia.Eco.Cache.ICache Cache
    {
      get
      {
        return oclServiceImpl.Cache;
      }
      set
      {
        oclServiceImpl.Cache = value;
      }
    }
    public IObjectRepresentationProvider ObjectRepresentationProvider
    {
      get
      {
        return oclServiceImpl.ObjectRepresentationProvider;
      }
      set
      {
        oclServiceImpl.ObjectRepresentationProvider = value;
      }
    }
  }
}
