using System;
using System.Data;
using Elrevia.Eco.Persistence.Default;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.Configuration;

namespace Elrevia.Eco.Persistence.Oracle
{
  /// <summary>
  /// Returns a DateTime, using the Oracle7 DATE type, representing both a date and a time.
  /// </summary>
  public sealed class DateTimeAsDate: AbstractSingleColumnAttribute, ISingleColumnAttributemapping
  {
    /// <summary>
    /// Returns the column type as a constant
    /// </summary>
    /// <param name="length">Length of the employed type</param>
    /// <returns>Type for the column as a constant</returns>
    public string ColumnType(int length)
    {
      // The length argument is ignored. DATE holds both the date and the time of day.
      return "DATE";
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
      // Only an empty modeled value is replaced, and only when the configuration gives a
      // DateTimeFormat; otherwise the empty value is returned as it is.
      if(modeledValue == null || modeledValue.Length == 0)
      {
        // The configured DefaultDateTime is formatted with the configured pattern, so the text
        // must be something the database accepts as a literal.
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
      parameter.DbType = DbType.DateTime;
      if(value == null)
      {
        parameter.Value = DBNull.Value;
        return;
      }
      // The DateTime is passed as is, with no conversion of time zone or precision.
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
      // Values are read back unchanged as DateTime.
      EnsureType(columnValue, typeof(DateTime));
      if(DBNull.Value.Equals(columnValue))
        return null;
      return columnValue;
    }
    /// <summary>
    /// Checks whether a value is the same as a column value.
    /// </summary>
    public override bool IsEqual(object value, object columnValue)
    {
      // Equality goes through MappingUtils.DateTimeIsEqual instead of a plain Equals on the boxed
      // values.
      return MappingUtils.DateTimeIsEqual(value, ColumnToValue(columnValue));
    }
  }
}
