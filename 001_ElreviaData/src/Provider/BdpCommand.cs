/*
 * Runs SQL text, a stored procedure or a whole table through the driver of an open BdpConnection,
 * and hands the driver's cursor to a BdpDataReader. Every execution goes through Execute. It
 * releases the previous driver statement, gets a fresh one from the connection, prepares the text,
 * binds each parameter by position and executes. BindOrder decides the binding order and the text
 * to prepare, and turns named markers into "?" when the text has none of its own. ExecuteNonQuery
 * and ExecuteScalar are built on the same reader and close it themselves.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Text;
using Elrevia.Data.Common;
using Elrevia.Data.Schema;

namespace Elrevia.Data.Provider
{
	/// <summary>
	/// A statement run on a BdpConnection through its driver. Parameters bind to "?" markers in
	/// the order of the Parameters collection; where the text has no "?", each ":Name" or
	/// "@Name" marker that names a parameter binds that parameter.
	/// </summary>
	public sealed class BdpCommand : DbCommand, IDbCommand
	{
		private string commandText = "";
		private CommandType commandType = CommandType.Text;
		private BdpConnection connection;
		private BdpTransaction transaction;
		private BdpParameterCollection parameters = new BdpParameterCollection();
		private UpdateRowSource updatedRowSource = UpdateRowSource.Both;
		private int commandTimeout = 30;
		/// <summary>
		/// The driver statement of the latest execution; each Execute replaces it, and Close or
		/// Dispose releases it.
		/// </summary>
		private ISQLCommand sqlCommand;

		public BdpCommand()
		{
		}

		public BdpCommand(string commandText, BdpConnection connection)
		{
			this.commandText = commandText;
			this.connection = connection;
		}

		public override string CommandText
		{
			get { return commandText; }
			// A null text is stored as empty, so BindOrder and the TableDirect prefix never see
			// null.
			set { commandText = value ?? ""; }
		}

		public override int CommandTimeout
		{
			get { return commandTimeout; }
			set { commandTimeout = value; }
		}

		public override CommandType CommandType
		{
			get { return commandType; }
			set { commandType = value; }
		}

		public new BdpConnection Connection
		{
			get { return connection; }
			set { connection = value; }
		}

		protected override DbConnection DbConnection
		{
			get { return connection; }
			// Any connection that is not a BdpConnection fails the cast with InvalidCastException.
			set { connection = (BdpConnection)value; }
		}

		public new BdpParameterCollection Parameters
		{
			get { return parameters; }
		}

		IDataParameterCollection IDbCommand.Parameters
		{
			get { return parameters; }
		}

		/// <summary>The parameters are BdpParameters, which no DbParameterCollection holds: use Parameters.</summary>
		protected override DbParameterCollection DbParameterCollection
		{
			get { throw new NotSupportedException(); }
		}

		public new BdpTransaction Transaction
		{
			get { return transaction; }
			set { transaction = value; }
		}

		protected override DbTransaction DbTransaction
		{
			get { return transaction; }
			set { transaction = (BdpTransaction)value; }
		}

		public override bool DesignTimeVisible
		{
			get { return true; }
			// Writes are ignored; the command always reports itself visible.
			set { }
		}

		public override UpdateRowSource UpdatedRowSource
		{
			get { return updatedRowSource; }
			set { updatedRowSource = value; }
		}

		public override void Cancel()
		{
		}

		public override void Prepare()
		{
		}

		public new BdpParameter CreateParameter()
		{
			return new BdpParameter();
		}

		IDbDataParameter IDbCommand.CreateParameter()
		{
			return CreateParameter();
		}

		protected override DbParameter CreateDbParameter()
		{
			throw new NotSupportedException();
		}

		public override int ExecuteNonQuery()
		{
			// The reader is closed before RecordsAffected is read, because Close fetches the final
			// count from the driver and keeps it.
			BdpDataReader reader = Execute(CommandBehavior.Default);
			reader.Close();
			return reader.RecordsAffected;
		}

		/// <summary>The first column of the first row, or null when there is no row.</summary>
		public override object ExecuteScalar()
		{
			BdpDataReader reader = Execute(CommandBehavior.Default);
			try
			{
				// A statement that yields no row, or a row with no columns, gives null rather than
				// DBNull.
				return reader.Read() && reader.FieldCount > 0 ? reader.GetValue(0) : null;
			}
			finally
			{
				reader.Close();
			}
		}

		public new BdpDataReader ExecuteReader()
		{
			return Execute(CommandBehavior.Default);
		}

		public new BdpDataReader ExecuteReader(CommandBehavior behavior)
		{
			return Execute(behavior);
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			return Execute(behavior);
		}

		/// <summary>Releases the driver's statement; the command can be executed again.</summary>
		public void Close()
		{
			if (sqlCommand != null)
				sqlCommand.Close();
			sqlCommand = null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Close();
			base.Dispose(disposing);
		}

		private BdpDataReader Execute(CommandBehavior behavior)
		{
			if (connection == null)
				throw new InvalidOperationException("The command has no connection.");
			// The SQLConnection getter throws unless the connection is open, so nothing is
			// released or prepared on a closed connection.
			ISQLConnection sqlConnection = connection.SQLConnection;
			// Releases the statement left by a previous execution before a new one is requested
			// from the driver.
			Close();
			BdpErrorCode.BdpCheck(sqlConnection, sqlConnection.GetSQLCommand(out sqlCommand));
			ISQLCursor cursor;
			// Stored procedures leave preparing and binding to
			// BdpMetaDataHelper.ExecuteStoredProc, which gets the whole parameter collection.
			if (commandType == CommandType.StoredProcedure)
				cursor = BdpMetaDataHelper.ExecuteStoredProc(sqlCommand, commandText, parameters);
			else
			{
				ArrayList bound = new ArrayList();
				// TableDirect treats the text as a table name and binds nothing, so bound stays
				// empty; plain text gets its markers resolved by BindOrder, which fills bound.
				string sql = commandType == CommandType.TableDirect ? "SELECT * FROM " + commandText : BindOrder(bound);
				BdpErrorCode.BdpCheck(sqlCommand, sqlCommand.Prepare(sql, (short)bound.Count));
				for (short i = 0; i < bound.Count; i++)
				{
					BdpParameter p = (BdpParameter)bound[i];
					// Both a null reference and DBNull are sent as SQL NULL; the value itself is
					// still passed along.
					bool isNull = p.Value == null || Convert.IsDBNull(p.Value);
					// The loop index is the zero-based marker position, matching the n-th "?" of
					// the prepared text.
					BdpErrorCode.BdpCheck(sqlCommand, sqlCommand.SetParameter(i, 0, p.Direction, p.BdpType, p.BdpSubType, p.MaxPrecision, p.Scale, p.Size, p.Value, isNull));
				}
				short resultCols = 0;
				BdpErrorCode.BdpCheck(sqlCommand, sqlCommand.Execute(out cursor, ref resultCols));
			}
			// From here the reader owns the cursor; closing the reader closes the cursor and, with
			// CommandBehavior.CloseConnection, the connection.
			return new BdpDataReader(this, cursor, behavior);
		}

		/// <summary>
		/// Fills bound with the parameters in marker order and returns the text to prepare: as
		/// written when it holds "?" markers, else with each named marker turned into "?".
		/// Quoted text is left alone.
		/// </summary>
		private string BindOrder(ArrayList bound)
		{
			// With no parameters the text is prepared untouched and bound stays empty.
			if (parameters.Count == 0)
				return commandText;
			StringBuilder sql = new StringBuilder();
			bool positional = false;
			// The quote character of the literal being scanned, or '\0' outside one; markers
			// inside quotes are copied as text. A doubled quote closes and at once reopens the
			// literal, so the scan stays inside it.
			char quote = '\0';
			for (int i = 0; i < commandText.Length; i++)
			{
				char c = commandText[i];
				if (quote != '\0')
				{
					if (c == quote)
						quote = '\0';
				}
				else if (c == '\'' || c == '"')
					quote = c;
				else if (c == '?')
					positional = true;
				else if ((c == ':' || c == '@') && (i == 0 || commandText[i - 1] != ':'))
				{
					// A ':' right after another ':' starts no marker, so a cast such as "x::int"
					// passes through: the first ':' yields an empty name, which FindParameter
					// rejects. The name runs over letters, digits and '_'.
					int end = i + 1;
					while (end < commandText.Length && (Char.IsLetterOrDigit(commandText[end]) || commandText[end] == '_'))
						end++;
					// A marker that names no parameter is copied unchanged.
					BdpParameter p = FindParameter(commandText.Substring(i + 1, end - i - 1));
					if (p != null)
					{
						bound.Add(p);
						sql.Append('?');
						// Skips past the name; the loop's own increment then lands on the
						// character after it.
						i = end - 1;
						continue;
					}
				}
				sql.Append(c);
			}
			// Any "?" outside quotes, or no matched named marker, makes the text positional. Every
			// parameter is then bound in collection order and the original text is returned, even
			// if named markers were found. For example, "WHERE a = ? AND b = :B" with parameters B
			// then A keeps its text and binds B, A.
			if (positional || bound.Count == 0)
			{
				bound.Clear();
				foreach (BdpParameter p in parameters)
					bound.Add(p);
				return commandText;
			}
			// Example: "WHERE a = :A AND b = @B" with parameters B then A gives bound [A, B] and
			// "WHERE a = ? AND b = ?".
			return sql.ToString();
		}

		private BdpParameter FindParameter(string name)
		{
			if (name.Length == 0)
				return null;
			// The bare name is tried first, then with ':' and with '@', so a marker ":Id" finds a
			// parameter registered as "Id", ":Id" or "@Id".
			foreach (string candidate in new string[] { name, ":" + name, "@" + name })
			{
				if (parameters.Contains(candidate))
					return parameters[candidate];
			}
			return null;
		}
	}
}
