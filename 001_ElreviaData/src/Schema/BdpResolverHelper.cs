using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Security;
using System.Security.Permissions;
using Elrevia.Data.Common;

namespace Elrevia.Data.Schema
{
    /// <summary>
    /// Helper class for generating SQL commands
    /// </summary>
	public class BdpResolverHelper
	{
        /// <summary>
        /// String to start Select statement with
        /// </summary>
        public static string Select
        {
            get
            {
                return "SELECT ";
            }
        }
	
        /// <summary>
        /// String to start Update statement with
        /// </summary>
        public static string Update
        {
            get
            {
                return "UPDATE ";
            }
        }
        /// <summary>
        /// String to start Delete statement with
        /// </summary>
        public static string Delete
        {
            get
            {
                return "DELETE FROM ";
            }
        }
        /// <summary>
        /// String to start Insert statement with
        /// </summary>
        public static string Insert
        {
            get
            {
                return "INSERT INTO ";
            }
        }

        /// <summary>
        /// String for From Clause. Leading and trailing blanks are needed.
        /// </summary>
        public static string From
        {
            get
            {
                return " FROM ";
            }
        }
        /// <summary>
        /// String for Where Clause. Leading and trailing blanks are needed.
        /// </summary>
        public static string Where
        {
            get
            {
                return " WHERE ";
            }
        }
        /// <summary>
        /// String for start of Values section. Leading and trailing blanks are needed.
        /// </summary>
        public static string Values
        {
            get
            {
                return " ) VALUES ( ";
            }
        }

        /// <summary>
        /// String for Set Clause. Leading and trailing blanks are needed.
        /// </summary>
        public static string Set
        {
            get
            {
                return " SET ";
            }
        }
        
        /// <summary>
        /// A true IsKeyColumn on any row sets x_matchAll. Unique columns are checked only when
        /// there is no key column, so at most one flag ends up true. In Key mode, having neither
        /// throws, because no row could be identified.
        /// </summary>
        private static void GetKeyInfo(DataRowCollection x_columns, BdpUpdateMode x_mode, 
            ref bool x_matchAll, ref bool x_matchUnique)
        {
            foreach(DataRow colRow in x_columns) 
            {
                if(IsTrue(colRow["IsKeyColumn"]))
                {
                    x_matchAll = true;
                    break;
                }
            }

            if(!x_matchAll)
            {
                foreach(DataRow colRow in x_columns) 
                {
                    if(IsTrue(colRow["IsUnique"]))
                    {
                        x_matchUnique = true;
                        break;
                    }
                }
            }

            // Only Key mode requires a key here. Other modes return with both flags false and
            // leave the choice to UseFieldInWhere.
            if( x_mode == BdpUpdateMode.Key && !x_matchAll && !x_matchUnique )
            {
                throw new InvalidOperationException(BdpResources.GetString("CommandBuilder.PrimaryKeyNotSet"));
            }
        }

        /// <summary>
        /// A null row gives false, so WHERE lists built without a row always use parameters and
        /// never IS NULL. The Original version is read because the WHERE clause matches the row as
        /// it was fetched.
        /// </summary>
        private static bool IsValueDBNull(DataRow dataRow, string columnName)
        {
            if (null == dataRow)
            {
                return false;
            }
            return (dataRow[columnName, DataRowVersion.Original] == System.DBNull.Value);
        }

        /// <summary>
        /// Returns <c>true</c> if the column for the given row changed from its original value
        /// </summary>
        /// <param name="row">The row to check</param>
        /// <param name="columnName">The name of the column for the given row</param>
        /// <returns>Whether a column has changed or not</returns>
        public static bool IsColumnChanged(DataRow row, string columnName)
        {
            // An added row counts every column as changed, since it has no original values to
            // compare. A null row passes this check and then throws on the indexer below.
            if (row != null && row.RowState == DataRowState.Added)
            {
                return true;
            }
            // A deleted row has no current values, so none of its columns counts as changed.
            if (row != null && row.RowState == DataRowState.Deleted)
            {
                return false;
            }
            // Equals is used instead of ==, because the boxed values would otherwise be compared
            // by reference. A DBNull current value is not null, so DBNull against DBNull counts as
            // unchanged.
            return (row[columnName, DataRowVersion.Current] != null && !row[columnName, DataRowVersion.Current].Equals(row[columnName, DataRowVersion.Original]));
        }

        /// <summary>
        /// Returns <c>true</c> if the column is part of the primary key
        /// </summary>
        /// <param name="row">The row to check</param>
        /// <returns>Whether the column is part of the primary key</returns>
        public static bool IsPrimaryKey(DataRow row)
        {
            // UseKeyOnly counts as well, so columns kept only for locating the row are treated
            // like key columns in Changed mode.
            return IsTrue(row["IsKeyColumn"]) || IsTrue(row["IsUnique"]) || IsTrue(row["UseKeyOnly"]);
        }

        /// <summary>
        /// Generate the list of columns for insert SQL.
        /// </summary>
        /// <param name="resolver">The resolver object for this operation</param>
        /// <param name="columns">A collection DataRows, one per column of the result set from a query.</param>
        /// <param name="command">The command for these statemens</param>
        /// <param name="listType"></param>
        /// <returns>A comma delimited list of all of the columns</returns>
        public static string GenerateInsertColList(ISQLResolver resolver, DataRowCollection columns, IDbCommand command, ColumnListType listType)
        {
            string emptyBlob = "EMPTY_BLOB()";
            string emptyClob = "EMPTY_CLOB()";

            // An empty schema gives "*" rather than an empty list, which callers may splice
            // straight into the SQL.
            if(columns.Count == 0)
            {
                return "*";
            }

            string colList = "";
            string colName = "";

            for(int i =0; i < columns.Count; i++)
            {
                // Read-only entries are matched by name without regard to case. UseKeyOnly columns
                // are skipped because they were kept only for WHERE matching.
                if (!UseFieldInInsert(resolver.ReadOnly, columns[i]))
                {
                    continue;
                }
                if (IsTrue(columns[i]["UseKeyOnly"]))
                {
                    continue;
                }
                string name = columns[i]["ColumnName"].ToString().Trim();
                colName = resolver.QuotePrefix + name + resolver.QuoteSuffix;
                switch(listType)
                {
                    case ColumnListType.ParamName:
                        colName = ":" + colName;
                        break;
                    case ColumnListType.NameEqParam:
                        colName = colName + " = :" + colName;
                        break;
                    case ColumnListType.NameEqOldParam:
                        colName = colName + " = :OLD_" + colName;
                        break;
                    case ColumnListType.ParamQuestion:
                        // A BLOB or CLOB is inserted as an empty locator rather than bound
                        // directly. Its content is filled in through the RETURNING ... INTO
                        // parameters built by GenerateReturning, so no parameter is added for it
                        // below.
                        if (IsBLOB(columns[i]))
                        {
                            colName = emptyBlob;
                        }
                        else if (IsCLOB(columns[i]))
                        {
                            colName = emptyClob;
                        }
                        else
                        {
                            colName = "?";
                        }
                        break;
                    case ColumnListType.NameEqQuestion:
                        if (IsBLOB(columns[i]))
                        {
                            colName = (colName + " = " + emptyBlob);
                        }
                        else if (IsCLOB(columns[i]))
                        {
                            colName = (colName + " = " + emptyClob);
                        }
                        else
                        {
                            colName += " = ?";
                        }
                        break;
                }
                // Parameters are added in the same order as the columns appear in the text, which
                // matters for positional "?" markers. Index i is the schema row index, not the
                // parameter position.
                if (null != command)
                {
                    if(!(IsBLOB(columns[i]) || IsCLOB(columns[i])))
                    {
                        BdpParameter parameter = CreateParameter(columns[i], i, false);
                        command.Parameters.Add(parameter);
                    }
                }
                colList = colList + colName + ", ";
            }

            //remove the extra ", " from the end of the string.
            if(colList.Length > 0)
            {
                // Cuts the trailing ", ". For example, "a, b, " becomes "a, b".
                colList = colList.Remove(colList.Length-2,2);
            }

            return colList;
        }

        /// <summary>
        /// Generate the list of columns for update and where clauses
        /// </summary>
        /// <param name="resolver">The resolver object for this operation</param>
        /// <param name="columns">A collection DataRows, one per column of the result set from a query.</param>
        /// <param name="command">The command for these statements</param>
        /// <param name="listType">Describe the type of list to generate, either column or parameter</param>
        /// <param name="whereClause">Generate where clause or not</param>
        /// <returns>A comma delimited list of all of the columns</returns>
        public static string GenerateColList(ISQLResolver resolver, DataRowCollection columns, IDbCommand command, ColumnListType listType, bool whereClause)
        {
            return GenerateColList(resolver, columns, command, listType, whereClause, BdpUpdateMode.Key);
        }

        /// <summary>
        /// Generate the list of columns for update and where clauses
        /// </summary>
		/// <param name="resolver">The resolver object for this operation</param>
        /// <param name="columns">A collection DataRows, one per column of the result set from a query.</param>
        /// <param name="command">The command for these statements</param>
        /// <param name="listType">Describe the type of list to generate, either column or parameter</param>
        /// <param name="whereClause">Generate where clause or not</param>
        /// <param name="updateMode">How the query will be updated or deleted</param>
        /// <returns>A comma delimited list of all of the columns</returns>
        public static string GenerateColList(ISQLResolver resolver, DataRowCollection columns, IDbCommand command, ColumnListType listType, bool whereClause, BdpUpdateMode updateMode)
        {
            string emptyBlob = "EMPTY_BLOB()";
            string emptyClob = "EMPTY_CLOB()";

            bool matchAll = false;
            bool matchUnique = false;
            // Key info is needed only for WHERE lists. In Key mode, GetKeyInfo throws when no key
            // or unique column exists.
            if (whereClause)
            {
                GetKeyInfo(columns, updateMode, ref matchAll, ref matchUnique);
            }
            if(columns.Count == 0)
            {
                return "*";
            }

            string colList = "";
            string colName = "";

            for (int i = 0; i < columns.Count; i++)
            {
                if (whereClause)
                {
                    if (!(UseFieldInWhere(resolver.ExcludeFilter,
                        columns[i], updateMode, matchAll, resolver.Row)))
                    {
                        continue;
                    }
                }
                else
                {
                    if (!UseFieldInUpdate(resolver.ReadOnly, columns[i]))
                    {
                        continue;
                    }
                    if (IsTrue(columns[i]["UseKeyOnly"]))
                    {
                        continue;
                    }
                }
                // In Changed mode with a row, the SET list holds only changed columns. The WHERE
                // list holds changed columns plus key, unique or UseKeyOnly columns.
                if(resolver.Row != null && updateMode == BdpUpdateMode.Changed)
                {
                    if(whereClause)
                    {
                        if(IsPrimaryKey(columns[i]) || 
                            IsColumnChanged(resolver.Row, columns[i]["ColumnName"].ToString().Trim()))
                        {
                            //add this column
                        }
                        else
                        {
                            //do not add this column
                            continue;
						}
                    }
                    else
                    {
                        if(IsColumnChanged(resolver.Row, columns[i]["ColumnName"].ToString().Trim()))
                        {
                            //add this column
                        }
                        else
                        {
                            //do not add this column
                            continue;
                        }
                    }
                }

                string colLabel = columns[i]["ColumnName"].ToString().Trim();
                colName = resolver.QuotePrefix + colLabel + resolver.QuoteSuffix;
                // A column whose original value is DBNull is matched with IS NULL, because "= ?"
                // never matches NULL in SQL. No parameter is created for it, so parameters stay in
                // step with the markers.
                if (whereClause && IsValueDBNull(resolver.Row, colLabel))
                {
                    colName += " IS NULL";
                }
                else
                {
                    switch (listType)
                    {
                        case ColumnListType.ParamName:
                            colName = ":" + colName;
                            break;
                        case ColumnListType.NameEqParam:
                            colName = colName + " = :" + colName;
                            break;
                        case ColumnListType.NameEqOldParam:
                            colName = colName + " = :OLD_" + colName;
                            break;
                        case ColumnListType.ParamQuestion:
                            if (IsBLOB(columns[i]))
                            {
                                colName = emptyBlob;
                            }
                            else if (IsCLOB(columns[i]))
                            {
                                colName = emptyClob;
                            }
                            else
                            {
                                colName = "?";
                            }
                            break;
                        case ColumnListType.NameEqQuestion:
                            if (IsBLOB(columns[i]))
                            {
                                colName = (colName + " = " + emptyBlob);
                            }
                            else if (IsCLOB(columns[i]))
                            {
                                colName = (colName + " = " + emptyClob);
                            }
                            else
                            {
                                colName += " = ?";
                            }
                            break;
                    }
                    if (null != command)
                    {
						if(!(IsBLOB(columns[i]) || IsCLOB(columns[i])))
                        {
                            // WHERE parameters get the "Original" suffix and bind the original row
                            // version, so they do not clash with SET parameters for the same
                            // column.
                            BdpParameter parameter = CreateParameter(columns[i], i, whereClause);
                            command.Parameters.Add(parameter);
                        }
                    }
                }
                if (whereClause)
                {
                    colList = colList + colName + " AND ";
                }
                else
                {
                    colList = colList + colName + ", ";
                }
            }
            //remove the extra stuff from the end of the string.
            if (colList.Length > 0)
            {
                if (whereClause)
                {
                    // Removes the trailing " AND " (5 characters), or ", " (2 characters) for SET
                    // lists.
                    colList = colList.Remove(colList.Length - 5, 5);
                }
                else
                {
                    colList = colList.Remove(colList.Length - 2, 2);
                }
            }
            // An empty list throws instead of producing "SET " or "WHERE " with nothing after it.
            // An unchanged row in Changed mode can reach this point.
            if (colList.Length == 0)
            {
                throw new BdpException(BdpResources.GetString("BdpResolver.NoColumns"), 100);
            }
            return colList;
        }

        /// <summary>
        /// Generate the list of columns for select statements
        /// </summary>
        /// <param name="resolver">The resolver object for this operation</param>
        /// <param name="columns">A collection DataRows, one per column of the result set from a query.</param>
        /// <param name="command">The command for these statements</param>
        /// <param name="listType"></param>
        /// <returns>A comma delimited list of all of the columns</returns>
        public static string GenerateSelectList(ISQLResolver resolver, DataRowCollection columns, IDbCommand command, ColumnListType listType)
        {
            // Selects every schema column. The read-only and UseKeyOnly filters used for insert
            // and update lists do not apply here.
            if(columns.Count == 0)
            {
                return "*";
            }

            string colList = "";
            string colName = "";

            for(int i=0; i < columns.Count; i++)
            {
                string name = columns[i]["ColumnName"].ToString().Trim();
                colName = resolver.QuotePrefix + name + resolver.QuoteSuffix;
                colList = colList + colName + ", ";
            }

            //remove the extra ", " from the end of the string.
            if(colList.Length > 0)
            {
                colList = colList.Remove(colList.Length-2,2);
            }

            return colList;
        }

        /// <summary>
        /// Determines if a schema table row has a BLOB column type
        /// </summary>
        /// <param name="schemaRow">A row from a schema table.  Usually from resolver.ColumnsTable</param>
        /// <returns><c>true</c> if the column is a BLOB, else <c>false</c></returns>
        public static bool IsBLOB(DataRow schemaRow)
        {
            short providerSubType = 0;

            // A DBNull sub-type is read as 0, which is never a BLOB.
            if ( schemaRow[ "ProviderSubType" ] != System.DBNull.Value )
            {
                providerSubType = System.Convert.ToInt16( schemaRow[ "ProviderSubType" ] );
            }

            //BLOB
            if ( providerSubType == 54 )
            {
                return( true );
            }

            return( false );
        }

        /// <summary>
        /// Determines if a schema table row has a CLOB column type
        /// </summary>
        /// <param name="schemaRow">A row from a schema table.  Usually from resolver.ColumnsTable</param>
        /// <returns>Whether a column is a CLOB</returns>
        public static bool IsCLOB(DataRow schemaRow)
        {
            short providerSubType = 0;

            // A DBNull sub-type is read as 0, which is never a CLOB.
            if (schemaRow["ProviderSubType"] != System.DBNull.Value)
            {
                providerSubType = System.Convert.ToInt16(schemaRow["ProviderSubType"]);
            }
            //CLOB
            if (providerSubType == 55)
            {
                return (true);
            }

            return (false);
        }

        /// <summary>
        /// Returns the returning clause for insert, update, and delete
        /// </summary>
        /// <param name="resolver">The resolver for this operation</param>
        /// <param name="columns">A collection DataRows, one per column of the result set from a query.</param>
        /// <param name="command">The command object for this operation</param>
        /// <param name="bUpdateSQL">Is return clause for update</param>
        /// <returns>A complete returning clause.  Includes string " RETURNING " and " INTO "</returns>
        public static string GenerateReturning(ISQLResolver resolver, DataRowCollection columns, IDbCommand command, bool bUpdateSQL)
        {
            string retClause = " RETURNING ";
            string middle = " INTO ";

            // An empty schema returns "*", just as the list builders do.
            if (columns.Count == 0)
            {
                return "*";
            }

            //Build the list of columns
            string refClause = "";
            string colName = "";

            for (int i = 0; i < columns.Count; i++)
            {
                // Inserts and deletes return every LOB column. An update with a row returns only
                // the LOB columns that changed.
                if (resolver.Row == null || !bUpdateSQL ||
                    IsColumnChanged(resolver.Row, columns[i]["ColumnName"].ToString().Trim()))
                {
                    if (IsBLOB(columns[i]) || IsCLOB(columns[i]))
                    {
                        colName = resolver.QuotePrefix + columns[i]["ColumnName"].ToString().Trim() + resolver.QuoteSuffix;
                        refClause = refClause + colName + ", ";
                    }
                }
            }
            //remove the extra ", " from the end of the string.
            if (refClause.Length > 0)
            {
                refClause = refClause.Remove(refClause.Length - 2, 2);
                // The text so far is " RETURNING a, b INTO ". The second pass adds one "?" per
                // column in the same order, so each placeholder lines up with its column.
                refClause = retClause + refClause + middle;
            }

            //Build the list of columns
            for (int i = 0; i < columns.Count; i++)
            {
                if (resolver.Row == null || !bUpdateSQL ||
                    IsColumnChanged(resolver.Row, columns[i]["ColumnName"].ToString().Trim()))
                {
                    if (IsBLOB(columns[i]) || IsCLOB(columns[i]))
                    {
                        colName = "?";
                        refClause = refClause + colName + ", ";
                        if (null != command)
                        {
                            BdpParameter parameter = CreateParameter(columns[i], i, false);
                            command.Parameters.Add(parameter);
                        }
                    }
                }
            }

            //remove the extra ", " from the end of the string.
            if (refClause.Length > 0)
            {
                refClause = refClause.Remove(refClause.Length - 2, 2);
            }
            return refClause;
        }

        /// <summary>
        /// Is select matching possible
        /// </summary>
        /// <param name="columns">A collection of<see cref="DataColumn" /> objects that contain schema information that describes a column in an IDataReader.</param>
        /// <param name="updateMode">Update mode used for searching</param>
        /// <returns>Whether select matching is possible or not</returns>
        public static bool IsSearchable(DataRowCollection columns, BdpUpdateMode updateMode)
        {
            return IsSearchable(null, columns, updateMode);
        }

        /// <summary>
        /// Is select matching possible
        /// </summary>
        /// <param name="resolver">The resolver for this operation</param>
        /// <param name="columns">A collection of<see cref="DataColumn" /> objects that contain schema information that describes a column in an IDataReader.</param>
        /// <param name="updateMode">Update mode used for searching</param>
        /// <returns>Whether select matching is possible or not</returns>
        public static bool IsSearchable(ISQLResolver resolver, DataRowCollection columns, BdpUpdateMode updateMode)
        {
            bool searchable = false;
            bool matchAll = false;
            bool matchUnique = false;
            GetKeyInfo(columns, updateMode, ref matchAll, ref matchUnique);
            for( int i = 0; i < columns.Count; i++)
            {
                // No exclude filter is applied here, so this only asks whether any column could be
                // used in a WHERE clause.
                if(UseFieldInWhere(null, columns[i], updateMode, matchAll, 
                    (resolver == null) ? null : resolver.Row))
                {
                    return true;
                }
            }
            return searchable;
        }

        //boolean helper method.  This is used because of DBNull checks.
        private static bool IsTrue(object o)
        {
            bool val = false;
            if(o != System.DBNull.Value)
            {
                // Throws InvalidCastException for any value that is neither DBNull nor a boolean.
                val = (bool)o;
            }
            return val;
        }

        /// <summary>
        /// Validate a column is ok to use in insert and update statements for this table.
        /// </summary>
        /// <param name="readOnlyCols">List of columns that are to be excluded</param>
        /// <param name="schemaRow">A collection of<see cref="DataColumn" /> objects that 
        /// contain schema information that describes a column in an IDataReader.</param>
        /// <returns>Whether this field should be used in an update statement</returns>
        public static bool UseFieldInUpdate(string[] readOnlyCols, DataRow schemaRow)
        {
            //check to see if the column is in the list of read only columns
            if(readOnlyCols != null)
            {
                for (int i = 0; i < readOnlyCols.Length; i++)
                {
                    // String.Compare with ignoreCase true. The column name is not trimmed here,
                    // unlike in other places.
                    if( string.Compare(readOnlyCols[i], schemaRow["ColumnName"].ToString(), true) == 0)
                    {
                        return false;
                    }
                }
            }

            //your not allowed to update the following columns
            if(IsTrue(schemaRow["IsAutoIncrement"]) ||
                IsTrue(schemaRow["IsRowVersion"])   ||
                IsTrue(schemaRow["IsReadOnly"])
                )
                return false;
            return true;
        }

        /// <summary>
        /// Validate a column is ok to use in an insert statement for this table.
        /// </summary>
        /// <param name="readOnlyCols">List of columns that should be excluded</param>
        /// <param name="schemaRow">A collection of<see cref="DataColumn" /> objects that contain schema information that describes a column in an IDataReader.</param>
        /// <returns>Whether this field should be used in an insert statement</returns>
        public static bool UseFieldInInsert(string[] readOnlyCols, DataRow schemaRow)
        {
            //check to see if the column is in the list of read only columns
            if(readOnlyCols != null)
            {
                for (int i = 0; i < readOnlyCols.Length; i++)
                {
                    if( string.Compare(readOnlyCols[i], schemaRow["ColumnName"].ToString(), true) == 0)
                    {
                        return false;
                    }
                }
            }

            //column must be nullable otherwise to get around a problem
            //with the CreateSQL providers don't return accurate flags
            if(IsTrue(schemaRow["AllowDBNull"]))
            {
                //your not allowed to update the following columns
                if(IsTrue(schemaRow["IsAutoIncrement"]) ||
                    IsTrue(schemaRow["IsRowVersion"])   ||
                    IsTrue(schemaRow["IsReadOnly"])
                    )
					return false;
				else
					return true;
            }
			else
				return true;

        }

        /// <summary>
        /// Validate a column is ok to include in the WHERE (for lookup) clause
        /// </summary>
        /// <param name="excludeFilterCols">List of columns that are to be excluded</param>
        /// <param name="schemaRow">A collection of<see cref="DataColumn" /> objects that 
        /// contain schema information that describes a column in an IDataReader.</param>
        /// <param name="updateMode">Update mode for the current IResolver</param>
        /// <param name="primaryKeySet">Whether Primary key of row is set.</param>
        /// <param name="row">The row being used to find the data</param>
        /// <returns> Whether this field should be used in an update statement</returns>
        public static bool UseFieldInWhere(string[] excludeFilterCols, DataRow schemaRow, BdpUpdateMode updateMode, bool primaryKeySet, DataRow row)
        {
            bool useField = false;
            //check to see if the column is in the list of exclude columns
            if (excludeFilterCols != null)
            {
                for (int i = 0; i < excludeFilterCols.Length; i++)
                {
                    if (String.Compare(excludeFilterCols[i], schemaRow["ColumnName"].ToString(), true) == 0)
                    {
                        return (useField);
                    }
                }
            }
            //no long columns
            if (IsTrue(schemaRow["IsLong"]))
            {
                return (useField);
            }
            //only searchable columns can be used
            if (!IsTrue(schemaRow["IsSearchable"]))
            {
                return (useField);
            }

            // Key and Changed modes match on key columns, or on unique columns when no key column
            // exists. Changed mode also adds changed columns. Every other mode matches on all
            // eligible columns.
            if (updateMode == BdpUpdateMode.Key || updateMode == BdpUpdateMode.Changed)
            { 
                if(primaryKeySet)
                {
                    if(IsTrue(schemaRow["IsKeyColumn"]))
                    {
                        useField = true;
                    }
                }
                else
                {
                    if(IsTrue(schemaRow["IsUnique"]))
                    {
                        useField = true;
                    }
                }
                if(!useField && updateMode == BdpUpdateMode.Changed)
                {
                    if(row != null)
                    {
                        if(IsColumnChanged(row, schemaRow["ColumnName"].ToString().Trim()))
                        {
                            useField = true;
                        }
                    }
                }
            }
            else
            {
                useField = true;
            }
            return (useField);
        }

        /// <summary>
        /// Builds a schemaTable for use by other Schema commands
        /// </summary>
        /// <param name="cmd">The command that contains a select statement.</param>
        /// <param name="updateMode">How updates should be generated</param>
        /// <param name="schemaTable">Schema table for select statement in current command</param>
        /// <returns>The name of the table in the SQL statement</returns>
        public static string BuildSchemaTable(IDbCommand cmd, BdpUpdateMode updateMode, out System.Data.DataTable schemaTable)
        {
            // SchemaOnly together with KeyInfo fills IsKeyColumn, IsUnique and base-table details
            // without fetching any rows.
            IDataReader reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo);
            schemaTable = reader.GetSchemaTable();
            reader.Close();

            //this column is used in all resolvers.
            DataColumn useKeyOnly = new DataColumn("UseKeyOnly", Type.GetType("System.Boolean"));
            schemaTable.Columns.Add(useKeyOnly);

            //get the table name
            string tableName = "";
            foreach (DataRow row in schemaTable.Rows)
            {
                // A missing value arrives as DBNull rather than null, and its ToString is empty.
                if(row["BaseTableName"] == null)
                {
                    throw new InvalidOperationException(BdpResources.GetString("CommandBuilder.NoBaseTableName"));
                }

                string s = row["BaseTableName"].ToString();
                // The first non-empty name becomes the table name. Any later row with a different
                // name means the query spans more than one table.
                if (tableName.Equals(""))
                {
                    tableName = s;
                }
                if(!(tableName.Equals(s)))
                {
                    throw new InvalidOperationException(BdpResources.GetString("CommandBuilder.MultiTableQuery"));
                }
            }
            return tableName;
        }

        /// <summary>
        /// Builds a schemaTable for use by other Schema commands
        /// </summary>
        /// <param name="cmd">The command that contains a select statement.</param>
        /// <param name="updateMode">How updates should be generated</param>
        /// <param name="columns">The list of columns to filter on</param>
        /// <param name="schemaTable">Schema table for select statement in current command</param>
        /// <returns>The name of the table in the SQL statement</returns>
        public static string BuildSchemaTable(IDbCommand cmd, BdpUpdateMode updateMode, object[] columns, out System.Data.DataTable schemaTable)
        {
            string tableName = BuildSchemaTable(cmd, updateMode, out schemaTable);

            //remove all columns that are not in columns passed in
            if (columns.Length > 0)
            {
                if (columns[0].ToString() == "*")
                {
                    // A lone "*" as the first entry keeps the full schema table, leaving every
                    // UseKeyOnly value DBNull so IsTrue reads it as false.
                    return tableName;
                }
            }
            //check the key info
            bool matchAll = false;
            bool matchUnique = false;
            GetKeyInfo(schemaTable.Rows, updateMode, ref matchAll, ref matchUnique);

            //load usekeyonly with the right info
            foreach (DataRow row in schemaTable.Rows)
            {
                bool useColumn = false;
				// A column named in the list stays as a normal column. Names are trimmed and
				// compared without regard to case.
				for (int j = 0; j < columns.Length; j++) {
					if (string.Compare(columns[j].ToString().Trim(), row["ColumnName"].ToString().Trim(), true) == 0) {
						row["UseKeyOnly"] = false;
						useColumn = true;
						break;
					}
				}
				// An unlisted column is kept only as a key column, marked UseKeyOnly, so WHERE
				// clauses can still locate the row. The insert and update lists skip it. With no
				// key or unique column at all, it is removed.
				if (!useColumn) {
					if (matchAll) {
						// Direct casts here throw if the schema reports DBNull for IsKeyColumn or
						// IsUnique. Other helpers go through IsTrue instead.
						if ((bool)row["IsKeyColumn"]) {
							row["UseKeyOnly"] = true;
						} else {
							row.Delete();
						}
					} else if (matchUnique) {
						if ((bool)row["IsUnique"]) {
							row["UseKeyOnly"] = true;
						} else {
							row.Delete();
						}
					} else {
						row.Delete();
					}
				}
			}

            // Deleted rows stay in the collection until AcceptChanges removes them, so this must
            // run before the schema rows are read again.
            schemaTable.AcceptChanges();

            return tableName;
        }

		/// <summary>
        /// Fetch the name of the column and provide a parameter for use in ADO.NET 2.0 updates
        /// </summary>
        /// <param name="tableMapping">The mapping between the table in the database and the table in the datastore</param>
        /// <param name="parameter">The parameter to use</param>
        /// <returns>The the column name for the given parameter</returns>
        public static string GetColumnName(DataTableMapping tableMapping, BdpParameter parameter)
        {
            string columnName = "";

            if (null != tableMapping)
            {
                if (tableMapping.ColumnMappings.Count > 0)
                {
                    // With mappings present, this looks up SourceColumn. The DataTableMappings
                    // indexer throws when no mapping exists for that name.
                    columnName = tableMapping.ColumnMappings[parameter.SourceColumn].DataSetColumn;
                }
                else
                {
                    columnName = parameter.SourceColumn;
                }
            }
            else
            {
                //we don't get tableMapping information in 1.x style updates, only in the ADO.NET 2.0 DetectParameters case
                columnName = parameter.SourceColumn;
            }
            return columnName;
        }

        /// <summary>
        /// Create a paramter based on what's in the schema table.
        /// </summary>
        /// <param name="schemaRow">The Row of the schema table that contains our column info</param>
        /// <param name="index">The index of the row in schema table</param>
        /// <param name="isWhereParameter">Is this a parameter for the where clause</param>
        /// <returns>A BdpParameter for the given column</returns>
        public static BdpParameter CreateParameter(DataRow schemaRow, int index, bool isWhereParameter)
        {
            // This cast throws if ColumnName is DBNull.
            string paramName = (string)schemaRow["ColumnName"];

            if(isWhereParameter)
            {
                paramName += "Original";
            }
            //create the parameter
            BdpParameter parameter = new BdpParameter(
                paramName, (BdpType)schemaRow["ProviderType"] );

            //set any optional properties on the parameter
            if(schemaRow["ProviderSubType"] != System.DBNull.Value)
            {
                parameter.BdpSubType = (BdpType)schemaRow["ProviderSubType"];
            }

            if(schemaRow["ColumnSize"] != System.DBNull.Value)
            {
                parameter.Size = Convert.ToInt32(schemaRow["ColumnSize"]);
            }

            if(schemaRow["NumericPrecision"] != System.DBNull.Value)
            {
                // The precision is narrowed to a byte, and values above 255 wrap around.
                parameter.Precision = (byte)Convert.ToInt16(schemaRow["NumericPrecision"]);
            }

            if(schemaRow["NumericScale"] != System.DBNull.Value)
            {
                parameter.Scale = Convert.ToByte(schemaRow["NumericScale"]);
            }
            // SourceColumn uses the column name as returned by the query, including any alias, so
            // values are bound from the matching DataTable column.
            parameter.SourceColumn = Convert.ToString(schemaRow["ColumnName"]);
            if(isWhereParameter)
            {
                parameter.SourceVersion = DataRowVersion.Original;
            }
            else
            {
                parameter.SourceVersion = DataRowVersion.Current;
            }
            return parameter;
        }
        
        private static void SetDataTableReadOnly(DataTable dataTable)
        {
            for (int i=0; i<dataTable.Columns.Count; i++)
                dataTable.Columns[i].ReadOnly=true;
        }
        /// <summary>
        /// Convert a DataReader to a DataTable
        /// </summary>
        /// <param name="reader">The reader to convert</param>
        /// <param name="readOnly">Whether the resulting data table should be in read mode</param>
        /// <returns>A DataTable</returns>
        public static DataTable DataTableFromDataReader(IDataReader reader, bool readOnly)
        {
            DataTable table = new DataTable();

            // Create a table with the proper columns

            DataTable schemaTable = reader.GetSchemaTable();
            foreach (DataRow schemaRow in schemaTable.Rows)
            {
                DataColumn column = new DataColumn();
                column.ColumnName = Convert.ToString(schemaRow["ColumnName"]);
                column.DataType = (System.Type)schemaRow["DataType"];
                column.AllowDBNull = Convert.ToBoolean(schemaRow["AllowDBNull"]);
				// The columns are built from the reader's schema, so the fill below reads values
				// by ordinal position.
				column.ReadOnly = Convert.ToBoolean(schemaRow["IsReadOnly"]);
                table.Columns.Add(column);
            }

            // Fill the table
            while (reader.Read())
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    // Rows are added while columns may still be read-only. Setting values on a
                    // fresh detached row is allowed.
                    row[table.Columns[i].ColumnName] = reader[i];
                }
                table.Rows.Add(row);
            }

            // Marks every row Unchanged, so a later update does not treat the loaded rows as
            // inserts.
            table.AcceptChanges();

            // Read-only is applied to all columns only after filling, since earlier changes would
            // be blocked.
            if (readOnly)
                SetDataTableReadOnly(table);

            return (table);
        }

    }
}
