using System;
using System.Data;
using Elrevia.Eco.Persistence.Default;
using Elrevia.Eco.Persistence.Connection;

namespace Elrevia.Eco.Persistence.NDataStore
{
  /// <summary>
  /// Single columns are represented as floats in the NDataStore. 
  /// </summary>
  public sealed class SingleAsFloat: AbstractNumericSingleColumnAttribute, ISingleColumnAttributemapping
  {
    /// <summary>
    /// Returns the column type as a constant
    /// </summary>
    /// <param name="length">Length of the employed type (ignored)</param>
    /// <returns>Type for the column as a constant</returns>
    public string ColumnType(int length)
    {
      return "FLOAT";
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
      EnsureType(value, typeof(float));
      // The parameter type is Double, yet the boxed float is assigned unchanged.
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
      // The string is parsed as a single, matching the float checked in ValueToParameter.
      ValueToParameter(MappingUtils.ConvertStringToSingle(value), parameter);
    }    

    /// <summary>
    /// Converts a database value to an object value.
    /// </summary>
    /// <param name="columnValue">the database value to convert</param>
    public override object ColumnToValue(object columnValue)
    {
      EnsureType(columnValue, typeof(double));
      if(DBNull.Value.Equals(columnValue))
        return null;
      // The column comes back as double and is narrowed to float, which may lose precision.
      return (float)(double)columnValue;
    }
  }
}
