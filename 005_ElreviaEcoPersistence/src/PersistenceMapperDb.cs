/*
 * Database-backed persistence mapper component that owns a connection pool and two mapping
 * providers, old and new, each falling back to a built-in default when unset. Schema creation,
 * scripting, validation and evolution borrow a pooled connection, require exactly one database in
 * the relevant mapping and delegate the work to PersistenceHandleDb. Most of them return the
 * connection in a finally block; GetEvolutor instead leaves it with the evolutor until
 * ReturnEvolutor. GetPersistenceMapper builds one shared mapper per type system service under a
 * lock and counts active users, and each caller gets a PersistenceMapperAdapter that borrows pool
 * connections per call.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;

using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.Globalization;
using Elrevia.Eco.Internal.DefaultImpl;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.Services;

namespace Elrevia.Eco.Persistence
{
  public abstract class
    PersistenceMapperDb : AbstractPersistenceMapperDb, IPersistenceMapperDb
  {
      /// <summary>
      /// Provider assigned by the user for the old mapping; while null, EffectiveOldMappingProvider
      /// returns m_DefaultOldMappingProvider instead.
      /// </summary>
      private IORMappingProvider m_OldMappingProvider;
      private IORMappingProvider m_NewMappingProvider;

      /// <summary>
      /// Each component creates its own config and default providers; the new default is typed as
      /// DefaultORMappingBuilder so SetCompatibilityMode can pass the mode to it.
      /// </summary>
      SqlDatabaseConfig m_SqlDatabaseConfig = new SqlDatabaseConfig ();
      IORMappingProvider m_DefaultOldMappingProvider = new DbMappingProvider ();
      DefaultORMappingBuilder m_DefaultNewMappingProvider = new DefaultORMappingBuilder ();


      /// <summary>
      /// Created in the constructor with this component as owner; every IDatabase used in this
      /// file, including those of the adapters, is borrowed from and returned to this pool.
      /// </summary>
      private readonly ConnectionPool m_ConnectionPool;

      [Browsable (false)]
      public abstract bool HasConnection
      {
          get;
      }

      /// <summary>
      /// Implemented by concrete subclasses to create and release a database; nothing in this class
      /// calls them directly.
      /// </summary>
      protected internal abstract IDatabase MakeDatabase ();

      protected internal abstract void ReturnDatabase (IDatabase database);

      protected PersistenceMapperDb ()
      {
          m_ConnectionPool = new ConnectionPool ( this );
      }

      /// <summary>
      /// The mode reaches the default new mapping builder only; a user-assigned NewMappingProvider
      /// is not told about it.
      /// </summary>
      protected override void SetCompatibilityMode (EcoCompatibilityMode mode)
      {
          base.SetCompatibilityMode (mode);
          m_DefaultNewMappingProvider.SetEcoCompatibilityMode (mode);
      }

      [Browsable (false)]
      [Obsolete ("Active property is obsolete. Setting or getting this property has no effect. Please remove code line.")]
      [DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
      public bool Active
      {
          set
          {
          }
      }

      [Browsable (false)]
      public ConnectionPool ConnectionPool
      {
          get
          {
              return m_ConnectionPool;
          }
      }

      [DefaultValue ( null )]
      [LocalizableDescription ( typeof(PersistenceStringRes), "sPropertyOldMappingProvider" ) ]
      [LocalizableCategory ( typeof(PersistenceStringRes), "sCategoryMapping" ) ]
      public IORMappingProvider OldMappingProvider
      {
          get
          {
              return m_OldMappingProvider;
          }
          set
          {
              // EnsureNotActive runs before the assignment, so its checks apply before the
              // provider is replaced; NewMappingProvider follows the same rule.
              EnsureNotActive();
              m_OldMappingProvider = value;
          }
      }

      [Browsable ( false )]
      public IORMappingProvider EffectiveOldMappingProvider
      {
          // returns the default provider when no provider has been set
          get
          {
              if ( m_OldMappingProvider == null )
              {
                  return m_DefaultOldMappingProvider;
              }
              return m_OldMappingProvider;
          }
      }

      [DefaultValue ( null )]
      [LocalizableDescription ( typeof(PersistenceStringRes), "sPropertyNewMappingProvider" ) ]
      [LocalizableCategory ( typeof(PersistenceStringRes), "sCategoryMapping" ) ]
      public IORMappingProvider NewMappingProvider
      {
          get
          {
              return m_NewMappingProvider;
          }
          set
          {
              EnsureNotActive();
              m_NewMappingProvider = value;
          }
      }

      [Browsable ( false )]
      public IORMappingProvider EffectiveNewMappingProvider
      {
          // returns the default provider when no provider has been set
          get
          {
              if ( m_NewMappingProvider == null )
              {
                  return m_DefaultNewMappingProvider;
              }
              return m_NewMappingProvider;
          }
      }

      // IPersistenceMapperDb Members
      public void CreateDataBaseSchema (ITypeSystemService typeSystemService)
      {
        // Uses a DefaultCleanPsConfig built with false as the clean-setup configuration for the
        // full overload below.
        CreateDataBaseSchema(typeSystemService, new DefaultCleanPsConfig(false));
      }

    /// <summary>
    /// Initializes the new provider twice, first against the component's own SqlDatabaseConfig and
    /// then against the pooled connection's config, which is the one used for validation and for
    /// building the script. The old provider is passed along without being initialized here.
    /// </summary>
    public StringCollection CreateSchemaScript(ITypeSystemService typeSystemService)
    {
      if (typeSystemService == null)
      {
        throw new ArgumentNullException("typeSystemService");
      }
      EffectiveNewMappingProvider.Initialize(typeSystemService.TypeSystem, null, SqlDatabaseConfig, true);
      // Obtained before the try, so if retrieval throws there is nothing to return; unlike the
      // other methods, the finally block returns the connection without calling Close.
      IDatabase liveDatabase = m_ConnectionPool.RetrieveClosedDatabaseConnection(true);
      try
      {
        EffectiveNewMappingProvider.Initialize(typeSystemService.TypeSystem, null,
                                               liveDatabase.Config, true);
        EffectiveNewMappingProvider.Mapping.Validate(liveDatabase.Config,
                                                     typeSystemService.TypeSystem);
        string dbname = GetNewDbName();
        return PersistenceHandleDb.CreateSchemaScript(typeSystemService,
                                                      GetDatabaseCollection(liveDatabase,
                                                                             dbname), dbname,
                                                      EffectiveNewMappingProvider,
                                                      EffectiveOldMappingProvider);
      }
      finally
      {
        if (liveDatabase != null)
        {
          m_ConnectionPool.ReturnDatabaseConnection(liveDatabase);
        }
      }
    }

      /// <summary>
      /// Requires the runtime mapping to define exactly one database and returns its name, which
      /// keys the single-entry database collection.
      /// </summary>
      private string GetRuntimeDbName()
      {
          EnsureSingleDb(EffectiveRunTimeMappingProvider);
          return EffectiveRunTimeMappingProvider.Mapping.Databases.Any.Name;
      }

      /// <summary>
      /// Same rule as GetRuntimeDbName, applied to the new mapping provider.
      /// </summary>
      private string GetNewDbName()
      {
          EnsureSingleDb(EffectiveNewMappingProvider);
          return EffectiveNewMappingProvider.Mapping.Databases.Any.Name;
      }

      /// <summary>
      /// Takes the database name from the runtime mapping but validates against the new mapping
      /// provider; remedies is passed through for PersistenceHandleDb to fill. The connection is
      /// closed and returned even when validation throws.
      /// </summary>
      public bool ValidateSchemaStructure(StringCollection remedies, ITypeSystemService typeSystemService)
      {
          bool result = false;
          IDatabase db = null;
          try
          {
              db = m_ConnectionPool.RetrieveDatabaseConnection(true);
              string dbname = GetRuntimeDbName ();
              result = PersistenceHandleDb.ValidateSchemaStructure(
                  remedies, typeSystemService, GetDatabaseCollection ( db, dbname ), dbname,
                  EffectiveNewMappingProvider);
          }
          finally
          {
              if (db != null)
              {
                  db.Close();
                  m_ConnectionPool.ReturnDatabaseConnection(db);
              }
          }

          return result;
      }

      /// <summary>
      /// Follows the same pattern as ValidateSchemaStructure, only checking the stored data instead
      /// of the schema.
      /// </summary>
      public bool ValidateDataStructure(StringCollection remedies, ITypeSystemService typeSystemService)
      {
          IDatabase database = null;
          bool result = false;
          try
          {
              database = m_ConnectionPool.RetrieveDatabaseConnection(true);
              string dbname = GetRuntimeDbName ();
              result = PersistenceHandleDb.ValidateDataStructure(remedies, typeSystemService,
                                                                 GetDatabaseCollection(database, dbname),
                                                                 dbname, EffectiveNewMappingProvider); 
          }
          finally
          {
              if (database != null)
              {
                  database.Close();
                  m_ConnectionPool.ReturnDatabaseConnection(database);
              }
          }

          return result;
      }

    /// <summary>
    /// Order matters: the new provider is initialized and validated against the connection's config
    /// before the old provider is initialized without a type system. GetNewDbName then requires the
    /// new mapping to define exactly one database.
    /// </summary>
    public void CreateDataBaseSchema(ITypeSystemService typeSystemService,
                                     IConfigureCleanPS configureCleanPS)
    {
      if (configureCleanPS == null)
      {
        throw new ArgumentNullException("configureCleanPS");
      }

      if (typeSystemService == null)
      {
        throw new ArgumentNullException("typeSystemService");
      }

      IDatabase db = null;
      try
      {
        db = m_ConnectionPool.RetrieveDatabaseConnection(true);
        EffectiveNewMappingProvider.Initialize(typeSystemService.TypeSystem, null,
                                               db.Config, true);
        EffectiveNewMappingProvider.Mapping.Validate(db.Config, typeSystemService.TypeSystem);
        EffectiveOldMappingProvider.Initialize(null, null, db.Config, false);
        string dbname = GetNewDbName();
        PersistenceHandleDb.CreateDataBaseSchema(typeSystemService, GetDatabaseCollection(db, dbname), dbname,
                                                 EffectiveNewMappingProvider,
                                                 EffectiveOldMappingProvider,
                                                 configureCleanPS);
      }
      finally
      {
        if (db != null)
        {
            db.Close();
          m_ConnectionPool.ReturnDatabaseConnection(db);
        }
      }
    }

      /// <summary>
      /// Runs the statements in order on one connection. When the config allows metadata changes in
      /// a transaction, they all share one transaction that is committed at the end. Otherwise no
      /// transaction is started here, so the catch has nothing to roll back and statements run
      /// before a failure are not undone.
      /// </summary>
      public void ApplyScript(StringCollection sqlScript)
      {
          if (sqlScript == null)
          {
              throw new ArgumentNullException("sqlScript");
          }

          // Checked before any connection is taken, so an invalid config fails without touching
          // the pool.
          if (!SqlDatabaseConfig.ConfigValid)
          {
              throw new InvalidOperationException(
                  PersistenceStringRes.sSqlDatabaseConfigNotValid);
          }

          IDatabase database = null;
          try
          {
              database = m_ConnectionPool.RetrieveDatabaseConnection(true);
            if (SqlDatabaseConfig.AllowMetadataChangesInTransaction)
            {
              // Note! If parts of the scipt can be executed (i.e. it is not transactional
              // over multiple execute statements) we must add Commits here to make sure that
              // parts of it are committed. This should only be an issue when we use databases
              // that don't support transactions on metadata (such as MySQL).
              database.StartTransaction();
            }
            try
            {
              IExecQuery execQ = database.GetExecQuery();
              try
              {
                  foreach (string sqlTxt in sqlScript)
                  {
                      execQ.AssignSqlText(sqlTxt);
                      execQ.ExecSql();
                  }
              }
              finally
              {
                  // The query object is released before commit or rollback, whether or not a
                  // statement failed.
                  database.ReleaseExecQuery(execQ);
              }
              // InTransaction is tested rather than the config flag, so commit and rollback follow
              // whatever transaction is actually open on the connection.
              if (database.InTransaction)
              {
                database.Commit();
              }
            }
            catch
            {
              if (database.InTransaction)
              {
                database.RollBack();
              }
              throw;
            }
          }
          finally
          {
              if (database != null)
              {
                  database.Close();
                  m_ConnectionPool.ReturnDatabaseConnection(database);
              }
          }

      }

      /// <summary>
      /// Builds the runtime mapping against a live connection and the component's
      /// SqlDatabaseConfig, then has the old provider store that mapping through the same
      /// connection.
      /// </summary>
      public void SaveMappingInfo(ITypeSystemService typeSystemService)
      {
          if (typeSystemService == null)
          {
              throw new ArgumentNullException("typeSystemService");
          }

          IDatabase database = null;
          try
          {
              database = m_ConnectionPool.RetrieveDatabaseConnection(true);
              EffectiveRunTimeMappingProvider.Initialize(
                  typeSystemService.TypeSystem, database, SqlDatabaseConfig, false);
              EffectiveOldMappingProvider.SaveMappingInfo(
                  database, SqlDatabaseConfig, EffectiveRunTimeMappingProvider.Mapping);
          }
          finally
          {
              if (database != null)
              {
                  database.Close();
                  m_ConnectionPool.ReturnDatabaseConnection(database);
              }
          }
      }

      /// <summary>
      /// True only when AllTableNames reports exactly one match; zero matches or several matches
      /// both give false.
      /// </summary>
      public bool DatabaseHasTable(string tableName)
      {
          bool result = false;
          IDatabase database = null;
          try
          {
              database = m_ConnectionPool.RetrieveDatabaseConnection(true);
              result = database.AllTableNames ( tableName, false ).Count == 1;
          }
          finally
          {
              if (database != null)
              {
                  database.Close();
                  m_ConnectionPool.ReturnDatabaseConnection(database);
              }
          }
          return result;
      }


      /// <summary>
      /// On success the connection is not returned here; it goes into the evolutor's database
      /// collection and must be released by passing the evolutor to ReturnEvolutor. Only when a
      /// step throws is it closed and returned before the exception is rethrown.
      /// </summary>
      public IDBEvolutor GetEvolutor(ITypeSystemService typeSystemService)
      {
          if (typeSystemService == null)
          {
              throw new ArgumentNullException("typeSystemService");
          }

          // other databases, such as the one for locking have no place in evolutor
          IDatabase database = null;
          try
          {
              database = m_ConnectionPool.RetrieveDatabaseConnection(true);
              EffectiveOldMappingProvider.Initialize(
                  typeSystemService.TypeSystem, database, database.Config, false);
              EffectiveNewMappingProvider.Initialize(
                  typeSystemService.TypeSystem, database, database.Config, true);

              EffectiveNewMappingProvider.Mapping.Validate(
                  database.Config, typeSystemService.TypeSystem);

              string dbname = GetNewDbName ();
              return PersistenceHandleDb.GetEvolutor(
                  typeSystemService,
                  GetDatabaseCollection(database, dbname), dbname,
                  EffectiveNewMappingProvider, EffectiveOldMappingProvider);
          }
          catch
          {
              if (database != null)
              {
                  database.Close();
                  m_ConnectionPool.ReturnDatabaseConnection(database);
              }
              throw;
          }
      }

      /// <summary>
      /// Counterpart to GetEvolutor: closes the evolutor's database, if it has one, and gives it
      /// back to the pool.
      /// </summary>
      public void ReturnEvolutor(IDBEvolutor evolutor)
      {
          if (evolutor == null)
          {
              throw new ArgumentNullException("evolutor");
          }

          IDatabase database = evolutor.Database;
          if (database != null)
          {
              database.Close();
              m_ConnectionPool.ReturnDatabaseConnection(database);
          }

      }


      #region Updated Properties

      [DesignerSerializationVisibility ( DesignerSerializationVisibility.Content ) ]
      [LocalizableDescription ( typeof(PersistenceStringRes), "sPropertySqlDatabaseConfig" ) ]
      [LocalizableCategory ( typeof ( PersistenceStringRes ), "sCategoryPersistence" ) ]
      public SqlDatabaseConfig SqlDatabaseConfig
      {
          get
          {
              return m_SqlDatabaseConfig;
          }
      }

      // Now found in SqlDatabaseConfig, there is a singel location now.
      [DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden )]
      [Browsable ( false )]
      [Obsolete ] 
      public string ClockLogGranularity {
          set 
          {
          }
      }

      [DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden )]
      [Browsable ( false )]
      [Obsolete]
      public bool EvolutionSupport
      {
          set
          {
          }
      }
      #endregion
    #region Connection Pooling and Transaction

    /// <summary>
    /// Stored on the pool itself; like the mapping providers, the setter runs EnsureNotActive
    /// before changing the limit.
    /// </summary>
    [DefaultValue(1)]
    [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPooling")]
    [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyMaxOpenConnections")]
    public int MaxOpenConnections
      {
      get { return m_ConnectionPool.MaxOpenConnections; } 
      set
      {
        EnsureNotActive();
        m_ConnectionPool.MaxOpenConnections = value;
      }
    }

    /// <summary>
    /// Also stored on the pool, with the same EnsureNotActive step before the change.
    /// </summary>
    [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPooling")]
    [DefaultValue(1)]
    [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyMaxOpenConnections")]
    public int MaxPoolConnections
      {
      get { return m_ConnectionPool.MaxPoolConnections; } 
      set
      {
        EnsureNotActive();
        m_ConnectionPool.MaxPoolConnections = value;
      }
    }

    /// <summary>
    /// Delegates to the pool; ReturnPersistenceMapper calls this with false when the last active
    /// user returns its mapper.
    /// </summary>
    public override void CloseConnections ( bool force ) 
    {
      this.ConnectionPool.CloseConnections ( force );
    }

    #endregion
    /// <summary>
    /// Builds a fresh collection with its own LocalTransactionManager on every call, holding the
    /// one connection under the given name.
    /// </summary>
    private static IDatabaseCollection GetDatabaseCollection(IDatabase db, string name)
    {
      DatabaseCollection databases = new DatabaseCollection( new LocalTransactionManager() );
      databases.Add(db, name);
      return databases;
    }

    /// <summary>
    /// Throws for zero databases and for more than one, so callers can treat Databases.Any as the
    /// only one. For example, a mapping with two databases fails with the multiple-databases
    /// message.
    /// </summary>
    private void EnsureSingleDb(IORMappingProvider mappingProvider)
    {
      if (mappingProvider.Mapping.Databases.Count == 0)
      {
        throw new InvalidOperationException(
          PersistenceStringRes.sMappingDoesNotDefineAnyDatabase);
      }
      if (mappingProvider.Mapping.Databases.Count > 1)
      {
        throw new InvalidOperationException(
          PersistenceStringRes.sMappingDefinesMultipleDatabases);
      }
    }

      #region PersistenceMapper Members
      /// <summary>
      /// Rebuilds the shared mapper only when none exists or a different type system service is
      /// passed. Switching while ActiveCount is above zero throws, because existing adapters share
      /// the current mapper. Both stored values are cleared before the rebuild, so a failure
      /// part-way leaves PmapperWithDb null and the next call tries again. Each successful call
      /// increments ActiveCount and returns a new adapter over the shared mapper.
      /// </summary>
      public override IPersistenceMapper GetPersistenceMapper(ITypeSystemService typeSystemService)
      {
          lock (this)
          {
              if (PmapperWithDb == null || TypeSystemService != typeSystemService)
              {
                  if (ActiveCount > 0)
                  {
                        throw new InvalidOperationException(
                            PersistenceStringRes.sPersistenceMapperInUseWithOtherTypeSystem);
                  }
                  SetPersistenceMapperWithIDatabase ( null );
                  SetTypeSystemService ( null );

                  IDatabase database = null;
                  try
                  {
                      database = m_ConnectionPool.RetrieveDatabaseConnection(true);
                      // Set before the null check; with a null argument the stored service stays
                      // null and the check throws, leaving PmapperWithDb null as well.
                      SetTypeSystemService ( typeSystemService );
                      if (typeSystemService == null)
                      {
                          throw new ArgumentNullException(
                              "typeSystemService");
                      }

                      EffectiveRunTimeMappingProvider.Initialize(
                          typeSystemService.TypeSystem, database,
                          database.Config, false);
                      EffectiveRunTimeMappingProvider.Mapping.Validate(
                          database.Config, typeSystemService.TypeSystem);

                      string dbname = GetRuntimeDbName();
                      SetPersistenceMapperWithIDatabase ( PersistenceHandleDb.GetPersistenceMapper(
                          TypeSystemService, GetDatabaseCollection(database, dbname),
                          EffectiveRunTimeMappingProvider.Mapping, VersionGranularity,
                          new GetDateTimeDelegate(OnGetCurrentTime)));
                  }
                  finally
                  {
                      // The connection used for building is returned without Close, unlike in the
                      // maintenance methods above.
                      if (database != null)
                      {
                          m_ConnectionPool.ReturnDatabaseConnection(database);
                      }
                  }
              }
              ActiveCount += 1;
              return new PersistenceMapperAdapter(PmapperWithDb, this);
          }
      }

      /// <summary>
      /// Does not check which mapper is passed in; each call lowers the count, and reaching zero
      /// closes pooled connections without forcing.
      /// </summary>
      public override void ReturnPersistenceMapper(IPersistenceMapper persistenceMapper)
      {
          lock (this)
          {
              ActiveCount -= 1;
              if (ActiveCount == 0)
              {
                  CloseConnections ( false );
              }
          }
      }
    #endregion

      #region PersistenceMapperAdapter

      /// <summary>
      /// Per-caller view of the shared mapper. Each data call borrows a connection from the owning
      /// component's pool without forcing, passes it to the adaptee and returns it in a finally
      /// block. The sync members bypass the adaptee and use the owner's SyncHandler instead.
      /// </summary>
      private sealed class
        PersistenceMapperAdapter : MarshalByRefObject, IPersistenceMapper
      {
          IPersistenceMapperWithIDatabase m_Adaptee;
          // has to be a reference to the matching PersistenceMapperDb
          private readonly PersistenceMapperDb m_PersistenceMapperDb;

          IDatabase RetrieveDatabaseConnection()
          {
              return m_PersistenceMapperDb.ConnectionPool.RetrieveDatabaseConnection ( false );
          }

          /// <summary>
          /// Looks up the runtime database name before taking a connection, so a mapping error
          /// leaves the pool untouched; the result is a one-entry collection under that name.
          /// </summary>
          private IDatabaseCollection RetrieveDatabaseConnections()
          {
              string runtimeDbName = m_PersistenceMapperDb.GetRuntimeDbName();
              DatabaseCollection databases = new DatabaseCollection(new LocalTransactionManager ());
              databases.Add(RetrieveDatabaseConnection(), runtimeDbName);
              return databases;
          }

          /// <summary>
          /// Gives every connection in the collection back to the pool without closing it.
          /// </summary>
          private void ReturnDatabaseConnections(IDatabaseCollection databases)
          {
              foreach (IDatabase database in databases)
              {
                  ReturnDatabaseConnection(database);
              }
          }

          void ReturnDatabaseConnection(IDatabase database)
          {
              m_PersistenceMapperDb.ConnectionPool.ReturnDatabaseConnection ( database );
          }

          /// <summary>
          /// Throws once DeActivate has cleared the adaptee, so a deactivated adapter fails on
          /// every data call, while the sync members, which never use the adaptee, keep working.
          /// </summary>
          IPersistenceMapperWithIDatabase Adaptee
          {
              get
              {
                  if (m_Adaptee == null)
                  {
                      throw new InvalidOperationException(
                          "Attempt to use deactivated PersistenceMapperAdapter");
                  }
                  return m_Adaptee;
              }
          }

          public PersistenceMapperAdapter(IPersistenceMapperWithIDatabase persistenceMapperWithIDatabase, PersistenceMapperDb persistenceMapperDb)
          {
              m_PersistenceMapperDb = persistenceMapperDb;
              m_Adaptee = persistenceMapperWithIDatabase;
          }

          public void DeActivate()
          {
              m_Adaptee = null;
          }

          #region IPersistenceMapper Members

          /// <summary>
          /// A null datablock from the adaptee is treated as an error. Otherwise Strip is called on
          /// it before it reaches the caller, and the connections are returned either way.
          /// </summary>
          void IPersistenceMapper.Fetch(ObjectIdList idList,
                                        out Datablock datablock, int[] memberIdList)
          {
              IDatabaseCollection databases = RetrieveDatabaseConnections();
              try
              {
                  Adaptee.Fetch ( databases, idList, out datablock, memberIdList );
                  if (datablock == null)
                  {
                      throw new InvalidOperationException();
                  }
                  datablock.Strip();
              }
              finally
              {
                  ReturnDatabaseConnections(databases);
              }
          }

          void IPersistenceMapper.FetchIDListWithCondition (AbstractCondition condition,
                                                            out ObjectIdList result,
                                                            int maxResults, int offset)
          {
              IDatabaseCollection databases = RetrieveDatabaseConnections();
              try
              {
                  Adaptee.FetchIDListWithCondition ( databases, condition, out result,
                      maxResults, offset );
              }
              finally
              {
                  ReturnDatabaseConnections(databases);
              }
          }

          /// <summary>
          /// Version lookups need just one connection, so a single IDatabase is used instead of a
          /// collection.
          /// </summary>
          void IPersistenceMapper.VersionForTime ( DateTime clockTime, out int version )
          {
              IDatabase database = RetrieveDatabaseConnection();
              try
              {
                  Adaptee.VersionForTime ( database, clockTime, out version );
              }
              finally
              {
                  ReturnDatabaseConnection(database);
              }
          }

          void IPersistenceMapper.TimeForVersion(int version, out DateTime clockTime)
          {
              IDatabase database = RetrieveDatabaseConnection();
              try
              {
                  Adaptee.TimeForVersion ( database, version, out clockTime );
              }
              finally
              {
                  ReturnDatabaseConnection(database);
              }
          }


          /// <summary>
          /// Reports sync support purely from whether the owner has a SyncHandler, without asking
          /// the adaptee.
          /// </summary>
          bool IPersistenceMapper.SupportsSync
          {
              get
              {
                  return m_PersistenceMapperDb.SyncHandler != null;
              }
          }

          /// <summary>
          /// Passes the owner's SyncHandler, which may be null, along with the connections; the
          /// adaptee's parameter order puts result before syncVersion, unlike this interface.
          /// </summary>
          void IPersistenceMapper.Update(Datablock datablock,
                                                     UpdatePrecondition precondition,
                                                     out IdTranslationList translationList,
                                                     out int version,
                                                     out SyncVersion syncVersion,
                                                     out UpdateResult result)
          {
              IDatabaseCollection databases = RetrieveDatabaseConnections();

              try
              {
                  Adaptee.Update ( databases, datablock, precondition, out translationList,
                                  out version, out result, out syncVersion, 
                                  m_PersistenceMapperDb.SyncHandler);
              }
              finally
              {
                  ReturnDatabaseConnections(databases);
              }
          }

          /// <summary>
          /// Uses no database connection: the changes come from the owner's SyncHandler using the
          /// owner's current type system, and a missing handler throws sSyncNotActive.
          /// </summary>
          void IPersistenceMapper.GetChangesSince(SyncVersion syncVersion,
                                                  SyncVersion[] excludeList,
                                                  out DBChangeCollection changes,
                                                  out SyncVersion lastSyncVersion)
          {
              if (m_PersistenceMapperDb.SyncHandler == null) 
              {
                  throw new InvalidOperationException ( PersistenceStringRes.sSyncNotActive );
              }

              changes =
                m_PersistenceMapperDb.SyncHandler.GetChangesSince(syncVersion,
                    excludeList, out lastSyncVersion,
                    m_PersistenceMapperDb.TypeSystemService.TypeSystem);
          }

          /// <summary>
          /// Reads the version from the owner's SyncHandler rather than the adaptee and throws the
          /// same sync-not-active error when there is no handler.
          /// </summary>
          SyncVersion IPersistenceMapper.CurrentSyncVersion
          {
              get
              {
                  if (m_PersistenceMapperDb.SyncHandler == null)
                  {
                      throw new InvalidOperationException(
                          PersistenceStringRes.sSyncNotActive);
                  }
                  return m_PersistenceMapperDb.SyncHandler.CurrentSyncVersion();
              }
          }

          #endregion
      }
   #endregion
  }
}
