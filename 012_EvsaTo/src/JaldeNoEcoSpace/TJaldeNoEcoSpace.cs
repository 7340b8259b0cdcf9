/*
 * Sets up an ECO object space for four model packages, stored in SQL Server over a Bdp connection
 * whose connection string comes from application settings. InitializeComponent builds the
 * connection, a sync handler and a persistence mapper with its SQL dialect, key mappers and type
 * mappers, then installs that mapper as the space's PersistenceMapper. The type system is built
 * once, lazily, and shared by every instance through a static field. The boolean constructor can
 * switch the connection to a practice database after the normal setup. UpdateDatabase writes all
 * dirty objects through the persistence service.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Configuration;
using Elrevia.Data.Provider;
using System.Data;
using System.Data.SqlClient;

using Elrevia.Eco.UmlCodeAttributes;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Interfaces;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.Persistence.Default;
using Elrevia.Eco.Persistence.SqlServer;
using Elrevia.Eco.Persistence.SqlServer.Bdp;
using Elrevia.Eco.Services;
using EvsaTo.JaldeNo;
using InventoryClassesUnit;
using CoreClassesUnit;
using SnowClassesUnit;
using FinanceClassesUnit;
using Elrevia.Delphi;

namespace JaldeNoEcoSpace {
  [EcoSpace()]
  [TUnitName("JaldeNoEcoSpace")]
  [EcoSpacePackage(typeof(FinanceClassesUnit.FinanceClasses))]
  [EcoSpacePackage(typeof(InventoryClassesUnit.InventoryClasses))]
  [EcoSpacePackage(typeof(CoreClassesUnit.CoreClasses))]
  [EcoSpacePackage(typeof(SnowClassesUnit.SnowClasses))]
  public class TJaldeNoEcoSpace : DefaultEcoSpace, IHireEcoSpace, IEcoServiceProvider {
    
    public TJaldeNoEcoSpace() : 
        base() {
      InitializeComponent();
    }
    
    /// <summary>
    /// Chaining to this() runs InitializeComponent first, so the connection and mapper exist before
    /// UsePracticeDB touches them.
    /// </summary>
    public TJaldeNoEcoSpace(bool PracticeVersion) : 
            this() {
      if (PracticeVersion) {
        this.UsePracticeDB();
      }
    }

    private SyncHandler SyncHandler1;
    
    private BdpConnection BdpJaldeNoConnection;
    
    private PersistenceMapperBdp PersistenceMapperBdpHire;

    /// <summary>
    /// AppSettingsReader.GetValue throws if the connection string key is absent from configuration,
    /// so construction fails before any mapper settings are applied.
    /// </summary>
    private void InitializeComponent() {
      this.BdpJaldeNoConnection = new Elrevia.Data.Provider.BdpConnection();
      this.SyncHandler1 = new Elrevia.Eco.Persistence.SyncHandler();
      this.PersistenceMapperBdpHire = new Elrevia.Eco.Persistence.PersistenceMapperBdp();
      // 
      // BdpJaldeNoConnection
      // 
      this.BdpJaldeNoConnection.ConnectionOptions = "transaction isolation=ReadCommitted;blobsize=1024";
      this.BdpJaldeNoConnection.ConnectionString = ((string) (new System.Configuration.AppSettingsReader().GetValue("BdpJaldeNoConnection.ConnectionString", typeof(string))));
      // 
      // SyncHandler1
      // 
      this.SyncHandler1.HistoryLength = 10000;
      // 
      // PersistenceMapperBdpHire
      // 
      this.PersistenceMapperBdpHire.CompatibilityMode = Elrevia.Eco.Persistence.ORMapping.EcoCompatibilityMode.V3;
      this.PersistenceMapperBdpHire.Connection = this.BdpJaldeNoConnection;
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.BooleanTrueLiteral = "1";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.DateTimeFormat = "\"\'\"yyyyMMdd\"\'\"";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.DefaultDateTime = new System.DateTime(0);
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.DefaultStringLength = 255;
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.DropColumnTemplate = "DECLARE @defname VARCHAR(100), @cmd VARCHAR(1000) SET @defname = (SELECT name FRO" +
          "M sysobjects so JOIN sysconstraints sc ON so.id = sc.constid  WHERE object_name" +
          "(so.parent_obj) = \'<TableName>\' AND so.xtype = \'D\' AND sc.colid = (SELECT colid" +
          " FROM syscolumns WHERE id = object_id(\'dbo.<TableName>\') AND name = \'<ColumnNam" +
          "e>\')) SET @cmd = \'ALTER TABLE <TableName> DROP CONSTRAINT \' + @defname EXEC(@cm" +
          "d);ALTER TABLE <TableName> DROP COLUMN <ColumnName>";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.DropIndexTemplate = "DROP INDEX <TableName>.<IndexName>";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.DropTableTemplate = "DROP TABLE <TableName>";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.FetchBlockSize = 250;
      KeyMapperDefinition[] keyMapperDefinitionArray = null;
      Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition definition1 = new Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition();
      definition1.Mapper = typeof(Elrevia.Eco.Persistence.DefaultEcoIdMapper);
      definition1.Name = "DefaultEcoIdMapper";
      Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition definition2 = new Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition();
      definition2.Mapper = typeof(Elrevia.Eco.Persistence.AttributeKeyMapper);
      definition2.Name = "Attribute";
      Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition definition3 = new Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition();
      definition3.Mapper = typeof(Elrevia.Eco.Persistence.AutoIncKeyMapper);
      definition3.Name = "AutoInc";
      Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition definition4 = new Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition();
      definition4.Mapper = typeof(Elrevia.Eco.Persistence.GuidKeyMapper);
      definition4.Name = "Guid";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.KeyMappers.AddRange(keyMapperDefinitionArray = new Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition[] {
            definition1,
            definition2,
            definition3,
            definition4});
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.LengthFunctionName = "LEN";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.MaxParamsInIdList = 20;
      PersistenceMapperDefinition[] persistenceMapperDefinitionArray = null;
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition5 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition5.Mapper = typeof(Elrevia.Eco.Persistence.Default.CharAsChar);
      definition5.Name = "System.Char";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition6 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition6.Mapper = typeof(Elrevia.Eco.Persistence.Default.StringAsVarChar);
      definition6.Name = "System.String";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition7 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition7.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.DateTimeAsDateTime);
      definition7.Name = "System.DateTime";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition8 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition8.Mapper = typeof(Elrevia.Eco.Persistence.Default.GuidAsVarChar32);
      definition8.Name = "System.Guid";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition9 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition9.Mapper = typeof(Elrevia.Eco.Persistence.Default.BooleanAsInteger);
      definition9.Name = "System.Boolean";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition10 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition10.Mapper = typeof(Elrevia.Eco.Persistence.Default.BooleanAsYNChar);
      definition10.Name = "BooleanAsYN";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition11 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition11.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Bdp.ByteAsTinyInt);
      definition11.Name = "System.Byte";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition12 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition12.Mapper = typeof(Elrevia.Eco.Persistence.Default.SByteAsSmallInt);
      definition12.Name = "System.SByte";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition13 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition13.Mapper = typeof(Elrevia.Eco.Persistence.Default.Int16AsSmallint);
      definition13.Name = "System.Int16";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition14 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition14.Mapper = typeof(Elrevia.Eco.Persistence.Default.UInt16AsLongInteger);
      definition14.Name = "System.UInt16";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition15 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition15.Mapper = typeof(Elrevia.Eco.Persistence.Default.Int32AsInteger);
      definition15.Name = "System.Int32";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition16 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition16.Mapper = typeof(Elrevia.Eco.Persistence.Default.UInt32AsLongInteger);
      definition16.Name = "System.UInt32";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition17 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition17.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Int64AsLongInteger);
      definition17.Name = "System.Int64";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition18 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition18.Mapper = typeof(Elrevia.Eco.Persistence.Default.UInt64AsDecimal);
      definition18.Name = "System.UInt64";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition19 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition19.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.SingleAsReal);
      definition19.Name = "System.Single";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition20 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition20.Mapper = typeof(Elrevia.Eco.Persistence.Default.DoubleAsDouble);
      definition20.Name = "System.Double";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition21 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition21.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.DecimalAsDecimal);
      definition21.Name = "System.Decimal";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition22 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition22.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.TimeSpanAsDateTime);
      definition22.Name = "System.TimeSpan";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition23 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition23.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Int32AsAutoInc);
      definition23.Name = "AutoInc";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition24 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition24.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Int16AsAutoInc);
      definition24.Name = "AutoInc16";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition25 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition25.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.DecimalAsAutoInc);
      definition25.Name = "AutoIncDecimal";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition26 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition26.Mapper = typeof(Elrevia.Eco.Persistence.Default.BooleanAsInteger);
      definition26.Name = "BooleanAsInteger";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition27 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition27.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Int64AsTimeStamp);
      definition27.Name = "Int64AsTimeStamp";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition28 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition28.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Bdp.ByteArrayAsImage);
      definition28.Name = "System.Byte[]";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition29 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition29.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Bdp.StringAsText);
      definition29.Name = "StringAsText";
      Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition definition30 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
      definition30.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Bdp.StringAsNText);
      definition30.Name = "StringAsNText";
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.PersistenceMappers.AddRange(persistenceMapperDefinitionArray = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition[] {
            definition5,
            definition6,
            definition7,
            definition8,
            definition9,
            definition10,
            definition11,
            definition12,
            definition13,
            definition14,
            definition15,
            definition16,
            definition17,
            definition18,
            definition19,
            definition20,
            definition21,
            definition22,
            definition23,
            definition24,
            definition25,
            definition26,
            definition27,
            definition28,
            definition29,
            definition30});
      this.PersistenceMapperBdpHire.SqlDatabaseConfig.ReservedWords = "ABSOLUTE,ACTION,ACTIVE,ADD,AFTER,ALL,ALLOCATE,ALTER,AND,ANY,ARE,AS,ASC,ASCENDIN" +
          "G,ASSERTION,AT,AUTHORIZATION,AUTO,AUTOINC,AVG,BASE_NAME,BEFORE,BEGIN,BETWEEN,BIT" +
          ",BIT_LENGTH,BLOB,BOOLEAN,BOTH,BY,BYTES,CACHE,CASCADE,CASCADED,CASE,CAST,CATALOG," +
          "CHAR,CHARACTER,CHARACTER_LENGTH,CHAR_LENGTH,CHECK,CHECK_POINT_LENGTH,CLOSE,COAL" +
          "ESCE,COLLATE,COLLATION,COLUMN,COMMIT,COMMITTED,COMPUTED,CONDITIONAL,CONNECT,CON" +
          "NECTION,CONSTRAINT,CONSTRAINTS,CONTAINING,CONTINUE,CONVERT,CORRESPONDING,COUNT,C" +
          "REATE,CROSS,CSTRING,CURRENT,CURRENT_DATE,CURRENT_TIME,CURRENT_TIMESTAMP,CURRENT_" +
          "USER,CURSOR,DATABASE,DATE,DAY,DB_KEY,DEALLOCATE,DEBUG,DEC,DECIMAL,DECLARE,DEFAUL" +
          "T,DEFERRABLE,DEFERRED,DELETE,DESC,DESCENDING,DESCRIBE,DESCRIPTOR,DIAGNOSTICS,DIS" +
          "CONNECT,DISTINCT,DO,DOMAIN,DOUBLE,DROP,ELSE,END,END-EXEC,ENTRY_POINT,ESCAPE,EXCE" +
          "PT,EXCEPTION,EXEC,EXECUTE,EXISTS,EXIT,EXTERNAL,EXTRACT,FALSE,FETCH,FILE,FILTER,F" +
          "LOAT,FOR,FOREIGN,FOUND,FROM,FULL,FUNCTION,GDSCODE,GENERATOR,GEN_ID,GET,GLOBAL,GO" +
          ",GOTO,GRANT,GROUP,GROUP_COMMIT_WAIT_TIME,HAVING,HOUR,IDENTITY,IF,IMMEDIATE,IN,IN" +
          "ACTIVE,INDEX,INDICATOR,INITIALLY,INNER,INPUT,INPUT_TYPE,INSENSITIVE,INSERT,INT,I" +
          "NTEGER,INTERSECT,INTERVAL,INTO,IS,ISOLATION,JOIN,KEY,LANGUAGE,LAST,LEADING,LEFT," +
          "LENGTH,LEN,LEVEL,LIKE,LOCAL,LOGFILE,LOG_BUFFER_SIZE,LONG,LOWER,MANUAL,MATCH,MAX," +
          "MAXIMUM_SEGMENT,MERGE,MESSAGE,MIN,MINUTE,MODULE,MODULE_NAME,MONEY,MONTH,NAMES,NA" +
          "TIONAL,NATURAL,NCHAR,NEXT,NO,NOT,NULL,NULLIF,NUMERIC,NUM_LOG_BUFFERS,OCTET_LENGT" +
          "H,OF,ON,ONLY,OPEN,OPTION,OR,ORDER,OUTER,OUTPUT,OUTPUT_TYPE,OVERFLOW,OVERLAPS,PAD" +
          ",PAGE,PAGES,PAGE_SIZE,PARAMETER,PARTIAL,PASSWORD,PLAN,POSITION,POST_EVENT,PRECIS" +
          "ION,PREPARE,PRESERVE,PRIMARY,PRIOR,PRIVILEGES,PROCEDURE,PROTECTED,PUBLIC,RAW_PAR" +
          "TITIONS,RD,READ,REAL,RECORD_VERSION,REFERENCES,RELATIVE,RESERV,RESERVING,RESTRIC" +
          "T,RETAIN,RETURNING_VALUES,RETURNS,REVOKE,RIGHT,ROLE,ROLLBACK,ROWS,SCHEMA,SCROLL," +
          "SECOND,SECTION,SEGMENT,SELECT,SESSION,SESSION_USER,SET,SHADOW,SHARED,SINGULAR,SI" +
          "ZE,SMALLINT,SNAPSHOT,SOME,SORT,SPACE,SQL,SQLCODE,SQLERROR,SQLSTATE,SQLWARNING,ST" +
          "ABILITY,STARTING,STARTS,STATISTICS,SUBSTRING,SUB_TYPE,SUM,SUSPEND,SYSTEM_USER,TA" +
          "BLE,TEMPORARY,THEN,TIME,TIMESTAMP,TIMEZONE_HOUR,TIMEZONE_MINUTE,TO,TRAILING,TRAN" +
          "SACTION,TRANSLATE,TRANSLATION,TRIGGER,TRIM,TRUE,UNCOMMITTED,UNION,UNIQUE,UNKNOWN" +
          ",UPDATE,UPPER,USAGE,USER,USING,VALUE,VALUES,VARCHAR,VARIABLE,VARYING,VIEW,WAIT,W" +
          "HEN,WHENEVER,WHERE,WHILE,WITH,WORK,WRITE,YEAR,YES,ZONE";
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

    protected override ITypeSystemService GetTypeSystemProvider()
    {
      return GetTypeSystemService();
    }
    
    /// <summary>
    /// Holds the shared type system once it is built; it stays null until the first
    /// GetTypeSystemService call.
    /// </summary>
    private static ITypeSystemService fTypeSystemProvider;
    
    private static object fTypeSystemProviderLock = new object();

    /// <summary>
    /// Forces the static constructor of JaldeNoEcoSpace.Units.JaldeNoEcoSpace to run
    /// before any type system is built here.
    /// </summary>
    static TJaldeNoEcoSpace()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
    }
    
    public static ITypeSystemService GetTypeSystemService()
    {
      // The outer check skips the lock once the type system exists; the inner check stops a second
      // thread that waited on the lock from building it again.
      if (fTypeSystemProvider == null)
      {
        lock (fTypeSystemProviderLock)
        {
          if (fTypeSystemProvider == null)
          {
            fTypeSystemProvider = MakeTypeService(typeof(TJaldeNoEcoSpace));
          }
        }
      }
      return fTypeSystemProvider;
    }
    
    public override void Initialize()
    {
      base.Initialize();
    }

    /// <summary>
    /// write the changes to the database
    /// </summary>
    public void UpdateDatabase()
    {
      // If either service is missing, nothing is written and no error is raised.
      if (PersistenceService != null && DirtyListService != null)
      {
        // All dirty objects are gathered first and then passed to the persistence service in a
        // single call.
        IObjectList uList = DirtyListService.AllDirtyObjects();
        PersistenceService.UpdateDatabaseWithList(uList);
      }
    }

    /// <summary>
    /// Each get_ accessor looks up its service by interface type through GetEcoService and casts
    /// the result; a null result stays null.
    /// </summary>
    public IPersistenceService get_PersistenceService()
    {
      return (IPersistenceService)GetEcoService(typeof(IPersistenceService));
    }
    
    public IDirtyListService get_DirtyListService()
    {
      return (IDirtyListService)GetEcoService(typeof(IDirtyListService));
    }
    
    public IUndoService get_UndoService()
    {
      return (IUndoService)GetEcoService(typeof(IUndoService));
    }
    
    public ITypeSystemService get_TypeSystemService()
    {
      return (ITypeSystemService)GetEcoService(typeof(ITypeSystemService));
    }
    
    public IOclService get_OclService()
    {
      return (IOclService)GetEcoService(typeof(IOclService));
    }
    
    public IOclPsService get_OclPsService()
    {
      return (IOclPsService)GetEcoService(typeof(IOclPsService));
    }
    
    public IObjectFactoryService get_ObjectFactoryService()
    {
      return (IObjectFactoryService)GetEcoService(typeof(IObjectFactoryService));
    }
    
    public IVariableFactoryService get_VariableFactoryService()
    {
      return (IVariableFactoryService)GetEcoService(typeof(IVariableFactoryService));
    }

    public void UsePracticeDB()
    {
      // The connection is opened so ChangeDatabase can act on it. The mapper's connections are
      // closed afterwards, and then this connection is closed too.
      BdpJaldeNoConnection.Open();
      BdpJaldeNoConnection.ChangeDatabase("JaldeNo_Practice");
      this.PersistenceMapperBdpHire.CloseConnections(true);
      BdpJaldeNoConnection.Close();
    }
        
    /// <summary>
    /// return an instance of the persistence mapper
    /// </summary>
    public PersistenceMapperBdp get_PersistenceMapperHire()
    {
      return PersistenceMapperBdpHire;
    }  
    
		/// <summary>
		/// return an instance of the persistence mapper
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public PersistenceMapperBdp HirePersistenceMapper
		{
			get
			{
				return get_PersistenceMapperHire();
			}
		}

    public void SaveMappingInfo()
    {
      // The old mapping provider is initialized with no type system or database, only the SQL
      // configuration, before the mapping info for the current type system is saved.
      PersistenceMapperBdpHire.EffectiveOldMappingProvider.Initialize((IEcoTypeSystem)null, (IDatabase)null, PersistenceMapperBdpHire.SqlDatabaseConfig, false);
      PersistenceMapperBdpHire.SaveMappingInfo(this.TypeSystemService);
    }

    /// <summary>
    /// Only delegates to the base lookup, so every get_ accessor resolves services exactly as the
    /// base space does.
    /// </summary>
    public override System.Object GetEcoService(System.Type serviceType)
    {
      return base.GetEcoService(serviceType);
    }
  }
}
