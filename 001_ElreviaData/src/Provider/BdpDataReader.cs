/*
 * Exposes a driver cursor as a forward-only DbDataReader over a single result. Read and HasRows
 * share the cursor through started, rowAhead and anyRow, so asking HasRows first does not lose the
 * first row. Each value getter fetches the column through GetValue, which maps the driver's null
 * flag to DBNull, and converts it with Convert. Close closes the cursor and stores the final
 * affected-row count. When the command behaviour asks for it, Close also closes the connection.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Elrevia.Data.Common;
using Elrevia.Data.Schema;

namespace Elrevia.Data.Provider
{
	/// <summary>
	/// Reads forward through the rows of an executed BdpCommand, from the driver's cursor.
	/// </summary>
	public sealed class BdpDataReader : DbDataReader
	{
		private BdpCommand command;
		private ISQLCursor cursor;
		private CommandBehavior behavior;
		private DataTable schemaTable;
		/// <summary>
		/// -1 until the driver reports a count; after Close it holds the final value.
		/// </summary>
		private int recordsAffected = -1;
		private bool closed;
		// Set when HasRows has already moved the cursor onto the first row.
		private bool rowAhead;
		/// <summary>
		/// Set once the cursor has been advanced the first time, by Read or HasRows.
		/// </summary>
		private bool started;
		/// <summary>
		/// Set by the first successful Next and never cleared, so HasRows stays true after the rows
		/// are read.
		/// </summary>
		private bool anyRow;

		internal BdpDataReader(BdpCommand command, ISQLCursor cursor, CommandBehavior behavior)
		{
			this.command = command;
			this.cursor = cursor;
			this.behavior = behavior;
		}

		public override int Depth
		{
			get { return 0; }
		}

		public override int FieldCount
		{
			get { return cursor.GetColumnCount(); }
		}

		public override bool HasRows
		{
			get
			{
				if (!started)
				{
					// Calling HasRows before Read moves onto the first row and keeps it for the
					// next Read. For example, HasRows, Read, Read advances the cursor twice, not
					// three times.
					rowAhead = Next();
					started = true;
				}
				return anyRow;
			}
		}

		public override bool IsClosed
		{
			get { return closed; }
		}

		public override int RecordsAffected
		{
			get
			{
				// While the reader is open the driver is asked each time; once closed, the count
				// stored by Close is returned.
				if (!closed)
					BdpErrorCode.BdpCheck(cursor, cursor.GetRowsAffected(ref recordsAffected));
				return recordsAffected;
			}
		}

		public override object this[int ordinal]
		{
			get { return GetValue(ordinal); }
		}

		public override object this[string name]
		{
			get { return GetValue(GetOrdinal(name)); }
		}

		public override bool Read()
		{
			if (!started)
			{
				started = true;
				return Next();
			}
			// Hands out the row HasRows already moved onto, without advancing again.
			if (rowAhead)
			{
				rowAhead = false;
				return true;
			}
			return Next();
		}

		private bool Next()
		{
			int result = cursor.Next();
			// EOF ends the rows without going through BdpCheck; any other code is checked.
			if (result == BdpErrorCode.EOF)
				return false;
			BdpErrorCode.BdpCheck(cursor, result);
			anyRow = true;
			return true;
		}

		public override bool NextResult()
		{
			return false;
		}

		public override void Close()
		{
			if (closed)
				return;
			// The count is complete once the driver has read every statement's result.
			BdpErrorCode.BdpCheck(cursor, cursor.Close());
			BdpErrorCode.BdpCheck(cursor, cursor.GetRowsAffected(ref recordsAffected));
			closed = true;
			// Closing the connection also rolls back any transaction pending on it.
			if ((behavior & CommandBehavior.CloseConnection) != 0 && command.Connection != null)
				command.Connection.Close();
		}

		/// <summary>One row per column, laid out as BdpMetaDataHelper.GetSchemaTable.</summary>
		public override DataTable GetSchemaTable()
		{
			// Built on first use and cached, so later GetFieldType calls do not go back to the
			// driver.
			if (schemaTable == null)
			{
				DataTable table = BdpMetaDataHelper.GetSchemaTable();
				BdpErrorCode.BdpCheck(cursor, cursor.GetColumnSchema(table));
				schemaTable = table;
			}
			return schemaTable;
		}

		public override string GetName(int ordinal)
		{
			string name = null;
			BdpErrorCode.BdpCheck(cursor, cursor.GetColumnName((short)ordinal, ref name));
			return name;
		}

		public override int GetOrdinal(string name)
		{
			// A case-insensitive linear search that asks the driver for each name; the first match
			// wins.
			for (int i = 0; i < FieldCount; i++)
			{
				if (String.Compare(GetName(i), name, true) == 0)
					return i;
			}
			throw new IndexOutOfRangeException(name);
		}

		public override Type GetFieldType(int ordinal)
		{
			// The CLR type from the schema's DataType column.
			return (Type)GetSchemaTable().Rows[ordinal]["DataType"];
		}

		public override string GetDataTypeName(int ordinal)
		{
			// The CLR type's short name, e.g. "Int32", not the database's own type name.
			return GetFieldType(ordinal).Name;
		}

		public override object GetValue(int ordinal)
		{
			object value = null;
			int isNull = 0;
			BdpErrorCode.BdpCheck(cursor, cursor.GetValue((short)ordinal, ref value, ref isNull));
			// A set null flag wins over whatever value the driver wrote.
			return isNull != 0 ? DBNull.Value : value;
		}

		public override int GetValues(object[] values)
		{
			// Fills no more than the array holds: an array of 5 over 3 columns gets 3 values.
			int count = Math.Min(values.Length, FieldCount);
			for (int i = 0; i < count; i++)
				values[i] = GetValue(i);
			return count;
		}

		public override bool IsDBNull(int ordinal)
		{
			return GetValue(ordinal) == DBNull.Value;
		}

		public override bool GetBoolean(int ordinal)
		{
			// These Convert-based getters throw InvalidCastException on a NULL column, since
			// DBNull converts to none of their types.
			return Convert.ToBoolean(GetValue(ordinal));
		}

		public override byte GetByte(int ordinal)
		{
			return Convert.ToByte(GetValue(ordinal));
		}

		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
		{
			byte[] data = (byte[])GetValue(ordinal);
			// A null buffer asks for the length only.
			if (buffer == null)
				return data.Length;
			// The copy is clamped to the bytes left after dataOffset. For example, 10 bytes from
			// offset 8 with length 5 copies 2, and an offset past the end copies 0.
			int count = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
			Array.Copy(data, dataOffset, buffer, bufferOffset, count);
			return count;
		}

		public override char GetChar(int ordinal)
		{
			return Convert.ToChar(GetValue(ordinal));
		}

		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
		{
			string data = GetString(ordinal);
			if (buffer == null)
				return data.Length;
			int count = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
			data.CopyTo((int)dataOffset, buffer, bufferOffset, count);
			return count;
		}

		public override DateTime GetDateTime(int ordinal)
		{
			return Convert.ToDateTime(GetValue(ordinal));
		}

		public override decimal GetDecimal(int ordinal)
		{
			return Convert.ToDecimal(GetValue(ordinal));
		}

		public override double GetDouble(int ordinal)
		{
			return Convert.ToDouble(GetValue(ordinal));
		}

		public override float GetFloat(int ordinal)
		{
			return Convert.ToSingle(GetValue(ordinal));
		}

		public override Guid GetGuid(int ordinal)
		{
			object value = GetValue(ordinal);
			// A value that is not already a Guid is parsed from its string form.
			return value is Guid ? (Guid)value : new Guid(value.ToString());
		}

		public override short GetInt16(int ordinal)
		{
			return Convert.ToInt16(GetValue(ordinal));
		}

		public override int GetInt32(int ordinal)
		{
			return Convert.ToInt32(GetValue(ordinal));
		}

		public override long GetInt64(int ordinal)
		{
			return Convert.ToInt64(GetValue(ordinal));
		}

		public override string GetString(int ordinal)
		{
			// Through Convert.ToString a NULL column gives an empty string rather than throwing.
			return Convert.ToString(GetValue(ordinal));
		}

		public override IEnumerator GetEnumerator()
		{
			// The enumerator closes the reader when it ends only under
			// CommandBehavior.CloseConnection, and that Close then closes the connection.
			return new DbEnumerator(this, (behavior & CommandBehavior.CloseConnection) != 0);
		}
	}
}
