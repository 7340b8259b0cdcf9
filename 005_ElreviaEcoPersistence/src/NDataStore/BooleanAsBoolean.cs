using System;
using System.Data;
using Elrevia.Eco.Persistence.Default;

namespace Elrevia.Eco.Persistence.NDataStore
{
  /// <summary>
  /// Represents a boolean as null, false or true with the value null, false or true.
  /// </summary>
  public sealed class BooleanAsBoolean: AbstractSingleColumnAttribute, ISingleColumnAttributemapping
  {
    /// <summary>
    /// Returns the column type as a constant
    /// </summary>
    /// <param name="length">Length of the employed type (ignored)</param>
    /// <returns>Type for the column as a constant</returns>
    public string ColumnType(int length)
    {
      return "BOOLEAN";
    }
    /// <summary>
    /// Pass the modelled Value to its corresponding Db Value.
    /// </summary>
    /// <returns>
    /// The modeled value, or "null" when it is empty.
    /// </returns>
    /// <param name="modeledValue">Value as defined in the modeled value. </param>
    /// <param name="sqlDatabaseConfig">The SQL Configuration file.</param>
    public string DefaultDbValue(string modeledValue, Configuration.SqlDatabaseConfig sqlDatabaseConfig)
    {
      // An empty modeled value defaults to null, not to false, unlike the integer and BIT boolean
      // mappings.
      if(modeledValue == null || modeledValue.Length == 0)
        return "null";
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
      parameter.DbType = DbType.Boolean;
      if(value == null)
      {
        parameter.Value = DBNull.Value;
        return;
      }
      // Assigns a fresh bool rather than the boxed input.
      if((bool)value)
        parameter.Value = true;
      else
        parameter.Value = false;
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
      // The value is read back unchanged apart from the null check.
      if(!(bool)columnValue)
        return false;
      else
        return true;
    }
  }
}
