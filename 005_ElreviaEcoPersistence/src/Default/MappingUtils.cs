using System;
using System.Globalization;

namespace Elrevia.Eco.Persistence.Default {

	/// <summary>
	/// Utility methods for converting values between .NET types and database
	/// types.
	/// </summary>
	public sealed class MappingUtils {

		/// <summary>
		/// Only static members are used, so the private constructor prevents instances from being
		/// created.
		/// </summary>
		private MappingUtils() {
		}

		/// <summary>
		/// Converts the specified string representation of a value to a Int64
		/// object.
		/// </summary>
		/// <param name="value">A string representation of a value.</param>
		/// <returns>The Int64 value represented by <paramref name="value"/>.
		/// If <paramref name="value"/> is null or an empty string, null is
		/// returned.</returns>
		public static object ConvertStringToInt64(string value) {
			// Null or empty text means no value, and the null returned here becomes DBNull in
			// ValueToParameter.
			if (value == null || value.Length == 0) {
				return null;
			} else {
			        // The invariant culture makes parsing independent of the thread culture. The
			        // Integer style allows leading and trailing white space and a leading sign,
			        // but no thousands separators. A number outside the Int64 range throws
			        // OverflowException.
			        return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Converts the specified string representation of a value to a Boolean
		/// object.
		/// </summary>
		/// <param name="value">A string representation of a value.</param>
		/// <returns>false if <paramref name="value"/> is "0" or the invariant
		/// string representation of false.  For any other value, true is
		/// returned.</returns>
		public static object ConvertStringToBoolean(string value) {
			// The comparison is exact and case sensitive. "0" and the invariant form of false,
			// which is "False", give false. Every other input gives true, including "false", "no",
			// the empty string and null.
			if (value == "0" || value == false.ToString(CultureInfo.InvariantCulture)) {
				return false;
			} else {
				return true;
			}
		}

		/// <summary>
		/// Converts the specified string representation of a value to an Int32
		/// object.
		/// </summary>
		/// <param name="value">A string representation of a value.</param>
		/// <returns>The Int32 value represented by <paramref name="value"/>.
		/// If <paramref name="value"/> is null or an empty string, null is
		/// returned.</returns>
		public static object ConvertStringToInt32(string value) {
			if (value == null || value.Length == 0) {
				return null;
			} else {
			    // This overload parses with the Integer style under the invariant culture. For
			    // example, " -42 " gives -42, and "2147483648" throws OverflowException.
			    return Int32.Parse(value, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Converts the specified string representation of a value to an Int16
		/// object.
		/// </summary>
		/// <param name="value">A string representation of a value.</param>
		/// <returns>The Int16 value represented by <paramref name="value"/>.
		/// If <paramref name="value"/> is null or an empty string, null is
		/// returned.</returns>
		public static object ConvertStringToInt16(string value) {
			if (value == null || value.Length == 0) {
				return null;
			} else {
			    // The Int16 range is -32768 to 32767; text outside that range throws
			    // OverflowException instead of wrapping.
			    return Int16.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Converts the specified string representation of a value to a Byte
		/// object.
		/// </summary>
		/// <param name="value">A string representation of a value.</param>
		/// <returns>The Byte value represented by <paramref name="value"/>. If
		/// <paramref name="value"/> is null or an empty string, null is
		/// returned.</returns>
		public static object ConvertStringToByte(string value) {
		  if (value == null || value.Length == 0) {
			  return null;
		  } else {
			  // Byte accepts only 0 to 255. For example, "-1" and "256" both throw
			  // OverflowException.
			  return Byte.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
		  }
		}

		/// <summary>
		/// Converts the specified string representation of a value to an
		/// SByte object.
		/// </summary>
		/// <param name="value">A string representation of a value.</param>
		/// <returns>The SByte value represented by <paramref name="value"/>.
		/// If <paramref name="value"/> is null or an empty string, null is
		/// returned.</returns>
		public static object ConvertStringToSByte(string value) {
		  if (value == null || value.Length == 0) {
			  return null;
		  } else {
			  // SByte accepts only -128 to 127. For example, "128" throws OverflowException.
			  return SByte.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
		  }
		}

		/// <summary>
		/// Converts the specified string representation of a value to a Char
		/// object.
		/// </summary>
		/// <param name="value">A string representation of a value.</param>
		/// <returns>The Char value represented by the first character of
		/// <paramref name="value"/>. If <paramref name="value"/> is null or an
		/// empty string, null is returned.</returns>
		public static object ConvertStringToChar(string value) {
			if (value == null || value.Length == 0) {
				return null;
			} else {
				// Only the first character is kept and the rest is ignored, so "abc" gives 'a'.
				return value[0];
			}
		}

		/// <summary>
		/// Converts the specified string representation of a value to a Double
		/// object.
		/// </summary>
		/// <param name="value">A string representation of a value.</param>
		/// <returns>The Double value represented by <paramref name="value"/>.
		/// If <paramref name="value"/> is null or an empty string, null is
		/// returned.</returns>
		public static object ConvertStringToDouble(string value) {
			if (value == null || value.Length == 0) {
				return null;
			} else {
		        // Under the invariant culture, "." is the decimal separator and "," is a thousands
		        // separator. So "1.5" gives 1.5 and "1,5" gives 15, whatever the thread culture
		        // is.
		        return Double.Parse(value, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Converts the specified string representation of a value to a Single
		/// object.
		/// </summary>
		/// <param name="value">A string representation of a value.</param>
		/// <returns>The Single value represented by <paramref name="value"/>.
		/// If <paramref name="value"/> is null or an empty string, null is
		/// returned.</returns>
		public static object ConvertStringToSingle(string value) {
			if (value == null || value.Length == 0) {
				return null;
			} else {
		        // The same invariant rules as for Double apply; digits beyond Single precision are
		        // rounded.
		        return Single.Parse(value, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Converts the specified string representation of a value to a
		/// Decimal object.
		/// </summary>
		/// <param name="value">A string representation of a value.</param>
		/// <returns>The Decimal value represented by <paramref name="value"/>.
		/// If <paramref name="value"/> is null or an empty string, null is
		/// returned.</returns>
		public static object ConvertStringToDecimal(string value) {
			if (value == null || value.Length == 0) {
				return null;
			} else {
		        // Decimal keeps the digits of the text exactly within its 28 to 29 significant
		        // digits. For example, "0.10" keeps its scale of two.
		        return Decimal.Parse(value, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Converts the specified string representation of a value to a
		/// DateTime object.
		/// </summary>
		/// <param name="value">A string representation of a value.</param>
		/// <returns>The DateTime value represented by <paramref name="value"/>.
		/// If <paramref name="value"/> is null or an empty string, null is
		/// returned.</returns>
		public static object ConvertStringToDateTime(string value) {
			if (value == null || value.Length == 0) {
				return null;
			} else {
		        // The text is read with invariant date rules, so month and day order does not
		        // depend on the thread culture.
		        return DateTime.Parse(value, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Converts the specified string representation of a value to a
		/// TimeSpan object.
		/// </summary>
		/// <param name="value">A string representation of a value.</param>
		/// <returns>The TimeSpan value represented by <paramref name="value"/>
		/// or null if <paramref name="value"/> is null or an empty string.
		/// </returns>
		public static object ConvertStringToTimespan(string value) {
			if (value == null || value.Length == 0) {
				return null;
			} else {
				// The expected form is [-][d.]hh:mm[:ss[.fffffff]]. For example, "1.02:03:04" is
				// one day, two hours, three minutes and four seconds.
				return TimeSpan.Parse(value);
			}
		}

		//
		// Comparisons
		//

		/// <summary>
		/// Determines if two character arrays are equal.
		/// </summary>
		/// <param name="value">The first character array to be compared.
		/// </param>
		/// <param name="columnValue">The second character array to be
		/// compared.</param>
		/// <returns>true if the two character arrays are equal.</returns>
		public static bool CharArraysAreEqual(object value, object columnValue) {
			// Two nulls are equal; a null and a non-null are not.
			if (value == null) {
				return columnValue == null;
			}
			if (columnValue == null) {
				return false;
			}
			// The "as" casts give null for a value that is not a char array.
			char[] charValue = value as char[];
			char[] charColumn = columnValue as char[];
			// Arrays of different length are unequal, and this check also keeps the loop below
			// inside the bounds of both arrays.
			if (charValue.Length != charColumn.Length) {
				return false;
			}
			for (int i = 0; i < charValue.Length; i += 1) {
				if (charValue[i] != charColumn[i]) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Determines if two byte arrays are equal.
		/// </summary>
		/// <param name="value">The first byte array to be compared.</param>
		/// <param name="columnValue">The second byte array to be compared.
		/// </param>
		/// <returns>true if the two byte arrays are equal.</returns>
		public static bool ByteArraysAreEqual(object value, object columnValue) {
			if (value == null) {
				return columnValue == null;
			}
			if (columnValue == null) {
				return false;
			}
			// The "as" casts give null for a value that is not a byte array.
			byte[] byteValue = value as byte[];
			byte[] byteColumn = columnValue as byte[];
			// Arrays of different length are unequal, and this check also keeps the loop below
			// inside the bounds of both arrays.
			if (byteValue.Length != byteColumn.Length) {
				return false;
			}
			for (int i = 0; i < byteValue.Length; i += 1) {
				// The comparison stops at the first byte that differs. Two empty arrays are equal.
				if (byteValue[i] != byteColumn[i]) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Determines if two DateTime objects are equal, approximately.
		/// </summary>
		/// <param name="value">The first DateTime to be compared.</param>
		/// <param name="columnValue">The second DateTime to be compared.</param>
		/// <returns>true when the DateTimes are less than 2 seconds apart.
		/// </returns>
		/// <remarks>
		/// This method uses 2 seconds as the significance factor for comparing
		/// DateTimes.  This is necessary in order to work around a SQLServer issue.
		/// SQLServer unfortunately rounds it's datetime to an accuracy factor of
		/// 3.33 milliseconds.  Using this method for comparison, rather than the
		/// default .NET DateTime.Equals, we can ensure that values are properly
		/// compared.
		/// </remarks>
		public static bool DateTimeIsEqual(object value, object columnValue) {
			if (value == null) {
				return columnValue == null;
			}
			if (columnValue == null) {
				return false;
			}

			// The difference is taken as column minus value and its sign is dropped below, so the
			// order of the two arguments does not change the result.
			TimeSpan diff = ((System.DateTime)columnValue).Subtract(((System.DateTime)value));

			// A negative span would always be under the two second limit, so the sign is removed
			// first. For example 10:00:01.997 against 10:00:00.000 gives 1.997 seconds and counts
			// as equal, while a gap of exactly 2.000 seconds does not, because the test below is
			// strictly less than.
			if (diff.Ticks < 0) {
				diff = diff.Negate();
			}

			// Compare w/a 2 second variance. If the two datetimes
			// come back > then 2 seconds apart, we consider them
			// to be not equal. This accommodates a known SQL Server
			// limitation where it rounds the millisecond parts of
			// a DateTime to 3.33.
			return(diff < new TimeSpan(0, 0, 2));
		}

		/// <summary>
		/// Determines if two TimeSpan objects are equal, approximately.
		/// </summary>
		/// <param name="value">The first TimeSpan to be compared.</param>
		/// <param name="columnValue">The second TimeSpan to be compared.
		/// </param>
		/// <returns>true when the TimeSpans are less than 2 seconds apart.
		/// </returns>
		/// <remarks>
		/// This method uses 2 seconds as the significance factor for comparing
		/// TimeSpans.  This is necessary in order to work around a SQLServer
		/// issue.  SQLServer unfortunately rounds it's datetime to an
		/// accuracy factor of 3.33 milliseconds.  Using this method for
		/// comparison, rather than the default .NET DateTime.Equals, we
		/// can ensure that values are properly compared.
		/// </remarks>
		public static bool TimeSpanIsEqual(object value, object columnValue) {
			if (value == null) {
				return columnValue == null;
			}
			if (columnValue == null) {
				return false;
			}

			TimeSpan diff = ((System.TimeSpan)columnValue).Subtract(
				((System.TimeSpan)value));

			// Same rule as for DateTime: the sign is removed so that, for example, spans of
			// 00:00:05 and 00:00:03.5 are 1.5 seconds apart and compare equal whichever comes
			// first, while 00:00:05 and 00:00:03 are exactly 2 seconds apart and do not.
			if (diff.Ticks < 0) {
				diff = diff.Negate();
			}

			// Compare w/a 2 second variance. If the two datetimes
			// come back > then 2 seconds apart, we consider them
			// to be not equal. This accommodates a known SQL Server
			// limitation where it rounds the millisecond parts of
			// a DateTime to 3.33.
			return(diff < new TimeSpan(0, 0, 2));
		}
	}

	/// <summary>
	/// Base class for mappings from a .NET value to a database representation.
	/// </summary>
	public abstract class AbstractSingleColumnAttribute {

		/// <summary>
		/// Converts  the value stored in the database for this mapping to a .NET
		/// value.
		/// </summary>
		/// <param name="columnValue">The value stored in the database for this
		/// mapping.</param>
		/// <returns>The .NET value corresponding to
		/// <paramref name="columnValue"/>.</returns>
		public abstract object ColumnToValue(object columnValue);


		/// <summary>
		/// Creates a string that represents the column name for the attribute.
		/// </summary>
		/// <param name="name">The string that should be used to build the column
		/// name.</param>
		/// <returns>The new column name.</returns>
		/// <remarks>Allows for attributes to abstract the name until actual
		/// generation time.  Generally an attribute will just return the name
		/// provided unchanged.</remarks>
		public string ColumnName(String name) {
			// The name is returned as given; subclasses shown here do not change it.
			return(name);
		}

		//
		// Value verification
		//

		/// <summary>
		/// Throws an exception reporting that <c>value</c> is not of type
		/// <c>t</c>.
		/// </summary>
		/// <param name="value">The value to check the type of.</param>
		/// <param name="t">The type to check against.</param>
		private void ThrowTypeError(object value, Type t) {
			// The message is built from the mapping class name, the expected type, and the value
			// with its runtime type, so the value must not be null when this is called.
			throw new InvalidFieldTypeException(
				string.Format(CultureInfo.CurrentCulture,
				PersistenceStringRes.sInvalidType(
				GetType().ToString(),
				t.ToString(),
				value.ToString(),
				value.GetType().ToString())));
		}

		/// <summary>
		/// Throws an exception if <c>value</c> is not of type <c>t</c>.
		/// </summary>
		/// <param name="value">The value whose type is checked.  DBNull is
		/// always accepted.</param>
		/// <param name="t">The type that the value must equal.</param>
		protected void EnsureType(object value, Type t) {
		  // Only an exact runtime type match passes; a subclass or a value that could be converted
		  // is still rejected. Null and DBNull are let through so that callers can map them to a
		  // database null afterwards.
		  if (value != System.DBNull.Value && value != null && value.GetType() != t) {
				ThrowTypeError(value, t);
			}
		}

		/// <summary>
		/// Throws an exception if <c>value</c>'s type cannot be converted to
		/// <c>t</c> using a <c>System.ComponentModel.TypeConverter</c>.
		/// </summary>
		/// <param name="value">The value whose type is checked.  DBNull is
		/// always accepted.</param>
		/// <param name="t">The type that the value must be convertible to.
		/// </param>
		/// <returns>The <c>TypeConverter</c> instance capable of converting
		/// <c>value</c> to type <c>t</c>.</returns>
		protected System.ComponentModel.TypeConverter EnsureConvertibleType(object value, Type t) {
		  // Null and DBNull have nothing to convert, so no converter is returned and no type error
		  // is raised for them.
		  if (value == System.DBNull.Value || value == null) {
			  return null;
		  }

		  System.ComponentModel.TypeConverter converter = null;
		  // The converter is chosen from the runtime type of the value, not from the target type.
		  // For example, a decimal read from a NUMERIC column uses the decimal converter to
		  // produce a uint.
		  converter = System.ComponentModel.TypeDescriptor.GetConverter(value);
		  if (!converter.CanConvertTo(t)) {
			  ThrowTypeError(value, t);
		  }
		  return converter;
		}
    
		/// <summary>
		/// Converts <c>value</c> to type <c>type</c> using a TypeConverter.</summary>
		/// <param name="value">The value to convert.</param>
		/// <param name="type">The type to convert <c>value</c> to.</param>
		/// <returns>An instance of <c>type</c> equivelent to <c>value</c>.</returns>
		protected object ConvertFromConverter(object value, Type type) {
			System.ComponentModel.TypeConverter tc = EnsureConvertibleType(value,
				type);
			// A null converter means the value was null or DBNull, because EnsureConvertibleType
			// would already have thrown for a value it cannot convert.
			if (tc != null) {
				return(tc.ConvertTo(value, type));
			}
			// ThrowTypeError always throws, so the return below exists only to satisfy the
			// compiler.
			ThrowTypeError(value, type);
			// Can't get here...
			return null;
		}

		/// <summary>
		/// Compares the specified value to the value of the given database
		/// column.
		/// </summary>
		/// <param name="value">The first value to be compared.</param>
		/// <param name="columnValue">The value stored in the database for
		/// the second value to be compared.</param>
		/// <returns>true if the two values are equal.</returns>
		public virtual bool IsEqual(object value, object columnValue) {

			// The column value is converted before the null checks, so a DBNull column compares
			// equal to a null value. Equals also compares runtime types, so a boxed int 1 and a
			// boxed long 1 are not equal.
			object colVal = this.ColumnToValue(columnValue);

			if (value == null) {
				return colVal == null;
			}

			if (colVal == null) {
				return false;
			}

			return value.Equals(colVal);
		}
	}

	/// <summary>
	/// Base class for mappings of numeric types whose default value is 0
	/// unless a modeled value is given.
	/// </summary>
	public abstract class AbstractNumericSingleColumnAttribute :
		AbstractSingleColumnAttribute {

		/// <summary>
		/// Converts a modeled default value to the format required for a
		/// database's DEFAULT statement.
		/// </summary>
		/// <param name="modeledValue">The string representation of a value from
		/// the UML model.</param>
		/// <param name="sqlDatabaseConfig">The database configuration to use.
		/// </param>
		/// <returns>The default value in a database-specific format.</returns>
		public virtual string DefaultDbValue(string modeledValue, Elrevia.Eco.Persistence.Configuration.SqlDatabaseConfig sqlDatabaseConfig) {
			if (modeledValue == null || modeledValue.Length == 0) {
				// An empty default becomes the literal 0. A modeled value is passed through as
				// written, so it must already be valid SQL.
				return "0";
			} else {
				return modeledValue;
			}
		}
	}

	/// <summary>
	/// Base class for mappings of .NET string values.
	/// </summary>
	public abstract class AbstractStringSingleColumnAttribute :
		AbstractSingleColumnAttribute {

		//
		// Default values
		//

		/// <summary>
		/// Converts a modeled default value to the format required for a
		/// database's DEFAULT statement.
		/// </summary>
		/// <param name="modeledValue">The string representation of a value from
		/// the UML model.</param>
		/// <param name="sqlDatabaseConfig">The database configuration to use.
		/// </param>
		/// <returns>The default value in a database-specific format.</returns>
		public string DefaultDbValue(string modeledValue,
			Elrevia.Eco.Persistence.Configuration.SqlDatabaseConfig sqlDatabaseConfig) {
			if (sqlDatabaseConfig == null) {
				throw new ArgumentNullException("sqlDatabaseConfig");
			}

			// Quoting and escaping are left to the database configuration, so the literal matches
			// that database's rules.
			return sqlDatabaseConfig.MakeStringLiteral(modeledValue);
		}
    }

	/// <summary>
	/// Handles marshalling of .NET Char objects to the CHAR(1) database type.
	/// </summary>
	public sealed class CharAsChar : AbstractStringSingleColumnAttribute,
		Elrevia.Eco.Persistence.ISingleColumnAttributemapping {

		/// <summary>
		/// Converts the value stored in the database for this mapping to a .NET
		/// value.
		/// </summary>
		/// <param name="columnValue">The value stored in the database for this
		/// mapping.</param>
		/// <returns>The .NET value corresponding to
		/// <paramref name="columnValue"/>.</returns>
		/// <remarks>
		/// Expects an object of type string.  Only the first character is
		/// used; an empty string is converted to a space.
		/// </remarks>
		public override object ColumnToValue(object columnValue) {
			EnsureType(columnValue, typeof(string));
			// Null and DBNull both mean no character.
			if (System.DBNull.Value.Equals(columnValue) || columnValue == null) {
				return null;
			} else {
			  // An empty stored string is read back as a single space, so a space written to the
			  // column survives a round trip.
			  if (((string)columnValue).Length == 0) {
				  // ODBC databases on Linux don't support blobbing out
				  // whitespace, so we use null terminators instead.  These
				  // need to be converted back to spaces when mapping to
				  // the Character class.
				  return(' ');
			  } else {
				  return ((string)columnValue)[0];
			  }
			}
		}

		/// <summary>
		/// Gets a string representing the column type based on the length.
		/// </summary>
		/// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column
		/// without the column name (e.g. INTEGER instead of MyCol INTEGER).
		/// </returns>
		/// <remarks>
		/// Ignores any length, returns <c>CHAR(1)</c>.
		/// </remarks>
		public string ColumnType(int length) {
			return("CHAR(1)");
		}

		/// <summary>
		/// Sets the specified <c>IDataParameter</c> with data from the value.
		/// </summary>
		/// <param name="value">The value that should be used to set the
		/// <c>IDataParameter</c>.</param>
		/// <param name="parameter">The parameter to set.</param>
		public void ValueToParameter(object value, System.Data.IDataParameter parameter) {
			if (parameter == null) {
				throw new ArgumentNullException("parameter");
			}

			// Make sure we're the appropriate type
			EnsureType(value, typeof(char));
			// Null becomes DBNull below; the fixed-length type matches the CHAR(1) column.
			parameter.DbType = System.Data.DbType.StringFixedLength;

			if (value == null) {
				parameter.Value = System.DBNull.Value;
			} else {
			  // The char is written as a one-character string to fill the fixed-length column; a null
			  // terminator as an empty string, which is read back as a space.
			  parameter.Value = (char)value == '\0' ? "" : new string(((char)value), 1);
			}
		}

	  /// <summary>
	  /// Sets the specified <c>IDataParameter</c> with the value, which is
	  /// specified as a string.
	  /// </summary>
	  /// <param name="value">The value that should be used to set the
	  /// <c>IDataParameter</c>.</param>
	  /// <param name="parameter">The parameter to set.</param>
		public void StringToParameter(string value, System.Data.IDataParameter parameter) {
			// Let it handle any exceptions that may come from invalid data, etc
			ValueToParameter(MappingUtils.ConvertStringToChar(value), parameter);
		}
	}

 	/// <summary>
  /// Handles conversion of .NET Character objects to the NATIONAL CHAR(1)
  /// datbase type.
  /// </summary>
  public sealed class CharAsNChar : AbstractStringSingleColumnAttribute,
    Elrevia.Eco.Persistence.ISingleColumnAttributemapping {
    
    //
    // Conversions
    //

    /// <summary>
    /// Converts the value stored in the database for this mapping to a .NET
    /// value.
    /// </summary>
    /// <param name="columnValue">The value stored in the database for this
    /// mapping.</param>
    /// <returns>The .NET value corresponding to
    /// <paramref name="columnValue"/>.</returns>
    /// <remarks>
    /// Expects an object of type System.Data.SqlType.String.  The string
    /// may be of any length, but only the first character will be
    /// converted.
    /// </remarks>
    public override object ColumnToValue(object columnValue) {
			EnsureType(columnValue, typeof(string));

      if (System.DBNull.Value.Equals(columnValue)) {
        return null;
      }

      if (columnValue == null) {
        return null;
      } else {
        return ((string)columnValue)[0];
      }
    }

    /// <summary>
    /// Gets a string representing the column type based on the length.
    /// </summary>
    /// <param name="length">The length of the column.</param>
    /// <returns>A string representing the data type of the column
    /// without the column name (e.g. INTEGER instead of MyCol INTEGER).
    /// </returns>
    /// <remarks>
    /// Ignores any length, returns <c>NCHAR(1)</c>.
    /// </remarks>
    public string ColumnType(int length) {
      return("NCHAR(1)");
    }

    //
    // Parameters
    //

    /// <summary>
    /// Sets the specified <c>IDataParameter</c> with data from the value.
    /// </summary>
    /// <param name="value">The value that should be used to set the
    /// <c>IDataParameter</c>.</param>
    /// <param name="parameter">The parameter to set.</param>
    public void ValueToParameter(object value, System.Data.IDataParameter parameter) {
      if (parameter == null) {
        throw new ArgumentNullException("parameter");
      }

      // Make sure we're the appropriate type
      EnsureType(value, typeof(char));
			parameter.DbType = System.Data.DbType.StringFixedLength;

      if (value == null) {
        parameter.Value = System.DBNull.Value;
      } else {
        // The char is written as a one-character string to fill the NCHAR(1) column.
        parameter.Value = new string(((char)value), 1);
      }
    }

	/// <summary>
	/// Sets the specified <c>IDataParameter</c> with the value, which is
	/// specified as a string.
	/// </summary>
	/// <param name="value">The value that should be used to set the
	/// <c>IDataParameter</c>.</param>
	/// <param name="parameter">The parameter to set.</param>
    public void StringToParameter(string value, System.Data.IDataParameter parameter) {
      // Let it handle any exceptions that may come from invalid data, etc
      ValueToParameter(MappingUtils.ConvertStringToChar(value), parameter);
    }
  }

	/// <summary>
	/// Handles conversions of .NET string objects to CHAR(n) database objects.
	/// </summary>
	public sealed class StringAsChar : AbstractStringSingleColumnAttribute,
		Elrevia.Eco.Persistence.ISingleColumnAttributemapping {

		/// <summary>
		/// Converts the value stored in the database for this mapping to a .NET
		/// value.
		/// </summary>
		/// <param name="columnValue">The value stored in the database for this
		/// mapping.</param>
		/// <returns>The .NET value corresponding to
		/// <paramref name="columnValue"/>.</returns>
		/// <remarks>Expects an object of type System.Data.SqlType.String.
		/// </remarks>
		public override object ColumnToValue(object columnValue) {
			EnsureType(columnValue, typeof(string));

			if (System.DBNull.Value.Equals(columnValue)) {
				return null;
			} else {
				return columnValue;
			}
		}

		/// <summary>
        /// Gets a string representing the column type based on the length.
        /// </summary>
        /// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column
		/// without the column name (e.g. INTEGER instead of MyCol INTEGER).
		/// </returns>
		public string ColumnType(int length) {
			// The length is written with invariant digits, so a length of 10 gives CHAR(10) under
			// any culture.
			return "CHAR(" + length.ToString(CultureInfo.InvariantCulture) + ")";
		}

		//
		// Parameters
		//

		/// <summary>
		/// Sets the specified <c>IDataParameter</c> with data from the value.
		/// </summary>
		/// <param name="value">The value that should be used to set the
		/// <c>IDataParameter</c>.</param>
		/// <param name="parameter">The parameter to set.</param>
		public void ValueToParameter(object value, System.Data.IDataParameter parameter) {
			if (parameter == null) {
				throw new ArgumentNullException("parameter");
			}

			// Make sure we're the appropriate type
			EnsureType(value, typeof(string));
			// The fixed-length type matches the CHAR(n) column. How a short string is padded is
			// left to the database.
			parameter.DbType = System.Data.DbType.StringFixedLength;

			if (value == null) {
				parameter.Value = System.DBNull.Value;
			} else {
				parameter.Value = value;
			}
		}

	  /// <summary>
	  /// Sets the specified <c>IDataParameter</c> with the value, which is
	  /// specified as a string.
	  /// </summary>
	  /// <param name="value">The value that should be used to set the
	  /// <c>IDataParameter</c>.</param>
	  /// <param name="parameter">The parameter to set.</param>
		public void StringToParameter(string value,
			System.Data.IDataParameter parameter) {
			ValueToParameter(value, parameter);
		}
	}

	/// <summary>
	/// Handles conversion of .NET string objects to NATIONAL CHAR(n)
	/// database objects.
	/// </summary>
	public sealed class StringAsNChar : AbstractStringSingleColumnAttribute,
		Elrevia.Eco.Persistence.ISingleColumnAttributemapping {

		//
		// Conversions
		//

		/// <summary>
		/// Converts the value stored in the database for this mapping to a .NET
		/// value.
		/// </summary>
		/// <param name="columnValue">The value stored in the database for this
		/// mapping.</param>
		/// <returns>The .NET value corresponding to
		/// <paramref name="columnValue"/>.</returns>
		/// <remarks>Expects an object of type System.Data.SqlType.String.
		/// </remarks>
		public override object ColumnToValue(object columnValue) {
			EnsureType(columnValue, typeof(string));

			if (System.DBNull.Value.Equals(columnValue)) {
				return null;
			} else {
				return columnValue;
			}
		}

		/// <summary>
        /// Gets a string representing the column type based on the length.
        /// </summary>
        /// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column
		/// without the column name (e.g. INTEGER instead of MyCol INTEGER).
		/// </returns>
		public string ColumnType(int length) {
			return ("NCHAR(" + length.ToString(CultureInfo.InvariantCulture) +
				")");
		}

		//
		// Parameters
		//

		/// <summary>
		/// Sets the specified <c>IDataParameter</c> with data from the value.
		/// </summary>
		/// <param name="value">The value that should be used to set the
		/// <c>IDataParameter</c>.</param>
		/// <param name="parameter">The parameter to set.</param>
		public void ValueToParameter(object value, System.Data.IDataParameter parameter) {
			if (parameter == null) {
				throw new ArgumentNullException("parameter");
			}

			// Make sure we're the appropriate type
			EnsureType(value, typeof(string));
			parameter.DbType = System.Data.DbType.StringFixedLength;

			if (value == null) {
				parameter.Value = System.DBNull.Value;
			} else {
				parameter.Value = value;
			}
		}

	  /// <summary>
	  /// Sets the specified <c>IDataParameter</c> with the value, which is
	  /// specified as a string.
	  /// </summary>
	  /// <param name="value">The value that should be used to set the
	  /// <c>IDataParameter</c>.</param>
	  /// <param name="parameter">The parameter to set.</param>
		public void StringToParameter(string value,
			System.Data.IDataParameter parameter) {
			ValueToParameter(value, parameter);
		}
	}

	/// <summary>
	/// Handles conversion of .NET string objects to VARCHAR(n) datbase objects.
	/// </summary>
	public sealed class StringAsVarChar : AbstractStringSingleColumnAttribute,
		Elrevia.Eco.Persistence.ISingleColumnAttributemapping {

		/// <summary>
		/// Converts the value stored in the database for this mapping to a .NET
		/// value.
		/// </summary>
		/// <param name="columnValue">The value stored in the database for this
		/// mapping.</param>
		/// <returns>The .NET value corresponding to
		/// <paramref name="columnValue"/>.</returns>
		/// <remarks>Expects an object of type System.Data.SqlType.String.
		/// </remarks>
		public override object ColumnToValue(object columnValue) {
			EnsureType(columnValue, typeof(string));

			if (System.DBNull.Value.Equals(columnValue)) {
				return null;
			} else {
				return columnValue;
			}
		}

		/// <summary>
        /// Gets a string representing the column type based on the length.
        /// </summary>
        /// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column
		/// without the column name (e.g. INTEGER instead of MyCol INTEGER).
		/// </returns>
		public string ColumnType(int length) {
			// A length of zero or less gives VARCHAR without a size, leaving the size to the
			// database.
			if (length <= 0) {
				return ("VARCHAR");
			} else {
				return("VARCHAR(" + length.ToString(CultureInfo.InvariantCulture) + ")");
			}
		}

		//
		// Parameters
		//
		/// <summary>
		/// Sets the specified <c>IDataParameter</c> with data from the value.
		/// </summary>
		/// <param name="value">The value that should be used to set the
		/// <c>IDataParameter</c>.</param>
		/// <param name="parameter">The parameter to set.</param>
		public void ValueToParameter(object value, System.Data.IDataParameter parameter) {
			if (parameter == null) {
				throw new ArgumentNullException("parameter");
			}

			// Make sure we're the appropriate type
			EnsureType(value, typeof(string));
			// The variable-length type matches the VARCHAR column, so the string is sent without
			// padding.
			parameter.DbType = System.Data.DbType.String;

			if (value == null) {
				parameter.Value = System.DBNull.Value;
			} else {
				parameter.Value = value;
			}
		}

	  /// <summary>
	  /// Sets the specified <c>IDataParameter</c> with the value, which is
	  /// specified as a string.
	  /// </summary>
	  /// <param name="value">The value that should be used to set the
	  /// <c>IDataParameter</c>.</param>
	  /// <param name="parameter">The parameter to set.</param>
		public void StringToParameter(string value,
			System.Data.IDataParameter parameter) {
			ValueToParameter(value, parameter);
		}
	}

	/// <summary>
	/// Stores a Guid as a VARCHAR(32) in the DB without using a hyphen.
	/// </summary>
	public sealed class GuidAsVarChar32 : AbstractStringSingleColumnAttribute,
		Elrevia.Eco.Persistence.ISingleColumnAttributemapping {

		//
		// Conversions
		//

		/// <summary>
		/// Converts the value stored in the database for this mapping to a .NET
		/// value.
		/// </summary>
		/// <param name="columnValue">The value stored in the database for this
		/// mapping.</param>
		/// <returns>The .NET value corresponding to
		/// <paramref name="columnValue"/>.</returns>
		/// <remarks>Expects an object of type System.Data.SqlType.String.
		/// </remarks>
		public override object ColumnToValue(object columnValue) {
			EnsureType(columnValue, typeof(string));

			if (System.DBNull.Value.Equals(columnValue)) {
				return null;
			}

			// The Guid constructor reads the 32-digit form written by ValueToParameter.
			return new Guid((string)columnValue);
		}

		/// <summary>
		/// Gets a string representing the column type based on the length.
		/// </summary>
        /// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column without
		/// the column name (e.g. INTEGER instead of MyCol INTEGER).</returns>
		public string ColumnType(int length) {
			return "VARCHAR(32)";
		}

		//
		// Parameters
		//
		/// <summary>
		/// Sets the specified <c>IDataParameter</c> with data from the value.
		/// </summary>
		/// <param name="value">The value that should be used to set the
		/// <c>IDataParameter</c>.</param>
		/// <param name="parameter">The parameter to set.</param>
		public void ValueToParameter(object value, System.Data.IDataParameter parameter) {
			if (parameter == null) {
				throw new ArgumentNullException("parameter");
			}

			// Make sure we're the appropriate type
			EnsureType(value, typeof(System.Guid));
			parameter.DbType = System.Data.DbType.String;

			if (value == null) {
				parameter.Value = System.DBNull.Value;
			} else {
				// The "N" format writes 32 hex digits with no hyphens, which exactly fills
				// VARCHAR(32).
				parameter.Value = ((Guid)value).ToString("N");
			}
		}

	  /// <summary>
	  /// Sets the specified <c>IDataParameter</c> with the value, which is
	  /// specified as a string.
	  /// </summary>
	  /// <param name="value">The value that should be used to set the
	  /// <c>IDataParameter</c>.</param>
	  /// <param name="parameter">The parameter to set.</param>
		public void StringToParameter(string value,
			System.Data.IDataParameter parameter) {
			// The text is parsed into a Guid first, so the column always receives the 32-digit
			// form and not the text as given.
			ValueToParameter(new Guid(value), parameter);
		}
	}

	/// <summary>
	/// Handles conversion of .NET string objects to NVARCHAR(n) datbase objects.
	/// </summary>
	public sealed class StringAsNVarChar : AbstractStringSingleColumnAttribute,
		Elrevia.Eco.Persistence.ISingleColumnAttributemapping {

		/// <summary>
		/// Converts the value stored in the database for this mapping to a .NET
		/// value.
		/// </summary>
		/// <param name="columnValue">The value stored in the database for this
		/// mapping.</param>
		/// <returns>The .NET value corresponding to
		/// <paramref name="columnValue"/>.</returns>
		/// <remarks>Expects an object of type System.Data.SqlType.String.
		/// </remarks>
		public override object ColumnToValue(object columnValue) {
			EnsureType(columnValue, typeof(string));

			if (System.DBNull.Value.Equals(columnValue)) {
				return null;
			} else {
				return columnValue;
			}
		}
		
		/// <summary>
        /// Gets a string representing the column type based on the length.
        /// </summary>
        /// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column
		/// without the column name (e.g. INTEGER instead of MyCol INTEGER).
		/// </returns>
		public string ColumnType(int length) {
			// The length is written with invariant digits. For example, 50 gives NVARCHAR(50).
			return("NVARCHAR(" + length.ToString(CultureInfo.InvariantCulture) +
				")");
		}

		//
		// Parameters
		//
		/// <summary>
		/// Sets the specified <c>IDataParameter</c> with data from the value.
		/// </summary>
		/// <param name="value">The value that should be used to set the
		/// <c>IDataParameter</c>.</param>
		/// <param name="parameter">The parameter to set.</param>
		public void ValueToParameter(object value, System.Data.IDataParameter parameter) {
			if (parameter == null) {
				throw new ArgumentNullException("parameter");
			}

			// Make sure we're the appropriate type
			EnsureType(value, typeof(string));
			parameter.DbType = System.Data.DbType.String;

			if (value == null) {
				parameter.Value = System.DBNull.Value;
			} else {
				parameter.Value = value;
			}
		}

	  /// <summary>
	  /// Sets the specified <c>IDataParameter</c> with the value, which is
	  /// specified as a string.
	  /// </summary>
	  /// <param name="value">The value that should be used to set the
	  /// <c>IDataParameter</c>.</param>
	  /// <param name="parameter">The parameter to set.</param>
		public void StringToParameter(string value,
			System.Data.IDataParameter parameter) {
			ValueToParameter(value, parameter);
		}
	}

	/// <summary>
	/// Handles conversion of .NET Int32 objects to the INTEGER database type.
	/// </summary>
	public sealed class Int32AsInteger : AbstractNumericSingleColumnAttribute,
		Elrevia.Eco.Persistence.ISingleColumnAttributemapping {

		//
		// Conversions
		//

		/// <summary>
		/// Converts the value stored in the database for this mapping to a .NET
		/// value.
		/// </summary>
		/// <param name="columnValue">The value stored in the database for this
		/// mapping.</param>
		/// <returns>The .NET value corresponding to
		/// <paramref name="columnValue"/>.</returns>
		/// <remarks>Expects an object of type System.Data.SqlType.Int.</remarks>
		public override object ColumnToValue(object columnValue) {
			EnsureType(columnValue, typeof(int));

			if (System.DBNull.Value.Equals(columnValue)) {
				return null;
			} else {
				return columnValue;
			}
		}

		/// <summary>
        /// Gets a string representing the column type based on the length.
        /// </summary>
        /// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column
		/// without the column name (e.g. INTEGER instead of MyCol INTEGER).
		/// </returns>
		/// <remarks>Ignores <paramref name="length"/>.</remarks>
		public string ColumnType(int length) {
			return("INTEGER");
		}

		//
		// Parameters
		//
		/// <summary>
		/// Sets the specified <c>IDataParameter</c> with data from the value.
		/// </summary>
		/// <param name="value">The value that should be used to set the
		/// <c>IDataParameter</c>.</param>
		/// <param name="parameter">The parameter to set.</param>
		public void ValueToParameter(object value, System.Data.IDataParameter parameter) {
			if (parameter == null) {
				throw new ArgumentNullException("parameter");
			}

			// Make sure we're the appropriate type
			EnsureType(value, typeof(System.Int32));
			parameter.DbType = System.Data.DbType.Int32;

			if (value == null) {
				parameter.Value = System.DBNull.Value;
			} else {
				parameter.Value = value;
			}
		}

	  /// <summary>
	  /// Sets the specified <c>IDataParameter</c> with the value, which is
	  /// specified as a string.
	  /// </summary>
	  /// <param name="value">The value that should be used to set the
	  /// <c>IDataParameter</c>.</param>
	  /// <param name="parameter">The parameter to set.</param>
		public void StringToParameter(string value,
			System.Data.IDataParameter parameter) {
			ValueToParameter(MappingUtils.ConvertStringToInt32(value), parameter);
		}
	}

	/// <summary>
	/// Handles conversion of .NET UInt32 objects to the NUMERIC(18,0)
	/// database type.
	/// </summary>
	public sealed class UInt32AsLongInteger :
		AbstractNumericSingleColumnAttribute,
		Elrevia.Eco.Persistence.ISingleColumnAttributemapping {

		//
		// Conversions
		//

		/// <summary>
		/// Converts the value stored in the database for this mapping to a .NET
		/// value.
		/// </summary>
		/// <param name="columnValue">The value stored in the database for this
		/// mapping.</param>
		/// <returns>The .NET value corresponding to
		/// <paramref name="columnValue"/>.</returns>
		/// <remarks>Expects an object of type System.Data.SqlType.BigInt.
		/// </remarks>
		public override object ColumnToValue(object columnValue) {
			if (System.DBNull.Value.Equals(columnValue)) {
				return null;
			} else {
				// NUMERIC columns may come back as decimal or another numeric type, so conversion
				// goes through a TypeConverter instead of a direct cast.
				return ConvertFromConverter(columnValue, typeof(uint));
			}
		}

		/// <summary>
        /// Gets a string representing the column type based on the length.
        /// </summary>
        /// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column
		/// without the column name (e.g. INTEGER instead of MyCol INTEGER).
		/// </returns>
		/// <remarks>Ignores <paramref name="length"/>.</remarks>
		public string ColumnType(int length) {
			return("NUMERIC(18,0)");
		}

		//
		// Parameters
		//

		/// <summary>
		/// Sets the specified <c>IDataParameter</c> with data from the value.
		/// </summary>
		/// <param name="value">The value that should be used to set the
		/// <c>IDataParameter</c>.</param>
		/// <param name="parameter">The parameter to set.</param>
		public void ValueToParameter(object value, System.Data.IDataParameter parameter) {
			if (parameter == null) {
				throw new ArgumentNullException("parameter");
			}

			// Make sure we're the appropriate type
			EnsureType(value, typeof(uint));
			// Every uint value, up to 4294967295, fits in a signed 64-bit parameter.
			parameter.DbType = System.Data.DbType.Int64;

			if (value == null) {
				parameter.Value = System.DBNull.Value;
			} else {
				parameter.Value = value;
			}
		}

	  /// <summary>
	  /// Sets the specified <c>IDataParameter</c> with the value, which is
	  /// specified as a string.
	  /// </summary>
	  /// <param name="value">The value that should be used to set the
	  /// <c>IDataParameter</c>.</param>
	  /// <param name="parameter">The parameter to set.</param>
		public void StringToParameter(string value,
			System.Data.IDataParameter parameter) {
			ValueToParameter(value == null || value.Length == 0 ? null : (object)UInt32.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture), parameter);
		}
	}

	/// <summary>
	/// Handles conversion of .NET UInt16 objects to the NUMERIC(18,0)
	/// database type.
	/// </summary>
	public sealed class UInt16AsLongInteger :
		AbstractNumericSingleColumnAttribute,
		Elrevia.Eco.Persistence.ISingleColumnAttributemapping {

		//
		// Conversions
		//

		/// <summary>
		/// Converts the value stored in the database for this mapping to a .NET
		/// value.
		/// </summary>
		/// <param name="columnValue">The value stored in the database for this
		/// mapping.</param>
		/// <returns>The .NET value corresponding to
		/// <paramref name="columnValue"/>.</returns>
		/// <remarks>Expects an object of type
		/// System.Data.SqlType.Smallint.</remarks>
		public override object ColumnToValue(object columnValue) {
			if (System.DBNull.Value.Equals(columnValue)) {
				return null;
			} else {
				// NUMERIC columns may come back as decimal or another numeric type, so conversion
				// goes through a TypeConverter instead of a direct cast.
				return ConvertFromConverter(columnValue, typeof(ushort));
			}
		}

		/// <summary>
        /// Gets a string representing the column type based on the length.
        /// </summary>
        /// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column
		/// without the column name (e.g. INTEGER instead of MyCol INTEGER).
		/// </returns>
		/// <remarks>Ignores <paramref name="length"/>.</remarks>
		public string ColumnType(int length) {
			return("NUMERIC(18,0)");
		}

		//
		// Parameters
		//

		/// <summary>
		/// Sets the specified <c>IDataParameter</c> with data from the value.
		/// </summary>
		/// <param name="value">The value that should be used to set the
		/// <c>IDataParameter</c>.</param>
		/// <param name="parameter">The parameter to set.</param>
		public void ValueToParameter(object value, System.Data.IDataParameter parameter) {
			if (parameter == null) {
				throw new ArgumentNullException("parameter");
			}

			// Make sure we're the appropriate type
			EnsureType(value, typeof(ushort));
			// Every ushort value, up to 65535, fits in a signed 32-bit parameter.
			parameter.DbType = System.Data.DbType.Int32;

			if (value == null) {
				parameter.Value = System.DBNull.Value;
			} else {
				parameter.Value = value;
			}
		}

	  /// <summary>
	  /// Sets the specified <c>IDataParameter</c> with the value, which is
	  /// specified as a string.
	  /// </summary>
	  /// <param name="value">The value that should be used to set the
	  /// <c>IDataParameter</c>.</param>
	  /// <param name="parameter">The parameter to set.</param>
		public void StringToParameter(string value,
			System.Data.IDataParameter parameter) {
			ValueToParameter(value == null || value.Length == 0 ? null : (object)UInt16.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture), parameter);
		}
	}


	/// <summary>
	/// Handles mapping of DecimalS to DECIMAL database values.
	/// </summary>
	public sealed class DecimalAsDecimal : AbstractNumericSingleColumnAttribute,
		Elrevia.Eco.Persistence.ISingleColumnAttributemapping {

		//
		// Conversions
		//

		/// <summary>
		/// Converts the value stored in the database for this mapping to a .NET
		/// value.
		/// </summary>
		/// <param name="columnValue">The value stored in the database for this
		/// mapping.</param>
		/// <returns>The .NET value corresponding to
		/// <paramref name="columnValue"/>.</returns>
		/// <remarks>Expects an object of type System.Data.SqlType.Decimal.
		/// </remarks>
		public override object ColumnToValue(object columnValue) {
			EnsureType(columnValue, typeof(decimal));

			if (System.DBNull.Value.Equals(columnValue)) {
				return null;
			} else {
				return columnValue;
			}
		}

		/// <summary>
		/// Gets a string representing the column type based on the length.
		/// </summary>
		/// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column
		/// without the column name (e.g. INTEGER instead of MyCol INTEGER).
		/// </returns>
		/// <remarks>
		/// Always returns "DECIMAL(x,2)", where x is the value of
		/// <paramref name="length"/>.
		/// </remarks>
		public string ColumnType(int length) {
			// The length becomes the precision and the scale is always 2. For example, 10 gives
			// DECIMAL(10,2), which holds up to eight digits before the point.
			return("DECIMAL(" +
				length.ToString(CultureInfo.InvariantCulture) + ",2)");
		}

		//
		// Parameters
		//

		/// <summary>
		/// Sets the specified <c>IDataParameter</c> with data from the value.
		/// </summary>
		/// <param name="value">The value that should be used to set the
		/// <c>IDataParameter</c>.</param>
		/// <param name="parameter">The parameter to set.</param>
		public void ValueToParameter(object value, System.Data.IDataParameter parameter) {
			if (parameter == null) {
				throw new ArgumentNullException("parameter");
			}

			// Make sure we're the appropriate type
			EnsureType(value, typeof(decimal));
			parameter.DbType = System.Data.DbType.Decimal;

			if (value == null) {
				parameter.Value = System.DBNull.Value;
			} else {
				parameter.Value = value;
			}
		}

	  /// <summary>
	  /// Sets the specified <c>IDataParameter</c> with the value, which is
	  /// specified as a string.
	  /// </summary>
	  /// <param name="value">The value that should be used to set the
	  /// <c>IDataParameter</c>.</param>
	  /// <param name="parameter">The parameter to set.</param>
		public void StringToParameter(string value,
			System.Data.IDataParameter parameter) {
			ValueToParameter(MappingUtils.ConvertStringToDecimal(value), parameter);
		}
	}

	/// <summary>
	/// Handles conversions of .NET Int64 objects to the NUMERIC(18,0) database
	/// type.
	/// </summary>
	public sealed class Int64AsLongInteger :
		AbstractNumericSingleColumnAttribute,
		Elrevia.Eco.Persistence.ISingleColumnAttributemapping {

		/// <summary>
		/// Converts the value stored in the database for this mapping to a .NET
		/// value.
		/// </summary>
		/// <param name="columnValue">The value stored in the database for this
		/// mapping.</param>
		/// <returns>The .NET value corresponding to
		/// <paramref name="columnValue"/>.</returns>
		/// <remarks>Expects an object of type System.Data.SqlType.Bigint.
		/// </remarks>
		public override object ColumnToValue(object columnValue) {
			EnsureType(columnValue, typeof(long));

			if (System.DBNull.Value.Equals(columnValue)) {
				return null;
			} else {
				return columnValue;
			}
		}

		/// <summary>
		/// Gets a string representing the column type based on the length.
		/// </summary>
		/// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column
		/// without the column name (e.g. INTEGER instead of MyCol INTEGER).
		/// </returns>
		/// <remarks>Ignores <paramref name="length"/>.</remarks>
		public string ColumnType(int length) {
			return("NUMERIC(18,0)");
		}

		//
		// Parameters
		//

		/// <summary>
		/// Sets the specified <c>IDataParameter</c> with data from the value.
		/// </summary>
		/// <param name="value">The value that should be used to set the
		/// <c>IDataParameter</c>.</param>
		/// <param name="parameter">The parameter to set.</param>
		public void ValueToParameter(object value, System.Data.IDataParameter parameter) {
			if (parameter == null) {
				throw new ArgumentNullException("parameter");
			}

			// Make sure we're the appropriate type
			EnsureType(value, typeof(long));
			parameter.DbType = System.Data.DbType.Int64;

			if (value == null) {
				parameter.Value = System.DBNull.Value;
			} else {
				parameter.Value = value;
			}
		}

	  /// <summary>
	  /// Sets the specified <c>IDataParameter</c> with the value, which is
	  /// specified as a string.
	  /// </summary>
	  /// <param name="value">The value that should be used to set the
	  /// <c>IDataParameter</c>.</param>
	  /// <param name="parameter">The parameter to set.</param>
		public void StringToParameter(string value,
			System.Data.IDataParameter parameter) {
			ValueToParameter(MappingUtils.ConvertStringToInt64(value), parameter);
		}
	}

	/// <summary>
	/// Handles conversion of .NET UInt64 objects to the NUMERIC(18,0)
	/// database type.
	/// </summary>
	public sealed class UInt64AsDecimal : AbstractNumericSingleColumnAttribute,
		Elrevia.Eco.Persistence.ISingleColumnAttributemapping {

		//
		// Conversions
		//

		/// <summary>
		/// Converts the value stored in the database for this mapping to a .NET
		/// value.
		/// </summary>
		/// <param name="columnValue">The value stored in the database for this
		/// mapping.</param>
		/// <returns>The .NET value corresponding to
		/// <paramref name="columnValue"/>.</returns>
		/// <remarks>Expects an object of type System.Data.SqlType.BigInt.
		/// </remarks>
		public override object ColumnToValue(object columnValue) {
			if (System.DBNull.Value.Equals(columnValue)) {
				return null;
			} else {
				// NUMERIC columns may come back as decimal or another numeric type, so conversion
				// goes through a TypeConverter instead of a direct cast.
				return ConvertFromConverter(columnValue, typeof(ulong));
			}
		}

		/// <summary>
        /// Gets a string representing the column type based on the length.
        /// </summary>
        /// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column without
		/// the column name (e.g. INTEGER instead of MyCol INTEGER).</returns>
		/// <remarks>Ignores <paramref name="length"/>.</remarks>
		public string ColumnType(int length) {
			return ("NUMERIC(18,0)");
		}

		//
		// Parameters
		//
		/// <summary>
		/// Sets the specified <c>IDataParameter</c> with data from the value.
		/// </summary>
		/// <param name="value">The value that should be used to set the
		/// <c>IDataParameter</c>.</param>
		/// <param name="parameter">The parameter to set.</param>
		public void ValueToParameter(object value, System.Data.IDataParameter parameter) {
			if (parameter == null) {
				throw new ArgumentNullException("parameter");
			}

			// Make sure we're the appropriate type
			EnsureType(value, typeof(ulong));
			// A ulong can exceed the Int64 maximum of 9223372036854775807, so the parameter is
			// typed as Decimal.
			parameter.DbType = System.Data.DbType.Decimal;

			if (value == null) {
				parameter.Value = System.DBNull.Value;
			} else {
				parameter.Value = value;
			}
		}

	  /// <summary>
	  /// Sets the specified <c>IDataParameter</c> with the value, which is
	  /// specified as a string.
	  /// </summary>
	  /// <param name="value">The value that should be used to set the
	  /// <c>IDataParameter</c>.</param>
	  /// <param name="parameter">The parameter to set.</param>
		public void StringToParameter(string value,
			System.Data.IDataParameter parameter) {
			ValueToParameter(value == null || value.Length == 0 ? null : (object)UInt64.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture), parameter);
		}

	}

	/// <summary>
	/// Handles conversions of .NET Boolean objects to INTEGER database types.
	/// </summary>
	public sealed class BooleanAsInteger : AbstractSingleColumnAttribute,
		Elrevia.Eco.Persistence.ISingleColumnAttributemapping,
		Elrevia.Eco.Persistence.INonBooleanBooleanMapping {

		//
		// Conversions
		//

		/// <summary>
		/// Converts the value stored in the database for this mapping to a .NET
		/// value.
		/// </summary>
		/// <param name="columnValue">The value stored in the database for this
		/// mapping.</param>
		/// <returns>The .NET value corresponding to
		/// <paramref name="columnValue"/>.</returns>
		/// <remarks>Expects an object of type System.Data.SqlType.Int.</remarks>
		public override object ColumnToValue(object columnValue) {
			EnsureType(columnValue, typeof(int));

			if (columnValue == System.DBNull.Value) {
				return null;
			} else {
				// Only 0 reads as false; any other stored integer, such as 2 or -1, reads as true.
				if ((int)columnValue == 0) {
					return false;
				}
				else {
					return true;
				}
			}
		}

		/// <summary>
        /// Gets a string representing the column type based on the length.
        /// </summary>
        /// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column without
		/// the column name (e.g. INTEGER instead of MyCol INTEGER).</returns>
		/// <remarks>Ignores <paramref name="length"/>.</remarks>
		public string ColumnType(int length) {
			return("INTEGER");
		}

		/// <summary>
		/// Converts a modeled default value to the format required for a
		/// database's DEFAULT statement.
		/// </summary>
		/// <param name="modeledValue">The string representation of a value from
		/// the UML model.</param>
		/// <param name="sqlDatabaseConfig">The database configuration to use.
		/// </param>
		/// <returns>The default value in a database-specific format.</returns>
		public string DefaultDbValue(string modeledValue, Elrevia.Eco.Persistence.Configuration.SqlDatabaseConfig sqlDatabaseConfig) {
			if (modeledValue == null || modeledValue.Length == 0) {
				// An empty default becomes 0, which reads back as false.
				return "0";
			} else {
				return modeledValue;
			}
		}

		//
		// Parameters
		//
		/// <summary>
		/// Sets the specified <c>IDataParameter</c> with data from the value.
		/// </summary>
		/// <param name="value">The value that should be used to set the
		/// <c>IDataParameter</c>.</param>
		/// <param name="parameter">The parameter to set.</param>
		public void ValueToParameter(object value, System.Data.IDataParameter parameter) {
			if (parameter == null) {
				throw new ArgumentNullException("parameter");
			}

			// Make sure we're the appropriate type
			EnsureType(value, typeof(bool));
			parameter.DbType = System.Data.DbType.Int32;

			if (value == null) {
				parameter.Value = System.DBNull.Value;
			} else {
				if ((bool)value) {
					// Only 1 and 0 are written, and 1 matches TrueString.
					parameter.Value = 1;
				} else {
					parameter.Value = 0;
				}
			}
		}

	  /// <summary>
	  /// Sets the specified <c>IDataParameter</c> with the value, which is
	  /// specified as a string.
	  /// </summary>
	  /// <param name="value">The value that should be used to set the
	  /// <c>IDataParameter</c>.</param>
	  /// <param name="parameter">The parameter to set.</param>
		public void StringToParameter(string value,
			System.Data.IDataParameter parameter) {
			ValueToParameter(MappingUtils.ConvertStringToBoolean(value), parameter);
		}

		/// <summary>
		/// Gets the value to which "true" is mapped.
		/// </summary>
		public string TrueString {
			get {
				// This must match the integer written for true in ValueToParameter.
				return "1";
			}
		}
	}

	/// <summary>
	/// Handles conversions of .NET Boolean objects to CHAR(1) database types.
	/// </summary>
	public sealed class BooleanAsYNChar : AbstractSingleColumnAttribute,
		Elrevia.Eco.Persistence.ISingleColumnAttributemapping,
		Elrevia.Eco.Persistence.INonBooleanBooleanMapping {

		//
		// Conversions
		//

		/// <summary>
		/// Converts the value stored in the database for this mapping to a .NET
		/// value.
		/// </summary>
		/// <param name="columnValue">The value stored in the database for this
		/// mapping.</param>
		/// <returns>The .NET value corresponding to
		/// <paramref name="columnValue"/>.</returns>
		/// <remarks>Expects an object of type System.Data.SqlType.Char.
		/// </remarks>
		public override object ColumnToValue(object columnValue) {
			EnsureType(columnValue, typeof(string));

			if ((columnValue == System.DBNull.Value) || (columnValue == null)) {
				return null;
			} else {
        // The match ignores case, so "N" and "n" read as false. Any other stored text, such as
        // "y", "x" or an empty string, reads as true.
        if (String.Compare(columnValue.ToString(), "N", true,
          System.Globalization.CultureInfo.InvariantCulture) == 0) {
					return false;
				} else {
					return true;
				}
			}
		}

		/// <summary>
        /// Gets a string representing the column type based on the length.
        /// </summary>
        /// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column without
		/// the column name (e.g. INTEGER instead of MyCol INTEGER).</returns>
		/// <remarks>Ignores <paramref name="length"/>.</remarks>
		public string ColumnType(int length) {
			return("CHAR(1)");
		}

		/// <summary>
		/// Converts a modeled default value to the format required for a
		/// database's DEFAULT statement.
		/// </summary>
		/// <param name="modeledValue">The string representation of a value from
		/// the UML model.</param>
		/// <param name="sqlDatabaseConfig">The database configuration to use.
		/// </param>
		/// <returns>The default value in a database-specific format.</returns>
		public string DefaultDbValue(string modeledValue, Elrevia.Eco.Persistence.Configuration.SqlDatabaseConfig sqlDatabaseConfig) {
			if (modeledValue == null || modeledValue.Length == 0) {
				// The default is the quoted literal 'n', meaning false. A modeled value is passed
				// through unquoted and must already be a valid SQL literal.
				return "'n'";
			} else {
				return modeledValue;
			}
		}

		//
		// Parameters
		//
		/// <summary>
		/// Sets the specified <c>IDataParameter</c> with data from the value.
		/// </summary>
		/// <param name="value">The value that should be used to set the
		/// <c>IDataParameter</c>.</param>
		/// <param name="parameter">The parameter to set.</param>
		public void ValueToParameter(object value, System.Data.IDataParameter parameter) {
			if (parameter == null) {
				throw new ArgumentNullException("parameter");
			}

			// Make sure we're the appropriate type
			EnsureType(value, typeof(bool));
			parameter.DbType = System.Data.DbType.AnsiString;

			if (value == null) {
				parameter.Value = System.DBNull.Value;
			} else {
				if ((bool)value) {
					// Lowercase "y" and "n" are written; reading ignores case, so both forms
					// round-trip.
					parameter.Value = "y";
				} else {
					parameter.Value = "n";
				}
			}
		}

	  /// <summary>
	  /// Sets the specified <c>IDataParameter</c> with the value, which is
	  /// specified as a string.
	  /// </summary>
	  /// <param name="value">The value that should be used to set the
	  /// <c>IDataParameter</c>.</param>
	  /// <param name="parameter">The parameter to set.</param>
		public void StringToParameter(string value,
			System.Data.IDataParameter parameter) {
			ValueToParameter(MappingUtils.ConvertStringToBoolean(value), parameter);
		}

		/// <summary>
		/// Gets the value to which "true" is mapped.
		/// </summary>
		public string TrueString {
			get {
				// This must match the letter written for true in ValueToParameter.
				return "y";
			}
		}
	}

	/// <summary>
	/// Handles conversion of .NET Int16 objects to the SMALLINT database
	/// type.
	/// </summary>
	public sealed class Int16AsSmallint :
		AbstractNumericSingleColumnAttribute,
		Elrevia.Eco.Persistence.ISingleColumnAttributemapping {

		//
		// Conversions
		//

		/// <summary>
		/// Converts the value stored in the database for this mapping to a .NET
		/// value.
		/// </summary>
		/// <param name="columnValue">The value stored in the database for this
		/// mapping.</param>
		/// <returns>The .NET value corresponding to
		/// <paramref name="columnValue"/>.</returns>
		/// <remarks>Expects an object of type
		/// System.Data.SqlType.Smallint.</remarks>
		public override object ColumnToValue(object columnValue) {
			EnsureType(columnValue, typeof(short));

			if (System.DBNull.Value.Equals(columnValue)) {
				return null;
			} else {
				return columnValue;
			}
		}

		/// <summary>
        /// Gets a string representing the column type based on the length.
        /// </summary>
        /// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column without
		/// the column name (e.g. INTEGER instead of MyCol INTEGER).</returns>
		/// <remarks>Ignores <paramref name="length"/>.</remarks>
		public string ColumnType(int length) {
			return ("SMALLINT");
		}

		//
		// Parameters
		//
		/// <summary>
		/// Sets the specified <c>IDataParameter</c> with data from the value.
		/// </summary>
		/// <param name="value">The value that should be used to set the
		/// <c>IDataParameter</c>.</param>
		/// <param name="parameter">The parameter to set.</param>
		public void ValueToParameter(object value, System.Data.IDataParameter parameter) {
			if (parameter == null) {
				throw new ArgumentNullException("parameter");
			}

			// Make sure we're the appropriate type
			EnsureType(value, typeof(short));
			parameter.DbType = System.Data.DbType.Int16;

			if (value == null) {
				parameter.Value = System.DBNull.Value;
			} else {
				parameter.Value = value;
			}
		}

	  /// <summary>
	  /// Sets the specified <c>IDataParameter</c> with the value, which is
	  /// specified as a string.
	  /// </summary>
	  /// <param name="value">The value that should be used to set the
	  /// <c>IDataParameter</c>.</param>
	  /// <param name="parameter">The parameter to set.</param>
		public void StringToParameter(string value,
			System.Data.IDataParameter parameter) {
			ValueToParameter(MappingUtils.ConvertStringToInt16(value), parameter);
		}
	}

	/// <summary>
	/// Handles conversion of .NET Byte objects to the SMALLINT database type.
	/// </summary>
	public sealed class ByteAsSmallInt : AbstractNumericSingleColumnAttribute,
		Elrevia.Eco.Persistence.ISingleColumnAttributemapping {

		//
		// Conversions
		//

		/// <summary>
		/// Converts the value stored in the database for this mapping to a .NET
		/// value.
		/// </summary>
		/// <param name="columnValue">The value stored in the database for this
		/// mapping.</param>
		/// <returns>The .NET value corresponding to
		/// <paramref name="columnValue"/>.</returns>
		/// <remarks>Expects an object of type
		/// System.Data.SqlType.Smallint.</remarks>
		public override object ColumnToValue(object columnValue) {
			EnsureType(columnValue, typeof(short));

			if (System.DBNull.Value.Equals(columnValue)) {
				return null;
			} else {
				// The cast is unchecked by default, so a stored value outside 0 to 255 wraps. For
				// example, 300 is read as 44.
				return (Byte)(short)columnValue;
			}
		}

		/// <summary>
        /// Gets a string representing the column type based on the length.
        /// </summary>
        /// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column without
		/// the column name (e.g. INTEGER instead of MyCol INTEGER).</returns>
		/// <remarks>Ignores <paramref name="length"/>.</remarks>
		public string ColumnType(int length) {
			return ("SMALLINT");
		}

		//
		// Parameters
		//
		/// <summary>
		/// Sets the specified <c>IDataParameter</c> with data from the value.
		/// </summary>
		/// <param name="value">The value that should be used to set the
		/// <c>IDataParameter</c>.</param>
		/// <param name="parameter">The parameter to set.</param>
		public void ValueToParameter(object value, System.Data.IDataParameter parameter) {
			if (parameter == null) {
				throw new ArgumentNullException("parameter");
			}

			// Make sure we're the appropriate type
			EnsureType(value, typeof(byte));
			parameter.DbType = System.Data.DbType.Int16;

			if (value == null) {
				parameter.Value = System.DBNull.Value;
			} else {
				// The widening to short keeps every byte value exactly.
				parameter.Value = (short)((byte)value);
			}
		}

	  /// <summary>
	  /// Sets the specified <c>IDataParameter</c> with the value, which is
	  /// specified as a string.
	  /// </summary>
	  /// <param name="value">The value that should be used to set the
	  /// <c>IDataParameter</c>.</param>
	  /// <param name="parameter">The parameter to set.</param>
		public void StringToParameter(string value,
			System.Data.IDataParameter parameter) {
			ValueToParameter(MappingUtils.ConvertStringToByte(value), parameter);
		}

	}

	/// <summary>
	/// Handles conversion of .NET SByte objects to the SMALLINT database type.
	/// </summary>
	public sealed class SByteAsSmallInt : AbstractNumericSingleColumnAttribute,
		Elrevia.Eco.Persistence.ISingleColumnAttributemapping {

		//
		// Conversions
		//

		/// <summary>
		/// Converts the value stored in the database for this mapping to a .NET
		/// value.
		/// </summary>
		/// <param name="columnValue">The value stored in the database for this
		/// mapping.</param>
		/// <returns>The .NET value corresponding to
		/// <paramref name="columnValue"/>.</returns>
		/// <remarks>Expects an object of type
		/// System.Data.SqlType.Smallint.</remarks>
		public override object ColumnToValue(object columnValue) {
			EnsureType(columnValue, typeof(short));

			if (System.DBNull.Value.Equals(columnValue)) {
				return null;
			} else {
				// The cast is unchecked by default, so a stored value outside -128 to 127 wraps.
				// For example, 200 is read as -56.
				return (SByte)(short)columnValue;
			}
		}

		/// <summary>
        /// Gets a string representing the column type based on the length.
        /// </summary>
        /// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column without
		/// the column name (e.g. INTEGER instead of MyCol INTEGER).</returns>
		/// <remarks>Ignores <paramref name="length"/>.</remarks>
		public string ColumnType(int length) {
			return ("SMALLINT");
		}

		//
		// Parameters
		//
		/// <summary>
		/// Sets the specified <c>IDataParameter</c> with data from the value.
		/// </summary>
		/// <param name="value">The value that should be used to set the
		/// <c>IDataParameter</c>.</param>
		/// <param name="parameter">The parameter to set.</param>
		public void ValueToParameter(object value, System.Data.IDataParameter parameter) {
			if (parameter == null) {
				throw new ArgumentNullException("parameter");
			}

			// Make sure we're the appropriate type
			EnsureType(value, typeof(sbyte));
			parameter.DbType = System.Data.DbType.Int16;

			if (value == null) {
				parameter.Value = System.DBNull.Value;
			} else {
				// The widening to short keeps every sbyte value, sign included.
				parameter.Value = (short)((System.SByte)value);
			}
		}

	  /// <summary>
	  /// Sets the specified <c>IDataParameter</c> with the value, which is
	  /// specified as a string.
	  /// </summary>
	  /// <param name="value">The value that should be used to set the
	  /// <c>IDataParameter</c>.</param>
	  /// <param name="parameter">The parameter to set.</param>
		public void StringToParameter(string value,
			System.Data.IDataParameter parameter) {
			ValueToParameter(MappingUtils.ConvertStringToSByte(value), parameter);
		}
	}

	/// <summary>
	/// Handles conversions of .NET Double objects to the FLOAT DBMS type
	/// </summary>
	public sealed class DoubleAsDouble : AbstractNumericSingleColumnAttribute,
		Elrevia.Eco.Persistence.ISingleColumnAttributemapping {

		//
		// Conversions
		//

		/// <summary>
		/// Converts the value stored in the database for this mapping to a .NET
		/// value.
		/// </summary>
		/// <param name="columnValue">The value stored in the database for this
		/// mapping.</param>
		/// <returns>The .NET value corresponding to
		/// <paramref name="columnValue"/>.</returns>
		/// <remarks>Expects an object of type System.Data.SqlType.Float.
		/// </remarks>
		public override object ColumnToValue(object columnValue) {
			EnsureType(columnValue, typeof(double));

			if (System.DBNull.Value.Equals(columnValue)) {
				return null;
			} else {
				return columnValue;
			}
		}

		/// <summary>
		/// Gets a string representing the column type based on the length.
		/// </summary>
		/// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column without
		/// the column name (e.g. INTEGER instead of MyCol INTEGER).</returns>
		/// <remarks>Ignores <paramref name="length"/>.</remarks>
		public string ColumnType(int length) {
			return ("DOUBLE PRECISION");
		}

		//
		// Parameters
		//
		/// <summary>
		/// Sets the specified <c>IDataParameter</c> with data from the value.
		/// </summary>
		/// <param name="value">The value that should be used to set the
		/// <c>IDataParameter</c>.</param>
		/// <param name="parameter">The parameter to set.</param>
		public void ValueToParameter(object value, System.Data.IDataParameter parameter) {
			if (parameter == null) {
				throw new ArgumentNullException("parameter");
			}

			// Make sure we're the appropriate type
			EnsureType(value, typeof(double));
			parameter.DbType = System.Data.DbType.Double;

			if (value == null) {
				parameter.Value = System.DBNull.Value;
			} else {
				parameter.Value = value;
			}
		}

	  /// <summary>
	  /// Sets the specified <c>IDataParameter</c> with the value, which is
	  /// specified as a string.
	  /// </summary>
	  /// <param name="value">The value that should be used to set the
	  /// <c>IDataParameter</c>.</param>
	  /// <param name="parameter">The parameter to set.</param>
		public void StringToParameter(string value,
			System.Data.IDataParameter parameter) {
			ValueToParameter(MappingUtils.ConvertStringToDouble(value), parameter);
		}

	}

/// <summary>
/// Handles conversion of .NET Single objects to the FLOAT DBMS type
/// </summary>
    public sealed class SingleAsSingle : AbstractNumericSingleColumnAttribute,
				Elrevia.Eco.Persistence.ISingleColumnAttributemapping {

			//
			// Conversions
			//

			/// <summary>
			/// Converts the value stored in the database for this mapping to a .NET
			/// value.
			/// </summary>
			/// <param name="columnValue">The value stored in the database for this
			/// mapping.</param>
			/// <returns>The .NET value corresponding to
			/// <paramref name="columnValue"/>.</returns>
			/// <remarks>Expects an object of type System.Data.SqlType.Float.
			/// </remarks>
			public override object ColumnToValue(object columnValue)
			            {
                            EnsureType(columnValue, typeof(float));

                            if (System.DBNull.Value.Equals(columnValue)) {
                              return null;
                            } else {
                              return columnValue;
                            }
			}

			/// <summary>
      /// Gets a string representing the column type based on the length.
      /// </summary>
      /// <param name="length">The length of the column.</param>
			/// <returns>A string representing the data type of the column without
			/// the column name (e.g. INTEGER instead of MyCol INTEGER).</returns>
			/// <remarks>Ignores <paramref name="length"/>.</remarks>
			public string ColumnType(int length)
            {
              return("FLOAT");
			}

			//
			// Parameters
			//
			/// <summary>
			/// Sets the specified <c>IDataParameter</c> with data from the value.
			/// </summary>
			/// <param name="value">The value that should be used to set the
			/// <c>IDataParameter</c>.</param>
			/// <param name="parameter">The parameter to set.</param>
			public void ValueToParameter(object value, System.Data.IDataParameter parameter)
			{
				if (parameter == null) {
					throw new ArgumentNullException("parameter");
				}

				// Make sure we're the appropriate type
			        EnsureType(value, typeof(float));
			        // The float is sent with the Double type, which holds every float value
			        // exactly.
			        parameter.DbType = System.Data.DbType.Double;

				if (value == null) {
					parameter.Value = System.DBNull.Value;
				} else {
				  parameter.Value = value;
				}
			}

	  /// <summary>
	  /// Sets the specified <c>IDataParameter</c> with the value, which is
	  /// specified as a string.
	  /// </summary>
	  /// <param name="value">The value that should be used to set the
	  /// <c>IDataParameter</c>.</param>
	  /// <param name="parameter">The parameter to set.</param>
		public void StringToParameter(string value,
			System.Data.IDataParameter parameter) {
			ValueToParameter(MappingUtils.ConvertStringToSingle(value), parameter);
		}

    }

/// <summary>
/// Base class for <c>DateTimeAsXXX</c> database mappings.
/// </summary>
	public abstract class GenericDateTimeMapper : AbstractSingleColumnAttribute,
		Elrevia.Eco.Persistence.ISingleColumnAttributemapping {

		//
		// Conversions
		//

		/// <summary>
		/// Converts the value stored in the database for this mapping to a .NET
		/// value.
		/// </summary>
		/// <param name="columnValue">The value stored in the database for this
		/// mapping.</param>
		/// <returns>The .NET value corresponding to
		/// <paramref name="columnValue"/>.</returns>
		/// <remarks>Expects an object of type System.Data.SqlType.Datetime.
		/// </remarks>
        public override object ColumnToValue(object columnValue) {
          EnsureType(columnValue, typeof(System.DateTime));

          // DBNull maps to null; any other value has already been checked to be a DateTime.
          if (System.DBNull.Value.Equals(columnValue)) {
            return null;
          } else {
            return columnValue;
          }
        }

		/// <summary>
		/// Determines if two values are equal by directing this task to
		/// <c>MappingUtils.DateTimeIsEqual</c>.
		/// </summary>
		/// <param name="value">The first value to be compared.</param>
		/// <param name="columnValue">The value stored in the database for
		/// the second value to be compared.</param>
		/// <returns>true if the two values are approximately equal.</returns>
		/// <remarks>This class directs this method to be called
		/// because of an inherent accuracy problem with SQL Server's
		/// representation of dates.  SQL Server only tracks to 3 decimal places
		/// of a second, and rounds.  Unfortunately it rounds
		/// to .998, rather than 1, which adds an inherent error accuracy
		/// factor to saved and reloaded DateTime objects.  This
		/// emperically needs to take size 2 seconds for comparison sake.</remarks>
		public override bool IsEqual(object value, object columnValue) {
			// The column value goes through ColumnToValue first, so DBNull becomes null before
			// DateTimeIsEqual checks for nulls, and a column value of any type other than DateTime
			// throws here instead of failing a cast later.
			return MappingUtils.DateTimeIsEqual(value, this.ColumnToValue(columnValue));
		}

		/// <summary>
		/// Gets a string representing the column type based on the length.
		/// </summary>
		/// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column without
		/// the column name (e.g. INTEGER instead of MyCol INTEGER).</returns>
		/// <remarks>Ignores <paramref name="length"/>.</remarks>
		public abstract string ColumnType(int length);

		//
		// Default values
		//

		/// <summary>
		/// Converts a modeled default value to the format required for a
		/// database's DEFAULT statement.
		/// </summary>
		/// <param name="modeledValue">The string representation of a value from
		/// the UML model.</param>
		/// <param name="sqlDatabaseConfig">The database configuration to use.
		/// </param>
		/// <returns>The default value in a database-specific format.</returns>
		public string DefaultDbValue(string modeledValue,
			Elrevia.Eco.Persistence.Configuration.SqlDatabaseConfig sqlDatabaseConfig) {
			if (sqlDatabaseConfig == null) {
				throw new System.ArgumentNullException("sqlDatabaseConfig");
			}

			if (modeledValue == null || modeledValue.Length == 0) {
				// With no modeled value, the configured default date is written using the
				// configured format. If no format is set, the empty or null modeled value is
				// returned unchanged.
				if (sqlDatabaseConfig.DateTimeFormat != null &&
					sqlDatabaseConfig.DateTimeFormat.Length > 0) {
					return sqlDatabaseConfig.DefaultDateTime.ToString(
						sqlDatabaseConfig.DateTimeFormat);
				}
			}

			return modeledValue;
		}

		//
		// Parameters
		//

		/// <summary>
		/// Sets the specified <c>IDataParameter</c> with data from the value.
		/// </summary>
		/// <param name="value">The value that should be used to set the
		/// <c>IDataParameter</c>.</param>
		/// <param name="parameter">The parameter to set.</param>
		public void ValueToParameter(object value, System.Data.IDataParameter parameter) {
			if (parameter == null) {
				throw new ArgumentNullException("parameter");
			}

			// Make sure we're the appropriate type
			EnsureType(value, typeof(DateTime));
			// The value is sent as DateTime; the database may round it, which is why IsEqual
			// allows a tolerance.
			parameter.DbType = System.Data.DbType.DateTime;

			if (value == null) {
				parameter.Value = System.DBNull.Value;
			} else {
				parameter.Value = value;
			}
		}

	  /// <summary>
	  /// Sets the specified <c>IDataParameter</c> with the value, which is
	  /// specified as a string.
	  /// </summary>
	  /// <param name="value">The value that should be used to set the
	  /// <c>IDataParameter</c>.</param>
	  /// <param name="parameter">The parameter to set.</param>
		public void StringToParameter(string value,
			System.Data.IDataParameter parameter) {
			ValueToParameter(MappingUtils.ConvertStringToDateTime(value), parameter);
		}
	}

	/// <summary>
	/// Handles conversion of .NET DateTime objects to TIMESTAMP database
	/// types.
	/// </summary>
	public class DateTimeAsTimeStamp : GenericDateTimeMapper {

        /// <summary>
        /// Gets a string representing the column type based on the length.
        /// </summary>
        /// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column without the
		/// column name (e.g. INTEGER instead of MyCol INTEGER).</returns>
		/// <remarks>Ignores <paramref name="length"/>.</remarks>
		public override string ColumnType(int length) {
			return("TIMESTAMP");
		}

	} // DateTimeAsTimeStamp

	/// <summary>
	/// Handles conversion of .NET DateTime objects to DATETIME database types.
	/// </summary>
	public class DateTimeAsDateTime : GenericDateTimeMapper {

	        /// <summary>
		/// Gets a string representing the column type based on the length.
		/// </summary>
		/// <param name="length">The length of the column.</param>
		/// <returns>A string representing the data type of the column without the
		/// column name (e.g. INTEGER instead of MyCol INTEGER).</returns>
		/// <remarks>Ignores <paramref name="length"/>.</remarks>
		public override string ColumnType(int length) {
			return("DATETIME");
		}

	} // DateTimeAsDateTime
}
