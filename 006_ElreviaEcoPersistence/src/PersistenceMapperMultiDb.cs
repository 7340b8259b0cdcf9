/*
 * Combines several database persistence mappers into one mapper that spreads a model across
 * multiple databases. GetPersistenceMapper builds one compound OR mapping per type system by
 * merging this mapper's runtime mapping with each imported sub-mapper's mapping, then creates a
 * shared inner mapper. Each caller receives its own adapter and counts as one active user. Most
 * adapter calls borrow one connection from every sub-mapper's pool, run the inner operation and
 * give the connections back in a finally block, while version/time lookups use only the versioned
 * database's pool. ReturnPersistenceMapper lowers the count and closes pooled connections when the
 * count reaches zero.
 */
using System;
using Elrevia.Eco.Internal.DefaultImpl;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Persistence.Multi;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.DataRepresentation;
using System.ComponentModel;


namespace Elrevia.Eco.Persistence
{
	/// <summary>
	/// Selects how mapping providers are initialized: CreateDb passes no live database and asks
	/// them to add missing types, and Run passes the live connection.
	/// </summary>
	internal enum CreateMappingMode
	{
		CreateDb = 0,
		Run
	}

	/// <summary>
	/// The shared inner mapper, TypeSystemService and ActiveCount are read and changed under
	/// lock(this) in GetPersistenceMapper and ReturnPersistenceMapper.
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(PersistenceMapperMultiDb),"Elrevia.Eco.Persistence.PersistenceMapperMultiDb.bmp")]
	[System.ComponentModel.ToolboxItem(true)]
	public class PersistenceMapperMultiDb : AbstractPersistenceMapperDb
	{
		/// <summary>
		/// Wraps the shared inner mapper for one client, borrowing connections per call rather than
		/// holding them, so DeActivate only needs to drop the adaptee.
		/// </summary>
		sealed class PersistenceMapperMultiDbAdapter : MarshalByRefObject, IPersistenceMapper
		{
			private IPersistenceMapperWithIDatabase m_Adaptee;
			private readonly PersistenceMapperMultiDb m_PersistenceMapperMultiDb;

			/// <summary>
			/// Must be paired with ReturnVersionedDatabaseConnection, which repeats the
			/// FindVersionedDatabase lookup so the connection goes back to the pool it came from.
			/// </summary>
			IDatabase RetrieveVersionedDatabaseConnection()
			{
				PMapperDef pMapperDef = m_PersistenceMapperMultiDb.PersistenceMappers.FindVersionedDatabase();
			    return pMapperDef.Mapper.ConnectionPool.RetrieveDatabaseConnection(false);
			}

			IDatabaseCollection RetrieveDatabaseConnections()
			{
			    return m_PersistenceMapperMultiDb.RetrieveDatabaseConnections();
			}

			void ReturnDatabaseConnections (IDatabaseCollection databases)
			{
			    m_PersistenceMapperMultiDb.ReturnDatabaseConnections(databases);
			}

			void ReturnVersionedDatabaseConnection (IDatabase database)
			{
				PMapperDef pMapperDef = m_PersistenceMapperMultiDb.PersistenceMappers.FindVersionedDatabase();
			    pMapperDef.Mapper.ConnectionPool.ReturnDatabaseConnection(database);
			}

			/// <summary>
			/// Fetch, update and version calls go through this guard, so a deactivated adapter
			/// throws InvalidOperationException; the sync members read the owner's SyncHandler
			/// directly and bypass it.
			/// </summary>
			private IPersistenceMapperWithIDatabase Adaptee
			{
				get
				{
					if (m_Adaptee == null)
					{
						throw new InvalidOperationException("Attempt to use deactivated PersistenceMapperAdapter");
					}
					return m_Adaptee;
				}
			}

			public PersistenceMapperMultiDbAdapter(IPersistenceMapperWithIDatabase persistenceMapperWithIDatabase, PersistenceMapperMultiDb persistenceMapperMultiDb)
			{
				m_PersistenceMapperMultiDb = persistenceMapperMultiDb;
				m_Adaptee = persistenceMapperWithIDatabase;
			}

			public void DeActivate()
			{
				m_Adaptee = null;
			}

			/// <summary>
			/// Connections are returned in finally even when the fetch throws, and Strip runs on
			/// the datablock before it leaves the adapter.
			/// </summary>
			void IPersistenceMapper.Fetch(ObjectIdList idList, out Datablock datablock, int[] memberIdList)
			{
				IDatabaseCollection databases = RetrieveDatabaseConnections();
				try
				{
					Adaptee.Fetch(databases, idList, out datablock, memberIdList);
					datablock.Strip();
				}
				finally
				{
					ReturnDatabaseConnections(databases);
				}
			}

			void IPersistenceMapper.FetchIDListWithCondition(AbstractCondition condition, out ObjectIdList result, int maxResults, int offset)
			{
				IDatabaseCollection databases = RetrieveDatabaseConnections();
				try
				{
					Adaptee.FetchIDListWithCondition(databases, condition, out result, maxResults, offset);
				}
				finally
				{
					ReturnDatabaseConnections(databases);
				}
			}

			/// <summary>
			/// Version/time conversion uses the versioned database alone, not the whole connection
			/// collection.
			/// </summary>
			void IPersistenceMapper.VersionForTime(DateTime clockTime, out int version)
			{
				IDatabase database = RetrieveVersionedDatabaseConnection();
				try
				{
					Adaptee.VersionForTime(database,clockTime, out version);
				}
				finally
				{
					ReturnVersionedDatabaseConnection(database);
				}
			}

			void IPersistenceMapper.TimeForVersion(int version, out DateTime clockTime)
			{
				IDatabase database = RetrieveVersionedDatabaseConnection();
				try
				{
					Adaptee.TimeForVersion(database, version, out clockTime);
				}
				finally
				{
					ReturnVersionedDatabaseConnection(database);
				}
			}

			bool IPersistenceMapper.SupportsSync
			{
                get { return m_PersistenceMapperMultiDb.SyncHandler != null; }
			}

			/// <summary>
			/// SyncHandler is handed over as the sync sink; when no handler is set, the cast of
			/// null yields null and null is passed.
			/// </summary>
			void IPersistenceMapper.Update(Datablock datablock, UpdatePrecondition precondition, out IdTranslationList translationList, out int version, out SyncVersion syncVersion, out UpdateResult result)
			{
				IDatabaseCollection databases = RetrieveDatabaseConnections();
				try
				{
					Adaptee.Update(databases, datablock, precondition, out translationList, out version, out result, out syncVersion, (ISyncSink)m_PersistenceMapperMultiDb.SyncHandler);
				}
				finally
				{
					ReturnDatabaseConnections(databases);
				}
			}

			/// <summary>
			/// Answered from the SyncHandler's in-memory history without opening any database
			/// connection; throws when no handler is configured.
			/// </summary>
			void IPersistenceMapper.GetChangesSince(SyncVersion syncVersion, SyncVersion[] excludeList, out DBChangeCollection changes, out SyncVersion lastSyncVersion)
			{
				if (m_PersistenceMapperMultiDb.SyncHandler == null)
				{
					throw new InvalidOperationException(PersistenceStringRes.sSyncNotActive);
				}
				changes = m_PersistenceMapperMultiDb.SyncHandler.GetChangesSince(syncVersion, excludeList, out lastSyncVersion, m_PersistenceMapperMultiDb.TypeSystemService.TypeSystem);
			}

		    SyncVersion IPersistenceMapper.CurrentSyncVersion
		    {
				get
				{
					if (m_PersistenceMapperMultiDb.SyncHandler == null)
					{
						throw new InvalidOperationException(PersistenceStringRes.sSyncNotActive);
					}
					return m_PersistenceMapperMultiDb.SyncHandler.CurrentSyncVersion();
				}
		    }
		}

		public PersistenceMapperMultiDb()
			: base()
		{
			TransactionMode = TransactionMode.Distributed;
		}

		/// <summary>
		/// Entries whose Mapper is not set are skipped.
		/// </summary>
		public override void CloseConnections(bool force)
		{
			foreach (PMapperDef mapper in PersistenceMappers)
			{
				if (mapper.Mapper != null)
				{
					mapper.Mapper.ConnectionPool.CloseConnections(force);
				}
			}
		}

		ITransactionManager m_DistributedTransactionManager;

		PersistenceMapperDbCollection m_PersistenceMappers = new PersistenceMapperDbCollection();

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PersistenceMapperDbCollection PersistenceMappers
		{
			get { return m_PersistenceMappers; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public ITransactionManager DistributedTransactionManager
		{
			set { m_DistributedTransactionManager = value; }
			get { return m_DistributedTransactionManager; }
		}

		/// <summary>
		/// The DefaultValue attribute matches the Distributed value the constructor assigns.
		/// </summary>
		[DefaultValue(TransactionMode.Distributed)]
		TransactionMode m_TransactionMode;

		/// <summary>
		/// Automatic transaction handling mode.
		/// If DistributedTransactionManager is non-null the value of this property
		/// is ignored.
		/// </summary>
		public TransactionMode TransactionMode
		{
			get { return m_TransactionMode; }
			set { m_TransactionMode = value; }
		}

		/// <summary>
		/// This method provides a IDatabaseCollection consisting
		/// of one IDatabase for each individual mapper.
		/// The user is responsible for calling returnDatabaseConnections
		/// after the databaseCollection is no longer needed.
		/// </summary>
		/// <returns></returns>
		public IDatabaseCollection RetrieveDatabaseConnections()
		{
			// Create a transaction manager with same transaction type as DistributedTransactionManager
			ITransactionManager effectiveTransactionManager = DistributedTransactionManager;
			// An explicitly assigned manager wins; otherwise Distributed creates a new
			// DistributedTransactionManager on each call and Local a LocalTransactionManager,
			// while Disabled leaves the manager null.
			if (effectiveTransactionManager == null)
			{
				if (TransactionMode == TransactionMode.Distributed)
				{
					effectiveTransactionManager = new DistributedTransactionManager();
				}
				else if (TransactionMode == TransactionMode.Local)
				{
					effectiveTransactionManager = new LocalTransactionManager();
				}
			}


			DatabaseCollection databaseCollection = new DatabaseCollection(effectiveTransactionManager);

			// One connection per sub-mapper, keyed by the sub-mapper's Name;
			// ReturnDatabaseConnections finds the owning pool by these names, so every entry needs
			// a Mapper and a name unique in the collection.
			foreach (PMapperDef mapper in PersistenceMappers)
			{
				IDatabase database = mapper.Mapper.ConnectionPool.RetrieveDatabaseConnection(true);
				databaseCollection.Add(database, mapper.Name);
			}
			return databaseCollection;
		}

		/// <summary>
		/// This method must be called after a databaseCollection, retrieved with retrieveDatabaseConnections
		/// is no longer needed.
		/// </summary>
		/// <param name="databases"></param>
		public void ReturnDatabaseConnections(IDatabaseCollection databases)
		{
			if (databases == null)
			{
				throw new ArgumentNullException("databases");
			}
			// Each name is looked up again in PersistenceMappers so every connection goes back to
			// the pool it was retrieved from.
			foreach (string name in databases.GetNames())
			{
				PMapperDef pmDef = PersistenceMappers.FindByName(name);
				pmDef.Mapper.ConnectionPool.ReturnDatabaseConnection(databases.GetDatabase(name));
			}
		}

		public void CreateDatabaseSchema(ITypeSystemService typeSystemService, string dbName)
		{
			CreateDatabaseSchema(typeSystemService, new DefaultCleanPsConfig(false), dbName);
		}

		public void CreateDatabaseSchema(ITypeSystemService typeSystemService, IConfigureCleanPS configureCleanPS, string dbName)
		{
			if (configureCleanPS == null)
			{
				throw new ArgumentNullException("configureCleanPS");
			}
			if (typeSystemService == null)
			{
				throw new ArgumentNullException("typeSystemService");
			}
			// dbName selects whose schema is created, while the compound mapping still covers
			// every imported database.
			PMapperDef pMapper = PersistenceMappers.FindByName(dbName);
			if (pMapper == null)
			{
				throw new ArgumentException(MultiStringRes.sNoDatabaseWithName(dbName));
			}
			IDatabaseCollection databases = RetrieveDatabaseConnections();
			try
			{
				// Built in CreateDb mode, then wrapped so the named sub-mapper's new-mapping
				// provider handles system table names and the post-create and save steps.
				ORMappingDefinition compoundMapping = GetCompoundMapping(typeSystemService, databases, CreateMappingMode.CreateDb);
				SimpleORMappingProvider ormappingProvider = new SimpleORMappingProvider(compoundMapping, pMapper.Mapper.EffectiveNewMappingProvider);
				PersistenceHandleDb.CreateDataBaseSchema(typeSystemService, databases, pMapper.Name, ormappingProvider, pMapper.Mapper.EffectiveOldMappingProvider, configureCleanPS);
			}
			finally
			{
				ReturnDatabaseConnections(databases);
			}
		}

		/// <summary>
		/// Merge order: this mapper's own RunTimeMappingProvider first, with no database, no config
		/// and an empty name, then each sub-mapper that has a Mapper and ImportConfig, in
		/// collection order under its Name. Column types are fixed and the whole mapping is
		/// validated only after all merges.
		/// </summary>
		private ORMappingDefinition GetCompoundMapping (ITypeSystemService typeSystemService, IDatabaseCollection databases, CreateMappingMode mode)
		{
			ORMappingDefinition compoundMapping = new ORMappingDefinition();
			if (RunTimeMappingProvider != null)
			{
				MergeMapping(typeSystemService, compoundMapping, RunTimeMappingProvider, null, null, "", mode);
			}
			foreach (PMapperDef mapper in PersistenceMappers)
			{
				if (mapper.Mapper != null && mapper.ImportConfig)
				{
					IORMappingProvider mappingProvider = mapper.Mapper.RunTimeMappingProvider;
				    // A sub-mapper without a runtime provider gets a DefaultORMappingBuilder aimed
				    // at its database name, stored back on the sub-mapper so later builds reuse
				    // it.
				    if (mappingProvider == null)
				    {
				        DefaultORMappingBuilder orMappingBuilder = new DefaultORMappingBuilder();
				        orMappingBuilder.Database = mapper.Name;
				        mappingProvider = orMappingBuilder;
				        mapper.Mapper.RunTimeMappingProvider = mappingProvider;
				    }
				    // The config always comes from the live connection, but the connection itself
				    // reaches the provider only in Run mode.
				    IDatabase db = databases.GetDatabase(mapper.Name);
				    MergeMapping(typeSystemService, compoundMapping, mappingProvider, mode == CreateMappingMode.Run ? db : null, db.Config, mapper.Name, mode);
				}
			}
			// A second FixTypes pass runs over the merged result without a database config; the
			// per-source passes with config happen in MergeMapping.
			ColumnTypeFixer.FixTypes(compoundMapping, null, typeSystemService.TypeSystem);
			compoundMapping.Validate(null, typeSystemService.TypeSystem);
			return compoundMapping;
		}

		/// <summary>
		/// Initialize must run before the provider's Mapping is read and merged under dbName;
		/// addMissingTypes is true only in CreateDb mode.
		/// </summary>
		private static void MergeMapping(ITypeSystemService typeSystemService, ORMappingDefinition targetMapping, IORMappingProvider sourceMappingProvider, IDatabase db, SqlDatabaseConfig config, string dbName, CreateMappingMode mode)
		{
			sourceMappingProvider.Initialize(typeSystemService.TypeSystem, db, config, mode == CreateMappingMode.CreateDb);
			// The multi mapper's own runtime provider arrives with a null config, so its column
			// types are fixed only in the later compound pass.
			if (config != null)
			{
				ColumnTypeFixer.FixTypes(sourceMappingProvider.Mapping, config, typeSystemService.TypeSystem);
			}
			targetMapping.Merge(sourceMappingProvider.Mapping, dbName);
		}

		public override IPersistenceMapper GetPersistenceMapper(ITypeSystemService typeSystemService)
		{
		    lock (this)
		    {
		        // Rebuilds only when no inner mapper exists yet or the caller brings a different
		        // type system, and a different type system is refused while any adapter is still
		        // counted active.
		        if (PmapperWithDb == null || TypeSystemService != typeSystemService)
		        {
		            if (ActiveCount > 0)
		            {
		                throw new InvalidOperationException(PersistenceStringRes.sPersistenceMapperInUseWithOtherTypeSystem);
		            }
		            // Clearing state first means a failed build leaves no inner mapper, so the
		            // next call sees null and retries the build.
		            SetPersistenceMapperWithIDatabase(null);
		            SetTypeSystemService(null);
		            IDatabaseCollection databases = RetrieveDatabaseConnections();
		            try
		            {
		                ORMappingDefinition orMappingDefinition = GetCompoundMapping(typeSystemService, databases,
		                                                                             CreateMappingMode.Run);
		                // Set before the inner mapper is created because that call reads the
		                // TypeSystemService property.
		                SetTypeSystemService(typeSystemService);
		                SetPersistenceMapperWithIDatabase(PersistenceHandleDb.GetPersistenceMapper(TypeSystemService,
		                                                                                           databases,
		                                                                                           orMappingDefinition,
		                                                                                           VersionGranularity,
		                                                                                           OnGetCurrentTime));
		            }
		            finally
		            {
		                ReturnDatabaseConnections(databases);
		            }
		        }
		        // Every call must be paired with ReturnPersistenceMapper: two GetPersistenceMapper
		        // calls give ActiveCount 2, and after two returns it is 0 and the pools are
		        // closed.
		        ActiveCount++;
		        return new PersistenceMapperMultiDbAdapter(PmapperWithDb, this);
		    }
		}

		/// <summary>
		/// The adapter passed in is neither inspected nor deactivated; only the count changes.
		/// </summary>
		public override void ReturnPersistenceMapper(IPersistenceMapper persistenceMapper)
		{
		    lock (this)
		    {
		        ActiveCount--;
		        if (ActiveCount == 0)
		        {
		            // Runs when the last user returns; the inner mapper is kept, so a later call
		            // with the same type system reuses it without rebuilding.
		            CloseConnections(false);
		        }
		    }
		}
	} //End of PersistenceMapperMultiDb

	/// <summary>
	/// A mapping provider that will return the mapping handed over and do
	/// nothing more. Internal class to PersistenceMapperMultiDb.
	/// </summary>
	public sealed class SimpleORMappingProvider : IORMappingProvider
	{
		private ORMappingDefinition m_Mapping;

		private IORMappingProvider m_NextProvider;

		/// <summary>
		/// Mapping is fixed at construction, and every member except Mapping and Initialize
		/// forwards to nextProvider.
		/// </summary>
		public SimpleORMappingProvider(ORMappingDefinition mapping, IORMappingProvider nextProvider)
		{
			m_Mapping = mapping;
			m_NextProvider = nextProvider;
		}

		public ORMappingDefinition Mapping
		{
			get { return m_Mapping; }
		}

        /// <summary>
        /// Empty, so the mapping given to the constructor is returned unchanged whatever arguments
        /// arrive.
        /// </summary>
        public void Initialize(IEcoTypeSystem typeSystem, IDatabase db, SqlDatabaseConfig config, bool addMissingTypes)
		{
		}

        public System.Collections.Specialized.StringCollection SystemTableNames(SqlDatabaseConfig config)
        {
            return m_NextProvider.SystemTableNames(config);
        }

		public void PostCreateDb(IDatabase db, SqlDatabaseConfig sqlDatabaseConfig, ORMappingDefinition newMapping)
		{
			m_NextProvider.PostCreateDb(db, sqlDatabaseConfig, newMapping);
		}

		public void PostEvolveDb(IDatabase db, SqlDatabaseConfig sqlDatabaseConfig, ORMappingDefinition newMapping)
		{
			m_NextProvider.PostEvolveDb(db, sqlDatabaseConfig, newMapping);
		}

		public void SaveMappingInfo(IDatabase db, SqlDatabaseConfig sqlDatabaseConfig, ORMappingDefinition newMapping)
		{
		    m_NextProvider.SaveMappingInfo(db, sqlDatabaseConfig, newMapping);
		}
	}
} // End of namespace Elrevia.Eco.Persistence
