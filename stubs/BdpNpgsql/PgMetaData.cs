// Stand-in for the SQL Server vendor driver: the catalog of a PostgreSQL database, and the
// quoting the resolver uses. Table names match without regard to case, as on SQL Server.
using System;
using System.Data;
using Elrevia.Data.Common;
using Elrevia.Data.Schema;
using Npgsql;

namespace BdpNpgsql
{
	public sealed class PgMetaData : ISQLMetaData
	{
		private const string UserSchemas = "n.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast')";

		private PgConnection owner;
		private string objectName = "";
		private string schemaName = "";

		internal PgMetaData(PgConnection owner)
		{
			this.owner = owner;
		}

		public int GetProperty(MetaDataProps property, out object value)
		{
			string qualified = schemaName.Length == 0 ? objectName : schemaName + "." + objectName;
			switch (property)
			{
				case MetaDataProps.QuoteObjects: value = owner.QuoteObjects; break;
				case MetaDataProps.ObjectName: value = objectName; break;
				case MetaDataProps.SchemaName: value = schemaName; break;
				case MetaDataProps.QualifiedName: value = qualified; break;
				case MetaDataProps.QuotedObjectName: value = "\"" + qualified.Replace(".", "\".\"") + "\""; break;
				default: value = "\""; break;
			}
			return BdpErrorCode.None;
		}

		public int SetProperty(MetaDataProps property, object value)
		{
			if (property == MetaDataProps.ObjectName)
				objectName = Convert.ToString(value);
			else if (property == MetaDataProps.SchemaName)
				schemaName = Convert.ToString(value);
			return BdpErrorCode.None;
		}

		/// <summary>The user tables whose name is like tableName (all when it is empty).</summary>
		public DataTable GetTables(string tableName)
		{
			DataTable result = BdpMetaDataHelper.GetTables();
			Query("SELECT current_database(), n.nspname, c.relname FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace " +
				"WHERE c.relkind IN ('r', 'p') AND " + UserSchemas + " AND (@name = '' OR lower(c.relname) LIKE lower(@name)) ORDER BY c.relname",
				Unqualified(tableName), delegate (NpgsqlDataReader r)
				{
					result.Rows.Add(result.Rows.Count + 1, r.GetString(0), r.GetString(1), r.GetString(2), 1);
				});
			return result;
		}

		public DataTable GetColumns(string tableName)
		{
			DataTable result = BdpMetaDataHelper.GetColumns();
			Query("SELECT table_catalog, table_schema, table_name, column_name, ordinal_position, coalesce(domain_name, data_type), " +
				"character_maximum_length, numeric_precision, numeric_scale, is_nullable = 'YES' FROM information_schema.columns n " +
				"WHERE table_schema NOT IN ('pg_catalog', 'information_schema') AND lower(table_name) = lower(@name) ORDER BY ordinal_position",
				Unqualified(tableName), delegate (NpgsqlDataReader r)
				{
					BdpType subType;
					BdpType type = TypeOf(r.GetString(5), out subType);
					result.Rows.Add(result.Rows.Count + 1, r.GetString(0), r.GetString(1), r.GetString(2), r.GetString(3),
						Convert.ToInt16(r.GetValue(4)), 0, (short)type, r.GetString(5), (short)subType,
						r.IsDBNull(6) ? 0 : r.GetInt32(6), r.IsDBNull(7) ? 0 : r.GetInt32(7),
						r.IsDBNull(8) ? (short)0 : Convert.ToInt16(r.GetValue(8)), r.GetBoolean(9) ? (short)1 : (short)0);
				});
			return result;
		}

		/// <summary>One row per column of each index on the table; IndexType holds IndexType flags.</summary>
		public DataTable GetIndices(string tableName)
		{
			DataTable result = BdpMetaDataHelper.GetIndices();
			Query("SELECT current_database(), n.nspname, t.relname, i.relname, a.attname, k.ord, x.indisprimary, x.indisunique, " +
				"(x.indoption[k.ord - 1] & 1) = 1 FROM pg_index x JOIN pg_class t ON t.oid = x.indrelid JOIN pg_class i ON i.oid = x.indexrelid " +
				"JOIN pg_namespace n ON n.oid = t.relnamespace CROSS JOIN LATERAL unnest(x.indkey::int2[]) WITH ORDINALITY AS k(attnum, ord) " +
				"JOIN pg_attribute a ON a.attrelid = t.oid AND a.attnum = k.attnum " +
				"WHERE " + UserSchemas + " AND lower(t.relname) = lower(@name) ORDER BY i.relname, k.ord",
				Unqualified(tableName), delegate (NpgsqlDataReader r)
				{
					bool primary = r.GetBoolean(6);
					IndexType type = (primary ? IndexType.PrimaryKey : IndexType.NonUnique) | (r.GetBoolean(7) ? IndexType.Unique : IndexType.NonUnique);
					result.Rows.Add(result.Rows.Count + 1, r.GetString(0), r.GetString(1), r.GetString(2), r.GetString(3), r.GetString(4),
						Convert.ToInt16(r.GetValue(5)), primary ? r.GetString(3) : null, (short)type, r.GetBoolean(8) ? "D" : "A", null);
				});
			return result;
		}

		private static string Unqualified(string tableName)
		{
			tableName = tableName ?? "";
			return tableName.Substring(tableName.LastIndexOf('.') + 1).Trim('"', '[', ']');
		}

		private void Query(string sql, string name, Action<NpgsqlDataReader> row)
		{
			using (NpgsqlCommand command = new NpgsqlCommand(sql, owner.Connection, owner.Transaction))
			{
				command.Parameters.AddWithValue("name", name);
				using (NpgsqlDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
						row(reader);
				}
			}
		}

		/// <summary>The BdpType (and subtype) of a PostgreSQL type or one of the set-up domains.</summary>
		internal static BdpType TypeOf(string typeName, out BdpType subType)
		{
			subType = BdpType.Unknown;
			switch (System.Text.RegularExpressions.Regex.Replace(typeName, @"\(.*?\)", "").ToLowerInvariant())
			{
				case "smallint": case "tinyint": return BdpType.Int16;
				case "integer": return BdpType.Int32;
				case "bigint": return BdpType.Int64;
				case "real": return BdpType.Float;
				case "double precision": return BdpType.Double;
				case "numeric": return BdpType.Decimal;
				case "date": return BdpType.Date;
				case "time without time zone": return BdpType.Time;
				case "timestamp without time zone": case "timestamp with time zone": case "datetime": return BdpType.DateTime;
				case "boolean": return BdpType.Boolean;
				case "uuid": return BdpType.Guid;
				case "character": subType = BdpType.stFixed; return BdpType.String;
				case "character varying": return BdpType.String;
				case "text": case "ntext": subType = BdpType.stMemo; return BdpType.Blob;
				case "bytea": case "image": subType = BdpType.stBinary; return BdpType.Blob;
				default: return BdpType.Object;
			}
		}
	}

	public sealed class PgResolver : ISQLResolver
	{
		private string quote;

		internal PgResolver(string quote)
		{
			this.quote = quote;
		}

		public string[] ReadOnly { get; set; }
		public string[] ExcludeFilter { get; set; }
		public DataRow Row { get; set; }

		public string QuotePrefix
		{
			get { return quote; }
		}

		public string QuoteSuffix
		{
			get { return quote; }
		}
	}
}
