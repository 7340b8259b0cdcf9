/*
 * Builds the empty DataTable layouts that metadata queries fill: pool statistics, tables, columns,
 * procedures, parameters, indices, foreign keys and reader schema tables. Each layout is built
 * through CreateColumn, which resolves a type name string and makes the column read-only unless
 * told otherwise. Helpers beside them pull a table name out of command text, look up values in
 * connection-string style key=value lists, and wrap ISQLCursor and ISQLCommand calls so that each
 * returned status goes through BdpErrorCode.BdpCheck. GetSchemaTableSorted copies rows into a
 * fresh GetSchemaTable layout by column position, so callers must pass a table whose columns
 * follow that same order. No instance state exists; the only shared values are the keyword
 * constants read by GetTableName.
 */
using Elrevia.Data.Common;
using System;
using System.Collections;
using System.Data;
using System.Text;

namespace Elrevia.Data.Schema
{
	public class BdpMetaDataHelper
	{
		/// <summary>
		/// GetTableName lowercases the command text before searching, so these keywords must stay
		/// lowercase to match.
		/// </summary>
		private static string FROM = "from";

		private static string SELECT = "select";

		private static string SHOW = "show";

		/// <summary>
		/// All members are static; an instance carries no state.
		/// </summary>
		public BdpMetaDataHelper()
		{
		}

		/// <summary>
		/// This is the only layout that gets a table name. All of its columns go through the
		/// two-argument CreateColumn, so every column here is read-only.
		/// </summary>
		public static DataTable GetPoolStatistics()
		{
			DataTable dataTable = new DataTable("BdpPoolStatistics");
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("Pool ID", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("Provider", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("Time Created", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("Min Pool Size", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("Max Pool Size", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("Current Pool Size", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("No Request Served", "System.Int32"));
			return dataTable;
		}

		/// <summary>
		/// All eight columns are read-only. Callers that must edit values after rows are added can
		/// use SetReadOnly(table, false).
		/// </summary>
		public static DataTable GetRelatedObjects()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("RecNo", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("CatalogName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("SchemaName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ObjectName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("RCatalogName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("RSchemaName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("RObjectName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("RObjectType", "System.Int32"));
			return dataTable;
		}

		public static DataTable GetForeignKeys()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("RecNo", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("PKeyCatalogName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("PKeySchemaName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("PKeyTableName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("PKeyColumnName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("PKeyName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("FKeyCatalogName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("FKeySchemaName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("FKeyTableName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("FKeyColumnName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("FKeyName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("Position", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("OnUpdate", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("OnDelete", "System.Int32"));
			return dataTable;
		}

		/// <summary>
		/// Every column passes false, so trace rows stay editable after they are added.
		/// </summary>
		public static DataTable GetDataMigrationTrace()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("TraceID", "System.String", false));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("Description", "System.String", false));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("SQL", "System.String", false));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("Result", "System.String", false));
			return dataTable;
		}

		/// <summary>
		/// Precision and scale are Int32, while the type names on both sides are strings.
		/// </summary>
		public static DataTable GetSQLTypeMapping()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("SourceDB", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("DestinationDB", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("SourceSQLType", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("DestinationSQLType", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("DestinationPrecision", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("DestinationScale", "System.Int32"));
			return dataTable;
		}

		/// <summary>
		/// All six columns are writable. Nullable and PrimaryKey are Int16 values, not Booleans.
		/// </summary>
		public static DataTable GetCreateTable()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("Name", "System.String", false));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("DataType", "System.String", false));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("Precision", "System.Int32", false));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("Scale", "System.Int32", false));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("Nullable", "System.Int16", false));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("PrimaryKey", "System.Int16", false));
			return dataTable;
		}

		/// <summary>
		/// BdpType and BdpSubType are Int16, while the Need*, Searchable and AllowsNull flags are
		/// Boolean.
		/// </summary>
		public static DataTable GetDataTypes()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("RecNo", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("TypeName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("BdpType", "System.Int16"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("BdpSubType", "System.Int16"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("MaxPrecision", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("MaxScale", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("NeedPrecision", "System.Boolean"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("NeedScale", "System.Boolean"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("Searchable", "System.Boolean"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("AllowsNull", "System.Boolean"));
			return dataTable;
		}

		/// <summary>
		/// This is the smallest catalog layout: a record number plus the three-part name.
		/// </summary>
		public static DataTable GetObjectList()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("RecNo", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("CatalogName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("SchemaName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ObjectName", "System.String"));
			return dataTable;
		}

		public static DataTable GetTables()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("RecNo", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("CatalogName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("SchemaName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("TableName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("TableType", "System.Int32"));
			return dataTable;
		}

		public static DataTable GetProcedures()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("RecNo", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("CatalogName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("SchemaName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ProcName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ProcType", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("InParams", "System.Int16"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("OutParams", "System.Int16"));
			return dataTable;
		}

		/// <summary>
		/// ColumnPosition, ColumnDataType, ColumnSubtype, ColumnScale and ColumnNullable are Int16.
		/// ColumnType, ColumnLength and ColumnPrecision are Int32, so values written here must
		/// match these widths.
		/// </summary>
		public static DataTable GetColumns()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("RecNo", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("CatalogName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("SchemaName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("TableName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ColumnName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ColumnPosition", "System.Int16"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ColumnType", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ColumnDataType", "System.Int16"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ColumnTypeName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ColumnSubtype", "System.Int16"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ColumnLength", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ColumnPrecision", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ColumnScale", "System.Int16"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ColumnNullable", "System.Int16"));
			return dataTable;
		}

		/// <summary>
		/// Its layout runs parallel to GetColumns, but ParamType is Int16 where ColumnType is
		/// Int32, and length comes after scale.
		/// </summary>
		public static DataTable GetProcedureParams()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("RecNo", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("CatalogName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("SchemaName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ProcName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ParamName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ParamPosition", "System.Int16"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ParamType", "System.Int16"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ParamDataType", "System.Int16"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ParamSubtype", "System.Int16"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ParamTypeName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ParamPrecision", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ParamScale", "System.Int16"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ParamLength", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ParamNullable", "System.Int16"));
			return dataTable;
		}

		/// <summary>
		/// Only IndexType is created writable. Every other column is read-only once a row is in the
		/// table.
		/// </summary>
		public static DataTable GetIndices()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("RecNo", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("CatalogName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("SchemaName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("TableName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("IndexName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ColumnName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ColumnPosition", "System.Int16"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("PKeyName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("IndexType", "System.Int16", false));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("SortOrder", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("Filter", "System.String"));
			return dataTable;
		}

		/// <summary>
		/// There are twenty columns in a fixed order. GetSchemaTableSorted copies values by
		/// position into this layout, so reordering or inserting a column here shifts every copied
		/// value. IsUnique, IsKeyColumn and IsSearchable are the only writable columns.
		/// </summary>
		public static DataTable GetSchemaTable()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ColumnName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ColumnOrdinal", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ColumnSize", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("NumericPrecision", "System.Int16"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("NumericScale", "System.Int16"));
			// The DataType column holds System.Type objects rather than type names.
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("DataType", "System.Type"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ProviderType", "System.Int32"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("IsLong", "System.Boolean"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("AllowDBNull", "System.Boolean"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("IsAutoIncrement", "System.Boolean"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("IsReadOnly", "System.Boolean"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("IsRowVersion", "System.Boolean"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("IsUnique", "System.Boolean", false));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("IsKeyColumn", "System.Boolean", false));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("IsSearchable", "System.Boolean", false));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("BaseSchemaName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("BaseCatalogName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("BaseTableName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("BaseColumnName", "System.String"));
			dataTable.Columns.Add(BdpMetaDataHelper.CreateColumn("ProviderSubType", "System.Int32"));
			return dataTable;
		}

		/// <summary>
		/// Defaults to a read-only column. A read-only column still takes values on a detached row
		/// from NewRow, but refuses changes once the row is in the table.
		/// </summary>
		public static DataColumn CreateColumn(string name, string dataType)
		{
			return BdpMetaDataHelper.CreateColumn(name, dataType, true);
		}

		public static DataColumn CreateColumn(string name, string dataType, bool readOnly)
		{
			DataColumn dataColumn = new DataColumn();
			dataColumn.ColumnName = name;
			// The name is resolved with Type.GetType and no assembly qualifier, so only
			// core-library names such as "System.Int32" or "System.Type" are used here.
			dataColumn.DataType = System.Type.GetType(dataType);
			dataColumn.ReadOnly = readOnly;
			// Columns are never unique, so metadata rows with repeated names can be added freely.
			dataColumn.Unique = false;
			return dataColumn;
		}

		/// <summary>
		/// TableDirect returns the text unchanged, even when it is null. Text is parsed; any other
		/// command type throws before the null check is reached.
		/// </summary>
		public static string GetTableName(string commandText, CommandType commandType)
		{
			int num;
			int num1;
			int length;
			int end;
			int num2 = 0;
			if (commandType == CommandType.TableDirect)
			{
				return commandText;
			}
			if (commandType != CommandType.Text)
			{
				throw new BdpException(BdpResources.GetString("MetaData.CommandTypeNotSupported"));
			}
			// A null command, or text that starts with neither keyword, yields an empty string.
			string str = "";
			if (commandText == null)
			{
				return str;
			}
			// Matching runs on the lowercased copy, but the result is cut from the original
			// commandText, so the table name keeps its case.
			string lower = commandText.ToLower();
			if (!"".Equals(commandText) && lower.Trim().StartsWith(BdpMetaDataHelper.SELECT))
			{
				length = lower.Length;
				// IndexOf finds the first "from" anywhere in the text. When there is none, num1 is
				// -1, the guard below leaves the result empty, and only the whitespace skip runs.
				num1 = lower.IndexOf(BdpMetaDataHelper.FROM);
				end = length;
				// Moves past "from" and one following character. For "select * from" (length 13),
				// num is 14, which exceeds the length, so the result is empty.
				num = num1 + BdpMetaDataHelper.FROM.Length + 1;
				if (num > length)
				{
					return str;
				}
				// Skips only spaces, carriage returns and line feeds; a tab is not skipped.
				while (num < length && (lower[num].Equals(' ') || lower[num].Equals('\r') || lower[num].Equals('\n')))
				{
					num++;
				}
				num2 = num;
				if (num1 > -1)
				{
					// The flag marks being inside a quoted name. A double quote opens or closes
					// it, '[' opens it and ']' closes it, so spaces inside quotes do not end the
					// name.
					bool flag = false;
					for (; num < length; num++)
					{
						if (flag && (lower[num].Equals('\"') || lower[num].Equals(']')))
						{
							flag = false;
							continue;
						}
						if (lower[num].Equals('\"') || lower[num].Equals('['))
						{
							flag = true;
						}
						else if ((lower[num].Equals(' ') && !flag) || lower[num].Equals(','))
						{
							end = num;
							break;
						}
					}
					// Worked example: for "select a from [my tab] where x", the scan starts at
					// '[', the space inside the brackets is skipped, and the space after ']' ends
					// the scan, giving "[my tab]". With no stop character, end stays at the text
					// length.
					str = commandText.Substring(num2, end - num2);
				}
			}
			else if (!"".Equals(commandText) && lower.Trim().StartsWith(BdpMetaDataHelper.SHOW))
			{
				length = lower.Length;
				// The text already starts with "show" after trimming, so this first match is the
				// keyword itself.
				num1 = lower.IndexOf(BdpMetaDataHelper.SHOW);
				end = length;
				num = num1 + BdpMetaDataHelper.SHOW.Length + 1;
				if (num > length)
				{
					return str;
				}
				while (num < length && (lower[num].Equals(' ') || lower[num].Equals('\r') || lower[num].Equals('\n')))
				{
					num++;
				}
				num2 = num;
				// Everything after "show" and the skipped whitespace is returned, to the end of
				// the text: "show tables" gives "tables".
				str = commandText.Substring(num2, end - num2);
			}
			return str;
		}

		/// <summary>
		/// Scans every entry and compares keys case-insensitively. Later matches overwrite earlier
		/// ones, so the last occurrence wins. A null array yields "".
		/// </summary>
		public static string GetValueForKey(string[] Props, string Key)
		{
			string str = "";
			if (Props != null)
			{
				for (int i = 0; i < (int)Props.Length; i++)
				{
					string str1 = Props[i];
					char[] chrArray = new char[] { '=' };
					// Keys are compared without trimming, so " key=v" does not match "key".
					string[] strArrays = str1.Split(chrArray);
					if (strArrays.Length > 0 && String.Compare(strArrays[0], Key, true) == 0)
					{
						// An entry with no '=' or with more than one, such as "k=a=b", which
						// splits into three parts, sets the result to "" rather than keeping an
						// earlier value.
						if (strArrays.Length != 2)
						{
							str = "";
						}
						else
						{
							str = strArrays[1];
						}
					}
				}
			}
			string str2 = str;
			char[] chrArray1 = new char[] { ' ' };
			// Only spaces are trimmed from the result; tabs and other whitespace remain.
			return str2.Trim(chrArray1);
		}

		/// <summary>
		/// Splits on ';' and then on '='. Keys are trimmed and compared case-insensitively, and the
		/// first match returns. An empty string returns "" without splitting.
		/// </summary>
		public static string GetValueForKey(string sConnString, string sKey)
		{
			string[] strArrays;
			string str = "";
			// The key "Assembly" is the one key whose value may contain '=' signs; those signs are
			// restored below.
			string str1 = "Assembly";
			if (sConnString != "")
			{
				char[] chrArray = new char[] { ';' };
				string[] strArrays1 = sConnString.Split(chrArray);
				for (int i = 0; i < (int)strArrays1.Length; i++)
				{
					string str2 = strArrays1[i];
					char[] chrArray1 = new char[] { '=' };
					strArrays = str2.Split(chrArray1);
					// Parts are read two at a time (key, value), so j only ever lands on even part
					// indices.
					for (int j = 0; j < (int)strArrays.Length - 1; j = j + 2)
					{
						// Only when the requested key is "Assembly" and it matches: for
						// "Assembly=a=b" the parts are Assembly, a, b, and rejoining gives "a=b".
						if (String.Compare(str1, sKey, true) == 0 && String.Compare(strArrays[j].Trim(), sKey, true) == 0)
						{
							str = strArrays[j + 1];
							if ((int)strArrays.Length > 2)
							{
								for (int k = 2; k < (int)strArrays.Length; k++)
								{
									str = str + "=" + strArrays[k];
								}
								return str.Trim();
							}
						}
						// For every other key, only the part right after the key is returned. So
						// "k=a=b" yields "a" and drops the rest.
						if (String.Compare(strArrays[j].Trim(), sKey, true) == 0)
						{
							return strArrays[j + 1].Trim();
						}
					}
				}
			}
			return str;
		}

		/// <summary>
		/// Matches field names case-insensitively and stops at the first hit. A reader with no
		/// fields returns false.
		/// </summary>
		public static bool IsProjectedColumn(IDataReader reader, string columnName)
		{
			bool flag;
			int i = 0;
			while (i < reader.FieldCount)
			{
				if (String.Compare(reader.GetName(i), columnName, true) != 0)
				{
					i++;
				}
				else
				{
					flag = true;
					return flag;
				}
			}
			flag = false;
			return flag;
		}

		/// <summary>
		/// The sort expression goes straight to DataView.Sort, for example "ColumnOrdinal" or
		/// "ColumnOrdinal DESC".
		/// </summary>
		public static DataTable GetSchemaTableSorted(DataTable tbl, string sortingColumn)
		{
			DataTable schemaTable = BdpMetaDataHelper.GetSchemaTable();
			DataView dataView = new DataView(tbl);
			dataView.Sort = sortingColumn;
			foreach (DataRowView dataRowView in dataView)
			{
				DataRow dataRow = schemaTable.NewRow();
				// Copies by position for every column of the source, so the source must have no
				// more than twenty columns, in GetSchemaTable order, with compatible types.
				for (int i = 0; i < dataView.Table.Columns.Count; i++)
				{
					// Values are set while the row is still detached, so the read-only columns of
					// the schema layout accept them.
					dataRow[i] = dataRowView.Row[i];
				}
				schemaTable.Rows.Add(dataRow);
			}
			// Marks all copied rows Unchanged so the result carries no pending additions.
			schemaTable.AcceptChanges();
			return schemaTable;
		}

		/// <summary>
		/// Reads the source quote prefix and suffix as strings. When both are non-empty, every
		/// occurrence is removed from both names, so with '[' and ']' the name "[dbo]" becomes
		/// "dbo".
		/// </summary>
		public static string GetQuotedName(ISQLMetaData src, ISQLMetaData dest, string schemaName, string objectName)
		{
			object text0 = new Object();
			object text1 = new Object();
			src.GetProperty(MetaDataProps.ObjectQuoteChar, out text0);
			src.GetProperty(MetaDataProps.ObjectQuoteSuffix, out text1);
			string str = (string)text0;
			string str1 = (string)text1;
			if (str.Length != 0 && str1.Length != 0)
			{
				// String.Replace with a null replacement deletes each occurrence.
				schemaName = schemaName.Replace(str, null);
				objectName = objectName.Replace(str, null);
				schemaName = schemaName.Replace(str1, null);
				objectName = objectName.Replace(str1, null);
			}
			// The stripped names are stored on dest before its quoting setting is read. The name
			// returned next is built from these properties.
			dest.SetProperty(MetaDataProps.SchemaName, schemaName);
			dest.SetProperty(MetaDataProps.ObjectName, objectName);
			object obj = false;
			dest.GetProperty(MetaDataProps.QuoteObjects, out obj);
			object quotedObjectName = null;
			// If dest does not quote objects, its qualified name is returned; otherwise its quoted
			// object name is returned.
			if (!(bool)obj)
			{
				dest.GetProperty(MetaDataProps.QualifiedName, out quotedObjectName);
			}
			else
			{
				dest.GetProperty(MetaDataProps.QuotedObjectName, out quotedObjectName);
			}
			return quotedObjectName.ToString();
		}

		/// <summary>
		/// Compares names with ordinal, case-sensitive equality, unlike IsProjectedColumn. Returns
		/// the first matching zero-based index and throws BdpException with the ColumnNotFound
		/// message when none matches.
		/// </summary>
		public static short GetColumnNumber(ISQLCursor cursor, string colName)
		{
			string str = null;
			int columnCount = cursor.GetColumnCount();
			short num1 = 0;
			while (num1 < columnCount)
			{
				cursor.GetColumnName(num1, ref str);
				if (str != colName)
				{
					num1++;
				}
				else
				{
					return num1;
				}
			}
			throw new BdpException(BdpResources.GetString("ColumnNotFound"));
		}

		public static string GetString(ISQLCursor cursor, short col)
		{
			int num = 0;
			// The builder starts with a capacity of 1024 and is passed by ref, so the cursor fills
			// the text.
			StringBuilder stringBuilder = new StringBuilder(1024);
			int num1 = cursor.GetString(col, ref stringBuilder, ref num);
			// The status is checked before the output is read, so a failed fetch raises an error
			// instead of returning partial text.
			BdpErrorCode.BdpCheck(cursor, num1);
			// A positive value in the second ref output makes the method return null instead of
			// the text. Otherwise the text is returned trimmed.
			if (num > 0)
			{
				return null;
			}
			return stringBuilder.ToString().Trim();
		}

		/// <summary>
		/// The name is resolved on every call through GetColumnNumber's linear scan, so repeated
		/// reads in a loop are cheaper by index.
		/// </summary>
		public static string GetString(ISQLCursor cursor, string ColumnName)
		{
			return BdpMetaDataHelper.GetString(cursor, BdpMetaDataHelper.GetColumnNumber(cursor, ColumnName));
		}

		/// <summary>
		/// The second ref output is not examined here, so unlike GetString this never returns a
		/// null marker. The value starts at 0 before the call.
		/// </summary>
		public static short GetShort(ISQLCursor cursor, short col)
		{
			int num = 0;
			short num1 = 0;
			int num2 = cursor.GetShort(col, ref num1, ref num);
			BdpErrorCode.BdpCheck(cursor, num2);
			return num1;
		}

		public static short GetShort(ISQLCursor cursor, string ColumnName)
		{
			return BdpMetaDataHelper.GetShort(cursor, BdpMetaDataHelper.GetColumnNumber(cursor, ColumnName));
		}

		/// <summary>
		/// Works the same as GetShort, with an int value and the same unexamined second output.
		/// </summary>
		public static int GetLong(ISQLCursor cursor, short col)
		{
			int num = 0;
			int num1 = 0;
			int num2 = cursor.GetLong(col, ref num1, ref num);
			BdpErrorCode.BdpCheck(cursor, num2);
			return num1;
		}

		public static int GetLong(ISQLCursor cursor, string ColumnName)
		{
			return BdpMetaDataHelper.GetLong(cursor, BdpMetaDataHelper.GetColumnNumber(cursor, ColumnName));
		}

		/// <summary>
		/// Prepare must succeed before Execute. Each status is checked in turn, so a prepare
		/// failure raises before any execution. resultCols receives the column count of the result.
		/// </summary>
		public static void PrepareAndExecuteQuery(string Query, ISQLCommand command, out ISQLCursor nativeCursor, ref short resultCols)
		{
			int num = command.Prepare(Query, 0);
			BdpErrorCode.BdpCheck(command, num);
			num = command.Execute(out nativeCursor, ref resultCols);
			BdpErrorCode.BdpCheck(command, num);
		}

		public static ISQLCursor ExecuteStoredProc(ISQLCommand command, string ProcName, BdpParameterCollection parameters)
		{
			int num = 0;
			StringBuilder stringBuilder = new StringBuilder();
			ArrayList arrayLists = new ArrayList();
			stringBuilder.Append(ProcName);
			// One BdpSPParam per parameter, in collection order, carrying only its direction.
			// GetStoredProcedureSQL uses this list to extend the builder that starts with the
			// procedure name.
			for (short i = 0; i < parameters.Count; i = (short)(i + 1))
			{
				BdpParameter item = parameters[i];
				BdpSPParam bdpSPParam = new BdpSPParam(item.Direction);
				arrayLists.Add(bdpSPParam);
			}
			num = command.GetStoredProcedureSQL(stringBuilder, arrayLists);
			BdpErrorCode.BdpCheck(command, num);
			// The prepared call is told the parameter count, which must match the SetParameter
			// calls below.
			num = command.PrepareProc(stringBuilder.ToString(), (short)parameters.Count);
			BdpErrorCode.BdpCheck(command, num);
			short num1 = 0;
			// Binding stops at the first non-zero status. The check after the loop then reports
			// that failure, and the remaining parameters are never set.
			while (num == 0 && num1 < parameters.Count)
			{
				bool value = false;
				BdpParameter item1 = parameters[num1];
				// Both a null Value and DBNull mark the parameter as null through the last
				// argument.
				if (item1.Value == null || Convert.IsDBNull(item1.Value))
				{
					value = true;
				}
				num = command.SetParameter(num1, 0, item1.Direction, item1.BdpType, item1.BdpSubType, item1.MaxPrecision, item1.Scale, item1.Size, item1.Value, value);
				num1 = (short)(num1 + 1);
			}
			BdpErrorCode.BdpCheck(command, num);
			ISQLCursor sQLCursor = null;
			short num2 = 0;
			// The result column count is received into a local and discarded; only the cursor is
			// returned.
			num = command.Execute(out sQLCursor, ref num2);
			BdpErrorCode.BdpCheck(command, num);
			return sQLCursor;
		}

		/// <summary>
		/// Sets ReadOnly on every column of the table, for example making a layout from the getters
		/// above writable before its rows are edited.
		/// </summary>
		public static void SetReadOnly(DataTable table, bool value)
		{
			int num = 0;
			while (num < table.Columns.Count)
			{
				table.Columns[num].ReadOnly = value;
				num++;
			}
		}
	}
}
