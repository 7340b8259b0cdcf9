using System;
using System.Data;
using Elrevia.Eco.Persistence.Default;
using Elrevia.Eco.Persistence.Connection;

namespace Elrevia.Eco.Persistence.Oracle
{
  /// <summary>
  /// Integers are represented as Oracle numbers. These have no precision, so
  /// there is a maximum allowed value. They do not allow decimals.
  /// </summary>
  public sealed class Int32AsNumber: AbstractNumericSingleColumnAttribute, ISingleColumnAttributemapping
  {
    /// <summary>
    /// Returns the column type as a constant
    /// </summary>
    /// <param name="length">Length of the employed type (ignored)</param>
    /// <returns>Type for the column as a constant</returns>
    public string ColumnType(int length)
    {
      // Ten digits with no scale cover the whole Int32 range of at most 10 digits.
      return "NUMBER(10,0)";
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
      EnsureType(value, typeof(int));
      parameter.DbType = DbType.Int32;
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
      ValueToParameter(MappingUtils.ConvertStringToInt32(value), parameter);
    }

    /// <summary>
    /// Converts a database value to an object value.
    /// </summary>
    /// <param name="columnValue">the database value to convert</param>
    public override object ColumnToValue(object columnValue)
    {
      // Numeric columns arrive as decimal, so the value is narrowed to int. A stored value outside
      // the Int32 range makes the cast throw OverflowException.
      EnsureType(columnValue, typeof(decimal));
      if(DBNull.Value.Equals(columnValue))
        return null;
      // Any fractional part is dropped by the cast rather than rounded.
      return (int)(decimal)columnValue;
    }
  }
}
