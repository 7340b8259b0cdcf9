using System;
using System.Data;
using Elrevia.Eco.Persistence.Default;
using Elrevia.Eco.Persistence.Connection;

namespace Elrevia.Eco.Persistence.NDataStore
{
  /// <summary>
  /// Int64 values are represented as BigInt in the NDataStore (which is a 64 bit integer).
  /// </summary>
  public sealed class Int64AsBigInt: AbstractNumericSingleColumnAttribute, ISingleColumnAttributemapping
  {
    /// <summary>
    /// Returns the column type as a constant
    /// </summary>
    /// <param name="length">Length of the employed type (ignored)</param>
    /// <returns>Type for the column as a constant</returns>
    public string ColumnType(int length)
    {
      return "BIGINT";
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
      EnsureType(value, typeof(long));
      // Int64 maps to BIGINT without conversion in either direction.
      parameter.DbType = DbType.Int64;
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
      ValueToParameter(MappingUtils.ConvertStringToInt64(value), parameter);
    }

    /// <summary>
    /// Converts a database value to an object value.
    /// </summary>
    /// <param name="columnValue">the database value to convert</param>
    public override object ColumnToValue(object columnValue)
    {
      // The value is read back as long and returned unchanged.
      EnsureType(columnValue, typeof(long));
      if(DBNull.Value.Equals(columnValue))
        return null;
      return columnValue;
    }
  }
}
