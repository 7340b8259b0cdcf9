/*
 * Maps .NET attribute values to SQL Server columns. The types covered are dates, time spans,
 * decimals, floats, 64-bit integers, booleans, bytes, GUIDs, server-filled identity and default
 * columns, and TIMESTAMP row versions. Each mapping pairs a ColumnType string used in table DDL
 * with a ValueToParameter that sets the DbType and value on an IDataParameter and a ColumnToValue
 * that turns a fetched column back into the attribute's type. Many also define a DefaultDbValue
 * that turns a modeled default into SQL text. StringToParameter parses text through MappingUtils
 * and then reuses ValueToParameter. Mappings whose column the server fills throw on any write.
 */
namespace Elrevia.Eco.Persistence.SqlServer
{
    using System;
    using Elrevia.Eco.Persistence.Default;
    using Elrevia.Eco.Persistence.Configuration;
    using Elrevia.Eco.Persistence.Connection;
    
    
    
    /// <summary>
    /// Stores DateTime values in a DATETIME column and raises values below the column's range to
    /// its lowest date.
    /// </summary>
    public sealed class DateTimeAsDateTime : AbstractSingleColumnAttribute, ISingleColumnAttributemapping
    {
        
        /// <summary>
        /// The modeled length is ignored, because DATETIME has a fixed size.
        /// </summary>
        public string ColumnType(int length)
        {
            return "DATETIME";
        }
        
        public string DefaultDbValue(string modeledValue, SqlDatabaseConfig sqlDatabaseConfig)
        {
            // The configuration is checked before the modeled value, so a null config throws even
            // when a non-empty default is given.
            if ((sqlDatabaseConfig == null)) {
                throw new System.ArgumentNullException("sqlDatabaseConfig");
            }
            if (((modeledValue == null) 
                        || (modeledValue.Length == 0))) {
                // A null or empty modeled default is replaced by the configured DefaultDateTime,
                // formatted with DateTimeFormat in the current culture since no provider is
                // passed. If that format is empty, the null or empty value is returned as it is.
                if ((sqlDatabaseConfig.DateTimeFormat.Length > 0)) {
                    return sqlDatabaseConfig.DefaultDateTime.ToString(sqlDatabaseConfig.DateTimeFormat);
                }
            }
            return modeledValue;
        }
        
        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            if ((parameter == null)) {
                throw new System.ArgumentNullException("parameter");
            }
            this.EnsureType(value, typeof(System.DateTime));
            // DbType is set before the null test, so a parameter bound to DBNull is still typed as
            // DateTime.
            parameter.DbType = System.Data.DbType.DateTime;
            if ((value == null)) {
                parameter.Value = System.DBNull.Value;
                return;
            }
            // DATETIME starts at SqlDateTime.MinValue, 1 January 1753, so earlier values are
            // raised to that date instead of being sent. For example, DateTime.MinValue, the
            // default of an unset DateTime, is written as 1753-01-01 00:00:00.
            if (((System.DateTime)(value) < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue)) {
                parameter.Value = (System.DateTime)(System.Data.SqlTypes.SqlDateTime.MinValue);
                return;
            }
            parameter.Value = value;
        }
        
        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            // ConvertStringToDateTime turns the text into a DateTime, which then gets the same
            // null test and 1753 clamp as a typed value.
            this.ValueToParameter(MappingUtils.ConvertStringToDateTime(value), parameter);
        }
        
        public override object ColumnToValue(object columnValue)
        {
            // DBNull becomes null; any other value is returned as fetched, with whatever precision
            // the column held.
            EnsureType(columnValue, typeof(System.DateTime));
            if (Convert.DBNull.Equals(columnValue)) {
                return null;
            }
            return columnValue;
        }
        
        public override bool IsEqual(object value, object columnValue)
        {
            // The raw column passes through ColumnToValue first, so a DBNull column reaches
            // DateTimeIsEqual as null.
            return MappingUtils.DateTimeIsEqual(value, this.ColumnToValue(columnValue));
        }
    }
    
    /// <summary>
    /// Works like DateTimeAsDateTime, except that each value written is cut to whole seconds.
    /// </summary>
    public sealed class DateTimeAsDateTimeWithoutMilliseconds : AbstractSingleColumnAttribute, ISingleColumnAttributemapping
    {
        
        public string ColumnType(int length)
        {
            return ("DATETIME");
        }
        
        public string DefaultDbValue(string modeledValue, SqlDatabaseConfig sqlDatabaseConfig)
        {
            if ((sqlDatabaseConfig == null)) {
                throw new System.ArgumentNullException("sqlDatabaseConfig");
            }
            if (((modeledValue == null) 
                        || (modeledValue.Length == 0))) {
                if ((sqlDatabaseConfig.DateTimeFormat.Length > 0)) {
                    return sqlDatabaseConfig.DefaultDateTime.ToString(sqlDatabaseConfig.DateTimeFormat);
                }
            }
            return modeledValue;
        }
        
        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            if ((parameter == null)) {
                throw new System.ArgumentNullException("parameter");
            }
            this.EnsureType(value, typeof(System.DateTime));
            parameter.DbType = System.Data.DbType.DateTime;
            if ((value == null)) {
                parameter.Value = System.DBNull.Value;
                return;
            }
            if (((System.DateTime)(value) < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue)) {
                parameter.Value = (System.DateTime)(System.Data.SqlTypes.SqlDateTime.MinValue);
                return;
            }
            System.DateTime valueAsDateTime = ((System.DateTime)(value));
            // Rebuilding the value from year down to second drops milliseconds and ticks, so
            // 10:15:30.750 is sent as 10:15:30.000. The new value also has
            // DateTimeKind.Unspecified, whatever the input's kind was. The clamp above runs first,
            // so a clamped value is sent directly.
            parameter.Value = new System.DateTime(valueAsDateTime.Year, valueAsDateTime.Month, valueAsDateTime.Day, valueAsDateTime.Hour, valueAsDateTime.Minute, valueAsDateTime.Second);
        }
        
        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            this.ValueToParameter(MappingUtils.ConvertStringToDateTime(value), parameter);
        }
        
        public override object ColumnToValue(object columnValue)
        {
            // Reads are not truncated; only writes are cut to seconds.
            EnsureType(columnValue, typeof(System.DateTime));
            if (Convert.DBNull.Equals(columnValue)) {
                return null;
            }
            return columnValue;
        }
        
        public override bool IsEqual(object value, object columnValue)
        {
            return MappingUtils.DateTimeIsEqual(value, this.ColumnToValue(columnValue));
        }
    }
    
    public sealed class TimeSpanAsDateTime : AbstractSingleColumnAttribute, ISingleColumnAttributemapping
    {
        
        /// <summary>
        /// Not assigned anywhere in the class, so it keeps default(DateTime), midnight of 1 January
        /// 0001. A span is stored as this base plus the span and read back by subtracting the base.
        /// </summary>
        private System.DateTime ZeroDateTime;
        
        public string ColumnType(int length)
        {
            return "DATETIME";
        }
        
        public string DefaultDbValue(string modeledValue, SqlDatabaseConfig sqlDatabaseConfig)
        {
            // Unlike the DATETIME date mappings, this one substitutes no configured default and
            // does not check the config; the modeled text is used as it is.
            return modeledValue;
        }
        
        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            if ((parameter == null)) {
                throw new System.ArgumentNullException("parameter");
            }
            this.EnsureType(value, typeof(System.TimeSpan));
            // The span travels as a DateTime because the column is DATETIME.
            parameter.DbType = System.Data.DbType.DateTime;
            if ((value == null)) {
                parameter.Value = System.DBNull.Value;
                return;
            }
            System.TimeSpan ts = ((System.TimeSpan)(value));
            // The span is added to the base, so 1 hour 30 minutes becomes 0001-01-01 01:30:00. A
            // negative span would take the result below DateTime.MinValue, and then the addition
            // throws ArgumentOutOfRangeException.
            parameter.Value = (this.ZeroDateTime + ts);
        }
        
        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            this.ValueToParameter(MappingUtils.ConvertStringToTimespan(value), parameter);
        }
        
        public override object ColumnToValue(object columnValue)
        {
            EnsureType(columnValue, typeof(System.DateTime));
            if (Convert.DBNull.Equals(columnValue)) {
                return null;
            }
            System.DateTime dt = ((System.DateTime)(columnValue));
            // Subtracting the same base reverses the write, so a stored 0001-01-01 01:30:00 yields
            // a TimeSpan of 1:30:00.
            return (dt - this.ZeroDateTime);
        }
        
        public override bool IsEqual(object value, object columnValue)
        {
            // The column goes through ColumnToValue first, so on that side TimeSpanIsEqual
            // receives a TimeSpan or null.
            return MappingUtils.TimeSpanIsEqual(value, this.ColumnToValue(columnValue));
        }
    }
    
    public sealed class DecimalAsDecimal : AbstractNumericSingleColumnAttribute, ISingleColumnAttributemapping
    {
        
        public string ColumnType(int length)
        {
            // Precision follows the modeled length but is capped at 38, and the scale is always 2.
            // Length 50 gives DECIMAL(38,2) and length 12 gives DECIMAL(12,2).
            return System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "DECIMAL({0:d},2)", System.Math.Min(length, 38));
        }
        
        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            if ((parameter == null)) {
                throw new System.ArgumentNullException("parameter");
            }
            this.EnsureType(value, typeof(decimal));
            parameter.DbType = System.Data.DbType.Decimal;
            if ((value == null)) {
                parameter.Value = System.DBNull.Value;
                return;
            }
            parameter.Value = value;
        }
        
        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            this.ValueToParameter(MappingUtils.ConvertStringToDecimal(value), parameter);
        }
        
        public override object ColumnToValue(object columnValue)
        {
            EnsureType(columnValue, typeof(decimal));
            if (Convert.DBNull.Equals(columnValue)) {
                return null;
            }
            return columnValue;
        }
    }
    
    public sealed class DecimalAsDecimal28 : AbstractNumericSingleColumnAttribute, ISingleColumnAttributemapping
    {
        
        public string ColumnType(int length)
        {
            // Same as DecimalAsDecimal but capped at 28 instead of 38, so length 30 gives
            // DECIMAL(28,2).
            return System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "DECIMAL({0:d},2)", System.Math.Min(length, 28));
        }
        
        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            if ((parameter == null)) {
                throw new System.ArgumentNullException("parameter");
            }
            this.EnsureType(value, typeof(decimal));
            parameter.DbType = System.Data.DbType.Decimal;
            if ((value == null)) {
                parameter.Value = System.DBNull.Value;
                return;
            }
            parameter.Value = value;
        }
        
        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            this.ValueToParameter(MappingUtils.ConvertStringToDecimal(value), parameter);
        }
        
        public override object ColumnToValue(object columnValue)
        {
            EnsureType(columnValue, typeof(decimal));
            if (Convert.DBNull.Equals(columnValue)) {
                return null;
            }
            return columnValue;
        }
    }
    
    public sealed class SingleAsFloat : AbstractNumericSingleColumnAttribute, ISingleColumnAttributemapping
    {
        
        public string ColumnType(int length)
        {
            return "FLOAT";
        }
        
        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            if ((parameter == null)) {
                throw new System.ArgumentNullException("parameter");
            }
            this.EnsureType(value, typeof(float));
            // A SQL Server FLOAT without a size is an 8-byte double, so the parameter is typed
            // Double and the float is widened before it is sent. This widening is exact.
            parameter.DbType = System.Data.DbType.Double;
            if ((value == null)) {
                parameter.Value = System.DBNull.Value;
                return;
            }
            parameter.Value = ((double)(((float)(value))));
        }
        
        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            // The text is parsed to a float first, so it passes through single precision before it
            // is widened.
            this.ValueToParameter(MappingUtils.ConvertStringToSingle(value), parameter);
        }
        
        public override object ColumnToValue(object columnValue)
        {
            EnsureType(columnValue, typeof(double));
            if (Convert.DBNull.Equals(columnValue)) {
                return null;
            }
            // The column arrives as a double and is narrowed to float, so any double with no exact
            // float form is rounded to the nearest float.
            return ((float)(((double)(columnValue))));
        }
    }
    
    public sealed class SingleAsReal : AbstractNumericSingleColumnAttribute, ISingleColumnAttributemapping
    {
        
        public string ColumnType(int length)
        {
            return "REAL";
        }
        
        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            if ((parameter == null)) {
                throw new System.ArgumentNullException("parameter");
            }
            this.EnsureType(value, typeof(float));
            // REAL is a 4-byte floating type that matches float, so the value is passed through
            // typed as Single with no conversion.
            parameter.DbType = System.Data.DbType.Single;
            if ((value == null)) {
                parameter.Value = System.DBNull.Value;
                return;
            }
            parameter.Value = value;
        }
        
        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            this.ValueToParameter(MappingUtils.ConvertStringToSingle(value), parameter);
        }
        
        public override object ColumnToValue(object columnValue)
        {
            EnsureType(columnValue, typeof(float));
            if (Convert.DBNull.Equals(columnValue)) {
                return null;
            }
            return columnValue;
        }
    }
    
    public sealed class Int64AsLongInteger : AbstractNumericSingleColumnAttribute, ISingleColumnAttributemapping
    {
        
        public string ColumnType(int length)
        {
            // The length is ignored; NUMERIC(18,0) holds whole numbers of up to 18 digits.
            return "NUMERIC(18,0)";
        }
        
        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            if ((parameter == null)) {
                throw new System.ArgumentNullException("parameter");
            }
            this.EnsureType(value, typeof(long));
            parameter.DbType = System.Data.DbType.Int64;
            if ((value == null)) {
                parameter.Value = System.DBNull.Value;
                return;
            }
            parameter.Value = value;
        }
        
        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            this.ValueToParameter(MappingUtils.ConvertStringToInt64(value), parameter);
        }
        
        public override object ColumnToValue(object columnValue)
        {
            // NUMERIC columns come back as decimal, so the value is checked as a decimal and cast
            // to long; 42m gives 42L.
            EnsureType(columnValue, typeof(decimal));
            if (Convert.DBNull.Equals(columnValue)) {
                return null;
            }
            return ((long)(((decimal)(columnValue))));
        }
    }
    
    /// <summary>
    /// The IDENTITY column supplies the values, so this mapping never writes them. Both parameter
    /// methods throw, the default is empty and MakeColumnAutoInc has nothing to do.
    /// </summary>
    public sealed class Int16AsAutoInc : AbstractNumericSingleColumnAttribute, IAutoIncAttributemapping
    {
        
        public override string DefaultDbValue(string modeledValue, SqlDatabaseConfig sqlDatabaseConfig)
        {
            return "";
        }
        
        public string ColumnType(int length)
        {
            // IDENTITY(1,1) starts at 1 and adds 1 for each inserted row.
            return "SMALLINT IDENTITY(1,1)";
        }
        
        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            throw new System.NotSupportedException(PersistenceStringRes.sDoNotCallInt16AsAutoIncValueToParameter);
        }
        
        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            throw new System.NotSupportedException(PersistenceStringRes.sDoNotCallInt16AsAutoIncStringToParameter);
        }
        
        public override object ColumnToValue(object columnValue)
        {
            // Read as a short, which matches SMALLINT.
            this.EnsureType(columnValue, typeof(short));
            if (Convert.DBNull.Equals(columnValue)) {
                return null;
            }
            return columnValue;
        }
        
        public void MakeColumnAutoInc(string tableName, string columnName, IDatabase database)
        {
        }
    }
    
    /// <summary>
    /// Follows the same pattern as Int16AsAutoInc, with an INTEGER identity that is read back as an
    /// int.
    /// </summary>
    public sealed class Int32AsAutoInc : AbstractNumericSingleColumnAttribute, IAutoIncAttributemapping
    {
        
        public override string DefaultDbValue(string modeledValue, SqlDatabaseConfig sqlDatabaseConfig)
        {
            return "";
        }
        
        public string ColumnType(int length)
        {
            return "INTEGER IDENTITY(1,1)";
        }
        
        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            throw new System.NotSupportedException(PersistenceStringRes.sDoNotCallInt32AsAutoIncValueToParameter);
        }
        
        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            throw new System.NotSupportedException(PersistenceStringRes.sDoNotCallInt32AsAutoIncStringToParameter);
        }
        
        public override object ColumnToValue(object columnValue)
        {
            this.EnsureType(columnValue, typeof(int));
            if (Convert.DBNull.Equals(columnValue)) {
                return null;
            }
            return columnValue;
        }
        
        public void MakeColumnAutoInc(string tableName, string columnName, IDatabase database)
        {
        }
    }
    
    /// <summary>
    /// Follows the same pattern with a NUMERIC(18,0) identity. Here the value stays a decimal when
    /// read, whereas Int64AsLongInteger casts it to long.
    /// </summary>
    public sealed class DecimalAsAutoInc : AbstractNumericSingleColumnAttribute, IAutoIncAttributemapping
    {
        
        public override string DefaultDbValue(string modeledValue, SqlDatabaseConfig sqlDatabaseConfig)
        {
            return "";
        }
        
        public string ColumnType(int length)
        {
            // NUMERIC(18,0) IDENTITY gives whole-number keys of up to 18 digits.
            return "NUMERIC(18,0) IDENTITY(1,1)";
        }
        
        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            throw new System.NotSupportedException(PersistenceStringRes.sDoNotCallDecimalAsAutoIncValueToParameter);
        }
        
        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            throw new System.NotSupportedException(PersistenceStringRes.sDoNotCallDecimalAsAutoIncStringToParameter);
        }
        
        public override object ColumnToValue(object columnValue)
        {
            this.EnsureType(columnValue, typeof(decimal));
            if (Convert.DBNull.Equals(columnValue)) {
                return null;
            }
            return columnValue;
        }
        
        public void MakeColumnAutoInc(string tableName, string columnName, IDatabase database)
        {
        }
    }
    
    public sealed class BooleanAsBit : AbstractSingleColumnAttribute, ISingleColumnAttributemapping
    {
        
        public string ColumnType(int length)
        {
            return "BIT";
        }
        
        /// <summary>
        /// An empty or null default becomes "0", which is false for a BIT column; true or false
        /// becomes "1" or "0".
        /// </summary>
        public string DefaultDbValue(string modeledValue, SqlDatabaseConfig sqlDatabaseConfig)
        {
            if (((modeledValue == null) 
                        || (modeledValue.Length == 0))) {
                return 0.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            // The text is trimmed and compared without regard to case, so " TRUE " gives "1". Any
            // other text, such as "1" or "yes", is returned unchanged.
            if (string.Equals(modeledValue.Trim(), "true", StringComparison.OrdinalIgnoreCase)) {
                return 1.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            if (string.Equals(modeledValue.Trim(), "false", StringComparison.OrdinalIgnoreCase)) {
                return 0.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return modeledValue;
        }
        
        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            if ((parameter == null)) {
                throw new System.ArgumentNullException("parameter");
            }
            this.EnsureType(value, typeof(bool));
            // DbType.Boolean is used for the BIT column; a null value becomes DBNull after the
            // type is set.
            parameter.DbType = System.Data.DbType.Boolean;
            if ((value == null)) {
                parameter.Value = System.DBNull.Value;
                return;
            }
            parameter.Value = value;
        }
        
        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            // The text is converted by MappingUtils.ConvertStringToBoolean, which is separate from
            // the "true"/"false" handling in DefaultDbValue.
            this.ValueToParameter(MappingUtils.ConvertStringToBoolean(value), parameter);
        }
        
        public override object ColumnToValue(object columnValue)
        {
            EnsureType(columnValue, typeof(bool));
            // Compared by reference rather than with Equals; this works because Convert.DBNull is
            // the single DBNull.Value instance.
            if ((columnValue == Convert.DBNull)) {
                return null;
            }
            return ((bool)(columnValue));
        }
    }
    
    public sealed class ByteAsTinyInt : AbstractNumericSingleColumnAttribute, ISingleColumnAttributemapping
    {
        
        public string ColumnType(int length)
        {
            return "TINYINT";
        }
        
        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            if ((parameter == null)) {
                throw new System.ArgumentNullException("parameter");
            }
            this.EnsureType(value, typeof(byte));
            // TINYINT holds 0 to 255, the same range as byte, so the value is passed unchanged.
            parameter.DbType = System.Data.DbType.Byte;
            if ((value == null)) {
                parameter.Value = System.DBNull.Value;
                return;
            }
            parameter.Value = value;
        }
        
        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            this.ValueToParameter(MappingUtils.ConvertStringToByte(value), parameter);
        }
        
        public override object ColumnToValue(object columnValue)
        {
            EnsureType(columnValue, typeof(byte));
            if (Convert.DBNull.Equals(columnValue)) {
                return null;
            }
            return columnValue;
        }
    }
    
    public sealed class GuidAsUniqueIdentifier : AbstractSingleColumnAttribute, ISingleColumnAttributemapping
    {
        
        public string ColumnType(int length)
        {
            return "UNIQUEIDENTIFIER";
        }
        
        public string DefaultDbValue(string modeledValue, SqlDatabaseConfig sqlDatabaseConfig)
        {
            if (((modeledValue == null) 
                        || (modeledValue.Length == 0))) {
                return "";
            }
            // The modeled default is wrapped in single quotes to form a SQL string literal, so abc
            // becomes 'abc'. The text itself is not checked as a GUID here.
            return ("\'" 
                        + (modeledValue + "\'"));
        }
        
        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            if ((parameter == null)) {
                throw new System.ArgumentNullException("parameter");
            }
            this.EnsureType(value, typeof(System.Guid));
            // DbType.Guid matches UNIQUEIDENTIFIER; a null value becomes DBNull.
            parameter.DbType = System.Data.DbType.Guid;
            if ((value == null)) {
                parameter.Value = System.DBNull.Value;
                return;
            }
            parameter.Value = value;
        }
        
        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            // Parsing uses the Guid(string) constructor, so null text throws ArgumentNullException
            // and malformed text throws FormatException before the parameter is touched.
            this.ValueToParameter(new Guid(value), parameter);
        }
        
        public override object ColumnToValue(object columnValue)
        {
            EnsureType(columnValue, typeof(System.Guid));
            if (Convert.DBNull.Equals(columnValue)) {
                return null;
            }
            return columnValue;
        }
    }
    
    /// <summary>
    /// The server fills the column through its newid() default, so writes throw and
    /// MakeColumnAutoInc has nothing to add.
    /// </summary>
    public sealed class GuidAsUniqueIdentifierWithDefault : AbstractSingleColumnAttribute, IAutoIncAttributemapping
    {
        
        public string DefaultDbValue(string modeledValue, SqlDatabaseConfig sqlDatabaseConfig)
        {
            return "";
        }
        
        public string ColumnType(int length)
        {
            return "UNIQUEIDENTIFIER DEFAULT (newid())";
        }
        
        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            throw new NotSupportedException(PersistenceStringRes.sDoNotCallInt32AsAutoIncValueToParameter);
        }
        
        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            throw new NotSupportedException(PersistenceStringRes.sDoNotCallInt32AsAutoIncStringToParameter);
        }
        
        public override object ColumnToValue(object columnValue)
        {
            this.EnsureType(columnValue, typeof(Guid));
            if (Convert.DBNull.Equals(columnValue)) {
                return null;
            }
            return columnValue;
        }
        
        public void MakeColumnAutoInc(string tableName, string columnName, IDatabase database)
        {
        }
    }
    
    /// <summary>
    /// SQL Server TIMESTAMP is an 8-byte row version that the server sets on every insert and
    /// update. Writes are therefore refused, and only reading and comparing are supported.
    /// </summary>
    public sealed class Int64AsTimeStamp : AbstractSingleColumnAttribute, ISingleColumnAttributemapping
    {
        
        public string ColumnType(int length)
        {
            return "TIMESTAMP";
        }
        
        public string DefaultDbValue(string modeledValue, SqlDatabaseConfig sqlDatabaseConfig)
        {
            // No default is emitted, because the server sets the value.
            return "";
        }
        
        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            throw new System.InvalidOperationException(PersistenceStringRes.sCannotConvertInt64ToTimeStamp);
        }
        
        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            throw new System.InvalidOperationException(PersistenceStringRes.sCannotConvertStringToTimeStamp);
        }
        
        /// <summary>
        /// Folds the first eight bytes in big-endian order: each step shifts the total one byte
        /// left and adds the next byte, so 00 00 00 00 00 00 01 02 gives 258. The array must hold
        /// at least eight bytes. A first byte of 0x80 or more sets the long's top bit, which makes
        /// the result negative.
        /// </summary>
        private long convertToLong(byte[] arr)
        {
            long res = 0;
            for (int i = 0; (i < 8); i = (i + 1)) {
                res = ((res << 8) + arr[i]);
            }
            return res;
        }
        
        public override object ColumnToValue(object columnValue)
        {
            EnsureType(columnValue, typeof(byte[]));
            if (Convert.DBNull.Equals(columnValue)) {
                return null;
            }
            // A DBNull column returns null before any conversion; otherwise the row version is
            // returned as a boxed long.
            return this.convertToLong(((byte[])(columnValue)));
        }
        
        public override bool IsEqual(object value, object columnValue)
        {
            // Returns false when the column is not a byte array, which includes DBNull. Otherwise
            // value.Equals compares against a boxed long, so value must itself be a boxed long to
            // match; a boxed int of the same number compares unequal.
            return ((columnValue is byte[]) 
                        && value.Equals(this.convertToLong(((byte[])(columnValue)))));
        }
    }
}
