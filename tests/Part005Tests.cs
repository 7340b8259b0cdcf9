/*
 * Tests a PersistenceMapperBdp against a fresh database: applying SQL scripts, saving and reading
 * back the object-relational mapping, round-tripping a byte through the tiny-int attribute mapper,
 * and switching to the practice database. Part005Database is an xUnit class fixture, so one server
 * database and one mapper are shared by all tests in Part005Tests and torn down at the end.
 * Configure sets the connection and attribute mappers, and it can prepare further mappers, as the
 * switch test does. Tables made by one test stay for the others, and the tests run in no fixed
 * order.
 */
using System;
using System.Collections.Specialized;
using Elrevia.Data.Provider;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.ORMapping;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>The persistence mapper over BDP on a fresh PostgreSQL database, set up as the ecospaces set it.</summary>
    public sealed class Part005Database : IDisposable
    {
        /// <summary>
        /// Field initialisers run in order before the constructor body, so Server exists when
        /// Configure reads its connection string.
        /// </summary>
        public readonly Part001Database Server = new Part001Database();
        public readonly PersistenceMapperBdp Mapper = new PersistenceMapperBdp();

        public Part005Database()
        {
            Configure(Mapper);
        }

        /// <summary>The connection and the attribute mappers the tests use, as the ecospaces set them.</summary>
        public void Configure(PersistenceMapperBdp mapper)
        {
            // The mapper connects to the database whose name the server fixture holds.
            mapper.Connection = new BdpConnection(Server.ConnectionString(Server.Name));
            mapper.Connection.ConnectionOptions = "transaction isolation=ReadCommitted;blobsize=1024";
            // Each definition maps a .NET type name to the mapper class that stores it; the
            // mapper's SQL configuration receives both.
            AddMapper(mapper, "System.String", typeof(Elrevia.Eco.Persistence.Default.StringAsVarChar));
            AddMapper(mapper, "System.Byte[]", typeof(Elrevia.Eco.Persistence.SqlServer.Bdp.ByteArrayAsImage));
        }

        private static void AddMapper(PersistenceMapperBdp mapper, string name, Type type)
        {
            PersistenceMapperDefinition definition = new PersistenceMapperDefinition();
            definition.Name = name;
            definition.Mapper = type;
            // The definition goes into the list the mapper's configuration holds, and the mapping
            // provider tests later pass that configuration on.
            mapper.SqlDatabaseConfig.PersistenceMappers.Add(definition);
        }

        public void Dispose()
        {
            // The mapper's connections are closed first, because they point at the database the
            // server fixture disposes of next.
            Mapper.CloseConnections(true);
            Server.Dispose();
        }
    }

    public class Part005Tests : IClassFixture<Part005Database>
    {
        private readonly Part005Database db;

        public Part005Tests(Part005Database db)
        {
            this.db = db;
        }

        /// <summary>
        /// ApplyScript takes its statements as a StringCollection, one entry per statement.
        /// </summary>
        private static StringCollection Script(params string[] statements)
        {
            StringCollection script = new StringCollection();
            script.AddRange(statements);
            return script;
        }

        [Fact]
        public void ApplyScriptCreatesTheTables()
        {
            // Creates a table and an index in one script; the table stays for the rest of the
            // fixture's tests.
            db.Mapper.ApplyScript(Script("CREATE TABLE Hire (Id INTEGER NOT NULL PRIMARY KEY, Customer VARCHAR(40))",
                "CREATE INDEX IX_Hire_Customer ON Hire (Customer)"));
            Assert.True(db.Mapper.DatabaseHasTable("Hire"));
        }

        [Fact]
        public void ScriptThatBreaksARuleIsRolledBackWhole()
        {
            // The insert leaves Id null, which the table forbids.
            StringCollection script = Script("CREATE TABLE Docket (Id INTEGER NOT NULL PRIMARY KEY)",
                "INSERT INTO Docket DEFAULT VALUES");
            // The insert fails on the NOT NULL key. The next line expects that the CREATE TABLE
            // before it is undone as well, so the script must run as one unit.
            Assert.ThrowsAny<Exception>(() => db.Mapper.ApplyScript(script));
            Assert.False(db.Mapper.DatabaseHasTable("Docket"));
        }

        [Fact]
        public void MappingSavedInTheDatabaseIsReadBack()
        {
            ORMappingDefinition mapping = new ORMappingDefinition();
            // The mapping holds a database named "Default" with a Customer table that has one
            // Surname column.
            TableDefinition table = new DatabaseDefinition(mapping, "Default").EnsureTable("Customer");
            ColumnDefinition column = new ColumnDefinition(table, "Surname");
            column.SqlType = "VARCHAR(40)";

            // The connection must go back to the pool, hence the finally block.
            IDatabase database = db.Mapper.ConnectionPool.RetrieveDatabaseConnection(true);
            try
            {
                // As the ecospace's SaveMappingInfo does: the provider learns the config, then saves.
                DbMappingProvider saver = new DbMappingProvider();
                // This provider gets a null database, so it learns only the configuration before
                // writing the mapping through the connection.
                saver.Initialize(null, null, db.Mapper.SqlDatabaseConfig, false);
                saver.SaveMappingInfo(database, db.Mapper.SqlDatabaseConfig, mapping);
                DbMappingProvider provider = new DbMappingProvider();
                // The second provider is given the database, so its Mapping is read from what was
                // just saved; the assertion shows the column's SQL type survived.
                provider.Initialize(null, database, db.Mapper.SqlDatabaseConfig, false);
                TableDefinition read = provider.Mapping.Databases["Default"].GetTable("Customer");
                Assert.Equal("VARCHAR(40)", read.GetColumn("Surname").SqlType);
            }
            finally
            {
                db.Mapper.ConnectionPool.ReturnDatabaseConnection(database);
            }
        }
    
        [Fact]
        public void TinyIntAttributeKeepsItsByteThroughBdp()
        {
            var mapping = new Elrevia.Eco.Persistence.SqlServer.Bdp.ByteAsTinyInt();
            IDatabase database = db.Mapper.ConnectionPool.RetrieveDatabaseConnection(true);
            try
            {
                IExecQuery exec = database.GetExecQuery();
                // The column's SQL type is whatever the mapping reports for length -1.
                exec.AssignSqlText("CREATE TABLE Stock (Qty " + mapping.ColumnType(-1) + ")");
                exec.ExecSql();
                exec.AssignSqlText("INSERT INTO Stock (Qty) VALUES (:Qty)");
                // 200 is above 127, so the value only survives if the mapper stores it as an
                // unsigned byte.
                mapping.ValueToParameter((byte)200, exec.ParamByName("Qty"));
                exec.ExecSql();
                IQuery query = database.GetQuery();
                query.AssignSqlText("SELECT Qty FROM Stock");
                query.Open();
                // ColumnToValue turns the field's value back into a byte for comparison.
                Assert.Equal((byte)200, mapping.ColumnToValue(query.FieldByName("Qty").Value));
                // The query is released before its connection goes back to the pool in the finally
                // block.
                database.ReleaseQuery(query);
            }
            finally
            {
                db.Mapper.ConnectionPool.ReturnDatabaseConnection(database);
            }
        }
    
        [Fact]
        public void MapperWorksOnThePracticeDatabaseAfterTheSwitch()
        {
            // As the ecospace's UsePracticeDB switches its mapper.
            PersistenceMapperBdp mapper = new PersistenceMapperBdp();
            // A second mapper, set up like the fixture's, so the switch leaves the fixture's
            // mapper on its own database.
            db.Configure(mapper);
            mapper.Connection.Open();
            // Switches the open connection to the database named after the server's with
            // "_practice" added. The mapper's pooled connections and the connection are then
            // closed, and the script reconnects.
            mapper.Connection.ChangeDatabase(db.Server.Name + "_practice");
            mapper.CloseConnections(true);
            mapper.Connection.Close();
            mapper.ApplyScript(Script("CREATE TABLE Lesson (Id INTEGER)"));
            Assert.True(mapper.DatabaseHasTable("Lesson"));
            // PostgreSQL folds unquoted names to lower case, so "lesson" is the table's stored
            // name. The table must not exist in the main database.
            Assert.Empty(db.Server.Connection.GetMetaData().GetTables("lesson").Rows);
            // The fixture disposes only its own mapper, so this one closes its connections here.
            mapper.CloseConnections(true);
        }
    }
}
