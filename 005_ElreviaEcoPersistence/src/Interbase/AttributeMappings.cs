/*
 * Converts between .NET values and Interbase columns for two groups of types: strings and chars,
 * held as fixed-length CHAR in the UNICODE_FSS character set, and decimals and 64-bit integers,
 * held as DECIMAL or NUMERIC. Each mapping gives the DDL column type from ColumnType, writes a
 * value into an IDataParameter through ValueToParameter, and turns a fetched column back into the
 * .NET type through ColumnToValue. StringToParameter converts text first and then reuses
 * ValueToParameter, so both write paths share the same null handling: null goes out as DBNull, and
 * DBNull comes back as null.
 */
namespace Elrevia.Eco.Persistence.Interbase
{
    using System;
    using Elrevia.Eco.Persistence.Default;
    
    
    
    public sealed class StringAsNCharUnicode : AbstractStringSingleColumnAttribute, ISingleColumnAttributemapping
    {
        
        /// <summary>
        /// The length is formatted with the invariant culture, so 40 gives "CHAR(40) CHARACTER SET
        /// UNICODE_FSS".
        /// </summary>
        public string ColumnType(int length)
        {
            return System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "CHAR({0:d}) CHARACTER SET UNICODE_FSS", length);
        }
        
        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            if ((parameter == null)) {
                throw new System.ArgumentNullException("parameter");
            }
            this.EnsureType(value, typeof(string));
            // DbType is set before the null test, so a parameter bound to DBNull is still typed as
            // a fixed-length string.
            parameter.DbType = System.Data.DbType.StringFixedLength;
            if ((value == null)) {
                parameter.Value = System.DBNull.Value;
                return;
            }
            parameter.Value = value;
        }
        
        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            this.ValueToParameter(value, parameter);
        }
        
        public override object ColumnToValue(object columnValue)
        {
            // DBNull becomes null; any other string is returned as fetched.
            EnsureType(columnValue, typeof(string));
            if (Convert.DBNull.Equals(columnValue)) {
                return null;
            }
            return columnValue;
        }
    }
    
    public sealed class CharAsNCharUnicode : AbstractStringSingleColumnAttribute, ISingleColumnAttributemapping
    {
        
        /// <summary>
        /// The length is ignored, because a char always takes exactly one character.
        /// </summary>
        public string ColumnType(int length)
        {
            return "CHAR(1) CHARACTER SET UNICODE_FSS";
        }
        
        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            if ((parameter == null)) {
                throw new System.ArgumentNullException("parameter");
            }
            this.EnsureType(value, typeof(char));
            parameter.DbType = System.Data.DbType.StringFixedLength;
            if ((value == null)) {
                parameter.Value = System.DBNull.Value;
                return;
            }
            // The char is sent as a one-character string so that it fills the CHAR(1) column.
            parameter.Value = new String(((char)(value)), 1);
        }
        
        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            // MappingUtils.ConvertStringToChar reduces the text to a char before it takes the
            // usual write path.
            this.ValueToParameter(MappingUtils.ConvertStringToChar(value), parameter);
        }
        
        public override object ColumnToValue(object columnValue)
        {
            EnsureType(columnValue, typeof(string));
            // null is tested as well as DBNull because the next line indexes into the string.
            if ((Convert.DBNull.Equals(columnValue) || (columnValue == null))) {
                return null;
            }
            // The first character of the fetched string is returned, boxed as a char.
            return ((string)(columnValue))[0];
        }
    }
    
    public sealed class DecimalAsDecimal : AbstractNumericSingleColumnAttribute, ISingleColumnAttributemapping
    {
        
        public string ColumnType(int length)
        {
            // Precision is capped at 18 and the scale is always 2, so length 30 gives
            // DECIMAL(18,2) and length 10 gives DECIMAL(10,2).
            return System.String.Format(System.Globalization.CultureInfo.InvariantCulture, "DECIMAL({0:d},2)", System.Math.Min(length, 18));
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
            // The NUMERIC column is read as a decimal and cast to long, so 42m gives 42L; the
            // explicit cast throws OverflowException for a decimal outside the long range.
            EnsureType(columnValue, typeof(decimal));
            if (Convert.DBNull.Equals(columnValue)) {
                return null;
            }
            return ((long)(((decimal)(columnValue))));
        }
    }
}
