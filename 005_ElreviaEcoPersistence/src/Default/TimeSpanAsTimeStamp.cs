using System;

namespace Elrevia.Eco.Persistence.Default
{
  /// <summary>
  /// Represents a TimeSpan, converted into a TIMESTAMP
  /// </summary>
  /// <remarks>
  /// This class is called <see cref="TimeSpanAsTimeStamp" /> instead of <see cref="TimeSpanAsDateTime" />,
  /// to avoid confusion with the <see cref="DateTimeAsDateTime" />-attribute mapping in the old Eco3.1
  /// Local SQL engine-support. Here DATETIME is used as type for values represented using the <see cref="TimeSpan" />
  /// structure, whereas the <see cref="DateTimeAsDateTime" />-mapping used DATETIME as type for 
  /// values represented using the <see cref="DateTime" /> structure.
  /// </remarks>
  public class TimeSpanAsTimeStamp : GenericTimeSpanMapper
  {
    /// <summary>
    /// Return the Column Type
    /// </summary>
    /// <returns>a string with value as "TIMESTAMP"</returns>
    /// <param name="length"> a parameter that is not in use. </param>
    public override string ColumnType(int length)
    {
      // The length argument is ignored; the column type is fixed.
      return "TIMESTAMP";
    }
  
  }

  /// <summary>
  /// Represents a TimeSpan, converted into a DATETIME
  /// </summary>
  public class TimeSpanAsDateTime : GenericTimeSpanMapper
  {
    /// <summary>
    /// Return the Column Type
    /// </summary>
    /// <returns>a string with value as "DATETIME"</returns>
    /// <param name="length"> a parameter that is not in use. </param>
    public override string ColumnType(int length)
    {
      // Same storage as the TIMESTAMP variant; only the declared column type differs.
      return "DATETIME";
    }
  }
}
