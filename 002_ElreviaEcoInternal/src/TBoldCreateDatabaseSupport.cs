/*
 * Builds a database schema from a DatabaseDefinition, either by running SQL against an IDatabase
 * or by writing the same statements into a text script. CreatePersistentStorage works in a fixed
 * order. It first validates that every column has an SQL type. It then drops the tables chosen by
 * IConfigureCleanPS, creates each designed table with its indices, and finally inserts each
 * designed table name into tableTable. Each of these phases runs in its own metadata transaction,
 * but only when config.AllowMetadataChangesInTransaction is set. GenerateDatabaseScript produces
 * CREATE TABLE text and name INSERT lines without touching a database. The remaining members are
 * class-reference helpers that forward to TObjectHelper.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Logging;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.ORMapping;
using TSystem = Elrevia.Delphi.Units.System;

namespace Elrevia.Eco.Internal
{
  [TUnitName("Elrevia.Eco.Internal.CreateDatabaseSupport")]
  public partial class TBoldCreateDatabaseSupport
  {
    /// <summary>
    /// Prepares one parameterized INSERT into tableTable and executes it once per table in
    /// dbDef.Tables, rebinding the TABLENAME parameter each time. The exec query is released in the
    /// finally block even if a row fails. CreatePersistentStorage calls this only after the tables
    /// have been created.
    /// </summary>
    [TMethod(4)]
    private static void AddTableNames(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory Self, IDatabase db, DatabaseDefinition dbDef, TableDefinition tableTable)
    {
      string pmConsts1 = TSystem.GetPMConsts(typeof (BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sLogWritingTableNames");
      BoldPMDefs.SqlMetaLog(pmConsts1);
      IExecQuery execQuery = db.GetExecQuery();
      try
      {
        // Only the target table's SQL name is formatted into the text. For example, if
        // tableTable.SqlName is X, the text becomes "INSERT INTO X (TABLENAME) VALUES
        // (:TABLENAME)", and each table name is bound as a parameter value.
        execQuery.AssignSqlText(BoldUtils.Format("INSERT INTO %s (TABLENAME) VALUES (:TABLENAME)", new object[1]
        {
          tableTable.SqlName
        }));
        foreach (object obj in dbDef.Tables)
        {
          TableDefinition tableDefinition = obj as TableDefinition;
          // The parameter is looked up and typed as a string on every pass, so each ExecSql runs
          // with the current table's name.
          IDataParameter dataParameter = execQuery.ParamByName("TABLENAME");
          dataParameter.DbType = DbType.String;
          dataParameter.Value = TBoxedString.Box(tableDefinition.Name);
          execQuery.ExecSql();
        }
      }
      finally
      {
        db.ReleaseExecQuery(execQuery);
      }
    }

    /// <summary>
    /// Script counterpart of AddTableNames. Each table name is written as a quoted literal followed
    /// by config.SqlScriptTerminator. For tables A and B it adds two INSERT lines, each followed by
    /// the separator line when one is configured.
    /// </summary>
    [TMethod(4)]
    private static void GenerateScriptForTableNames(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory Self, DatabaseDefinition dbDef, SqlDatabaseConfig config, StringCollection Script, TableDefinition tableTable)
    {
      foreach (object obj in dbDef.Tables)
      {
        TableDefinition tableDefinition = obj as TableDefinition;
        object[] objArray = new object[3]{ tableTable.SqlName, tableDefinition.Name, config.SqlScriptTerminator };
        Script.Add(BoldUtils.Format("INSERT INTO %s (TABLENAME) VALUES ('%s')%s", objArray));
        TBoldCreateDatabaseSupport.AddScriptSeparator(Self, Script, config);
      }
    }

    /// <summary>
    /// Every transaction decision in this class goes through this switch. When it returns false,
    /// metadata statements run without StartTransaction.
    /// </summary>
    [TMethod(4)]
    protected static bool EffectiveUseTransactions(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory Self, SqlDatabaseConfig config)
    {
      return config.AllowMetadataChangesInTransaction;
    }

    [TMethod(4)]
    protected static void AddScriptSeparator(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory Self, StringCollection Script, SqlDatabaseConfig config)
    {
      // A null or empty separator adds nothing, so the script never gets empty separator lines.
      if (!string.IsNullOrEmpty(config.SqlScriptSeparator))
        Script.Add(config.SqlScriptSeparator);
    }

    /// <summary>
    /// Fills KnownTables with the names stored in the first column of tableTable. If that table
    /// does not exist yet, it returns without touching the list or obtaining a query.
    /// </summary>
    [TMethod(4)]
    protected static void InitializeKnownSystemtables(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory Self, StringCollection KnownTables, IDatabase db, IConfigureCleanPS configureCleanPS, DatabaseDefinition dbDef, SqlDatabaseConfig config, TableDefinition tableTable)
    {
      IQuery query = null;
      if (!db.TableExists(tableTable.SqlName))
        return;
      query = db.GetQuery();
      try
      {
        object[] objArray1 = new object[2]{ BoldPMDefs.TABLENAMECOLUMN_NAME, tableTable.SqlName };
        query.AssignSqlText(BoldUtils.Format("SELECT %s FROM %s", objArray1));
        // Any error while opening or reading is swallowed. KnownTables then keeps whatever rows
        // were read before the failure, and the query is still released by the outer finally.
        try
        {
          query.Open();
          try
          {
            while (!query.Eof)
            {
              KnownTables.Add(TBoxedString.UnBox(query[0].Value));
              query.Next();
            }
          }
          finally
          {
            query.Close();
          }
        }
        catch (Exception)
        {
        }
      }
      finally
      {
        db.ReleaseQuery(query);
      }
    }

    /// <summary>
    /// Commits only if a transaction is open, so it does nothing when StartMetaDataTransaction
    /// skipped starting one.
    /// </summary>
    [TMethod(4)]
    protected static void CommitMetaDataTransaction(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory Self, IDatabase db)
    {
      if (!db.InTransaction)
        return;
      string pmConsts = TSystem.GetPMConsts(typeof (BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sLogCommitingMetaDataChanges");
      BoldPMDefs.SqlMetaLog(pmConsts);
      db.Commit();
    }

    /// <summary>
    /// Like the commit, this rolls back only when a transaction is open, so the catch blocks can
    /// call it unconditionally.
    /// </summary>
    [TMethod(4)]
    protected static void RollBackMetaDataTransaction(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory Self, IDatabase db)
    {
      if (!db.InTransaction)
        return;
      string pmConsts = TSystem.GetPMConsts(typeof (BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sLogRollBackMetaDataChanges");
      BoldPMDefs.SqlMetaLog(pmConsts);
      db.RollBack();
    }

    [TMethod(4)]
    protected static void StartMetaDataTransaction(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory Self, IDatabase db, SqlDatabaseConfig config)
    {
      if (!TBoldCreateDatabaseSupport.EffectiveUseTransactions(Self, config))
        return;
      db.StartTransaction();
    }

    /// <summary>
    /// Collects every problem before failing, then throws a single EcoException whose message joins
    /// them all. A null dbDef yields one message. Each column with a null or empty SqlType yields a
    /// message formatted with its table and column names. A definition with no tables passes.
    /// </summary>
    [TMethod(4)]
    protected static void ValidateDatabaseStructure(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory Self, DatabaseDefinition dbDef)
    {
      StringCollection stringCollection = new StringCollection();
      if (dbDef == null)
      {
        stringCollection.Add(TSystem.GetPMConsts(typeof (BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sNoTablesDefined"));
      }
      else
      {
        foreach (object obj1 in dbDef.Tables)
        {
          TableDefinition tableDefinition = obj1 as TableDefinition;
          foreach (object obj2 in tableDefinition.Columns)
          {
            ColumnDefinition columnDefinition = obj2 as ColumnDefinition;
            if (string.IsNullOrEmpty(columnDefinition.SqlType))
            {
              string message = TSystem.GetPMConsts(typeof (BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sColumnHasNoType");
              object[] args = new object[2]{ tableDefinition.Name, columnDefinition.Name };
              stringCollection.Add(string.Format(CultureInfo.InvariantCulture, message, args));
            }
          }
        }
      }
      if (stringCollection.Count <= 0)
        return;
      throw new EcoException(BoldUtils.StringCollectionToString(stringCollection));
    }

    /// <summary>
    /// Drops the tables that configureCleanPS selects. It is given three lists: the tables existing
    /// in the database, the names recorded in tableTable, and the names in dbDef. Every other
    /// existing table is kept and logged.
    /// </summary>
    [TMethod(4)]
    public static void CleanPersistentStorage(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory Self, IDatabase db, IConfigureCleanPS configureCleanPS, DatabaseDefinition dbDef, SqlDatabaseConfig config, TableDefinition tableTable)
    {
      // The config is wrapped in a holder so that DropTable can take it by ref.
      SqlConfigHolder configHolder = new SqlConfigHolder();
      configHolder.config = config;
      string pmConsts1 = TSystem.GetPMConsts(typeof (BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sLogCleaningPS");
      BoldPMDefs.SqlMetaLog(pmConsts1);
      StringCollection rTables1 = new StringCollection();
      TBoldCreateDatabaseSupport.InitializeKnownSystemtables(Self, rTables1, db, configureCleanPS, dbDef, configHolder.config, tableTable);
      // existingTables is copied from this list in the same order, so index i refers to the same
      // table in both lists; the loop below relies on that alignment.
      StringCollection rTablesWithNames = db.AllTableNames("*", false);
      StringCollection existingTables = new StringCollection();
      foreach (string current in rTablesWithNames)
        existingTables.Add(current);
      StringCollection designedTableNames = new StringCollection();
      foreach (object obj in dbDef.Tables)
      {
        TableDefinition tableDefinition = obj as TableDefinition;
        designedTableNames.Add(tableDefinition.Name);
      }
      StringCollection tablesToDelete = configureCleanPS.DetermineTablesToDelete(existingTables, rTables1, designedTableNames);
      int deleteCount = tablesToDelete.Count;
      // Names to delete are upper-cased with the invariant culture, and the lookup below
      // upper-cases too, so matching ignores case. For example, "Person" in the database matches
      // "PERSON" in tablesToDelete.
      for (int index = 0; index < deleteCount; index++)
        tablesToDelete[index] = tablesToDelete[index].ToUpper(CultureInfo.InvariantCulture);
      // All drops share one metadata transaction when enabled. An exception that escapes causes a
      // rollback and is rethrown. Failures of individual DROP statements do not escape, because
      // DropTable logs and swallows them.
      TBoldCreateDatabaseSupport.StartMetaDataTransaction(Self, db, configHolder.config);
      try
      {
        IExecQuery worker = db.GetExecQuery();
        try
        {
          int tableCount = existingTables.Count;
          for (int index = 0; index < tableCount; index++)
          {
            string tableName = existingTables[index];
            string actualTableName = rTablesWithNames[index];
            if (tablesToDelete.Contains(tableName.ToUpper(CultureInfo.InvariantCulture)))
            {
              TBoldCreateDatabaseSupport.DropTable(ref configHolder, actualTableName, worker);
            }
            else
            {
              string pmConsts2 = TSystem.GetPMConsts(typeof (BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sLogKeepingTable");
              object[] objArray = new object[1]{ actualTableName };
              BoldPMDefs.SqlMetaLog(string.Format(CultureInfo.InvariantCulture, pmConsts2, objArray));
            }
          }
        }
        finally
        {
          db.ReleaseExecQuery(worker);
        }
        TBoldCreateDatabaseSupport.CommitMetaDataTransaction(Self, db);
      }
      catch (Exception)
      {
        TBoldCreateDatabaseSupport.RollBackMetaDataTransaction(Self, db);
        throw;
      }
      // The closing separator is logged only when cleaning finishes without an exception.
      BoldPMDefs.SqlMetaLog(EcoTraceCategories.Separator);
    }

    /// <summary>
    /// Runs CREATE TABLE, then one extra statement per index. When the dialect supports constraints
    /// in CREATE TABLE, primary indices are skipped here. For example, with a primary index P and a
    /// secondary index S, only S gets a statement if SupportsConstraintsInCreateTable is true;
    /// otherwise both do.
    /// </summary>
    [TMethod(4)]
    public static void CreateTable(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory Self, TableDefinition tableDef, IExecQuery Query, SqlDatabaseConfig config)
    {
      Query.AssignSqlText(DbMetaSupport.SqlForCreateTable(tableDef, config));
      Query.ExecSql();
      foreach (object obj in tableDef.Indices)
      {
        IndexDefinition indexDefinition = obj as IndexDefinition;
        if (!config.SupportsConstraintsInCreateTable || !indexDefinition.IsPrimary)
        {
          Query.AssignSqlText(DbMetaSupport.SqlForSecondaryIndex(indexDefinition, config));
          Query.ExecSql();
        }
      }
    }

    [TMethod(4)]
    public static void CreatePersistentStorage(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory Self, IDatabase db, IConfigureCleanPS configureCleanPS, DatabaseDefinition dbDef, SqlDatabaseConfig config, TableDefinition TableTable)
    {
      // Validation runs before any database access, so an invalid definition leaves the storage
      // untouched.
      TBoldCreateDatabaseSupport.ValidateDatabaseStructure(Self, dbDef);
      // Cleaning commits its own transaction before table creation starts its own, so dropped
      // tables stay dropped even if creation later rolls back.
      TBoldCreateDatabaseSupport.CleanPersistentStorage(Self, db, configureCleanPS, dbDef, config, TableTable);
      TBoldCreateDatabaseSupport.StartMetaDataTransaction(Self, db, config);
      try
      {
        string pmConsts = TSystem.GetPMConsts(typeof (BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sLogCreatingTables");
        BoldPMDefs.SqlMetaLog(pmConsts);
        IExecQuery worker = db.GetExecQuery();
        try
        {
          foreach (object obj in dbDef.Tables)
            TBoldCreateDatabaseSupport.CreateTable(Self, obj as TableDefinition, worker, config);
        }
        finally
        {
          db.ReleaseExecQuery(worker);
        }
        TBoldCreateDatabaseSupport.CommitMetaDataTransaction(Self, db);
      }
      catch (Exception)
      {
        TBoldCreateDatabaseSupport.RollBackMetaDataTransaction(Self, db);
        throw;
      }
      string initializingMessage = TSystem.GetPMConsts(typeof (BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sLogInitializingDefaultPS");
      BoldPMDefs.SqlMetaLog(initializingMessage);
      // Inserting the initial table names is a third transaction, separate from table creation.
      if (TBoldCreateDatabaseSupport.EffectiveUseTransactions(Self, config))
        db.StartTransaction();
      try
      {
        TBoldCreateDatabaseSupport.AddTableNames(Self, db, dbDef, TableTable);
        BoldPMDefs.SqlMetaLog(EcoTraceCategories.Separator);
      }
      finally
      {
        // The commit sits in finally, so it runs whether or not AddTableNames throws; an exception
        // still propagates after the commit.
        if (TBoldCreateDatabaseSupport.EffectiveUseTransactions(Self, config))
        {
          BoldPMDefs.SqlMetaLog(EcoTraceCategories.Separator);
          string committingMessage = TSystem.GetPMConsts(typeof (BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sLogCommittingInitialData");
          BoldPMDefs.SqlMetaLog(committingMessage);
          db.Commit();
        }
      }
    }

    /// <summary>
    /// Writes the schema as text without a database. It validates first, then adds each table's
    /// CREATE TABLE statement with a separator, then the table-name INSERT lines. Unlike
    /// CreateTable, it adds no separate index statements.
    /// </summary>
    [TMethod(4)]
    public static void GenerateDatabaseScript(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory Self, DatabaseDefinition dbDef, SqlDatabaseConfig config, StringCollection Script, TableDefinition tableTable)
    {
      TBoldCreateDatabaseSupport.ValidateDatabaseStructure(Self, dbDef);
      foreach (object obj in dbDef.Tables)
      {
        TableDefinition tableDefinition = obj as TableDefinition;
        string stringContent = DbMetaSupport.SqlForCreateTable(tableDefinition, config);
        Script.Add(stringContent);
        TBoldCreateDatabaseSupport.AddScriptSeparator(Self, Script, config);
      }
      TBoldCreateDatabaseSupport.GenerateScriptForTableNames(Self, dbDef, config, Script, tableTable);
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof (DelphiClassRef))]
    public DelphiClassRef ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// These class-level helpers take the class reference as Self, cast it to DelphiClassRef and
    /// forward to TObjectHelper.
    /// </summary>
    [TMethod(4)]
    public static string ClassName(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory Self)
    {
      return TObjectHelper.ClassName((DelphiClassRef) Self);
    }

    [TMethod(4)]
    public static bool ClassNameIs(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs((DelphiClassRef) Self, Name);
    }

    [TMethod(4)]
    [return: TAliasType(typeof (DelphiClassRef))]
    public static DelphiClassRef ClassParent(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory Self)
    {
      return TObjectHelper.ClassParent((DelphiClassRef) Self);
    }

    [TMethod(4)]
    public static Type ClassInfo(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory Self)
    {
      return TObjectHelper.ClassInfo((DelphiClassRef) Self);
    }

    [TMethod(4)]
    public static bool InheritsFrom(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory Self, DelphiClassRef AClass)
    {
      return TObjectHelper.InheritsFrom((DelphiClassRef) Self, AClass);
    }

    [TMethod(4)]
    public static MemberInfo MethodAddress(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress((DelphiClassRef) Self, AName);
    }

    [TMethod(4)]
    public static string MethodName(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName((DelphiClassRef) Self, ACode);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    static TBoldCreateDatabaseSupport()
    {
      // Forces the static constructor of the CreateDatabaseSupport unit class to run before any
      // member of this class is used.
      RuntimeHelpers.RunClassConstructor(typeof (CreateDatabaseSupport).TypeHandle);
    }

    /// <summary>
    /// Drops one table, quoting the name through config.QuoteName and keeping the name's original
    /// case from the database. A failure is logged with the exception text and not rethrown, so
    /// cleaning continues with the next table.
    /// </summary>
    private static void DropTable([In] ref SqlConfigHolder configHolder, string tableName, IExecQuery Query)
    {
      Query.AssignSqlText("DROP TABLE " + configHolder.config.QuoteName(tableName));
      try
      {
        Query.ExecSql();
        string pmConsts = TSystem.GetPMConsts(typeof (BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sLogDeletingTable");
        object[] @params = new object[1]{ tableName };
        BoldPMDefs.SqlMetaLog(string.Format(CultureInfo.InvariantCulture, pmConsts, @params));
      }
      catch (Exception ex)
      {
        string pmConsts = TSystem.GetPMConsts(typeof (BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sLogErrorDeletingTable");
        object[] @params = new object[2]{ tableName, ex.ToString() };
        string stringContent = string.Format(CultureInfo.InvariantCulture, pmConsts, @params);
        BoldPMDefs.SqlMetaLog(stringContent);
      }
    }
  }

    partial class TBoldCreateDatabaseSupport
    {
        /// <summary>The class reference of TBoldCreateDatabaseSupport.</summary>
        public class CreateDatabaseSupportFactory : Elrevia.Delphi.DelphiClassRef
        {
            /// <summary>
            /// Shared class-reference instance for TBoldCreateDatabaseSupport.
            /// </summary>
            public static new readonly CreateDatabaseSupportFactory Instance = new CreateDatabaseSupportFactory();

            public CreateDatabaseSupportFactory() : base(typeof(TBoldCreateDatabaseSupport)) { }
        }
    }
}
