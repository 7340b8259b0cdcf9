using System;
using System.Data;
using System.Globalization;
using Elrevia.Eco.Persistence.Default;
using Elrevia.Eco.Persistence.Connection;

namespace Elrevia.Eco.Persistence.Oracle
{
  /// <summary>
  /// Decimals are represented as Oracle decimals, with a precision as specified in length.
  /// Oracle cannot handle decimals with a precision above 38.
  /// </summary>
  public sealed class DecimalAsDecimal: AbstractNumericSingleColumnAttribute, ISingleColumnAttributemapping
  {
    /// <summary>
    /// Returns the column type as a constant
    /// </summary>
    /// <param name="length">Length of the employed type</param>
    /// <returns>Type for the column as a constant</returns>
    public string ColumnType(int length)
    {
      // Precision is capped at 38 and scale is fixed at 2. Example: length 50 gives
      // "DECIMAL(38,2)" and length 10 gives "DECIMAL(10,2)".
      return string.Format(CultureInfo.InvariantCulture, "DECIMAL({0:d},2)", Math.Min(length, 38));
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
      EnsureType(value, typeof(decimal));
      parameter.DbType = DbType.Decimal;
      if(value == null)
      {
        parameter.Value = DBNull.Value;
        return;
      }
      // The decimal is passed as is; digits beyond the declared scale are left to the database.
      parameter.Value = value;
    }
    /// <summary>
    /// Converts a string to the database type in IDataParameter context.
    /// </summary>
    /// <param name="value">Value to be converted</param>
    /// <param name="parameter">The result parameter</param>
    public void StringToParameter(string value, IDataParameter parameter)
    {
      ValueToParameter(MappingUtils.ConvertStringToDecimal(value), parameter);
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
      return columnValue;
    }
  }
}
