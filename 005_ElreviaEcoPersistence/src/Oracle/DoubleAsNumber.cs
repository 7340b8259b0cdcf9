using System;
using System.Data;
using Elrevia.Eco.Persistence.Default;
using Elrevia.Eco.Persistence.Connection;

namespace Elrevia.Eco.Persistence.Oracle
{
  /// <summary>
  /// Doubles are represented as Oracle numbers. These have no precision, so
  /// the value is inserted as is.
  /// </summary>
  public sealed class DoubleAsNumber: AbstractNumericSingleColumnAttribute, ISingleColumnAttributemapping
  {
    /// <summary>
    /// Returns the column type as a constant
    /// </summary>
    /// <param name="length">Length of the employed type (ignored)</param>
    /// <returns>Type for the column as a constant</returns>
    public string ColumnType(int length)
    {
      // NUMBER with no precision or scale, so doubles are stored without a declared limit.
      return "NUMBER";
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
      // Only doubles are accepted; null is turned into DBNull below.
      EnsureType(value, typeof(double));
      parameter.DbType = DbType.Double;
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
      ValueToParameter(MappingUtils.ConvertStringToDouble(value), parameter);
    }    

    /// <summary>
    /// Converts a database value to an object value.
    /// </summary>
    /// <param name="columnValue">the database value to convert</param>
    public override object ColumnToValue(object columnValue)
    {
      // The column comes back as decimal and is widened to double, which can lose digits beyond
      // double precision.
      EnsureType(columnValue, typeof(decimal));
      if(DBNull.Value.Equals(columnValue))
        return null;
      // A decimal value beyond double precision is rounded to the nearest double.
      return (double)(decimal)columnValue;
    }
  }
}
