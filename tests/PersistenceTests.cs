using System;
using System.Collections.Specialized;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlCodeAttributes;
using Elrevia.Eco.UmlRt;
using CoreClassesUnit;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>The model's four packages, as the ecospaces name them.</summary>
    [EcoSpace]
    [EcoSpacePackage(typeof(CoreClassesUnit.CoreClasses))]
    [EcoSpacePackage(typeof(SnowClassesUnit.SnowClasses))]
    [EcoSpacePackage(typeof(FinanceClassesUnit.FinanceClasses))]
    [EcoSpacePackage(typeof(InventoryClassesUnit.InventoryClasses))]
    public sealed class PersistenceModel : ITypeSystemService
    {
        public static readonly PersistenceModel Instance = new PersistenceModel();
        private readonly IEcoTypeSystem typeSystem = new Elrevia.Eco.Internal.ReflectionReader().Convert(typeof(PersistenceModel));
        public IEcoTypeSystem TypeSystem { get { return typeSystem; } }
        public IEcoServiceProvider StaticEcoServices { get { return null; } }
    }

    /// <summary>A fresh PostgreSQL database behind a PersistenceMapperBdp set up as TJaldeNoEcoSpace sets its own.</summary>
    public sealed class PersistenceDatabase : IDisposable
    {
        public readonly Part001Database Server = new Part001Database();
        public readonly PersistenceMapperBdp Mapper = NewMapper();
        public readonly string Name;

        public PersistenceDatabase()
        {
            Name = Server.Name;
            Mapper.Connection = new Elrevia.Data.Provider.BdpConnection(Server.ConnectionString(Name));
            Mapper.Connection.ConnectionOptions = "transaction isolation=ReadCommitted;blobsize=1024";
        }

        private static readonly object[] KeyMappers = {
            "DefaultEcoIdMapper", typeof(DefaultEcoIdMapper), "Attribute", typeof(AttributeKeyMapper),
            "AutoInc", typeof(AutoIncKeyMapper), "Guid", typeof(GuidKeyMapper) };

        private static readonly object[] AttributeMappers = {
            "System.Char", typeof(Elrevia.Eco.Persistence.Default.CharAsChar),
            "System.String", typeof(Elrevia.Eco.Persistence.Default.StringAsVarChar),
            "System.DateTime", typeof(Elrevia.Eco.Persistence.SqlServer.DateTimeAsDateTime),
            "System.Guid", typeof(Elrevia.Eco.Persistence.Default.GuidAsVarChar32),
            "System.Boolean", typeof(Elrevia.Eco.Persistence.Default.BooleanAsInteger),
            "BooleanAsYN", typeof(Elrevia.Eco.Persistence.Default.BooleanAsYNChar),
            "System.Byte", typeof(Elrevia.Eco.Persistence.SqlServer.Bdp.ByteAsTinyInt),
            "System.SByte", typeof(Elrevia.Eco.Persistence.Default.SByteAsSmallInt),
            "System.Int16", typeof(Elrevia.Eco.Persistence.Default.Int16AsSmallint),
            "System.UInt16", typeof(Elrevia.Eco.Persistence.Default.UInt16AsLongInteger),
            "System.Int32", typeof(Elrevia.Eco.Persistence.Default.Int32AsInteger),
            "System.UInt32", typeof(Elrevia.Eco.Persistence.Default.UInt32AsLongInteger),
            "System.Int64", typeof(Elrevia.Eco.Persistence.SqlServer.Int64AsLongInteger),
            "System.UInt64", typeof(Elrevia.Eco.Persistence.Default.UInt64AsDecimal),
            "System.Single", typeof(Elrevia.Eco.Persistence.SqlServer.SingleAsReal),
            "System.Double", typeof(Elrevia.Eco.Persistence.Default.DoubleAsDouble),
            "System.Decimal", typeof(Elrevia.Eco.Persistence.SqlServer.DecimalAsDecimal),
            "System.TimeSpan", typeof(Elrevia.Eco.Persistence.SqlServer.TimeSpanAsDateTime),
            "AutoInc", typeof(Elrevia.Eco.Persistence.SqlServer.Int32AsAutoInc),
            "BooleanAsInteger", typeof(Elrevia.Eco.Persistence.Default.BooleanAsInteger),
            "System.Byte[]", typeof(Elrevia.Eco.Persistence.SqlServer.Bdp.ByteArrayAsImage),
            "StringAsText", typeof(Elrevia.Eco.Persistence.SqlServer.Bdp.StringAsText) };

        public static PersistenceMapperBdp NewMapper()
        {
            PersistenceMapperBdp mapper = new PersistenceMapperBdp();
            mapper.CompatibilityMode = Elrevia.Eco.Persistence.ORMapping.EcoCompatibilityMode.V3;
            SqlDatabaseConfig config = mapper.SqlDatabaseConfig;
            config.BooleanTrueLiteral = "1";
            config.DateTimeFormat = "\"'\"yyyyMMdd\"'\"";
            config.DefaultDateTime = new DateTime(0);
            config.DefaultStringLength = 255;
            config.DropIndexTemplate = "DROP INDEX <TableName>.<IndexName>";
            config.DropTableTemplate = "DROP TABLE <TableName>";
            config.FetchBlockSize = 250;
            for (int i = 0; i < KeyMappers.Length; i += 2)
                config.KeyMappers.Add(new KeyMapperDefinition { Name = (string)KeyMappers[i], Mapper = (Type)KeyMappers[i + 1] });
            config.LengthFunctionName = "LEN";
            config.MaxParamsInIdList = 20;
            for (int i = 0; i < AttributeMappers.Length; i += 2)
                config.PersistenceMappers.Add(new PersistenceMapperDefinition { Name = (string)AttributeMappers[i], Mapper = (Type)AttributeMappers[i + 1] });
            config.SQLforNotNull = "NOT NULL";
            config.SqlScriptCommentStart = "/* ";
            config.SqlScriptCommentStop = " */";
            config.SqlScriptCommitTransaction = "COMMIT";
            config.SqlScriptRollBackTransaction = "ROLLBACK";
            config.SqlScriptSeparator = "---";
            config.SqlScriptStartTransaction = "START TRANSACTION";
            config.SqlScriptTerminator = ";";
            config.SupportsConstraintsInCreateTable = true;
            config.SystemTablePrefix = "ECO";
            config.UseSQL92Joins = true;
            return mapper;
        }

        /// <summary>Another mapper on the same database.</summary>
        public static PersistenceMapperBdp Connect(PersistenceDatabase db)
        {
            PersistenceMapperBdp mapper = NewMapper();
            mapper.Connection = db.Mapper.Connection;
            return mapper;
        }

        public void Dispose()
        {
            Mapper.CloseConnections(true);
            Server.Dispose();
        }
    }

    public class PersistenceTests : IClassFixture<PersistenceDatabase>
    {
        private readonly PersistenceDatabase db;

        public PersistenceTests(PersistenceDatabase db)
        {
            this.db = db;
        }

        [Fact]
        public void SchemaScriptKeepsALinkClassesEndsInItsRow()
        {
            StringCollection script = db.Mapper.CreateSchemaScript(PersistenceModel.Instance);
            string linkTable = null;
            foreach (string statement in script)
                if (statement.StartsWith("CREATE TABLE CategoryPackages "))
                    linkTable = statement;
            Assert.Contains("Categories INTEGER", linkTable);
            Assert.Contains("Packages INTEGER", linkTable);
        }

        [Fact]
        public void SchemaCreatedForTheModel()
        {
            db.Mapper.CreateDataBaseSchema(PersistenceModel.Instance);
            Assert.True(db.Mapper.DatabaseHasTable("Customer"));
            Assert.Equal(1L, Convert.ToInt64(db.Server.Scalar("SELECT COUNT(*) FROM ECO_TABLES WHERE TABLENAME = 'CategoryPackages'")));
            Assert.Equal(0L, Convert.ToInt64(db.Server.Scalar("SELECT COUNT(*) FROM Customer")));
        }
    }
}
namespace JaldeNo.Tests
{
    [EcoSpace]
    [EcoSpacePackage(typeof(CoreClassesUnit.CoreClasses))]
    [EcoSpacePackage(typeof(SnowClassesUnit.SnowClasses))]
    [EcoSpacePackage(typeof(FinanceClassesUnit.FinanceClasses))]
    public sealed class PersistenceOldModel : ITypeSystemService
    {
        public static readonly PersistenceOldModel Instance = new PersistenceOldModel();
        private readonly IEcoTypeSystem typeSystem = new Elrevia.Eco.Internal.ReflectionReader().Convert(typeof(PersistenceOldModel));
        public IEcoTypeSystem TypeSystem { get { return typeSystem; } }
        public IEcoServiceProvider StaticEcoServices { get { return null; } }
    }

    public class PersistenceEvolveTests
    {
        /// <summary>As the client does at start: a database made for the model without its inventory package is evolved to the whole model.</summary>
        [Fact]
        public void DatabaseOfAnOlderModelIsEvolved()
        {
            using (PersistenceDatabase db = new PersistenceDatabase())
            {
                db.Mapper.CreateDataBaseSchema(PersistenceOldModel.Instance);
                Assert.False(db.Mapper.DatabaseHasTable("BarcodePrint"));

                DBEvolutionForm.EvolveDB(db.Mapper, PersistenceModel.Instance, true);

                Assert.True(db.Mapper.DatabaseHasTable("BarcodePrint"));
                Assert.Equal(1L, Convert.ToInt64(db.Server.Scalar("SELECT COUNT(*) FROM ECO_TABLES WHERE TABLENAME = 'PickingListLabel'")));
                Elrevia.Eco.Internal.DefaultImpl.IDBEvolutor again = db.Mapper.GetEvolutor(PersistenceModel.Instance);
                again.CalculateScript();
                db.Mapper.ReturnEvolutor(again);
                Assert.DoesNotContain(again.GenerateDbScript(), statement => statement.StartsWith("CREATE TABLE"));
            }
        }
    }
}
