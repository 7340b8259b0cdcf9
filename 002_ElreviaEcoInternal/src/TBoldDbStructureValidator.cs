/*
 * Compares the live database schema with the tables and columns in the persistence mapping's
 * default database, and records each difference as a log message plus a SQL remedy. Validate opens
 * the database, loads every existing table name into a case-insensitive lookup, and then checks
 * each mapped table. A missing table gets a CREATE TABLE remedy. For a table that exists, each
 * column is probed with an empty query: a missing column gets an ALTER TABLE ADD remedy, and an
 * existing non-nullable column is checked for NULL rows. The lookup must be filled before
 * ValidateTable runs, which Validate arranges.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Data.Common;
    using System.Globalization;
    using Elrevia.Delphi;
    using Elrevia.Eco.Collections;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Persistence.Connection;
    using Elrevia.Eco.Persistence.ORMapping;
    
    [TUnitName("Elrevia.Eco.Internal.BoldDbStructureValidator")]
    public class TBoldDbStructureValidator : TBoldDbValidator
    {
        // This class checks that the database matches the internal representation of it (the ORMapping).
        private Hashtable fAllTableNames;
        
        public TBoldDbStructureValidator(IDatabase Database, TBoldSystemPersistenceMapper Mapper) : 
                base(Database, Mapper)
        {
        }
        
        private void ValidateNotNullForColumn(ColumnDefinition BoldSQLColumnDescription)
        {
            IQuery Query;
            int RowsWithNull;
            string TableName;
            string ColumnName;
            
            Query = DataBase.GetQuery();
            TableName = BoldSQLColumnDescription.Table.SqlName;
            ColumnName = BoldSQLColumnDescription.SqlName;
            try
            {
                // The table and column SQL names are substituted directly, so table Person and
                // column Name give SELECT count(*) FROM Person WHERE Name IS NULL.
                Query.AssignSqlText(BoldUtils.Format("SELECT count(*) FROM %s WHERE %s IS NULL", 
                        new object[] {
                            TableName, 
                            ColumnName}));
                Query.Open();
                // The single result field holds the count, and zero means the non-null rule
                // already holds for every row.
                RowsWithNull = TBoxedInteger.UnBox(Query[0].Value);
                Query.Close();
                if (RowsWithNull != 0)
                {
                    ValidationLog(((TBoldDbStructureValidator)(this)), String.Format(CultureInfo.InvariantCulture, Elrevia.Delphi.Units.System.LoadResString(typeof(BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sLogNullValuesFound"), new Object[] {
                                RowsWithNull.ToString(), 
                                TableName, 
                                ColumnName}));
                    // The remedy contains the literal placeholder "<initial value>", which has to
                    // be replaced by a real value before the statement can be used.
                    Remedy.Add(String.Format(CultureInfo.InvariantCulture, Elrevia.Delphi.Units.System.LoadResString(typeof(BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sSetLogNonNullRemedy"), new Object[] {
                                TableName, 
                                ColumnName, 
                                "<initial value>"}));
                }
            }
            finally
            {
                // Releasing in finally returns the query even when the SQL or the unboxing throws.
                DataBase.ReleaseQuery(Query);
            }
        }
        
        private void ValidateColumn(ColumnDefinition BoldSQLColumnDescription)
        {
            bool ColExists;
            IQuery Query;
            string TableName;
            string ColumnName;
            
            TableName = BoldSQLColumnDescription.Table.SqlName;
            ColumnName = BoldSQLColumnDescription.SqlName;
            ColExists = false;
            Query = DataBase.GetQuery();
            // The always-false WHERE returns no rows but still exposes the table's full column
            // set, so existence can be read from the field list without scanning data.
            Query.AssignSqlText(BoldUtils.Format("SELECT * FROM %s WHERE 1=2", 
                    new object[] {
                        TableName}));
            try
            {
                Query.Open();
                // An exception from opening the query or looking up the field is swallowed and
                // leaves ColExists false, so the column is then reported as missing. The lookup
                // uses the definition's Name, not its SqlName.
                ColExists = Query.FieldByName(BoldSQLColumnDescription.Name) != null;
            }
            catch (Exception)
            {
            }
            Query.Close();
            DataBase.ReleaseQuery(Query);
            if (!ColExists)
            {
                ValidationLog(((TBoldDbStructureValidator)(this)), String.Format(CultureInfo.InvariantCulture, Elrevia.Delphi.Units.System.LoadResString(typeof(BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sLogColumnMissing"), new Object[] {
                            TableName, 
                            ColumnName, 
                            BoldSQLColumnDescription.SqlType}));
                // The added column's definition text comes from the metadata support for the
                // configured database, so its type and nullability follow the mapping.
                Remedy.Add(BoldUtils.Format("alter table %s add %s;", new object[] {
                                TableName, 
                                DbMetaSupport.SqlForColumn(BoldSQLColumnDescription, DataBase.Config)}));
            }
            else
            {
                // The NULL count runs only for columns that exist and disallow null, because
                // querying an absent column would fail.
                if (!BoldSQLColumnDescription.AllowNull)
                {
                    ValidateNotNullForColumn(BoldSQLColumnDescription);
                }
            }
        }
        
        private void ValidateColumnsForTable(TableDefinition BoldSQLTableDescription)
        {
            int I;
            
            {
                int Listning0 = ((Collection)(BoldSQLTableDescription.Columns)).Count;
                for (I = 0; I < Listning0; I++)
                {
                    ValidateColumn(BoldSQLTableDescription.Columns[I]);
                }
            }
        }
        
        private void ValidateIndicesForTable(TableDefinition BoldSQLTableDescription)
        {
            int i;
            
            {
                int Listning0 = ((Collection)(BoldSQLTableDescription.Indices)).Count;
                for (i = 0; i < Listning0; i++)
                {
                    ValidateIndex(BoldSQLTableDescription.Indices[i]);
                }
            }
        }
        
        private void ValidateIndex(IndexDefinition BoldSQLIndexDescription)
        {
        }
        
        private void ValidateTable(TableDefinition BoldSQLTableDescription)
        {
            
            // Tables found here go on to the column and index checks and return early. Only tables
            // absent from the database reach the log and the CREATE TABLE remedy below.
            if (fAllTableNames.Contains(BoldSQLTableDescription.SqlName.ToUpper(CultureInfo.InvariantCulture)))
            {
                ValidateColumnsForTable(BoldSQLTableDescription);
                ValidateIndicesForTable(BoldSQLTableDescription);
                return;
            }
            ValidationLog(((TBoldDbStructureValidator)(this)), String.Format(CultureInfo.InvariantCulture, Elrevia.Delphi.Units.System.LoadResString(typeof(BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sLogTableDoesNotExist"), new Object[] {
                        BoldSQLTableDescription.SqlName}));
            Remedy.Add(DbMetaSupport.SqlForCreateTable(BoldSQLTableDescription, DataBase.Config));
        }
        
        protected override void Validate()
        {
            StringEnumerator Listning0;
            int I;

            DataBase.Open();
            {
                string Listning1;
                StringCollection Listning2;
                
                // Table names are read once per validation rather than once per mapped table.
                Listning2 = DataBase.AllTableNames("", false);
                fAllTableNames = new Hashtable();
                Listning0 = Listning2.GetEnumerator();
                try
                {
                    while (Listning0.MoveNext())
                    {
                        Listning1 = Listning0.Current;
                        // Names that differ only in case collapse to one key, and the last one
                        // enumerated keeps its spelling.
                        fAllTableNames[Listning1.ToUpper(CultureInfo.InvariantCulture)] = Listning1;
                    }
                }
                finally
                {
                    IDisposable disposableObj = Listning0 as IDisposable;
                    if (disposableObj != null) disposableObj.Dispose();
                }
            }
            try
            {
                // Walks every table in the mapping's default database, and each table's checks and
                // remedies come before its "checking table" log line.
                for (I = 0; I != ((Collection)(SystemSQLMapper.Mapping.DefaultDatabase.Tables)).Count; I++)
                {
                    ValidateTable(SystemSQLMapper.Mapping.DefaultDatabase.Tables[I]);
                    ValidationLog(((TBoldDbStructureValidator)(this)), String.Format(CultureInfo.InvariantCulture, Elrevia.Delphi.Units.System.LoadResString(typeof(BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sLogCheckingTable"), new Object[] {
                                SystemSQLMapper.Mapping.DefaultDatabase.Tables[I].SqlName}));
                }
            }
            finally
            {
                // The database is closed in finally even if a table check throws partway through
                // the loop.
                DataBase.Close();
            }
        }
    }
}
