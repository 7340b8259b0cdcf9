using System;
using System.Collections.Specialized;
using System.Data;

namespace Elrevia.Eco.Persistence.Connection
{
	/// <summary>
	/// One database connection with transaction control and pooled query objects.
	/// </summary>
	public interface IDatabase
	{
		void StartTransaction();
		void Commit();
		void RollBack();
		void Open();
		void Close();

		/// <summary>
		/// Queries taken here go back through ReleaseQuery.
		/// </summary>
		IQuery GetQuery();

		/// <summary>
		/// Provide a database connection, only valid until
		/// the next command is issued against the database.
		/// </summary>
		System.Data.IDbConnection DbConnection { get; }

		void ReleaseQuery(IQuery query);

		/// <summary>
		/// Exec queries taken here go back through ReleaseExecQuery.
		/// </summary>
		IExecQuery GetExecQuery();

		void ReleaseExecQuery(IExecQuery query);

		void ReleaseCachedObjects();

		/// <summary>
		/// systemTables decides whether system tables are part of the result.
		/// </summary>
		StringCollection AllTableNames(string pattern, bool systemTables);

		bool TableExists(string tableName);

		System.Data.DataTable GetIndexDefsForTable(string tableName);

		bool Connected
		{
			get;
		}

		bool InTransaction
		{
			get;
		}

		/// <summary>
		/// The date and time that this this database connection was opened.
		/// </summary>
		System.DateTime OpenSince
		{
			get;
		}

		/// <summary>
		/// Disposes the database connection.
		/// 
		/// ONLY TO BE USED BY THE SYSTEM.
		/// </summary>
		void DisposeConnection();

		/// <summary>
		/// The configuration for this database.
		/// </summary>
		Elrevia.Eco.Persistence.Configuration.SqlDatabaseConfig Config
		{
			get;
		}
	}
}
