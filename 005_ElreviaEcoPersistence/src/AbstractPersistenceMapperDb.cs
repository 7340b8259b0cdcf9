using System;
using System.ComponentModel;

using Elrevia.Eco.Globalization;
using Elrevia.Eco.Internal.DefaultImpl;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.Services;

namespace Elrevia.Eco.Persistence
{
  /// <summary>
  /// Base of the mappers over one or several databases: it keeps the runtime mapper shared by all
  /// adapters, the type system it was built for and how many adapters are out, the runtime mapping
  /// provider, the sync handler and how save times turn into versions.
  /// </summary>
  public abstract class AbstractPersistenceMapperDb : PersistenceMapper
  {
    private IPersistenceHandleDbImpl m_PersistenceHandleDb;
    private IPersistenceMapperWithIDatabase m_PmapperWithDb;
    private ITypeSystemService m_TypeSystemService;
    private IORMappingProvider m_RunTimeMappingProvider;
    private readonly DefaultORMappingBuilder m_DefaultRunTimeMappingProvider = new DefaultORMappingBuilder();
    private AbstractSyncHandler m_SyncHandler;
    private TimeSpan m_VersionGranularity;
    private EcoCompatibilityMode m_CompatibilityMode;
    private int m_ActiveCount;

    protected IPersistenceHandleDbImpl PersistenceHandleDb
    {
      get
      {
        if (m_PersistenceHandleDb == null)
        {
          // The implementation lives in the core assembly, which is loaded by name.
          m_PersistenceHandleDb = (IPersistenceHandleDbImpl)Activator.CreateInstance(
            Type.GetType("Elrevia.Eco.Persistence.Internal.AbstractPersistenceHandleDB, Elrevia.Eco.Core", true));
        }
        return m_PersistenceHandleDb;
      }
    }

    protected IPersistenceMapperWithIDatabase PmapperWithDb
    {
      get { return m_PmapperWithDb; }
    }

    protected void SetPersistenceMapperWithIDatabase(IPersistenceMapperWithIDatabase value)
    {
      m_PmapperWithDb = value;
    }

    [Browsable(false)]
    public ITypeSystemService TypeSystemService
    {
      get { return m_TypeSystemService; }
    }

    protected void SetTypeSystemService(ITypeSystemService value)
    {
      m_TypeSystemService = value;
    }

    /// <summary>
    /// The number of adapters handed out and not yet returned.
    /// </summary>
    protected int ActiveCount
    {
      get { return m_ActiveCount; }
      set { m_ActiveCount = value; }
    }

    protected void EnsureNotActive()
    {
      if (m_ActiveCount > 0)
      {
        throw new InvalidOperationException(PersistenceStringRes.sNoValueChangeOnActivePersistenceMapper);
      }
    }

    [DefaultValue(null)]
    [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyRunTimeMappingProvider")]
    [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryMapping")]
    public IORMappingProvider RunTimeMappingProvider
    {
      get { return m_RunTimeMappingProvider; }
      set
      {
        EnsureNotActive();
        m_RunTimeMappingProvider = value;
      }
    }

    /// <summary>
    /// The provider set, else a default mapping built from the model.
    /// </summary>
    [Browsable(false)]
    public IORMappingProvider EffectiveRunTimeMappingProvider
    {
      get
      {
        if (m_RunTimeMappingProvider == null)
        {
          return m_DefaultRunTimeMappingProvider;
        }
        return m_RunTimeMappingProvider;
      }
    }

    [DefaultValue(null)]
    [LocalizableDescription(typeof(PersistenceStringRes), "sPropertySyncHandler")]
    [LocalizableCategory(typeof(PersistenceStringRes), "sCategorySynchronization")]
    public AbstractSyncHandler SyncHandler
    {
      get { return m_SyncHandler; }
      set
      {
        EnsureNotActive();
        m_SyncHandler = value;
      }
    }

    /// <summary>
    /// Saves closer together than this share one version time.
    /// </summary>
    [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryVersioning")]
    public TimeSpan VersionGranularity
    {
      get { return m_VersionGranularity; }
      set
      {
        EnsureNotActive();
        m_VersionGranularity = value;
      }
    }

    [DefaultValue(EcoCompatibilityMode.EcoI)]
    [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryMapping")]
    public EcoCompatibilityMode CompatibilityMode
    {
      get { return m_CompatibilityMode; }
      set
      {
        EnsureNotActive();
        SetCompatibilityMode(value);
      }
    }

    protected virtual void SetCompatibilityMode(EcoCompatibilityMode mode)
    {
      m_CompatibilityMode = mode;
      m_DefaultRunTimeMappingProvider.SetEcoCompatibilityMode(mode);
    }

    /// <summary>
    /// The time a save is stamped with: the local time.
    /// </summary>
    protected DateTime OnGetCurrentTime()
    {
      return DateTime.Now;
    }
  }
}
