using System;
using System.Data;
using Elrevia.Eco.Persistence.Default;
using Elrevia.Eco.Persistence.Connection;

namespace Elrevia.Eco.Persistence.Oracle
{
  /// <summary>
  /// Represents a byte being a number between 0 and 255 inclusive, using the Oracle SmallInt
  /// type. The SmallInt is based on a number type and therefore only allow decimal numbers.
  /// </summary>
  public sealed class ByteAsSmallInt: AbstractNumericSingleColumnAttribute, ISingleColumnAttributemapping
  {
    /// <summary>
    /// Returns the column type as a constant
    /// </summary>
    /// <param name="length">Length of the employed type (ignored)</param>
    /// <returns>Type for the column as a constant</returns>
    public string ColumnType(int length)
    {
      // The length argument is ignored; SMALLINT covers the byte range of 0 through 255.
      return "SMALLINT";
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
      EnsureType(value, typeof(byte));
      parameter.DbType = DbType.Int16;
      if(value == null)
      {
        parameter.Value = DBNull.Value;
        return;
      }
      // The byte is widened to short to match the Int16 DbType set above.
      parameter.Value = (short)(byte)value;
    }
    /// <summary>
    /// Converts a string to the database type in IDataParameter context.
    /// </summary>
    /// <param name="value">Value to be converted</param>
    /// <param name="parameter">The result parameter</param>
    public void StringToParameter(string value, IDataParameter parameter)
    {
      ValueToParameter(MappingUtils.ConvertStringToByte(value), parameter);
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
      // The cast from decimal throws OverflowException for values outside 0 through 255.
      return (Byte)(decimal)columnValue;
    }
  }
}
