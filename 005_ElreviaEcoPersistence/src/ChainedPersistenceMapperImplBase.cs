/*
 * Pass-through IPersistenceMapper that forwards every fetch, version lookup, update and sync
 * member unchanged to the inner mapper given at construction. Subclasses override the virtual
 * members they need to intercept and call the base member to continue down the chain. The type
 * system service is only stored and exposed here, for use by subclasses.
 */
using System;

using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.Services;

namespace Elrevia.Eco.Persistence
{
  public class
    ChainedPersistenceMapperImplBase : IPersistenceMapper
  {
    private IPersistenceMapper m_NextPersistenceMapper;
    private ITypeSystemService m_TypeSystemService;

    public IPersistenceMapper NextPersistenceMapper
    {
      get { return m_NextPersistenceMapper; }
    }
    public ITypeSystemService TypeSystemService
    {
      get { return m_TypeSystemService; }
    }

    /// <summary>
    /// Both values are stored as given and neither is checked for null, so a null inner mapper only
    /// fails when a forwarding member is first used.
    /// </summary>
    public ChainedPersistenceMapperImplBase(ITypeSystemService typeSystemService,
                                            IPersistenceMapper nextPersistenceMapper)
    {
      m_TypeSystemService = typeSystemService;
      m_NextPersistenceMapper = nextPersistenceMapper;
    }

    #region IPersistenceMapper Members

    /// <summary>
    /// The out parameters are passed straight through, so whatever the inner mapper assigns is
    /// exactly what the caller receives.
    /// </summary>
    public virtual void Fetch(ObjectIdList idList, out Datablock datablock, int[] memberIdList)
    {
      NextPersistenceMapper.Fetch(idList, out datablock, memberIdList);
    }

    public virtual void FetchIDListWithCondition(AbstractCondition condition,
                                                 out ObjectIdList result,
                                                 int maxResults, int offset)
    {
        NextPersistenceMapper.FetchIDListWithCondition (
            condition, out result, maxResults, offset );
    }

    public virtual void VersionForTime(DateTime clockTime, out int version)
    {
      NextPersistenceMapper.VersionForTime(clockTime, out version);
    }

    public virtual void TimeForVersion(int version, out DateTime clockTime)
    {
      NextPersistenceMapper.TimeForVersion(version, out clockTime);
    }

    public virtual bool SupportsSync
    {
      get
      {
        return NextPersistenceMapper.SupportsSync;
      }
    }

    /// <summary>
    /// An override can act before or after the write; the translation list, version, sync version
    /// and result all come from the inner mapper.
    /// </summary>
    public virtual void Update(Datablock datablock, UpdatePrecondition precondition,
                               out IdTranslationList translationList, out int version,
                               out SyncVersion syncVersion, out UpdateResult result)
    {
        NextPersistenceMapper.Update ( datablock, precondition, out translationList,
            out version, out syncVersion, out result );
    }

    public virtual void GetChangesSince(SyncVersion syncVersion, SyncVersion[] excludeList,
                                        out DBChangeCollection changes,
                                        out SyncVersion lastSyncVersion)
    {
        NextPersistenceMapper.GetChangesSince ( syncVersion, excludeList, out changes,
                                                out lastSyncVersion);
    }

    public virtual SyncVersion CurrentSyncVersion
    {
      get
      {
          return NextPersistenceMapper.CurrentSyncVersion;
      }
    }

    #endregion
  }
}
