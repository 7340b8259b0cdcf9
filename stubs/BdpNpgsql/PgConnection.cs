// Stand-in for the SQL Server vendor driver of the BDP provider: a driver over Npgsql on
// PostgreSQL. A connection string names it with "assembly=BdpNpgsql, Version=2.5.0.0, ...".
// On connect it creates the database if missing and gives it what SQL Server has and the
// project's SQL uses: the dbo schema (first on the search path), the types DATETIME, TINYINT,
// IMAGE and NTEXT as domains, and the LEN function. PgCommand turns "?" markers, IDENTITY(seed,step),
// "DROP INDEX table.index" and the batch dropping a column with its default into PostgreSQL's forms.
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using Elrevia.Data.Common;
using Elrevia.Data.Schema;
using Npgsql;

[assembly: AssemblyVersion("2.5.0.0")]

namespace BdpNpgsql
{
	public sealed class PgConnection : ISQLConnection
	{
		/// <summary>Error code of a failure PostgreSQL or Npgsql reports; the message tells which.</summary>
		internal const int ServerError = -1;

		private const string SetUpSql =
			"DO $$ BEGIN " +
			"CREATE SCHEMA IF NOT EXISTS dbo; " +
			"IF to_regtype('dbo.datetime') IS NULL THEN CREATE DOMAIN dbo.datetime AS timestamp(3); END IF; " +
			"IF to_regtype('dbo.tinyint') IS NULL THEN CREATE DOMAIN dbo.tinyint AS smallint CHECK (VALUE BETWEEN 0 AND 255); END IF; " +
			"IF to_regtype('dbo.image') IS NULL THEN CREATE DOMAIN dbo.image AS bytea; END IF; " +
			"IF to_regtype('dbo.ntext') IS NULL THEN CREATE DOMAIN dbo.ntext AS text; END IF; " +
			"IF to_regprocedure('dbo.len(text)') IS NULL THEN " +
			"CREATE FUNCTION dbo.len(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim($1))'; END IF; " +
			"END $$";

		// Databases set up by this process, so the set-up runs once per database.
		private static readonly HashSet<string> setUp = new HashSet<string>();

		private string connectionString = "";
		private string lastError = "";
		internal NpgsqlConnection Connection;
		internal NpgsqlTransaction Transaction;
		internal bool QuoteObjects;

		public int Connect(string connectionString, string connectionOptions)
		{
			this.connectionString = connectionString;
			QuoteObjects = String.Compare(BdpMetaDataHelper.GetValueForKey(connectionOptions, "quoteobjects"), "true", true) == 0;
			return Guard(delegate { Open(BdpMetaDataHelper.GetValueForKey(connectionString, "database")); });
		}

		private void Open(string database)
		{
			NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder();
			string host = BdpMetaDataHelper.GetValueForKey(connectionString, "hostname");
			builder.Host = host.Length == 0 ? "localhost" : host;
			builder.Database = database;
			builder.Username = BdpMetaDataHelper.GetValueForKey(connectionString, "username");
			builder.Password = BdpMetaDataHelper.GetValueForKey(connectionString, "password");
			builder.SearchPath = "dbo,public";
			builder.PersistSecurityInfo = true;
			NpgsqlConnection connection = new NpgsqlConnection(builder.ConnectionString);
			try
			{
				connection.Open();
			}
			catch (PostgresException e) when (e.SqlState == "3D000")
			{
				CreateDatabase(builder, database);
				connection.Open();
			}
			lock (setUp)
			{
				if (!setUp.Contains(builder.Host + "/" + database))
				{
					using (NpgsqlCommand command = new NpgsqlCommand(SetUpSql, connection))
						command.ExecuteNonQuery();
					// The types Npgsql read on opening lack the domains just made.
					connection.ReloadTypes();
					setUp.Add(builder.Host + "/" + database);
				}
			}
			Connection = connection;
		}

		private static void CreateDatabase(NpgsqlConnectionStringBuilder builder, string database)
		{
			NpgsqlConnectionStringBuilder server = new NpgsqlConnectionStringBuilder(builder.ConnectionString);
			server.Database = "postgres";
			using (NpgsqlConnection connection = new NpgsqlConnection(server.ConnectionString))
			{
				connection.Open();
				using (NpgsqlCommand command = new NpgsqlCommand("CREATE DATABASE \"" + database.Replace("\"", "\"\"") + "\"", connection))
					command.ExecuteNonQuery();
			}
		}

		public int Disconnect()
		{
			return Guard(delegate
			{
				if (Connection != null)
					Connection.Close();
				Connection = null;
				Transaction = null;
			});
		}

		/// <summary>A PostgreSQL connection stays on one database, so this connects anew.</summary>
		public int ChangeDatabase(string database)
		{
			return Guard(delegate
			{
				Connection.Close();
				Transaction = null;
				Open(database);
			});
		}

		public int BeginTransaction(BdpIsolation isolation)
		{
			return Guard(delegate
			{
				IsolationLevel level = IsolationLevel.ReadCommitted;
				if (isolation == BdpIsolation.DirtyRead)
					level = IsolationLevel.ReadUncommitted;
				else if (isolation == BdpIsolation.RepeatableRead)
					level = IsolationLevel.RepeatableRead;
				else if (isolation == BdpIsolation.Serializable)
					level = IsolationLevel.Serializable;
				Transaction = Connection.BeginTransaction(level);
			});
		}

		public int Commit()
		{
			return Guard(delegate
			{
				NpgsqlTransaction transaction = Transaction;
				Transaction = null;
				transaction.Commit();
			});
		}

		public int Rollback()
		{
			return Guard(delegate
			{
				NpgsqlTransaction transaction = Transaction;
				Transaction = null;
				transaction.Rollback();
			});
		}

		public int GetSQLCommand(out ISQLCommand command)
		{
			command = new PgCommand(this);
			return BdpErrorCode.None;
		}

		public int GetMetaData(out ISQLMetaData metaData)
		{
			metaData = new PgMetaData(this);
			return BdpErrorCode.None;
		}

		public int GetResolver(out ISQLResolver resolver)
		{
			resolver = new PgResolver(QuoteObjects ? "\"" : "");
			return BdpErrorCode.None;
		}

		public int GetErrorMessage(ref StringBuilder message)
		{
			message.Append(lastError);
			return BdpErrorCode.None;
		}

		/// <summary>Runs action; a failure is kept for GetErrorMessage and gives ServerError.</summary>
		internal int Guard(Action action)
		{
			try
			{
				action();
				return BdpErrorCode.None;
			}
			catch (Exception e)
			{
				lastError = e.Message;
				return ServerError;
			}
		}
	}
}
