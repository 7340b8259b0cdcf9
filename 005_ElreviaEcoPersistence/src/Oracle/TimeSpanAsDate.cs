using System;
using System.Data;
using Elrevia.Eco.Persistence.Default;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.Configuration;

namespace Elrevia.Eco.Persistence.Oracle
{
  /// <summary>
  /// Represents a TimeSpan, using the Oracle7 DATE Type. Note, that the DATE
  /// type is supported by Oracle in the Standard Edition but not in Personal
  /// Oracle. Use TimeSpanAsTimeStamp to avoid this problem.
  /// </summary>
  public sealed class TimeSpanAsDate: AbstractSingleColumnAttribute, ISingleColumnAttributemapping
  {
    /// <summary>
    /// Spans are stored as this base instant plus the span, and reading subtracts the same value,
    /// so it must not change once data exists.
    /// </summary>
    private DateTime ZeroDateTime = new DateTime(2000, 1, 1, 0, 0, 0);

    /// <summary>
    /// Returns the column type as a constant
    /// </summary>
    /// <param name="length">Length of the employed type</param>
    /// <returns>Type for the column as a constant</returns>
    public string ColumnType(int length)
    {
      // The length argument is ignored. A DATE column holds the base instant plus the span.
      return "DATE";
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
      // The span is sent as a DateTime because the column holds base instant plus span.
      parameter.DbType = DbType.DateTime;
      if(value == null)
      {
        parameter.Value = DBNull.Value;
        return;
      }
      // Example: a span of 90 minutes is written as 1 January 2000, 01:30. A negative span gives
      // an instant before the base date.
      parameter.Value = ZeroDateTime  + (TimeSpan)value;
    }
    /// <summary>
    /// Converts a string into a DateTime value in an IDataParameter context.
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
      EnsureType(columnValue, typeof(DateTime));
      if(DBNull.Value.Equals(columnValue))
        return null;
      DateTime lColumVal = (DateTime)columnValue;
      // Subtracting the base instant turns the stored point in time back into a TimeSpan.
      return lColumVal - ZeroDateTime;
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
