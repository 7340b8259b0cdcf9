using System;
using System.Collections;
using System.Data;
using System.Text;

namespace Elrevia.Data.Common
{
	/// <summary>
	/// The driver side of a connection. A vendor assembly, named by the Assembly key of the
	/// connection string, holds a public class implementing it. Methods return a BdpErrorCode
	/// value: None on success, otherwise GetErrorMessage tells what went wrong.
	/// </summary>
	public interface ISQLConnection
	{
		int Connect(string connectionString, string connectionOptions);
		int Disconnect();
		int ChangeDatabase(string database);
		int BeginTransaction(BdpIsolation isolation);
		int Commit();
		int Rollback();
		int GetSQLCommand(out ISQLCommand command);
		int GetMetaData(out ISQLMetaData metaData);
		int GetResolver(out ISQLResolver resolver);
		/// <summary>Writes the last error's text into message and returns None.</summary>
		int GetErrorMessage(ref StringBuilder message);
	}

	/// <summary>
	/// One statement. Parameters are positional: index n binds the n-th "?" marker of the
	/// prepared text.
	/// </summary>
	public interface ISQLCommand
	{
		int Prepare(string sql, short paramCount);
		/// <summary>Appends to sql (which holds the procedure name) what calls the procedure with one "?" per entry of parameters (BdpSPParam).</summary>
		int GetStoredProcedureSQL(StringBuilder sql, ArrayList parameters);
		int PrepareProc(string sql, short paramCount);
		int SetParameter(short index, short childPos, ParameterDirection direction, BdpType bdpType, BdpType bdpSubType, int precision, int scale, int size, object value, bool isNull);
		int Execute(out ISQLCursor cursor, ref short resultCols);
		int Close();
		int GetErrorMessage(ref StringBuilder message);
	}

	/// <summary>The rows an executed command returns.</summary>
	public interface ISQLCursor
	{
		/// <summary>Moves to the next row; EOF after the last one.</summary>
		int Next();
		int GetColumnCount();
		int GetColumnName(short col, ref string name);
		/// <summary>Fills one row per column into a table laid out as BdpMetaDataHelper.GetSchemaTable.</summary>
		int GetColumnSchema(DataTable schemaTable);
		/// <summary>The value of a column of the current row; isNull is 1 for NULL.</summary>
		int GetValue(short col, ref object value, ref int isNull);
		int GetString(short col, ref StringBuilder value, ref int isNull);
		int GetShort(short col, ref short value, ref int isNull);
		int GetLong(short col, ref int value, ref int isNull);
		int GetRowsAffected(ref int rows);
		int Close();
		int GetErrorMessage(ref StringBuilder message);
	}

	/// <summary>
	/// The database's catalog. The tables come in the layouts of BdpMetaDataHelper.GetTables,
	/// GetColumns and GetIndices.
	/// </summary>
	public interface ISQLMetaData
	{
		int GetProperty(MetaDataProps property, out object value);
		int SetProperty(MetaDataProps property, object value);
		DataTable GetTables(string tableName);
		DataTable GetColumns(string tableName);
		DataTable GetIndices(string tableName);
	}

	/// <summary>What BdpResolverHelper needs to build the statements that resolve a changed row.</summary>
	public interface ISQLResolver
	{
		string[] ReadOnly { get; set; }
		string[] ExcludeFilter { get; set; }
		DataRow Row { get; set; }
		string QuotePrefix { get; }
		string QuoteSuffix { get; }
	}
}
