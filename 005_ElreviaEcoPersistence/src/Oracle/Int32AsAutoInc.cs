using System;
using Elrevia.Eco.Persistence.Default;
using Elrevia.Eco.Persistence.Connection;

namespace Elrevia.Eco.Persistence.Oracle
{
  /// <summary>
  /// Represents a signed 32 bit integer ranging from -2,147,483,648 through 2,147,483,647.
  /// This specialized version automatically retrieves the next available integer from a 
  /// table - it's usefull for defining identity columns that should automatically be filled
  /// on insert, thus relieving the developer of the burden to take care of identity values.
  /// 
  /// This class encapsulates <c>IAutoIncAttributemapping</c> which defines the 
  /// <c>MakeColumnAutoInc</c> method called by the Persistence Installer, whereas 
  /// the semantics of the operation itself is defined in <c>AbstractAutoInc</c> which
  /// this class inherits from.
  /// </summary>
  public sealed class Int32AsAutoInc: AbstractAutoInc, IAutoIncAttributemapping
  {
    /// <summary>
    /// Returns the column type as a constant
    /// </summary>
    /// <param name="length">Length of the employed type (ignored)</param>
    /// <returns>Type for the column as a constant</returns>
    public string ColumnType(int length)
    {
      // The length argument is ignored.
      return "INTEGER";
    }

    /// <summary>
    /// Converts a database value to an object value.
    /// </summary>
    /// <param name="columnValue">the database value to convert</param>
    public override object ColumnToValue(object columnValue)
    {
      // Values are read back as decimal, like the other Oracle numeric mappings, and returned as int.
      EnsureType(columnValue, typeof(decimal));
      if(DBNull.Value.Equals(columnValue))
        return null;
      return Convert.ToInt32(columnValue);
    }
  }
}
