using System;
using System.Data;
using System.Globalization;
using Elrevia.Eco.Persistence.Default;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Persistence.Connection;

namespace Elrevia.Eco.Persistence.Oracle
{
  /// <summary>
  /// Represents a string as a variable length character string column.
  /// VARCHAR2 is the Oracle database specific variant of varchar - in Oracle both
  /// VARCHAR and VARCHAR2 are allowed types. Oracle reconmends VARCHAR2 for
  /// database portability.
  /// </summary>
  public sealed class StringAsVarChar2: AbstractStringSingleColumnAttribute, ISingleColumnAttributemapping
  {
    /// <summary>
    /// Returns the column type as a constant
    /// </summary>
    /// <param name="length">Length of the employed type</param>
    /// <returns>Type for the column as a constant</returns>
    public string ColumnType(int length)
    {
      // Invariant culture keeps the length digits free of culture-specific formatting. Example:
      // length 255 gives "VARCHAR2(255)".
      return string.Format(CultureInfo.InvariantCulture, "VARCHAR2({0:d})", length);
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
      // Only strings are accepted; null is turned into DBNull below.
      EnsureType(value, typeof(string));
      parameter.DbType = DbType.String;
      if(value == null)
      {
        parameter.Value = DBNull.Value;
        return;
      }
      // The string is passed on unchanged, with no trimming and no length check against the
      // declared column length.
      parameter.Value = value;
    }
    /// <summary>
    /// Converts a string to the database type in IDataParameter context.
    /// </summary>
    /// <param name="value">Value to be converted</param>
    /// <param name="parameter">The result parameter</param>
    public void StringToParameter(string value, IDataParameter parameter)
    {
      ValueToParameter(value, parameter);
    }    

    /// <summary>
    /// Converts a database value to an object value.
    /// </summary>
    /// <param name="columnValue">the database value to convert</param>
    public override object ColumnToValue(object columnValue)
    {
      // A non-null column value must already be a string, so ColumnToValue hands back the same
      // object.
      EnsureType(columnValue, typeof(string));
      if(DBNull.Value.Equals(columnValue))
        return null;
      return columnValue;
    }
  }
}
