using System;
using System.Data;
using System.Text;
using System.Data.Common;
using Elrevia.Data.Common;

namespace Elrevia.Data.Schema
{
	/// <summary>
	/// SQL keywords and helpers used when generating schema SQL.
	/// </summary>
	public class SC
	{
        // SQL Keywords

        // Common keywords
        public const string Create ="CREATE ";
        public const string Alter ="ALTER ";
        public const string Add = " ADD ";
        public const string Drop = " DROP ";
        public const string Modify = " MODIFY ";
        public const string Change = " CHANGE ";
        public const string Table = "TABLE ";
        public const string View = "VIEW ";
        public const string Procedure = "PROCEDURE ";
        public const string Type = " TYPE ";
        public const string Index = "INDEX ";
        public const string PrimaryKey = "PRIMARY KEY ";
        public const string Unique = "UNIQUE ";
        public const string Clustered = "CLUSTERED ";
        public const string Ascending = "ASC ";
        public const string Descending = "DESC ";
        public const string On = " ON ";
        public const string As = " AS ";
        public const string Select = " SELECT ";
        public const string From = " FROM ";
        public const string NotNull = " NOT NULL ";
        public const string Null = " NULL ";
        public const string Column = " COLUMN ";
        public const string Space = " ";
        public const string Update = "UPDATE ";
        public const string Set = " SET ";
        public const string Equal = " = ";
        public const string DataType = "DATA TYPE";
        public const string Dot = ".";

        /// <summary>
        /// Checks if the table is a new table!
        /// </summary>
        /// <param name="dataTable">The DataTable to check against.</param>
        /// <returns>True if all rows in the Table are added.</returns>
        public static bool IsNewTable(DataTable dataTable)
        {
            if (dataTable.Rows.Count <= 0)
                return false;
            
            foreach (DataRow dr in dataTable.Rows)
            {
                if (dr.RowState != DataRowState.Added)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Checks if all rows in the Table are all Deleted!
        /// </summary>
        /// <param name="dataTable">The DataTable to check against.</param>
        /// <returns>True if all rows in the Table are all Deleted.</returns>
        public static bool IsAllRowsDeleted(DataTable dataTable)
        {
            if (dataTable.Rows.Count <= 0)
                return false;
            
            foreach (DataRow dr in dataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Checks if all rows are modified!
        /// </summary>
        /// <param name="dataTable">The DataTable to check against.</param>
        /// <returns>True if no row is added or deleted.</returns>
        public static bool IsAllModified(DataTable dataTable)
        {
            if (dataTable.Rows.Count <= 0)
                return false;
            
            foreach (DataRow dr in dataTable.Rows)
            {
                if (dr.RowState == DataRowState.Added ||
                    dr.RowState == DataRowState.Deleted)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Checks if all rows are added, but not deleted!
        /// </summary>
        /// <param name="dataTable">The DataTable to check against.</param>
        /// <returns>True if no row is modified or deleted.</returns>
        public static bool IsAllAdded(DataTable dataTable)
        {
            if (dataTable.Rows.Count <= 0)
                return false;
            
            foreach (DataRow dr in dataTable.Rows)
            {
                if (dr.RowState == DataRowState.Modified ||
                    dr.RowState == DataRowState.Deleted)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Checks if all rows are deleted, but not added!
        /// </summary>
        /// <param name="dataTable">The DataTable to check against.</param>
        /// <returns>True if no row is added or modified.</returns>
        public static bool IsAllDeleted(DataTable dataTable)
        {
            if (dataTable.Rows.Count <= 0)
                return false;
            
            foreach (DataRow dr in dataTable.Rows)
            {
                if (dr.RowState == DataRowState.Added ||
                    dr.RowState == DataRowState.Modified)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Checks if the table are modified at all.
        /// </summary>
        /// <param name="dataTable">The DataTable to check against.</param>
        /// <returns>True if any row has been added, modified, or deleted.</returns>
        public static bool IsModified(DataTable dataTable)
        {
            if (dataTable.Rows.Count <= 0)
                return false;
            
            foreach (DataRow dr in dataTable.Rows)
            {
                if (dr.RowState != DataRowState.Unchanged)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Checks all the columns and return true if all have the IndexType.
        /// </summary>
        /// <param name="cols">BdpColumnCollection of columns.</param>
        /// <param name="idxType">IndexType to check against.</param> 
        /// <returns>True if all the columns have the IndexType.</returns>
        public static bool IsIndexType(BdpColumnCollection cols, IndexType idxType)
        {
            for (int i=0; i<cols.Count; ++i)
            {
                int result;
                result = (int)cols[i].IndexType;
                if ((result & (int)idxType) != 0)
                {
                    continue;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks all the columns and return true if any one has the IndexType.
        /// </summary>
        /// <param name="cols">BdpColumnCollection of columns.</param>
        /// <param name="idxType">IndexType to check against.</param> 
        /// <returns>True if any one of the columns has the IndexType.</returns>
        public static bool HasIndexType(BdpColumnCollection cols, IndexType idxType)
        {
            for (int i=0; i<cols.Count; ++i)
            {
                int result;
                result = (int)cols[i].IndexType;
                if ((result & (int)idxType) != 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks if the column is a possible PRIMARY KEY candidate!
        /// Doesn't automatically mean it is the same as in the DataItem.
        /// </summary>
        /// <param name="col">BdpColumn to check against.</param>
        /// <returns>True if is it a possible PRIMARY KEY candidate.</returns>
        public static bool IsPrimaryKey(BdpColumn col)
        {
            int value = (int)IndexType.PrimaryKey;
            
            if ( ( col.IndexType & value) != 0 && !col.IsNullable && col.BdpType != BdpType.Blob )
                return true;

            return false;
        }
        /// <summary>
        /// Checks all the columns and constructs a PRIMARY KEY.
        /// Should only be called when at least one column is a PRIMARY KEY!
        /// </summary>
        /// <param name="table">The DataTable to construct the PRIMARY KEY against.</param>
        /// <returns>A valid SQL PRIMARY KEY constraint.</returns>
        public static string AddPrimaryKey(DataTable table)
        {
            bool found = false;
            foreach (DataRow dr in table.Rows)
            {
                if (dr.RowState != DataRowState.Deleted && Convert.ToBoolean(dr["PRIMARYKEY"]))
                {
                    found = true;
                    break;
                }
            }

            if (found)
            {
                StringBuilder result = new StringBuilder();
                
                // , PRIMARY KEY(...)
                result.Insert(result.Length,", ");
                result.Insert(result.Length,PrimaryKey);
                result.Insert(result.Length," ( ");
            
                bool first = true;
                foreach (DataRow dr in table.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted && Convert.ToBoolean(dr["PRIMARYKEY"]))
                    {
                        if (!first)
                        {
                            result.Insert(result.Length,", ");
                        }
                        result.Insert(result.Length,dr["NAME"].ToString());
                        first = false;
                    }
                }
                result.Insert(result.Length," ) ");
                return result.ToString();
            }
            
            return "";
        }

        /// <summary>
        /// Checks all the columns and constructs a PRIMARY KEY.
        /// </summary>
        /// <param name="columns">The BdpColumnCollection to construct the PRIMARY KEY against.</param>
        /// <returns>A valid SQL PRIMARY KEY constraint.</returns>
        public static string AddPrimaryKey(BdpColumnCollection columns)
        {
            StringBuilder result = new StringBuilder();

            // The gate uses HasIndexType but the loop uses IsPrimaryKey. If every flagged column
            // is nullable or a Blob, this produces "PRIMARY KEY (  )" with no columns.
            if (HasIndexType(columns, IndexType.PrimaryKey) == true)
            {
                // , PRIMARY KEY(...)
                result.Insert(result.Length, ", ");
                result.Insert(result.Length, PrimaryKey);
                result.Insert(result.Length, " ( ");

                bool first = true;
                for (int pos = 0; pos < columns.Count; pos++)
                {
                    if (SC.IsPrimaryKey(columns[pos]))
                    {
                        if (!first)
                        {
                            result.Insert(result.Length, ", ");
                        }
                        result.Insert(result.Length, columns[pos].ColumnName);
                        first = false;
                    }
                }
                result.Insert(result.Length, " ) ");
            }
            return result.ToString();
        }

        /// <summary>
        /// Checks all the columns and constructs a PRIMARY KEY.
        /// Should only be called when at least one column is a PRIMARY KEY!
        /// </summary>
        /// <param name="md">The ISQLMetaData to handle SQL generation.</param>
        /// <param name="table">The DataTable to construct the PRIMARY KEY against.</param>
        /// <returns>A valid SQL PRIMARY KEY constraint.</returns>
        public static string AddPrimaryKey(ISQLMetaData md, DataTable table)
        {
            bool found = false;
            foreach (DataRow dr in table.Rows)
            {
                if (dr.RowState != DataRowState.Deleted && Convert.ToBoolean(dr["PRIMARYKEY"]))
                {
                    found = true;
                    break;
                }
            }

            if (found)
            {
                StringBuilder result = new StringBuilder();
                
                // , PRIMARY KEY(...)
                result.Insert(result.Length,", ");
                result.Insert(result.Length,PrimaryKey);
                result.Insert(result.Length," ( ");
            
                bool first = true;
                foreach (DataRow dr in table.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted && Convert.ToBoolean(dr["PRIMARYKEY"]))
                    {
                        if (!first)
                        {
                            result.Insert(result.Length,", ");
                        }
                        result.Insert(result.Length,QuoteObject(md, dr["NAME"].ToString()));
                        first = false;
                    }
                }
                result.Insert(result.Length," ) ");
                return result.ToString();
            }
            
            return "";
        }

        /// <summary>
        /// Checks all the columns and constructs a PRIMARY KEY.
        /// </summary>
        /// <param name="md">The ISQLMetaData to handle SQL generation.</param>
        /// <param name="columns">The BdpColumnCollection to construct the PRIMARY KEY against.</param>
        /// <returns>A valid SQL PRIMARY KEY constraint.</returns>
        public static string AddPrimaryKey(ISQLMetaData md, BdpColumnCollection columns)
        {
            StringBuilder result = new StringBuilder();

            if (HasIndexType(columns, IndexType.PrimaryKey) == true)
            {
                // , PRIMARY KEY(...)
                result.Insert(result.Length, ", ");
                result.Insert(result.Length, PrimaryKey);
                result.Insert(result.Length, " ( ");

                bool first = true;
                for (int pos = 0; pos < columns.Count; pos++)
                {
                    if (SC.IsPrimaryKey(columns[pos]))
                    {
                        if (!first)
                        {
                            result.Insert(result.Length, ", ");
                        }
                        result.Insert(result.Length, QuoteObject(md, columns[pos].ColumnName));
                        first = false;
                    }
                }
                result.Insert(result.Length, " ) ");
            }
            return result.ToString();
        }


        /// <summary>
        /// Asks the metadata whether quoting is on. If it is, the name is passed in through
        /// ObjectName and read back quoted. The call changes md's ObjectName property as a side
        /// effect.
        /// </summary>
        private static String QuoteObject(ISQLMetaData md, String obj)
		{
			object qflag;
			md.GetProperty(MetaDataProps.QuoteObjects, out qflag);

			if ((bool)qflag)
			{
				md.SetProperty(MetaDataProps.ObjectName, obj);
                object ret = new object();
                md.GetProperty(MetaDataProps.QuotedObjectName, out ret);
                return ret.ToString();
			} 
			else 
				return obj;
		}

        /// <summary>
        /// validate an object name (and throw an exception if it's invalid)
        /// </summary>
        /// <param name="Name">object name to validate</param>
        public static void ValidateObjectName(string Name)
        {
                // Only spaces are trimmed, so a name made of tabs passes this check. A null name
                // throws NullReferenceException.
                if (Name.Trim(' ').Length == 0)
                    throw (new Elrevia.Data.Common.BdpException(BdpResources.GetString("SchemaCreate.ObjectNameEmpty")));
            // Complex names might start with otherwise illegal characters, like " or [.
            if (!char.IsLetter(Name[0]) && !(Name[0] == '\"' || Name[0] == '['))
                throw (new Elrevia.Data.Common.BdpException(BdpResources.GetString("SchemaCreate.ObjectNameStartsCharacter")));
        }

	}
}
