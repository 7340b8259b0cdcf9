/*
 * Collects queued schema and data operations and runs them in a fixed order: add tables and
 * columns, then copy, move and delete instances, then free SQL statements, then drop indexes,
 * columns and tables. The same run either writes SQL text into a caller's StringCollection
 * (GenerateScript) or executes it on a connected IDatabase (UpdateDatabase). Each operation keeps
 * a reference back to this object and calls Comment and ExecuteSQL, which write to whichever of
 * fScript and fDataBase is non-null. Both are set only for the length of one call and reset to
 * null in a finally block. OptimizeScript can be called beforehand to chain move operations
 * together.
 */
namespace Elrevia.Eco.Internal {
using System;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using System.Collections;
using System.Collections.Specialized;
using Elrevia.Eco.Internal.Units;
using System.ComponentModel;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Interfaces;

[TUnitName("Elrevia.Eco.Internal.BoldDbEvolutorScript")]
public class TBoldDataBaseEvolutorScript
{
    private ArrayList fAddedTables;
    private ArrayList fAddedColumns;
    private ArrayList fCopiedInstances;
    private ArrayList fDeletedInstances;
    private ArrayList fDroppedColumns;
    private ArrayList fDroppedTables;
    private ArrayList fMovedData;
    /// <summary>
    /// Keyed by "Table.Index", so each index is queued at most once. Hashtable enumeration does not
    /// follow insertion order.
    /// </summary>
    private Hashtable fDroppedIndices;
    /// <summary>
    /// Non-null only while GenerateScript is running.
    /// </summary>
    private StringCollection fScript;
    /// <summary>
    /// Non-null only while UpdateDatabase is running.
    /// </summary>
    private IDatabase fDataBase;
    private StringCollection fSQLStatements;
    /// <summary>
    /// Holds the statements that actually ran against the database. It is cleared at the start of
    /// each Execute.
    /// </summary>
    private StringCollection fInternalLog;
    internal SqlDatabaseConfig fSQLDataBaseConfig;

    /// <summary>
    /// Every statement gets the dialect's terminator. A non-empty separator is added as its own
    /// entry after it. For example, terminator ";" and separator "GO" give two entries: "...;" and
    /// "GO".
    /// </summary>
    private void AddCommandToScript(String s) {
      fScript.Add(s + fSQLDataBaseConfig.SqlScriptTerminator);
      if (!String.IsNullOrEmpty(fSQLDataBaseConfig.SqlScriptSeparator)) {
        fScript.Add(fSQLDataBaseConfig.SqlScriptSeparator);
      }
    }
    private TBoldAddTable GetAddedTables(int index) {
      TBoldAddTable result = fAddedTables[index] as TBoldAddTable;
      return result;
    }
    private TBoldAddColumn GetAddedColumns(int index) {
      TBoldAddColumn result = fAddedColumns[index] as TBoldAddColumn;
      return result;
    }
    private TBoldDropColumn GetDroppedColumns(int index) {
      TBoldDropColumn result = fDroppedColumns[index] as TBoldDropColumn;
      return result;
    }
    private TBoldDropTable GetDroppedTables(int index) {
      TBoldDropTable result = fDroppedTables[index] as TBoldDropTable;
      return result;
    }
    private TBoldCopyInstances GetCopiedInstances(int index) {
      TBoldCopyInstances result = fCopiedInstances[index] as TBoldCopyInstances;
      return result;
    }
    private TBoldMoveData GetMovedData(int index) {
      TBoldMoveData result = fMovedData[index] as TBoldMoveData;
      return result;
    }
    private TBoldDeleteInstances GetDeletedInstances(int index) {
      TBoldDeleteInstances result = fDeletedInstances[index] as TBoldDeleteInstances;
      return result;
    }
    /// <summary>
    /// The transaction is used only when the dialect allows metadata changes inside one. Otherwise
    /// each statement stands alone, and a failure leaves the earlier statements applied. The
    /// exception is always rethrown.
    /// </summary>
    private void ExtendSchema() {
      if ((fAddedTables.Count + fAddedColumns.Count) != 0) {
        if (fSQLDataBaseConfig.AllowMetadataChangesInTransaction) {
          StartTransaction();
        };
        try {
          int i = 0;
          while (i <= (fAddedTables.Count - 1)) {
            // this[i] is the AddedTables indexer. All tables are created before any added column.
            this[i].Execute();
            i++;
          }
          int j = 0;
          while (j <= (fAddedColumns.Count - 1)) {
            get_AddedColumns(j).Execute();
            j++;
          }
          if (fSQLDataBaseConfig.AllowMetadataChangesInTransaction) {
            CommitTransaction();
          };
        }
        catch (Exception) {
          if (fSQLDataBaseConfig.AllowMetadataChangesInTransaction) {
            RollBackTransaction();
          };
          throw;
        }
      }
    }
    /// <summary>
    /// Unlike the schema phases, data changes always run in a transaction, whatever
    /// AllowMetadataChangesInTransaction says. The order is copies, then moves, then deletes.
    /// </summary>
    private void AdjustContents() {
      if ((fCopiedInstances.Count + fMovedData.Count + fDeletedInstances.Count) != 0) {
        StartTransaction();
        try {
          int i = 0;
          while (i <= (fCopiedInstances.Count - 1)) {
            get_CopiedInstances(i).Execute();
            i++;
          }
          int j = 0;
          while (j <= (fMovedData.Count - 1)) {
            get_MovedData(j).Execute();
            j++;
          }
          int k = 0;
          while (k <= (fDeletedInstances.Count - 1)) {
            get_DeletedInstances(k).Execute();
            k++;
          }
          CommitTransaction();
        }
        catch (Exception) {
          RollBackTransaction();
          throw;
        }
      }
    }
    /// <summary>
    /// Runs last in Execute, so the source tables and columns still exist while the earlier phases
    /// read from them.
    /// </summary>
    private void ReduceSchema() {
      if ((fDroppedIndices.Count + fDroppedColumns.Count + fDroppedTables.Count) != 0) {
        if (fSQLDataBaseConfig.AllowMetadataChangesInTransaction) {
          StartTransaction();
        };
        try {
          TBoldDropIndex TB;
          // Indices are dropped before columns and tables. Their order among themselves is the
          // Hashtable's, not the order of the DropIndex calls.
          foreach(Object __dummyObject in fDroppedIndices.Values) {
            TB = __dummyObject as TBoldDropIndex;
            TB.Execute();
          }
          int i = 0;
          while (i <= (fDroppedColumns.Count - 1)) {
            get_DroppedColumns(i).Execute();
            i++;
          }
          int j = 0;
          while (j <= (fDroppedTables.Count - 1)) {
            get_DroppedTables(j).Execute();
            j++;
          }
          if (fSQLDataBaseConfig.AllowMetadataChangesInTransaction) {
            CommitTransaction();
          };
        }
        catch (Exception) {
          if (fSQLDataBaseConfig.AllowMetadataChangesInTransaction) {
            RollBackTransaction();
          };
          throw;
        }
      }
    }
    /// <summary>
    /// Statements run in the order they were added, inside one transaction. Each one is passed to
    /// ExecuteSQL with an empty argument array.
    /// </summary>
    private void ExecuteSQLStatements() {
      if ((fSQLStatements.Count != 0)) {
        StartTransaction();
        try {
          int i = 0;
          int LastIndex = fSQLStatements.Count - 1;
          int j = i;
          if (j <= LastIndex) {
            while (true) {
              String SQL = fSQLStatements[j];
              Object[] args = new Object[0];
              ExecuteSQL(SQL, args);
              if (j == LastIndex) break;
              j++;
            }
          }
          CommitTransaction();
        }
        catch (Exception) {
          RollBackTransaction();
          throw;
        }
      }
    }
    /// <summary>
    /// Acts on both targets independently. In script mode this only writes the dialect's
    /// start-transaction text.
    /// </summary>
    private void StartTransaction() {
      if (fDataBase != null) {
        fDataBase.StartTransaction();
      };
      if (fScript != null) {
        AddCommandToScript(fSQLDataBaseConfig.SqlScriptStartTransaction);
      };
    }
    /// <summary>
    /// Commits only if the database reports an open transaction. The script side writes the commit
    /// text regardless.
    /// </summary>
    private void CommitTransaction() {
      if (fDataBase != null && fDataBase.InTransaction) {
        BoldPMDefs.SqlMetaLog(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.DBEvolutorConst), "Elrevia.Eco.Internal.DBEvolutorConst:sLogCommittingChanges"));
        fDataBase.Commit();
      };
      if (fScript != null) {
        AddCommandToScript(fSQLDataBaseConfig.SqlScriptCommitTransaction);
      };
    }
    private void RollBackTransaction() {
      if (fDataBase != null && fDataBase.InTransaction) {
        BoldPMDefs.SqlMetaLog(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.DBEvolutorConst), "Elrevia.Eco.Internal.DBEvolutorConst:sLogRollbackChanges"));
        fDataBase.RollBack();
      };
      if (fScript != null) {
        AddCommandToScript(fSQLDataBaseConfig.SqlScriptRollBackTransaction);
      };
    }

    /// <summary>
    /// The message is formatted with Args. It goes into the script wrapped in the dialect's comment
    /// delimiters, and to SqlMetaLog in both modes.
    /// </summary>
    internal void Comment(String msg, params Object[] Args) {
      Args = (Object[])Args.Clone();
      if (fScript != null) {
        fScript.Add(fSQLDataBaseConfig.SqlScriptCommentStart + BoldUtils.Format(msg, Args) + fSQLDataBaseConfig.SqlScriptCommentStop);
      };
      BoldPMDefs.SqlMetaLog(BoldUtils.Format(msg, Args));
    }
    /// <summary>
    /// Formats SQL with Args the same way for the script text and for the database. With both
    /// targets null it does nothing.
    /// </summary>
    internal void ExecuteSQL(String SQL, params Object[] Args) {
      Args = (Object[])Args.Clone();
      if (fScript != null) {
        AddCommandToScript(BoldUtils.Format(SQL, Args));
      };
      if (fDataBase != null) {
		  IExecQuery query = fDataBase.GetExecQuery();
		  try {
			query.AssignSqlText(BoldUtils.Format(SQL, Args));
			query.ExecSql();
			// The statement is logged only after ExecSql returns, so a failing statement is not
			// recorded. The query is released in the finally block either way.
			fInternalLog.Add(BoldUtils.Format(SQL, Args));
		  } finally {
			fDataBase.ReleaseExecQuery(query);
		  }
      };
    }
    /// <summary>
    /// An exception in any phase stops all later phases. For example, a failed data copy means
    /// nothing is dropped.
    /// </summary>
    protected void Execute() {
      fInternalLog.Clear();
      ExtendSchema();
      AdjustContents();
      ExecuteSQLStatements();
      ReduceSchema();
    }

    /// <summary>
    /// This indexer is exposed under the name AddedTables.
    /// </summary>
    [IndexerName("AddedTables")]
    protected TBoldAddTable this[int index] {
      get {
        TBoldAddTable result = GetAddedTables(index);
        return result;
      }
    }
    [SpecialName]
    protected TBoldAddColumn get_AddedColumns(int index) {
      TBoldAddColumn result = GetAddedColumns(index);
      return result;
    }
    [SpecialName]
    protected TBoldDropTable get_DroppedTables(int index) {
      TBoldDropTable result = GetDroppedTables(index);
      return result;
    }
    [SpecialName]
    protected TBoldDropColumn get_DroppedColumns(int index) {
      TBoldDropColumn result = GetDroppedColumns(index);
      return result;
    }
    [SpecialName]
    protected TBoldCopyInstances get_CopiedInstances(int index) {
      TBoldCopyInstances result = GetCopiedInstances(index);
      return result;
    }
    [SpecialName]
    protected TBoldMoveData get_MovedData(int index) {
      TBoldMoveData result = GetMovedData(index);
      return result;
    }
    [SpecialName]
    protected TBoldDeleteInstances get_DeletedInstances(int index) {
      TBoldDeleteInstances result = GetDeletedInstances(index);
      return result;
    }

    public TBoldDataBaseEvolutorScript()
      : base() {
      fAddedTables = new ArrayList();
      fAddedColumns = new ArrayList();
      fCopiedInstances = new ArrayList();
      fDeletedInstances = new ArrayList();
      fDroppedColumns = new ArrayList();
      fDroppedTables = new ArrayList();
      fMovedData = new ArrayList();
      fDroppedIndices = new Hashtable();
      fSQLStatements = new StringCollection();
      fInternalLog = new StringCollection();
    }

    public void AddTable(TableDefinition TableDescr) {
      fAddedTables.Add(new TBoldAddTable(this, TableDescr));
    }
    /// <summary>
    /// A column already queued, compared with Object.Equals, is ignored, so it is added only once.
    /// </summary>
    public void AddColumn(ColumnDefinition ColumnDesc) {
      int I = 0;
      while (I <= (fAddedColumns.Count - 1)) {
        if (Object.Equals(get_AddedColumns(I).ColumnDesc, ColumnDesc)) return;
        I++;
      }
      fAddedColumns.Add(new TBoldAddColumn(this, ColumnDesc));
    }
    /// <summary>
    /// The key lookup is case-sensitive. A second call with the same pair keeps the first
    /// operation.
    /// </summary>
    public void DropIndex(String IndexName, String TableName) {
      if (fDroppedIndices[TableName + "." + IndexName] == null) {
        fDroppedIndices[TableName + "." + IndexName] = new TBoldDropIndex(this, IndexName, TableName);
      };
    }
    /// <summary>
    /// Duplicates are detected case-insensitively through AnsiSameText on both table and column
    /// name.
    /// </summary>
    public void DropColumn(String TableName, String ColumnName) {
      int I = 0;
      while (I <= (fDroppedColumns.Count - 1)) {
        if (BoldUtils.AnsiSameText(get_DroppedColumns(I).TableName, TableName) && BoldUtils.AnsiSameText(get_DroppedColumns(I).ColumnName, ColumnName)) return;
        I++;
      }
      fDroppedColumns.Add(new TBoldDropColumn(this, TableName, ColumnName));
    }
    /// <summary>
    /// No duplicate check here: dropping the same table twice queues two operations.
    /// </summary>
    public void DropTable(String TableName) {
      fDroppedTables.Add(new TBoldDropTable(this, TableName));
    }
    public void CopyInstances(String ExpressionName, AliasDefinition SourceAlias, AliasDefinition TargetAlias, ClassDefinition TargetClassDef) {
      fCopiedInstances.Add(new TBoldCopyInstances(this, ExpressionName, SourceAlias, TargetAlias, TargetClassDef));
    }
    public void DeleteInstances(ClassDefinition ClassDef, AliasDefinition Alias) {
      fDeletedInstances.Add(new TBoldDeleteInstances(this, ClassDef, Alias));
    }
    /// <summary>
    /// Nothing is queued when source and target name the same table.column, ignoring case. For
    /// example, "Person.Name" and "PERSON.name" add no operation.
    /// </summary>
    public void MoveData(AliasDefinition SourceAlias, AliasDefinition TargetAlias, String SourceColumn, String TargetColumn, ClassDefinition TargetClassDef) {
      if (String.Compare(TargetAlias.Table.Name + "." + TargetColumn, SourceAlias.Table.Name + "." + SourceColumn, true, System.Globalization.CultureInfo.InvariantCulture) != 0) {
        fMovedData.Add(new TBoldMoveData(this, SourceAlias, TargetAlias, SourceColumn, TargetColumn, TargetClassDef));
      };
    }
    /// <summary>
    /// Only fScript is reset afterwards. fSQLDataBaseConfig stays assigned after the call returns.
    /// </summary>
    public void GenerateScript(StringCollection Script, SqlDatabaseConfig SQLDataBaseConfig) {
      fScript = Script;
      fSQLDataBaseConfig = SQLDataBaseConfig;
      try {
        Execute();
      }
      finally {
        fScript = null;
      }
    }
    public void UpdateDatabase(IDatabase DataBase, SqlDatabaseConfig SQLDataBaseConfig) {
      // The connection is checked before the database is stored, so a failed check leaves none set.
      if (!DataBase.Connected) {
        throw new ArgumentException(InterfacesStringRes.sConnectionNotOpen);
      };
      // fDataBase is cleared in the finally block even if Execute throws.
      fDataBase = DataBase;
      fSQLDataBaseConfig = SQLDataBaseConfig;
      try {
        Execute();
      }
      finally {
        fDataBase = null;
      }
    }
    /// <summary>
    /// Two passes. First, each move whose target class and target alias match a copy operation is
    /// chained onto that copy and removed from fMovedData. Second, moves that share target class,
    /// source alias and target alias are chained onto the earliest such move. The inner loops walk
    /// backward, so RemoveAt never shifts an index that has not been visited yet. For example, with
    /// moves [A, B, C] where C matches A: C is removed, A.AlsoMoveData becomes C, and the list
    /// becomes [A, B].
    /// </summary>
    public void OptimizeScript() {
      int I;
      int FirstElementToChecK;
      int J = 0;
      while (J <= (fCopiedInstances.Count - 1)) {
        FirstElementToChecK = fMovedData.Count - 1;
        while (FirstElementToChecK >= 0) {
          if (Object.Equals(get_MovedData(FirstElementToChecK).TargetClassDef, get_CopiedInstances(J).TargetClassDef) && Object.Equals(get_MovedData(FirstElementToChecK).TargetAlias, get_CopiedInstances(J).TargetAlias)) {
            // Prepends to a linked chain. The move takes over the copy's current chain head, then
            // becomes the new head.
            get_MovedData(FirstElementToChecK).AlsoMoveData = get_CopiedInstances(J).MoveData;
            get_CopiedInstances(J).MoveData = get_MovedData(FirstElementToChecK);
            fMovedData.RemoveAt(FirstElementToChecK);
          };
          FirstElementToChecK--;
        }
        J++;
      }
      J = 0;
      // The count is re-read on every pass because removals shrink the list.
      while (J < fMovedData.Count) {
        I = J + 1;
        FirstElementToChecK = fMovedData.Count - 1;
        while (FirstElementToChecK >= I) {
          if (Object.Equals(get_MovedData(FirstElementToChecK).TargetClassDef, get_MovedData(J).TargetClassDef) && Object.Equals(get_MovedData(FirstElementToChecK).SourceAlias, get_MovedData(J).SourceAlias) && Object.Equals(get_MovedData(FirstElementToChecK).TargetAlias, get_MovedData(J).TargetAlias)) {
            get_MovedData(FirstElementToChecK).AlsoMoveData = get_MovedData(J).AlsoMoveData;
            get_MovedData(J).AlsoMoveData = get_MovedData(FirstElementToChecK);
            fMovedData.RemoveAt(FirstElementToChecK);
          };
          FirstElementToChecK--;
        }
        J++;
      }
    }
    /// <summary>
    /// Queued statements run in the third phase, after data adjustments and before anything is
    /// dropped.
    /// </summary>
    public void AddSQLStatement(String sql) {
      fSQLStatements.Add(sql);
    }

    [Browsable(false)]
    public SqlDatabaseConfig SQLDataBaseConfig {
      get {
        SqlDatabaseConfig result = fSQLDataBaseConfig;
        return result;
      }
    }
    [Browsable(false)]
    public StringCollection InternalLog {
      get {
        StringCollection result = fInternalLog;
        return result;
      }
    }
    static TBoldDataBaseEvolutorScript() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldDbEvolutorScript).TypeHandle);
    }
}
}
