using System;
using System.Data;
using Elrevia.Eco.Persistence.Default;
using Elrevia.Eco.Persistence.Connection;

namespace Elrevia.Eco.Persistence.Oracle
{
  /// <summary>
  /// LongInts are represented as Oracle NUMERIC(18,0).
  /// </summary>
  /// <remarks>
  /// The Oracle supports both the NUMERIC(18,0) and DECIMAL/DEC/INTEGER(38,0),
  /// we do however choose to use NUMERIC(18,0) because it's the same size as a BigInt -
  /// a number larger than the maximum of the long value (which is BigInt in SQL).
  /// </remarks>
  [Serializable]
  public sealed class Int64AsLongInteger: AbstractNumericSingleColumnAttribute, ISingleColumnAttributemapping
  {
    /// <summary>
    /// Returns the column type as a constant
    /// </summary>
    /// <param name="length">Length of the employed type</param>
    /// <returns>Type for the column as a constant</returns>
    public string ColumnType(int length)
    {
      // Eighteen digits hold most long values, but not the largest 19-digit ones.
      return "NUMERIC(18,0)";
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
      // The parameter is typed Decimal, although the boxed value stays a long.
      parameter.DbType = DbType.Decimal;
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
      EnsureType(columnValue, typeof(decimal));
      if(DBNull.Value.Equals(columnValue))
        return null;
      // A stored value beyond the long range makes the cast throw OverflowException.
      return (long)(decimal)columnValue;
    }
  }
}
