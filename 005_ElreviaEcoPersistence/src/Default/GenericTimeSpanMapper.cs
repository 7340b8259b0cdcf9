using System;
using System.Data;

namespace Elrevia.Eco.Persistence.Default
{
  /// <summary>
  /// Represents a TimeSpan, converted into a dateTime
  /// </summary>
  public abstract class GenericTimeSpanMapper : AbstractSingleColumnAttribute, ISingleColumnAttributemapping
  {
    /// <summary>
    /// Every TimeSpan is stored as an offset from this fixed instant, and ColumnToValue subtracts
    /// the same instant, so changing it would shift every stored value. Example: a span of 1 day
    /// and 2 hours is written as 2 January 2000, 02:00.
    /// </summary>
    private DateTime ZeroDateTime = new DateTime(2000, 1, 1, 0, 0, 0);

    /// <summary>
    /// Return the Column Type
    /// </summary>
    /// <returns>a string with the column type</returns>
    /// <param name="length"> a parameter that is not in use. </param>
    abstract public string ColumnType(int length);

    /// <summary>
    /// Pass the modelled Value to its corresponding Db Value.
    /// </summary>
    /// <returns>
    /// Will always return the model value.
    /// </returns>
    /// <param name="modeledValue">Value of the value to be modelled </param>
    /// <param name="sqlDatabaseConfig">An input SQL configuration file.</param>
    public string DefaultDbValue(string modeledValue, Configuration.SqlDatabaseConfig sqlDatabaseConfig)
    {
      // The configuration is not consulted; an empty modeled value stays empty.
      return modeledValue;
    }

    /// <summary>
    /// Convert a Time Span value to a parameter
    /// </summary>
    public void ValueToParameter(object value, IDataParameter parameter)
    {
      if (parameter == null)
        throw new ArgumentNullException("parameter");
      // EnsureType runs before the null check, so a null value passes through to DBNull while a
      // value of the wrong type is rejected.
      EnsureType(value, typeof(TimeSpan));
      parameter.DbType = DbType.DateTime;

      if (value == null)
      {
        parameter.Value = DBNull.Value;
        return;
      }
      // A negative span gives an instant before the year 2000, and the result must stay inside the
      // DateTime range.
      parameter.Value = ZeroDateTime  + (TimeSpan)value;
    }
    /// <summary>
    /// Convert a string to a TimeSpan value and then to a parameter
    /// </summary>
    public void StringToParameter(string value, IDataParameter parameter)
    {
      ValueToParameter(MappingUtils.ConvertStringToTimespan(value), parameter);
    }

    /// <summary>
    /// Convert column value to the corresponding object value
    /// <returns>A TimeSpan value or null if the argument is a DBNull</returns>
    /// </summary>
    public override object ColumnToValue(object columnValue)
    {
      // The type check comes before the DBNull test, so EnsureType is expected to let DBNull
      // through.
      EnsureType(columnValue, typeof(DateTime));
      if (DBNull.Value.Equals(columnValue))
        return null;
      
      DateTime lColumVal = (DateTime)columnValue;
      // Subtracting the same base instant restores the span written by ValueToParameter.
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
