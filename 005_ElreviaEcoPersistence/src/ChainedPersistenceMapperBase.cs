/*
 * Builds a chain of persistence mappers in which each link wraps the mapper of the next one.
 * GetPersistenceMapper first asks NextPersistenceMapper for its implementation, then has the
 * subclass wrap that inner mapper in a ChainedPersistenceMapperImplBase. ReturnPersistenceMapper
 * reverses this by handing only the inner mapper back to the next link.
 */
using Elrevia.Eco.Internal.DefaultImpl;
using Elrevia.Eco.Services;

namespace Elrevia.Eco.Persistence
{
  public abstract class
    ChainedPersistenceMapperBase : PersistenceMapper
  {
    private PersistenceMapper m_NextPersistenceMapper;

    public PersistenceMapper NextPersistenceMapper
    {
      get { return m_NextPersistenceMapper; }
      set { m_NextPersistenceMapper = value; }
    }

    protected ChainedPersistenceMapperBase()
    {
    }

    #region PersistenceMapper Members

    /// <summary>
    /// NextPersistenceMapper must be set before this runs; the inner mapper is obtained first, so
    /// the new link can delegate to it from construction on.
    /// </summary>
    public override IPersistenceMapper GetPersistenceMapper(ITypeSystemService typeSystemService)
    {
      ChainedPersistenceMapperImplBase pmapper = CreatePersistenceMapperImpl(typeSystemService,
                                                                             NextPersistenceMapper.
                                                                               GetPersistenceMapper(
                                                                               typeSystemService));
      return pmapper;
    }
    
    public abstract ChainedPersistenceMapperImplBase CreatePersistenceMapperImpl(ITypeSystemService typeSystemService, IPersistenceMapper nextPersistenceMapper);

    /// <summary>
    /// Expects the wrapper produced by GetPersistenceMapper; only its inner mapper is passed back
    /// along the chain, and the wrapper itself is dropped.
    /// </summary>
    public override void ReturnPersistenceMapper(IPersistenceMapper persistenceMapper)
    {
      NextPersistenceMapper.ReturnPersistenceMapper((persistenceMapper as ChainedPersistenceMapperImplBase).NextPersistenceMapper);
    }

    #endregion

  }
}
