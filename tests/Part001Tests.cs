/*
 * Integration tests for the Bdp data provider, run against a PostgreSQL server on localhost.
 * Part001Database creates a database with a name that differs on each run and opens one connection
 * to it. It then builds an Items table with a unique descending index on Name. xUnit passes that
 * one instance to every test in Part001Tests through IClassFixture, so all the tests share the
 * table and each one deletes the rows it inserted. Run and Scalar are the shared ways to send SQL,
 * and Dispose drops the database afterwards through a separate Npgsql connection.
 */
using System;
using System.Data;
using Elrevia.Data.Common;
using Elrevia.Data.Provider;
using Elrevia.Data.Schema;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>A fresh database, made by the driver on first connect, with a table of items.</summary>
    public sealed class Part001Database : IDisposable
    {
        /// <summary>
        /// Ticks make the name differ between runs started at different moments, so a database left
        /// by an earlier run does not collide with this one.
        /// </summary>
        public readonly string Name = "part001_" + DateTime.Now.Ticks;
        /// <summary>
        /// Opened in the constructor and used by Run, by Scalar and directly by the tests; Dispose
        /// closes it.
        /// </summary>
        public readonly BdpConnection Connection;

        // The form of the programs' BdpJaldeNoConnection.ConnectionString setting.
        public string ConnectionString(string database)
        {
            // The database name is put in unquoted, so it has to be a plain identifier like the
            // one Name builds. The host and credentials match those Dispose uses for its own
            // connection.
            return "assembly=BdpNpgsql, Version=2.5.0.0, Culture=neutral, PublicKeyToken=null;provider=PostgreSQL;" +
                "hostname=localhost;database=" + database + ";username=postgres;password=postgres";
        }

        public Part001Database()
        {
            Connection = new BdpConnection(ConnectionString(Name));
            // Set before Open, in the same form the persistence tests give their mapper's
            // connection.
            Connection.ConnectionOptions = "transaction isolation=ReadCommitted;blobsize=1024";
            Connection.Open();
            // Id is the key the tests insert and delete by. They use 1, 2, 10, 11 and 30, so tests
            // that share this table keep to separate ids.
            Run("CREATE TABLE Items (Id INTEGER PRIMARY KEY, Name VARCHAR(40) NOT NULL, Added DATETIME, Qty TINYINT, Photo IMAGE)");
            // With a unique index, a second row with the same Name fails to insert, so each test
            // uses its own names and clears its rows before it ends.
            Run("CREATE UNIQUE INDEX IX_Items_Name ON Items (Name DESC)");
        }

        /// <summary>
        /// Adds one parameter per value, named p0, p1 and so on in argument order, and returns the
        /// affected-row count from ExecuteNonQuery. With no values the SQL is sent as it is. For
        /// example, Run with 10 and "Kept" binds p0 = 10 and p1 = "Kept".
        /// </summary>
        public int Run(string sql, params object[] values)
        {
            BdpCommand command = new BdpCommand(sql, Connection);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.Add("p" + i, values[i]);
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// The tests expect null back when no row matches, as in the check for Id 11.
        /// </summary>
        public object Scalar(string sql)
        {
            return new BdpCommand(sql, Connection).ExecuteScalar();
        }

        public void Dispose()
        {
            // The test connection is closed first, since PostgreSQL will not drop a database from
            // a session connected to it. The drop runs from the postgres maintenance database
            // instead.
            Connection.Close();
            using (var server = new Npgsql.NpgsqlConnection("Host=localhost;Database=postgres;Username=postgres;Password=postgres"))
            {
                server.Open();
                // A companion database with the _practice suffix is dropped too. IF EXISTS lets
                // that step pass when it was never made, and FORCE ends any other sessions still
                // attached.
                foreach (string name in new[] { Name, Name + "_practice" })
                    new Npgsql.NpgsqlCommand("DROP DATABASE IF EXISTS " + name + " WITH (FORCE)", server).ExecuteNonQuery();
            }
        }
    }

    public class Part001Tests : IClassFixture<Part001Database>
    {
        private readonly Part001Database db;

        public Part001Tests(Part001Database db)
        {
            this.db = db;
        }

        [Fact]
        public void RowsInsertedWithParametersComeBackThroughAReader()
        {
            var added = new DateTime(2006, 3, 3, 10, 30, 0);
            var insert = new BdpCommand("INSERT INTO dbo.Items (Id, Name, Added, Qty, Photo) VALUES (:Id, :Name, :Added, :Qty, :Photo)", db.Connection);
            insert.Parameters.Add("Id", 1);
            // The two trailing blanks are kept: the reader check below expects them back, while
            // LEN on the same value is expected to give 4.
            insert.Parameters.Add("Name", "Skis  ");
            insert.Parameters.Add("Added", added);
            // Qty is TINYINT, but it is passed as a short and read back with GetInt16.
            insert.Parameters.Add("Qty", (short)3);
            insert.Parameters.Add("Photo", new byte[] { 1, 2, 3 });
            Assert.Equal(1, insert.ExecuteNonQuery());
            // Row 2 leaves Added, Qty and Photo null by passing DBNull.Value. Run binds the five
            // values to the ? markers as p0 to p4.
            Assert.Equal(1, db.Run("INSERT INTO Items (Id, Name, Added, Qty, Photo) VALUES (?, ?, ?, ?, ?)", 2, "Boots", DBNull.Value, DBNull.Value, DBNull.Value));

            // The range 1 to 2 with ORDER BY Id means the reader returns row 1 and then row 2,
            // which the Read calls below step through.
            var select = new BdpCommand("SELECT Id, Name, Added, Qty, Photo, LEN(Name) FROM Items WHERE Id >= @p0 AND Id <= 2 ORDER BY Id", db.Connection);
            select.Parameters.Add("p0", 1);
            using (BdpDataReader reader = select.ExecuteReader())
            {
                Assert.True(reader.Read());
                Assert.Equal(1, reader.GetInt32(0));
                // Looked up by the lower-case name against the Name column, so the reader's name
                // lookup is expected to ignore case.
                Assert.Equal("Skis  ", reader["name"]);
                Assert.Equal(added, reader.GetDateTime(2));
                Assert.Equal(3, reader.GetInt16(3));
                Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])reader.GetValue(4));
                // Column 5 is LEN(Name). 'Skis  ' has six characters, but the expected 4 shows
                // that trailing blanks are not counted.
                Assert.Equal(4, reader.GetInt32(5));
                Assert.True(reader.Read());
                Assert.Equal("Boots", reader.GetString(1));
                Assert.True(reader.IsDBNull(2));
                // A third Read returns false, so only the two inserted rows matched.
                Assert.False(reader.Read());
            }
            Assert.Equal(2L, Convert.ToInt64(db.Scalar("SELECT count(*) FROM Items WHERE Id IN (1, 2)")));
            // Calls LEN as a stored procedure. With 'Boots  ' the expected 5 again leaves the
            // trailing blanks out.
            var proc = new BdpCommand("dbo.LEN", db.Connection) { CommandType = CommandType.StoredProcedure };
            proc.Parameters.Add("s", "Boots  ");
            Assert.Equal(5, proc.ExecuteScalar());
            // Removes both rows so the shared table holds nothing from this test.
            db.Run("DELETE FROM Items WHERE Id IN (1, 2)");
        }

        [Fact]
        public void CommittedWorkStaysAndRolledBackWorkGoes()
        {
            // This first transaction is committed straight after one insert, so row 10 stays.
            BdpTransaction commit = db.Connection.BeginTransaction();
            db.Run("INSERT INTO Items (Id, Name) VALUES (?, ?)", 10, "Kept");
            commit.Commit();
            BdpTransaction rollback = db.Connection.BeginTransaction();
            db.Run("INSERT INTO Items (Id, Name) VALUES (?, ?)", 11, "Dropped");
            // The command holds two statements and each updates row 10, so the expected count 2 is
            // the sum 1 + 1 over both.
            Assert.Equal(2, db.Run("UPDATE Items SET Name = ? WHERE Id = ?; UPDATE Items SET Qty = 1 WHERE Id = 10", "Changed", 10));
            // Rolling back undoes the insert of 11 and both updates, so row 10's Name reads Kept
            // again below.
            rollback.Rollback();

            Assert.Equal("Kept", db.Scalar("SELECT Name FROM Items WHERE Id = 10"));
            Assert.Null(db.Scalar("SELECT Name FROM Items WHERE Id = 11"));
            // A transaction that has been rolled back is expected to refuse a later Commit.
            Assert.Throws<InvalidOperationException>(() => rollback.Commit());
            db.Run("DELETE FROM Items WHERE Id = 10");
        }

        [Fact]
        public void BadStatementsFailWithABdpException()
        {
            // The misspelt keyword is expected in the message, so the server's error text is
            // passed on.
            var e = Assert.Throws<BdpException>(() => db.Run("SELEC Name FROM Items"));
            Assert.Contains("SELEC", e.Message);
            // A connection string with only a host and a database cannot open, and that failure is
            // expected as the same exception type.
            Assert.Throws<BdpException>(() => new BdpConnection("hostname=localhost;database=x").Open());
        }

        [Fact]
        public void ResolverHelperBuildsAnUpdateOfAChangedRowAndADeleteOfItThatRun()
        {
            // Row 30 starts with Qty 1, the original value that the generated where clause matches
            // on.
            db.Run("INSERT INTO Items (Id, Name, Qty) VALUES (?, ?, ?)", 30, "Helmet", (short)1);
            var provider = new DataProvider("Items", new BdpDataAdapter(new BdpCommand("SELECT Id, Name, Qty FROM Items", db.Connection)), "Items");
            DataTable schema = provider.SchemaTable;
            Assert.Equal("Items", provider.TableNameQ);
            // Id is the first column of the select and the table's primary key, so the first
            // schema row is expected to be flagged as a key.
            Assert.True((bool)schema.Rows[0]["IsKeyColumn"]);

            var table = new DataTable();
            new BdpDataAdapter(new BdpCommand("SELECT Id, Name, Qty FROM Items WHERE Id = 30", db.Connection)).Fill(table);
            DataRow row = table.Rows[0];
            // Only Qty changes, from 1 to 2, so in Changed mode the set list holds just qty.
            row["Qty"] = (short)2;
            ISQLResolver resolver = db.Connection.GetResolver();
            resolver.Row = row;
            var update = new BdpCommand("", db.Connection);
            // The false/true argument picks the set list or the where list. Each call also adds to
            // the command the parameters its ? markers need, and the loop below fills them in.
            string set = BdpResolverHelper.GenerateColList(resolver, schema.Rows, update, ColumnListType.NameEqQuestion, false, BdpUpdateMode.Changed);
            string where = BdpResolverHelper.GenerateColList(resolver, schema.Rows, update, ColumnListType.NameEqQuestion, true, BdpUpdateMode.Changed);
            Assert.Equal("qty = ?", set);
            // The where list holds the key plus the changed column, so the update only matches
            // while Qty still has its old value.
            Assert.Equal("id = ? AND qty = ?", where);
            update.CommandText = BdpResolverHelper.Update + "Items" + BdpResolverHelper.Set + set + BdpResolverHelper.Where + where;
            foreach (BdpParameter p in update.Parameters)
                p.Value = row[p.SourceColumn, p.SourceVersion];
            Assert.Equal(1, update.ExecuteNonQuery());
            // Run a second time, the update matches nothing, because Qty is now 2 and the where
            // clause still asks for 1.
            Assert.Equal(0, update.ExecuteNonQuery());
            Assert.Equal(2, Convert.ToInt32(db.Scalar("SELECT Qty FROM Items WHERE Id = 30")));

            // AcceptChanges turns the current values into the original ones, so after Delete no
            // column counts as changed and the where list shrinks to the key.
            row.AcceptChanges();
            row.Delete();
            var delete = new BdpCommand("", db.Connection);
            where = BdpResolverHelper.GenerateColList(resolver, schema.Rows, delete, ColumnListType.NameEqQuestion, true, BdpUpdateMode.Changed);
            Assert.Equal("id = ?", where);
            delete.CommandText = BdpResolverHelper.Delete + "Items" + BdpResolverHelper.Where + where;
            foreach (BdpParameter p in delete.Parameters)
                p.Value = row[p.SourceColumn, p.SourceVersion];
            Assert.Equal(1, delete.ExecuteNonQuery());
            Assert.Null(db.Scalar("SELECT Name FROM Items WHERE Id = 30"));
        }

        [Fact]
        public void AddRangeRejectsANameAlreadyPresent()
        {
            var columns = new BdpColumnCollection();
            columns.Add("Name", BdpType.String);
            var moreColumns = new BdpColumnCollection();
            moreColumns.Add("Name", BdpType.String);
            // Both collections hold a column named Name, so merging them throws instead of keeping
            // two.
            Assert.Throws<BdpException>(() => columns.AddRange(moreColumns));
            var parameters = new BdpParameterCollection();
            parameters.Add("Id", 1);
            var moreParameters = new BdpParameterCollection();
            moreParameters.Add("Id", 2);
            // Parameters follow the same rule: a second Id is refused.
            Assert.Throws<BdpException>(() => parameters.AddRange(moreParameters));
        }
    }
}
