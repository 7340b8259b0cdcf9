using System;
using System.Data;
using Elrevia.Eco.Persistence.Default;
using Elrevia.Eco.Persistence.Connection;

namespace Elrevia.Eco.Persistence.Oracle
{
  /// <summary>
  /// ShortInts are represented as Oracle numbers. These have no precision, so
  /// there is a maximum allowed value. They do not allow decimals.
  /// </summary>
  public sealed class Int16AsNumber: AbstractNumericSingleColumnAttribute, ISingleColumnAttributemapping
  {
    /// <summary>
    /// Returns the column type as a constant
    /// </summary>
    /// <param name="length">Length of the employed type (ignored)</param>
    /// <returns>Type for the column as a constant</returns>
    public string ColumnType(int length)
    {
      // Five digits with no scale cover the Int16 range of -32768 through 32767.
      return "NUMBER(5,0)";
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
      EnsureType(value, typeof(short));
      parameter.DbType = DbType.Int16;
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
      ValueToParameter(MappingUtils.ConvertStringToInt16(value), parameter);
    }

    /// <summary>
    /// Accepts several boxed numeric types because the reader may return any of them. Doubles and
    /// decimals are rounded, not truncated, so 2.6 becomes 3.
    /// </summary>
    private static short obj2Int16(object value)
    {
      if(value is Int16)
        return (Int16)value;
      // The casts are unchecked, so an int out of range wraps: 40000 becomes -25536.
      if(value is int)
        return (Int16)(int)value;
      if(value is double)
        return (Int16)Math.Round((double)value);
      if(value is decimal)
        return (Int16)Math.Round((decimal)value);
      throw new ArgumentException(PersistenceStringRes.sInt16AsNumber_CannotConvert(value.ToString()));
    }

    /// <summary>
    /// Converts a database value to an object value.
    /// </summary>
    /// <param name="columnValue">the database value to convert</param>
    public override object ColumnToValue(object columnValue)
    {
      // Unlike the other mappings, null is handled here without an EnsureType check on the column
      // value.
      if(columnValue == null || columnValue == DBNull.Value)
        return null;
      return obj2Int16(columnValue);
    }
    
  }
}
