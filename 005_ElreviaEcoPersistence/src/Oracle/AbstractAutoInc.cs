using System;
using System.Data;
using System.Globalization;
using Elrevia.Eco.Persistence.Default;
using Elrevia.Eco.Persistence.Connection;

namespace Elrevia.Eco.Persistence.Oracle
{
  /// <summary>
  /// AbstractAutoInc is a common base class for all column mappings updating columns
  /// with auto incrementing values and/or creating the same.
  /// </summary>
  public abstract class AbstractAutoInc: AbstractNumericSingleColumnAttribute
  {
    #region Handled through IAutoIncAttributemapping

    /// <summary>
    /// Do not call this method explicitly. It is automatically handled by the
    /// class mapping, and an exception is thrown in case this method is called.
    /// </summary>
    public void ValueToParameter(object value, IDataParameter parameter)
    {
      // Values of auto-increment columns are filled in by the database trigger, never by
      // parameter.
      throw new NotSupportedException(PersistenceStringRes.sDoNotCallInt32AsAutoIncValueToParameter);
    }

    /// <summary>
    /// Do not call this method explicitly. It is automatically handled by the
    /// class mapping, and an exception is thrown in case this method is called.
    /// </summary>
    /// <param name="value">Value to be converted</param>
    /// <param name="parameter">The result parameter</param>
    public void StringToParameter(string value, IDataParameter parameter)
    {
      throw new NotSupportedException(PersistenceStringRes.sDoNotCallInt32AsAutoIncStringToParameter);
    }

    /// <summary>
    /// Creates the necessary objects in the database for enabling this column to
    /// create INSERT statements with empty values in this column.
    /// </summary>
    /// <param name="tableName">The table containing the modified column</param>
    /// <param name="columnName">The column name, used in the sequence name</param>
    /// <param name="database">Database to modify</param>
    public void MakeColumnAutoInc(
      string tableName, 
      string columnName, 
      IDatabase database)
    {
      if(database == null)
        throw new ArgumentNullException("database");

      // Sequences and triggers are stored in the same namespace; one sequence and one
      // trigger are created per table.
      string lSequenceName = tableName + '_' + columnName;
      // The name is upper-cased with the invariant culture so the result does not depend on the
      // current culture.
      lSequenceName = lSequenceName.ToUpper(CultureInfo.InvariantCulture);

      string lDropSequence = String.Format(CultureInfo.InvariantCulture,
        "DROP SEQUENCE {0}"
        , lSequenceName);

      // The trigger name comes from the table alone, so a table gets only one such trigger.
      string lDropTrigger = String.Format(CultureInfo.InvariantCulture,
        "DROP TRIGGER {0}_BI"
        , tableName);

      string lCreateSequenceSql = String.Format(CultureInfo.InvariantCulture, 
        "CREATE SEQUENCE {0} INCREMENT BY 1 START WITH 1 ORDER"
        , lSequenceName);

      // The trigger writes the next sequence value to the column given by columnName.
      string lCreateTriggerSql = String.Format(CultureInfo.InvariantCulture,
        "CREATE OR REPLACE TRIGGER {0}_BI BEFORE INSERT " +
        "\tON {0} " +
        "\tFOR EACH ROW begin " +
        "\tselect {1}.nextval into :new.{2} from dual;end"
        , tableName, lSequenceName, columnName);

      IExecQuery lIX = database.GetExecQuery();
      try
      {
        // The drops may fail when the objects do not yet exist, so their errors are ignored. The
        // creates are not, so a failure there propagates.
        SafeExecuteSql(lIX, lDropSequence);
        SafeExecuteSql(lIX, lDropTrigger);
        ExecuteSql(lIX, lCreateSequenceSql);
        ExecuteSql(lIX, lCreateTriggerSql);
      }
      finally
      {
        // The query is released even when a create statement throws.
        database.ReleaseExecQuery(lIX);
      }
    }
    private static void ExecuteSql(IExecQuery q, string sql)
    {
      q.AssignSqlText(sql);
      q.ExecSql();
    }
    /// <summary>
    /// Swallows every exception, so it is used only for the preliminary drops.
    /// </summary>
    private static void SafeExecuteSql(IExecQuery q, string sql)
    {
      try
      {
        ExecuteSql(q, sql);
      }
      catch {}
    }
    #endregion
  }
}
