using System;
using System.Data;
using Elrevia.Eco.Persistence.Default;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.Configuration;

namespace Elrevia.Eco.Persistence.Oracle
{
  /// <summary>
  /// Represents a TimeSpan, using an Oracle NUMERIC(18,0).
  /// </summary>
  /// <remarks>
  /// The Oracle supports both the number/numeric(18,0) and decimal/dec/integer(38,0),
  /// we do however choose to use number/numeric(18,0) because it's the same size as a BigInt -
  /// a number larger than the maximum of the long value (which is BigInt in SQL).
  /// </remarks>
  [Serializable]
  public sealed class TimeSpanAsLongInteger: AbstractSingleColumnAttribute, ISingleColumnAttributemapping
  {
    /// <summary>
    /// Returns the column type as a constant
    /// </summary>
    /// <param name="length">Length of the employed type</param>
    /// <returns>Type for the column as a constant</returns>
    public string ColumnType(int length)
    {
      // Eighteen digits hold tick counts of TimeSpans up to about 31,700 years.
      return "NUMERIC(18,0)";
    }
    /// <summary>
    /// Pass the modelled Value to its corresponding Db Value.
    /// </summary>
    /// <returns>
    /// Always returns the modeled value.
    /// </returns>
    /// <param name="modeledValue">Value as defined in the modeled value. </param>
    /// <param name="sqlDatabaseConfig">The SQL Configuration file.</param>
    public string DefaultDbValue(string modeledValue, SqlDatabaseConfig sqlDatabaseConfig)
    {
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
      EnsureType(value, typeof(TimeSpan));
      // The parameter type is Double although the value assigned is a long tick count.
      parameter.DbType = DbType.Double;
      if(value == null)
      {
        parameter.Value = DBNull.Value;
        return;
      }
      // Stored as ticks of 100 ns each. Example: 1 second is stored as 10,000,000.
      long lValue = ((TimeSpan)value).Ticks;
      parameter.Value = lValue;
    }
    /// <summary>
    /// Converts a string into a TimeSpan value in an IDataParameter context.
    /// </summary>
    /// <param name="value">Value to be converted</param>
    /// <param name="parameter">The result parameter</param>
    public void StringToParameter(string value, IDataParameter parameter)
    {
      ValueToParameter(MappingUtils.ConvertStringToTimespan(value), parameter);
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
      // The decimal read back is cast to long ticks; a value outside the long range makes the cast
      // throw.
      long l = (long)(decimal)columnValue;
      // Each tick is 100 ns, so 10,000,000 comes back as exactly 1 second.
      TimeSpan retVal = new TimeSpan(l);
      return retVal;
    }
    /// <summary>
    /// Checks whether a value is the same as a column value.
    /// </summary>
    public override bool IsEqual(object value, object columnValue)
    {
      return MappingUtils.TimeSpanIsEqual(value, ColumnToValue(columnValue));
    }
  }
}
