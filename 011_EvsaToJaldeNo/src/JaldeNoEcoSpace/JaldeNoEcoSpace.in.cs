/*
 * Sets up an ECO object space over four model packages and connects it to a SQL Server-style
 * database through a BDP connection and persistence mapper. InitializeComponent builds the
 * connection, sync handler and mapper, then sets the mapper as the space's persistence mapper. The
 * service properties all resolve through GetEcoService. All instances share one type system
 * service, built lazily under a lock. An optional constructor flag moves the connection to a
 * practice database.
 */
namespace JaldeNoEcoSpace
{
  using System;
  using System.ComponentModel;
  using Elrevia.Eco.Services;
  using Elrevia.Eco.Handles;
  using Elrevia.Eco.UmlCodeAttributes;

  [EcoSpacePackage(typeof(InventoryClassesUnit.InventoryClasses))]
  [EcoSpacePackage(typeof(SnowClassesUnit.SnowClasses))]
  [EcoSpacePackage(typeof(CoreClassesUnit.CoreClasses))]
  [EcoSpace]
  [EcoSpacePackage(typeof(FinanceClassesUnit.FinanceClasses))]
  public partial class TJaldeNoEcoSpace : DefaultEcoSpace, EvsaTo.JaldeNo.IHireEcoSpace, Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider
  {
    /// <summary>
    /// Created and wired in InitializeComponent, so every constructor must run it before these
    /// fields are used.
    /// </summary>
    private Elrevia.Eco.Persistence.SyncHandler SyncHandler1;
    private Elrevia.Data.Provider.BdpConnection BdpJaldeNoConnection;
    private Elrevia.Eco.Persistence.PersistenceMapperBdp PersistenceMapperBdpHire;
    /// <summary>
    /// Shared by every instance, so the model's type system is built once per process.
    /// </summary>
    private static Elrevia.Eco.Services.ITypeSystemService fTypeSystemProvider;
    private static object fTypeSystemProviderLock;

    #region ' Service delegates '
    /// <summary>
    /// Each accessor asks GetEcoService for its interface type and casts the result to that
    /// interface.
    /// </summary>
    [Elrevia.Eco.UmlCodeAttributes.EcoService]
    public Elrevia.Eco.Services.IPersistenceService PersistenceService
    {
      get { return (Elrevia.Eco.Services.IPersistenceService)this.GetEcoService(typeof(Elrevia.Eco.Services.IPersistenceService)); }
    }

    [Elrevia.Eco.UmlCodeAttributes.EcoService]
    public Elrevia.Eco.Services.IDirtyListService DirtyListService
    {
      get { return (Elrevia.Eco.Services.IDirtyListService)this.GetEcoService(typeof(Elrevia.Eco.Services.IDirtyListService)); }
    }

    [Elrevia.Eco.UmlCodeAttributes.EcoService]
    public Elrevia.Eco.Services.IUndoService UndoService
    {
      get { return (Elrevia.Eco.Services.IUndoService)this.GetEcoService(typeof(Elrevia.Eco.Services.IUndoService)); }
    }

    [Elrevia.Eco.UmlCodeAttributes.EcoService]
    public Elrevia.Eco.Services.ITypeSystemService TypeSystemService
    {
      get { return (Elrevia.Eco.Services.ITypeSystemService)this.GetEcoService(typeof(Elrevia.Eco.Services.ITypeSystemService)); }
    }

    [Elrevia.Eco.UmlCodeAttributes.EcoService]
    public Elrevia.Eco.Services.IOclService OclService
    {
      get { return (Elrevia.Eco.Services.IOclService)this.GetEcoService(typeof(Elrevia.Eco.Services.IOclService)); }
    }

    [Elrevia.Eco.UmlCodeAttributes.EcoService]
    public Elrevia.Eco.Services.IOclPsService OclPsService
    {
      get { return (Elrevia.Eco.Services.IOclPsService)this.GetEcoService(typeof(Elrevia.Eco.Services.IOclPsService)); }
    }

    [Elrevia.Eco.UmlCodeAttributes.EcoService]
    public Elrevia.Eco.Services.IObjectFactoryService ObjectFactoryService
    {
      get { return (Elrevia.Eco.Services.IObjectFactoryService)this.GetEcoService(typeof(Elrevia.Eco.Services.IObjectFactoryService)); }
    }

    [Elrevia.Eco.UmlCodeAttributes.EcoService]
    public Elrevia.Eco.Services.IVariableFactoryService VariableFactoryService
    {
      get { return (Elrevia.Eco.Services.IVariableFactoryService)this.GetEcoService(typeof(Elrevia.Eco.Services.IVariableFactoryService)); }
    }
    #endregion

    #region ' Database initialization '
    /// <summary>
    /// The mapper is assigned to PersistenceMapper only after the connection, sync handler and SQL
    /// settings are set. AppSettingsReader.GetValue throws if the connection-string key is missing
    /// from configuration.
    /// </summary>
    private void InitializeComponent()
    {
      this.SyncHandler1 = new Elrevia.Eco.Persistence.SyncHandler();
      this.BdpJaldeNoConnection = new Elrevia.Data.Provider.BdpConnection();
      this.PersistenceMapperBdpHire = new Elrevia.Eco.Persistence.PersistenceMapperBdp();
      this.BdpJaldeNoConnection.ConnectionOptions = "transaction isolation=ReadCommitted;blobsize=1024";
      this.BdpJaldeNoConnection.ConnectionString = ((string)(new System.Configuration.AppSettingsReader().GetValue("BdpJaldeNoConnection.ConnectionString", typeof(string))));
      this.SyncHandler1.HistoryLength = 10000;
      this.PersistenceMapperBdpHire.CompatibilityMode = Elrevia.Eco.Persistence.ORMapping.EcoCompatibilityMode.Version12;
      this.PersistenceMapperBdpHire.Connection = this.BdpJaldeNoConnection;
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.BooleanTrueLiteral = "1";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.DateTimeFormat = "\"\'\"yyyyMMdd\"\'\"";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.DefaultDateTime = new System.DateTime(((long)(0)));
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.DefaultStringLength = 255;
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.DropColumnTemplate = "DECLARE @defname VARCHAR(100), @cmd VARCHAR(1000) " +
          "SET @defname = (SELECT name " +
          "FROM sysobjects so JOIN sysconstraints sc ON so.id = sc.constid  " +
          "WHERE object_name(so.parent_obj) = '<TableName>' AND so.xtype = 'D' AND sc.colid = (SELECT colid FROM syscolumns WHERE id = object_id('dbo.<TableName>') AND name = '<ColumnName>')) " +
          "SET @cmd = 'ALTER TABLE <TableName> DROP CONSTRAINT ' + @defname EXEC(@cmd);" +
          "ALTER TABLE <TableName> DROP COLUMN <ColumnName>";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.DropIndexTemplate = "DROP INDEX <TableName>.<IndexName>";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.DropTableTemplate = "DROP TABLE <TableName>";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.FetchBlockSize = 250;
      Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition[] __arrayinit1 = new Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition[] {
                new Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.DefaultEcoIdMapper), Name = "DefaultEcoIdMapper" },
                new Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.AttributeKeyMapper), Name = "Attribute" },
                new Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.AutoIncKeyMapper), Name = "AutoInc" },
                new Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.GuidKeyMapper), Name = "Guid" }};
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.KeyMappers.AddRange(__arrayinit1);
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.LengthFunctionName = "LEN";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.MaxParamsInIdList = 20;
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition[] __arrayinit2 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition[] {
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.Default.CharAsChar), Name = "System.Char" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.Default.StringAsVarChar), Name = "System.String" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.DateTimeAsDateTime), Name = "System.DateTime" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.Default.GuidAsVarChar32), Name = "System.Guid" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.Default.BooleanAsInteger), Name = "System.Boolean" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.Default.BooleanAsYNChar), Name = "BooleanAsYN" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Bdp.ByteAsTinyInt), Name = "System.Byte" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.Default.SByteAsSmallInt), Name = "System.SByte" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.Default.Int16AsSmallint), Name = "System.Int16" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.Default.UInt16AsLongInteger), Name = "System.UInt16" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.Default.Int32AsInteger), Name = "System.Int32" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.Default.UInt32AsLongInteger), Name = "System.UInt32" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Int64AsLongInteger), Name = "System.Int64" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.Default.UInt64AsDecimal), Name = "System.UInt64" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.SingleAsReal), Name = "System.Single" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.Default.DoubleAsDouble), Name = "System.Double" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.DecimalAsDecimal), Name = "System.Decimal" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.TimeSpanAsDateTime), Name = "System.TimeSpan" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Int32AsAutoInc), Name = "AutoInc" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Int16AsAutoInc), Name = "AutoInc16" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.DecimalAsAutoInc), Name = "AutoIncDecimal" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.Default.BooleanAsInteger), Name = "BooleanAsInteger" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Int64AsTimeStamp), Name = "Int64AsTimeStamp" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Bdp.ByteArrayAsImage), Name = "System.Byte[]" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Bdp.StringAsText), Name = "StringAsText" },
                new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition { Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Bdp.StringAsNText), Name = "StringAsNText" }};
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.PersistenceMappers.AddRange(__arrayinit2);
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.ReservedWords = "ABSOLUTE,ACTION,ACTIVE,ADD,AFTER,ALL,ALLOCATE,ALTER,AND" +
          ",ANY,ARE,AS,ASC,ASCENDING,ASSERTION,AT,AUTHORIZATION,AUTO,AUTOINC,AVG,BASE_NAME" +
          ",BEFORE,BEGIN,BETWEEN,BIT,BIT_LENGTH,BLOB,BOOLEAN,BOTH,BY,BYTES,CACHE,CASCADE,C" +
          "ASCADED,CASE,CAST,CATALOG,CHAR,CHARACTER,CHARACTER_LENGTH,CHAR_LENGTH,CHECK,CHEC" +
          "K_POINT_LENGTH,CLOSE,COALESCE,COLLATE,COLLATION,COLUMN,COMMIT,COMMITTED,COMPUTED" +
          ",CONDITIONAL,CONNECT,CONNECTION,CONSTRAINT,CONSTRAINTS,CONTAINING,CONTINUE,CONVER" +
          "T,CORRESPONDING,COUNT,CREATE,CROSS,CSTRING,CURRENT,CURRENT_DATE,CURRENT_TIME,CURRE" +
          "NT_TIMESTAMP,CURRENT_USER,CURSOR,DATABASE,DATE,DAY,DB_KEY,DEALLOCATE,DEBUG,DEC,DE" +
          "CIMAL,DECLARE,DEFAULT,DEFERRABLE,DEFERRED,DELETE,DESC,DESCENDING,DESCRIBE,DESCRIPT" +
          "OR,DIAGNOSTICS,DISCONNECT,DISTINCT,DO,DOMAIN,DOUBLE,DROP,ELSE,END,END-EXEC,ENTRY" +
          "_POINT,ESCAPE,EXCEPT,EXCEPTION,EXEC,EXECUTE,EXISTS,EXIT,EXTERNAL,EXTRACT,FALSE,FE" +
          "TCH,FILE,FILTER,FLOAT,FOR,FOREIGN,FOUND,FROM,FULL,FUNCTION,GDSCODE,GENERATOR,GEN_I" +
          "D,GET,GLOBAL,GO,GOTO,GRANT,GROUP,GROUP_COMMIT_WAIT_TIME,HAVING,HOUR,IDENTITY,IF,IM" +
          "MEDIATE,IN,INACTIVE,INDEX,INDICATOR,INITIALLY,INNER,INPUT,INPUT_TYPE,INSENSITIVE,I" +
          "NSERT,INT,INTEGER,INTERSECT,INTERVAL,INTO,IS,ISOLATION,JOIN,KEY,LANGUAGE,LAST,LEADI" +
          "NG,LEFT,LENGTH,LEN,LEVEL,LIKE,LOCAL,LOGFILE,LOG_BUFFER_SIZE,LONG,LOWER,MANUAL,MATC" +
          "H,MAX,MAXIMUM_SEGMENT,MERGE,MESSAGE,MIN,MINUTE,MODULE,MODULE_NAME,MONEY,MONTH,NAME" +
          "S,NATIONAL,NATURAL,NCHAR,NEXT,NO,NOT,NULL,NULLIF,NUMERIC,NUM_LOG_BUFFERS,OCTET_LEN" +
          "GTH,OF,ON,ONLY,OPEN,OPTION,OR,ORDER,OUTER,OUTPUT,OUTPUT_TYPE,OVERFLOW,OVERLAPS,PAD," +
          "PAGE,PAGES,PAGE_SIZE,PARAMETER,PARTIAL,PASSWORD,PLAN,POSITION,POST_EVENT,PRECISION" +
          ",PREPARE,PRESERVE,PRIMARY,PRIOR,PRIVILEGES,PROCEDURE,PROTECTED,PUBLIC,RAW_PARTITIO" +
          "NS,RD,READ,REAL,RECORD_VERSION,REFERENCES,RELATIVE,RESERV,RESERVING,RESTRICT,RETA" +
          "IN,RETURNING_VALUES,RETURNS,REVOKE,RIGHT,ROLE,ROLLBACK,ROWS,SCHEMA,SCROLL,SECOND,S" +
          "ECTION,SEGMENT,SELECT,SESSION,SESSION_USER,SET,SHADOW,SHARED,SINGULAR,SIZE,SMALLIN" +
          "T,SNAPSHOT,SOME,SORT,SPACE,SQL,SQLCODE,SQLERROR,SQLSTATE,SQLWARNING,STABILITY,STAR" +
          "TING,STARTS,STATISTICS,SUBSTRING,SUB_TYPE,SUM,SUSPEND,SYSTEM_USER,TABLE,TEMPORARY," +
          "THEN,TIME,TIMESTAMP,TIMEZONE_HOUR,TIMEZONE_MINUTE,TO,TRAILING,TRANSACTION,TRANSLAT" +
          "E,TRANSLATION,TRIGGER,TRIM,TRUE,UNCOMMITTED,UNION,UNIQUE,UNKNOWN,UPDATE,UPPER,USAG" +
          "E,USER,USING,VALUE,VALUES,VARCHAR,VARIABLE,VARYING,VIEW,WAIT,WHEN,WHENEVER,WHERE," +
          "WHILE,WITH,WORK,WRITE,YEAR,YES,ZONE";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.SQLforNotNull = "NOT NULL";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.SqlScriptCommentStart = "/* ";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.SqlScriptCommentStop = " */";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.SqlScriptCommitTransaction = "COMMIT";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.SqlScriptRollBackTransaction = "ROLLBACK";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.SqlScriptSeparator = "---";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.SqlScriptStartTransaction = "START TRANSACTION";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.SqlScriptTerminator = ";";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.SupportsConstraintsInCreateTable = true;
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.SystemTablePrefix = "ECO";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.UseSQL92Joins = true;
      this.PersistenceMapperBdpHire.SyncHandler = this.SyncHandler1;
      this.PersistenceMapperBdpHire.VersionGranularity = System.TimeSpan.Parse("00:00:00");
      this.PersistenceMapper = this.PersistenceMapperBdpHire;
    }

    /// <summary>
    /// Returns the shared static service rather than building one for each space.
    /// </summary>
    protected override ITypeSystemService GetTypeSystemProvider()
    {
      return GetTypeSystemService();
    }

    #endregion

    #region ' Constructor '
    public TJaldeNoEcoSpace()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// this() runs InitializeComponent first, so the connection exists before UsePracticeDB uses
    /// it.
    /// </summary>
    public TJaldeNoEcoSpace(bool PracticeVersion)
              : 
            this()
    {
      if (PracticeVersion)
      {
        UsePracticeDB();
      }
    }
    
    static TJaldeNoEcoSpace()
    {
      // Forces the Units class's static constructor to run before this type finishes its own
      // static setup.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
      fTypeSystemProviderLock = new object();
    }
    #endregion

    #region ' Ecospace Initialization '
    /// <summary>
    /// Double-checked lock: the outer null test skips locking once the service exists, and the
    /// inner test stops a second thread that was waiting on the lock from building another service.
    /// </summary>
    public static Elrevia.Eco.Services.ITypeSystemService GetTypeSystemService()
    {
      if ((fTypeSystemProvider == null))
      {
        try {
          System.Threading.Monitor.Enter(fTypeSystemProviderLock);
          if ((fTypeSystemProvider == null))
          {
            fTypeSystemProvider = DefaultEcoSpace.MakeTypeService(typeof(TJaldeNoEcoSpace));
          }
        }
        finally {
          System.Threading.Monitor.Exit(fTypeSystemProviderLock);
        }
      }
      return fTypeSystemProvider;
    }

    public override void Initialize()
    {
      base.Initialize();
    }
    
    /// <summary>
    /// Writes every dirty object in one UpdateDatabaseWithList call. Does nothing if either service
    /// cannot be resolved.
    /// </summary>
    public void UpdateDatabase()
    {
      if (((this.PersistenceService != null) 
                && (this.DirtyListService != null)))
      {
        Elrevia.Eco.ObjectRepresentation.IObjectList ObjectsToPersist = this.DirtyListService.AllDirtyObjects();
        this.PersistenceService.UpdateDatabaseWithList(ObjectsToPersist);
      }
    }
    #endregion
    
    /// <summary>
    /// Opens the connection so ChangeDatabase can act on it, closes the mapper's connections, then
    /// closes this connection again.
    /// </summary>
    public void UsePracticeDB()
    {
      BdpJaldeNoConnection.Open();
      BdpJaldeNoConnection.ChangeDatabase("JaldeNo_Practice");
      PersistenceMapperBdpHire.CloseConnections(true);
      BdpJaldeNoConnection.Close();
    }

    public Elrevia.Eco.Persistence.PersistenceMapperBdp PersistenceMapperHire
    {
      get { return PersistenceMapperBdpHire; }
    }


    /// <summary>
    /// Returns the same mapper as PersistenceMapperHire, hidden from designer property lists.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public Elrevia.Eco.Persistence.PersistenceMapperBdp HirePersistenceMapper
    {
      get { return this.PersistenceMapperHire; }
    }

    public void SaveMappingInfo()
    {
      // The old mapping provider is initialized with this space's SQL settings before
      // SaveMappingInfo stores the mapping for the current type system.
      this.PersistenceMapperBdpHire.EffectiveOldMappingProvider.Initialize(null, null, this.PersistenceMapperBdpHire.SqlDatabaseConfig, false);
      this.PersistenceMapperBdpHire.SaveMappingInfo(this.TypeSystemService);
    }

    /// <summary>
    /// Passes the request unchanged to the base class.
    /// </summary>
    public override object GetEcoService(Type serviceType)
    {
      return base.GetEcoService(serviceType);
    }
  }
}
