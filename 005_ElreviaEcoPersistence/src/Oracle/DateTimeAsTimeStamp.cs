using System;
using System.Data;
using Elrevia.Eco.Persistence.Default;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.Configuration;

namespace Elrevia.Eco.Persistence.Oracle
{
  /// <summary>
  /// Returns a DateTime, using the Oracle8 TIMESTAMP type, representing both a date and a time.
  /// A timestamp is normally more precise than the Oracle7 DATE type and we have experienced
  /// various kinds of round off errors in connection with comparison operations using the DATE type.
  /// </summary>
  public sealed class DateTimeAsTimeStamp: AbstractSingleColumnAttribute, ISingleColumnAttributemapping
  {
    /// <summary>
    /// Returns the column type as a constant
    /// </summary>
    /// <param name="length">Length of the employed type</param>
    /// <returns>Type for the column as a constant</returns>
    public string ColumnType(int length)
    {
      // The length argument is ignored. TIMESTAMP keeps fractional seconds.
      return "TIMESTAMP";
    }

    /// <summary>
    /// Pass the modelled Value to its corresponding Db Value.
    /// </summary>
    /// <returns>
    /// Gets the Default db value specified in the SQL Configuration File.        
    /// </returns>
    /// <param name="modeledValue">Value as defined in the modeled value. </param>
    /// <param name="sqlDatabaseConfig">The SQL Configuration file.</param>
    public string DefaultDbValue(string modeledValue, SqlDatabaseConfig sqlDatabaseConfig)
    {
      if(sqlDatabaseConfig == null)
        throw new ArgumentNullException("sqlDatabaseConfig");
      // Only an empty modeled value gets the configured default, and only when a DateTimeFormat is
      // set; anything else is returned untouched.
      if(modeledValue == null || modeledValue.Length == 0)
      {
        // With an empty DateTimeFormat the empty modeled value falls through and is returned as it
        // is.
        if(sqlDatabaseConfig.DateTimeFormat.Length > 0)
          return sqlDatabaseConfig.DefaultDateTime.ToString(sqlDatabaseConfig.DateTimeFormat);
      }
      return modeledValue;
    }

    /// <summary>
    /// Converts the value to the database type in IDataParameter context.
    /// </summary>
    /// <param name="value">Value to be converted</param>
    /// <param name="parameter">The result parameter</param>
    public void ValueToParameter(object value, IDataParameter parameter)
    {
      if(parameter == null)
        throw new ArgumentNullException("parameter");
      EnsureType(value, typeof(DateTime));
      // The same DbType is used as for the DATE mapping; only the declared column type differs.
      parameter.DbType = DbType.DateTime;
      if(value == null)
      {
        parameter.Value = DBNull.Value;
        return;
      }
      parameter.Value = value;
    }
    /// <summary>
    /// Converts a string to the database type in IDataParameter context.
    /// </summary>
    /// <param name="value">Value to be converted</param>
    /// <param name="parameter">The result parameter</param>
    public void StringToParameter(string value, IDataParameter parameter)
    {
      ValueToParameter(MappingUtils.ConvertStringToDateTime(value), parameter);
    }

    /// <summary>
    /// Converts a database value to an object value.
    /// </summary>
    /// <param name="columnValue">the database value to convert</param>
    public override object ColumnToValue(object columnValue)
    {
      EnsureType(columnValue, typeof(DateTime));
      if(DBNull.Value.Equals(columnValue))
        return null;
      // The stored instant is returned without conversion.
      return columnValue;
    }
    /// <summary>
    /// Checks whether a value is the same as a column value.
    /// </summary>
    public override bool IsEqual(object value, object columnValue)
    {
      // Comparison goes through MappingUtils.DateTimeIsEqual, as in the DATE mapping.
      return MappingUtils.DateTimeIsEqual(value, ColumnToValue(columnValue));
    }
  }
}
