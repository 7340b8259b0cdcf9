/*
 * Opens a connection through a driver class found at run time in the assembly the connection
 * string names. It keeps the driver, its open or closed state and the one pending transaction.
 * Every driver call except Connect goes through the SQLConnection getter, which refuses use while
 * closed. Commands, metadata and resolvers all come from the open driver. A BdpTransaction clears
 * itself from Transaction when it commits or rolls back, which lets the next BeginTransaction
 * proceed.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Reflection;
using Elrevia.Data.Common;
using Elrevia.Data.Schema;

namespace Elrevia.Data.Provider
{
	/// <summary>
	/// A connection to a database through a vendor driver. The connection string names the
	/// driver's assembly under the Assembly key, e.g.
	/// "assembly=BdpNpgsql, Version=2.5.0.0, Culture=neutral, PublicKeyToken=null;hostname=localhost;database=JaldeNo;username=postgres;password=postgres";
	/// the ConnectionOptions hold e.g. "transaction isolation=ReadCommitted".
	/// </summary>
	public sealed class BdpConnection : DbConnection
	{
		/// <summary>
		/// Parses and holds the connection string and options; Database, Assembly and the default
		/// isolation are read from it.
		/// </summary>
		private BdpConnectionString connString = new BdpConnectionString("", "", "");
		private ISQLConnection sqlConnection;
		private ConnectionState state = ConnectionState.Closed;
		private BdpTransaction transaction;

		public BdpConnection()
		{
		}

		public BdpConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		public override string ConnectionString
		{
			get { return connString.ConnectionString; }
			set { connString.ConnectionString = value ?? ""; }
		}

		public string ConnectionOptions
		{
			get { return connString.ConnectionOptions; }
			set { connString.ConnectionOptions = value ?? ""; }
		}

		public override string Database
		{
			get { return connString.Database; }
		}

		public override string DataSource
		{
			// Taken from the hostname key of the connection string, not from the driver.
			get { return BdpMetaDataHelper.GetValueForKey(ConnectionString, "hostname"); }
		}

		public override string ServerVersion
		{
			get { return ""; }
		}

		public override ConnectionState State
		{
			get { return state; }
		}

		internal ISQLConnection SQLConnection
		{
			get
			{
				// Guards every driver call made after Open; the field itself is null while closed.
				if (state != ConnectionState.Open)
					throw new InvalidOperationException("The connection is not open.");
				return sqlConnection;
			}
		}

		internal BdpTransaction Transaction
		{
			get { return transaction; }
			set { transaction = value; }
		}

		/// <summary>
		/// Loads the assembly the connection string names and connects through the first public
		/// class in it that implements ISQLConnection.
		/// </summary>
		public override void Open()
		{
			if (state == ConnectionState.Open)
				throw new InvalidOperationException("The connection is already open.");
			string assemblyName = connString.Assembly;
			if (String.IsNullOrEmpty(assemblyName))
				throw new BdpException("The connection string names no driver assembly.");
			Type driverType = null;
			// Abstract types are skipped; the chosen class needs a public parameterless
			// constructor for Activator.CreateInstance.
			foreach (Type type in Assembly.Load(assemblyName).GetExportedTypes())
			{
				if (typeof(ISQLConnection).IsAssignableFrom(type) && !type.IsAbstract)
				{
					driverType = type;
					break;
				}
			}
			if (driverType == null)
				throw new BdpException("No driver in " + assemblyName);
			ISQLConnection driver = (ISQLConnection)Activator.CreateInstance(driverType);
			BdpErrorCode.BdpCheck(driver, driver.Connect(ConnectionString, ConnectionOptions));
			// The driver and the Open state are stored only after Connect's result has been
			// checked.
			sqlConnection = driver;
			state = ConnectionState.Open;
		}

		/// <summary>Rolls back a transaction still pending, then disconnects.</summary>
		public override void Close()
		{
			// Closing a connection that is not open does nothing, so Close may be called again, as
			// Dispose does.
			if (state != ConnectionState.Open)
				return;
			// Rollback goes through SQLConnection, which needs the Open state, so it must run
			// before the state changes; it also clears transaction.
			if (transaction != null)
				transaction.Rollback();
			sqlConnection.Disconnect();
			sqlConnection = null;
			state = ConnectionState.Closed;
		}

		/// <summary>The new database stays the connection's database after it is closed and opened again.</summary>
		public override void ChangeDatabase(string databaseName)
		{
			// SQLConnection is evaluated first and throws when closed, before the field is used;
			// the stored database name changes only after the driver's code is checked.
			BdpErrorCode.BdpCheck(SQLConnection, sqlConnection.ChangeDatabase(databaseName));
			connString.Database = databaseName;
		}

		public new BdpTransaction BeginTransaction()
		{
			// The isolation defaults to the one named in ConnectionOptions.
			return BeginTransaction(connString.TransactionIsolation);
		}

		public BdpTransaction BeginTransaction(BdpIsolation isolation)
		{
			// Only one transaction may be pending per connection.
			if (transaction != null)
				throw new InvalidOperationException("A transaction is already pending on this connection.");
			BdpErrorCode.BdpCheck(SQLConnection, sqlConnection.BeginTransaction(isolation));
			transaction = new BdpTransaction(this, isolation);
			return transaction;
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel il)
		{
			// ReadUncommitted, RepeatableRead and Serializable map to their BdpIsolation
			// counterparts; every other level, Unspecified, Chaos and Snapshot included, becomes
			// ReadCommitted.
			switch (il)
			{
				case IsolationLevel.ReadUncommitted:
					return BeginTransaction(BdpIsolation.DirtyRead);
				case IsolationLevel.RepeatableRead:
					return BeginTransaction(BdpIsolation.RepeatableRead);
				case IsolationLevel.Serializable:
					return BeginTransaction(BdpIsolation.Serializable);
				default:
					return BeginTransaction(BdpIsolation.ReadCommitted);
			}
		}

		public new BdpCommand CreateCommand()
		{
			return new BdpCommand("", this);
		}

		protected override DbCommand CreateDbCommand()
		{
			return CreateCommand();
		}

		/// <summary>The catalog of the database this connection is open on.</summary>
		public ISQLMetaData GetMetaData()
		{
			ISQLMetaData metaData;
			BdpErrorCode.BdpCheck(SQLConnection, sqlConnection.GetMetaData(out metaData));
			return metaData;
		}

		public ISQLResolver GetResolver()
		{
			ISQLResolver resolver;
			BdpErrorCode.BdpCheck(SQLConnection, sqlConnection.GetResolver(out resolver));
			return resolver;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Close();
			base.Dispose(disposing);
		}
	}
}
