using System;
using System.Data;
using Elrevia.Eco.Persistence.Default;
using Elrevia.Eco.Persistence.Configuration;

namespace Elrevia.Eco.Persistence.Oracle
{
  /// <summary>
  /// Represents a boolean being false or true with the value 0 or 1.
  /// Useful because Oracle does not have a boolean type.
  /// </summary>
  public sealed class BooleanAsInteger: AbstractSingleColumnAttribute, ISingleColumnAttributemapping, INonBooleanBooleanMapping
  {
    /// <summary>
    /// Returns the column type as a constant
    /// </summary>
    /// <param name="length">Length of the employed type</param>
    /// <returns>Type for the column as a constant</returns>
    public string ColumnType(int length)
    {
      // The length argument is ignored; false is stored as 0 and true as 1.
      return "INTEGER";
    }
    /// <summary>
    /// Pass the modelled Value to its corresponding Db Value.
    /// </summary>
    /// <returns>
    /// The modeled value, or "0" when it is empty.
    /// </returns>
    /// <param name="modeledValue">Value as defined in the modeled value. </param>
    /// <param name="sqlDatabaseConfig">The SQL Configuration file.</param>
    public string DefaultDbValue(string modeledValue, SqlDatabaseConfig sqlDatabaseConfig)
    {
      // An empty modeled value defaults to false, stored as "0".
      if(modeledValue == null || modeledValue.Length == 0)
        return "0";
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
      parameter.DbType = DbType.Int32;
      if(value == null)
      {
        parameter.Value = DBNull.Value;
        return;
      }
      // Writing only 1 or 0 keeps the column in step with TrueString.
      if((bool)value)
        parameter.Value = 1;
      else
        parameter.Value = 0;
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
      EnsureType(columnValue, typeof(decimal));

      if(columnValue == DBNull.Value)
      {
        return null;
      }
      // Any non-zero value reads as true, not only 1.
      if((decimal)columnValue == 0)
      {
        return false;
      }
      else
      {
        return true;
      }
    }

    /// <summary>
    /// Returns the string to be used when a boolean is true
    /// </summary>
    public string TrueString
    {
      get 
      { 
        // The literal that means true in this column; it must match the 1 written by
        // ValueToParameter.
        return "1";
      }
    }
  }
}
