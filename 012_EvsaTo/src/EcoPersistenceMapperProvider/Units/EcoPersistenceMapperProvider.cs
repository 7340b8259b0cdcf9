/*
 * Sets up server-side persistence. TEcoPersistenceMapperProvider builds a Bdp connection and a
 * PersistenceMapperBdp with SQL dialect settings, key mappers and type-to-column mappers, then
 * binds them to the TJaldeNoClientEcoSpace type. RegisterTcpServer publishes one shared provider
 * over .NET Remoting, and GenerateDb creates the database schema through that same shared
 * instance. The static constructors force the units this one depends on to initialise before the
 * provider is used.
 */
using System;
using System.Configuration;
using System.ComponentModel;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Elrevia.Data.Provider;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Persistence.Default;
using Elrevia.Eco.Persistence.SqlServer;
using Elrevia.Eco.Persistence.SqlServer.Bdp;
using JaldeNoClientEcoSpace;
using JaldeNoClientEcoSpace.Units;
using EcoPersistenceMapperProvider.Units;
using Elrevia.Eco.Services;
using Elrevia.Eco.ObjectRepresentation;
namespace EcoPersistenceMapperProvider.Units {
    public sealed class EcoPersistenceMapperProvider {
        /// <summary>
        /// Runs the runtime support unit's class constructor first and the client eco space unit's
        /// second, so their static state exists before Initialization runs.
        /// </summary>
        static EcoPersistenceMapperProvider() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JaldeNoClientEcoSpace.Units.JaldeNoClientEcoSpace).TypeHandle);
            Initialization();
        }
        
        public static void Initialization() {
        }
        
        private class Implementation {
            
            private global::EcoPersistenceMapperProvider.TEcoPersistenceMapperProvider TEcoPersistenceMapperProvider;
        }
    }
}
namespace EcoPersistenceMapperProvider {
    
    
    [Elrevia.Delphi.TUnitNameAttribute("EcoPersistenceMapperProvider")]
    public class TEcoPersistenceMapperProvider : Elrevia.Eco.Persistence.PersistenceMapperProvider {
        
        private System.ComponentModel.Container Components;
        
        private Elrevia.Data.Provider.BdpConnection BdpJaldeNoConnection;
        
        private Elrevia.Eco.Persistence.SyncHandler SyncHandler1;
        
        public Elrevia.Eco.Persistence.PersistenceMapperBdp PersistenceMapperBdpHire;
        
        /// <summary>
        /// Builds the components in a fixed order: it creates the objects, gives the connection its
        /// string from the app settings key BdpJaldeNoConnection.ConnectionString, points the
        /// mapper at that connection and configures its SQL, then binds the provider to the eco
        /// space type and the mapper. Type mappers are looked up by Name: entries such as
        /// System.Int32 serve that CLR type, while the others are named alternatives. Key mappers
        /// are registered by name in the same way, and the sync handler keeps up to 10000 history
        /// entries.
        /// </summary>
        private void InitializeComponent() {
            System.Configuration.AppSettingsReader resources = new System.Configuration.AppSettingsReader();
            Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition keyMapperDefinition8 = new Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition keyMapperDefinition9 = new Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition keyMapperDefinition10 = new Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition keyMapperDefinition11 = new Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition persistenceMapperDefinition20 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition persistenceMapperDefinition21 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition persistenceMapperDefinition22 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition persistenceMapperDefinition23 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition persistenceMapperDefinition24 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition persistenceMapperDefinition25 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition persistenceMapperDefinition26 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition persistenceMapperDefinition27 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition persistenceMapperDefinition28 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition persistenceMapperDefinition29 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition persistenceMapperDefinition30 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition persistenceMapperDefinition31 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition persistenceMapperDefinition32 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition persistenceMapperDefinition1 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition persistenceMapperDefinition2 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition persistenceMapperDefinition3 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition persistenceMapperDefinition4 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition persistenceMapperDefinition5 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
            Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition persistenceMapperDefinition6 = new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition();
            this.BdpJaldeNoConnection = new Elrevia.Data.Provider.BdpConnection();
            this.PersistenceMapperBdpHire = new Elrevia.Eco.Persistence.PersistenceMapperBdp();
            this.SyncHandler1 = new Elrevia.Eco.Persistence.SyncHandler();
            // 
            // BdpJaldeNoConnection
            // 
            this.BdpJaldeNoConnection.ConnectionOptions = "transaction isolation=ReadCommitted;blobsize=1024";
            this.BdpJaldeNoConnection.ConnectionString = ((string)(resources.GetValue("BdpJaldeNoConnection.ConnectionString", typeof(string))));
            // 
            // PersistenceMapperBdpHire
            // 
            this.PersistenceMapperBdpHire.CompatibilityMode = Elrevia.Eco.Persistence.ORMapping.EcoCompatibilityMode.Eco35;
            this.PersistenceMapperBdpHire.Connection = this.BdpJaldeNoConnection;
            this.PersistenceMapperBdpHire.MaxOpenConnections = 10;
            this.PersistenceMapperBdpHire.MaxPoolConnections = 10;
            this.PersistenceMapperBdpHire.SqlDatabaseConfig.BooleanTrueLiteral = "";
            this.PersistenceMapperBdpHire.SqlDatabaseConfig.DateTimeFormat = "\"\'\"yyyyMMdd\"\'\"";
            this.PersistenceMapperBdpHire.SqlDatabaseConfig.DefaultDateTime = new System.DateTime(((long)(0)));
            this.PersistenceMapperBdpHire.SqlDatabaseConfig.DefaultStringLength = 255;
            this.PersistenceMapperBdpHire.SqlDatabaseConfig.DropColumnTemplate = "ALTER TABLE <TableName> DROP COLUMN <ColumnName>";
            this.PersistenceMapperBdpHire.SqlDatabaseConfig.DropIndexTemplate = "DROP INDEX <TableName>.<IndexName>";
            this.PersistenceMapperBdpHire.SqlDatabaseConfig.DropTableTemplate = "DROP TABLE <TableName>";
            this.PersistenceMapperBdpHire.SqlDatabaseConfig.FetchBlockSize = 250;
            keyMapperDefinition8.Mapper = typeof(Elrevia.Eco.Persistence.DefaultEcoIdMapper);
            keyMapperDefinition8.Name = "DefaultEcoIdMapper";
            keyMapperDefinition9.Mapper = typeof(Elrevia.Eco.Persistence.AttributeKeyMapper);
            keyMapperDefinition9.Name = "Attribute";
            keyMapperDefinition10.Mapper = typeof(Elrevia.Eco.Persistence.AutoIncKeyMapper);
            keyMapperDefinition10.Name = "AutoInc";
            keyMapperDefinition11.Mapper = typeof(Elrevia.Eco.Persistence.GuidKeyMapper);
            keyMapperDefinition11.Name = "Guid";
            this.PersistenceMapperBdpHire.SqlDatabaseConfig.KeyMappers.AddRange(new Elrevia.Eco.Persistence.Configuration.KeyMapperDefinition[] {
                        keyMapperDefinition8,
                        keyMapperDefinition9,
                        keyMapperDefinition10,
                        keyMapperDefinition11});
            this.PersistenceMapperBdpHire.SqlDatabaseConfig.LengthFunctionName = "LENGTH";
            this.PersistenceMapperBdpHire.SqlDatabaseConfig.MaxParamsInIdList = 20;
            persistenceMapperDefinition20.Mapper = typeof(Elrevia.Eco.Persistence.Default.StringAsVarChar);
            persistenceMapperDefinition20.Name = "System.String";
            persistenceMapperDefinition21.Mapper = typeof(Elrevia.Eco.Persistence.Default.BooleanAsInteger);
            persistenceMapperDefinition21.Name = "System.Boolean";
            persistenceMapperDefinition22.Mapper = typeof(Elrevia.Eco.Persistence.Default.BooleanAsYNChar);
            persistenceMapperDefinition22.Name = "BooleanAsYN";
            persistenceMapperDefinition23.Mapper = typeof(Elrevia.Eco.Persistence.Default.Int32AsInteger);
            persistenceMapperDefinition23.Name = "System.Int32";
            persistenceMapperDefinition24.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Int64AsLongInteger);
            persistenceMapperDefinition24.Name = "System.Int64";
            persistenceMapperDefinition25.Mapper = typeof(Elrevia.Eco.Persistence.Default.Int16AsSmallint);
            persistenceMapperDefinition25.Name = "System.Int16";
            persistenceMapperDefinition26.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.ByteAsTinyInt);
            persistenceMapperDefinition26.Name = "System.Byte";
            persistenceMapperDefinition27.Mapper = typeof(Elrevia.Eco.Persistence.Default.DoubleAsDouble);
            persistenceMapperDefinition27.Name = "System.Double";
            persistenceMapperDefinition28.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.SingleAsReal);
            persistenceMapperDefinition28.Name = "System.Single";
            persistenceMapperDefinition29.Mapper = typeof(Elrevia.Eco.Persistence.Default.CharAsChar);
            persistenceMapperDefinition29.Name = "System.Char";
            persistenceMapperDefinition30.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.DecimalAsDecimal);
            persistenceMapperDefinition30.Name = "System.Decimal";
            persistenceMapperDefinition31.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.DateTimeAsDateTime);
            persistenceMapperDefinition31.Name = "System.DateTime";
            persistenceMapperDefinition32.Mapper = typeof(Elrevia.Eco.Persistence.Default.GuidAsVarChar32);
            persistenceMapperDefinition32.Name = "System.Guid";
            persistenceMapperDefinition1.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.TimeSpanAsDateTime);
            persistenceMapperDefinition1.Name = "System.TimeSpan";
            persistenceMapperDefinition2.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Int32AsAutoInc);
            persistenceMapperDefinition2.Name = "AutoInc";
            persistenceMapperDefinition3.Mapper = typeof(Elrevia.Eco.Persistence.Default.BooleanAsInteger);
            persistenceMapperDefinition3.Name = "BooleanAsInteger";
            persistenceMapperDefinition4.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Bdp.ByteArrayAsImage);
            persistenceMapperDefinition4.Name = "System.Byte[]";
            persistenceMapperDefinition5.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Bdp.StringAsText);
            persistenceMapperDefinition5.Name = "StringAsText";
            persistenceMapperDefinition6.Mapper = typeof(Elrevia.Eco.Persistence.SqlServer.Bdp.StringAsNText);
            persistenceMapperDefinition6.Name = "StringAsNText";
            this.PersistenceMapperBdpHire.SqlDatabaseConfig.PersistenceMappers.AddRange(new Elrevia.Eco.Persistence.Configuration.PersistenceMapperDefinition[] {
                        persistenceMapperDefinition20,
                        persistenceMapperDefinition21,
                        persistenceMapperDefinition22,
                        persistenceMapperDefinition23,
                        persistenceMapperDefinition24,
                        persistenceMapperDefinition25,
                        persistenceMapperDefinition26,
                        persistenceMapperDefinition27,
                        persistenceMapperDefinition28,
                        persistenceMapperDefinition29,
                        persistenceMapperDefinition30,
                        persistenceMapperDefinition31,
                        persistenceMapperDefinition32,
                        persistenceMapperDefinition1,
                        persistenceMapperDefinition2,
                        persistenceMapperDefinition3,
                        persistenceMapperDefinition4,
                        persistenceMapperDefinition5,
                        persistenceMapperDefinition6});
            this.PersistenceMapperBdpHire.SqlDatabaseConfig.ReservedWords = "ACTIVE,ADD,ALL,AFTER,ALTER,AND,ANY,AS,ASC,ASCENDING,AT,AUTO,AUTOINC,AVG,BASE_NAME" +
                "," +
                "BEFORE,BEGIN,BETWEEN,BLOB,BOOLEAN,BOTH,BY,BYTES,CACHE,CAST,CHAR,CHARACTER,CHECK," +
                "CHECK_POINT_LENGTH,COLLATE,COLUMN,COMMIT,COMMITTED,COMPUTED,CONDITIONAL,CONSTRA" +
                "INT,CONTAINING,COUNT,CREATE,CSTRING,CURRENT,CURSOR,DATABASE,DATE,DAY,DEBUG,DEC,D" +
                "ECIMAL,DECLARE,DEFAULT,DELETE,DESC,DESCENDING,DISTINCT,DO,DOMAIN,DOUBLE,DROP,ELS" +
                "E,END,ENTRY_POINT,ESCAPE,EXCEPTION,EXECUTE,EXISTS,EXIT,EXTERNAL,EXTRACT,FILE,FILT" +
                "ER,FLOAT,FOR,FOREIGN,FROM,FULL,FUNCTION,GDSCODE,GENERATOR,GEN_ID,GRANT,GROUP,GROU" +
                "P_COMMIT_WAIT_TIME,HAVING,HOUR,IF,IN,INT,INACTIVE,INDEX,INNER,INPUT_TYPE,INSERT," +
                "INTEGER,INTO,IS,ISOLATION,JOIN,KEY,LONG,LENGTH,LOGFILE,LOWER,LEADING,LEFT,LEVEL,L" +
                "IKE,LOG_BUFFER_SIZE,MANUAL,MAX,MAXIMUM_SEGMENT,MERGE,MESSAGE,MIN,MINUTE,MODULE_N" +
                "AME,MONEY,MONTH,NAMES,NATIONAL,NATURAL,NCHAR,NO,NOT,NULL,NUM_LOG_BUFFERS,NUMERIC" +
                ",OF,ON,ONLY,OPTION,OR,ORDER,OUTER,OUTPUT_TYPE,OVERFLOW,PAGE_SIZE,PAGE,PAGES,PARAM" +
                "ETER,PASSWORD,PLAN,POSITION,POST_EVENT,PRECISION,PROCEDURE,PROTECTED,PRIMARY,PRIV" +
                "ILEGES,RAW_PARTITIONS,RD,DB_KEY,READ,REAL,RECORD_VERSION,REFERENCES,RESERV,RESERV" +
                "ING,RETAIN,RETURNING_VALUES,RETURNS,REVOKE,RIGHT,ROLE,ROLLBACK,SECOND,SEGMENT,SEL" +
                "ECT,SET,SHARED,SHADOW,SCHEMA,SINGULAR,SIZE,SMALLINT,SNAPSHOT,SOME,SORT,SQLCODE,ST" +
                "ABILITY,STARTING,STARTS,STATISTICS,SUB_TYPE,SUBSTRING,SUM,SUSPEND,TABLE,THEN,TIME" +
                ",TIMESTAMP,TIMEZONE_HOUR,TIMEZONE_MINUTE,TO,TRAILING,TRANSACTION,TRIGGER,TRIM,UNC" +
                "OMMITTED,UNION,UNIQUE,UPDATE,UPPER,USER,VALUE,VALUES,VARCHAR,VARIABLE,VARYING,VIE" +
                "W,WAIT,WHEN,WHERE,WHILE,WITH,WORK,WRITE,YE,";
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
            this.PersistenceMapperBdpHire.SqlDatabaseConfig.UseSQL92Joins = false;
            this.PersistenceMapperBdpHire.SyncHandler = this.SyncHandler1;
            this.PersistenceMapperBdpHire.VersionGranularity = System.TimeSpan.Parse("00:00:00");
            // 
            // SyncHandler1
            // 
            this.SyncHandler1.HistoryLength = 10000;
            // 
            // TEcoPersistenceMapperProvider
            // 
            this.EcoSpaceType = typeof(JaldeNoClientEcoSpace.TJaldeNoClientEcoSpace);
            this.PersistenceMapper = this.PersistenceMapperBdpHire;
        }
        
        // Delphi documentation:
        // procedure DoGenerateDb;
        private void DoGenerateDb() {
            // Passes the client eco space's shared static type system, so the schema comes from
            // the same type system object the client uses.
            this.PersistenceMapperBdpHire.CreateDataBaseSchema(JaldeNoClientEcoSpace.TJaldeNoClientEcoSpace.GetTypeSystemService());
        }
        
        // Delphi documentation:
        // procedure TEcoPersistenceMapperProvider.Dispose(Disposing: Boolean);
        protected override void Dispose(bool Disposing) {
            // Only an explicit dispose releases the container, while finalizer calls skip it; the
            // base class always receives the call.
            if (Disposing) {
                if ((this.Components != null)) {
                    this.Components.Dispose();
                }
            }
            base.Dispose(Disposing);
        }
        
        // Delphi documentation:
        // constructor TEcoPersistenceMapperProvider.Create;
        public TEcoPersistenceMapperProvider() {
            this.InitializeComponent();
        }
        
        static TEcoPersistenceMapperProvider() {
            // Forces the unit class's static constructor to run first, and that constructor in
            // turn initialises the runtime and eco space units.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EcoPersistenceMapperProvider.Units.EcoPersistenceMapperProvider).TypeHandle);
        }
        
        // Delphi documentation:
        // class procedure TEcoPersistenceMapperProvider.GenerateDb;
        public static void GenerateDb() {
            TEcoPersistenceMapperProvider.Instance.DoGenerateDb();
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public static new EcoPersistenceMapperProvider.TEcoPersistenceMapperProvider Instance {
            get {
                // Hides the base Instance with a typed version, and the cast expects GetInstance
                // to return this provider type for this type argument.
                return ((EcoPersistenceMapperProvider.TEcoPersistenceMapperProvider)(Elrevia.Eco.Persistence.PersistenceMapperProvider.GetInstance(typeof(EcoPersistenceMapperProvider.TEcoPersistenceMapperProvider))));
            }
        }
        
        // Delphi documentation:
        // class procedure TEcoPersistenceMapperProvider.RegisterTcpServer(Port: Integer);
        public static void RegisterTcpServer(int Port) {
            // Creates a binary-formatted TCP channel on the given port, then registers this
            // provider as a Singleton well-known service at the URI JaldeNoServer, so all remote
            // callers share one provider object. TypeFilterLevel.Low restricts which types the
            // formatter deserialises.
            System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider _BinaryServerFormatterSinkProvider = new System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider();
            System.Runtime.Remoting.Channels.Tcp.TcpChannel _TcpChannel;
            _BinaryServerFormatterSinkProvider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Low;
            System.Collections.IDictionary _Hashtable = new System.Collections.Hashtable();
            _Hashtable["port"] = Port;
            _TcpChannel = new System.Runtime.Remoting.Channels.Tcp.TcpChannel(_Hashtable, null, _BinaryServerFormatterSinkProvider);
            System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(_TcpChannel);
            System.Runtime.Remoting.RemotingConfiguration.RegisterWellKnownServiceType(typeof(EcoPersistenceMapperProvider.TEcoPersistenceMapperProvider), "JaldeNoServer", System.Runtime.Remoting.WellKnownObjectMode.Singleton);
        }
        
        // Delphi documentation:
        // function TEcoPersistenceMapperProvider.get_PersistenceMapperHire: TPersistenceMapperBdp;
        public Elrevia.Eco.Persistence.PersistenceMapperBdp get_PersistenceMapperHire() {
            return this.PersistenceMapperBdpHire;
        }
        
        /// <summary>
        /// Read-only alias for PersistenceMapperBdpHire through get_PersistenceMapperHire, hidden
        /// from the property browser.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public Elrevia.Eco.Persistence.PersistenceMapperBdp HirePersistenceMapper {
            get {
                return this.get_PersistenceMapperHire();
            }
        }
    }
}
