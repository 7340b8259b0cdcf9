using System;
using System.Data;
using System.Globalization;
using Elrevia.Eco.Persistence.Default;
using Elrevia.Eco.Persistence.Configuration;

namespace Elrevia.Eco.Persistence.Sybase
{
  /// <summary>
  /// Represents a boolean being false or true with the value 0 or 1 in the database.
  /// Useful because SQL-2 does not have a boolean type.
  /// </summary>
  public sealed class BooleanAsBit: AbstractSingleColumnAttribute, ISingleColumnAttributemapping
  {
    /// <summary>
    /// Returns the column type as a constant
    /// </summary>
    /// <param name="length">Length of the employed type (ignored)</param>
    /// <returns>Type for the column as a constant</returns>
    public string ColumnType(int length)
    {
      return "BIT";
    }
    /// <summary>
    /// Pass the modelled Value to its corresponding Db Value.
    /// </summary>
    /// <returns>
    /// The modeled value with true or false given as "1" or "0", or "0" when it is empty.
    /// </returns>
    /// <param name="modeledValue">Value as defined in the modeled value. </param>
    /// <param name="sqlDatabaseConfig">The SQL Configuration file.</param>
    public string DefaultDbValue(string modeledValue, SqlDatabaseConfig sqlDatabaseConfig)
    {
      // An empty modeled value defaults to false, stored as "0".
      if(modeledValue == null || modeledValue.Length == 0)
        return ((int)0).ToString(CultureInfo.InvariantCulture);
      if(string.Equals(modeledValue.Trim(), "true", StringComparison.OrdinalIgnoreCase))
        return ((int)1).ToString(CultureInfo.InvariantCulture);
      if(string.Equals(modeledValue.Trim(), "false", StringComparison.OrdinalIgnoreCase))
        return ((int)0).ToString(CultureInfo.InvariantCulture);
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
      EnsureType(value, typeof(Boolean));
      // The bool is passed directly; the provider maps it to the BIT column.
      parameter.DbType = DbType.Boolean;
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
      ValueToParameter(MappingUtils.ConvertStringToBoolean(value), parameter);
    }    

    /// <summary>
    /// Converts a database value to an object value.
    /// </summary>
    /// <param name="columnValue">the database value to convert</param>
    public override object ColumnToValue(object columnValue)
    {
      EnsureType(columnValue, typeof(bool));
      if(columnValue == DBNull.Value)
        return null;
      // The value is returned as read.
      return (bool)columnValue;
    }
  }
}
