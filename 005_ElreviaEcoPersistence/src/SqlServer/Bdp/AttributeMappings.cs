/*
 * Single-column attribute mappings for SQL Server through BDP. Each class names its column type
 * and writes a modeled value to a command parameter with a chosen DbType, sending DBNull for null.
 * It writes a string form through the same path where one exists, and turns a column value read
 * back into a modeled value, with DBNull read as null. Byte travels as a 16-bit integer, and byte
 * arrays have no string form. The two string mappings differ only in column type and in ANSI
 * versus Unicode parameters.
 */
namespace Elrevia.Eco.Persistence.SqlServer.Bdp
{
    using System;
    using Elrevia.Eco.Persistence.Default;
    using Elrevia.Eco.Persistence.Configuration;

    /// <summary>
    /// Maps Byte to a TINYINT column through BDP, which has no byte type: the value travels and
    /// is read back as a 16-bit integer.
    /// </summary>
    public sealed class ByteAsTinyInt : AbstractNumericSingleColumnAttribute, ISingleColumnAttributemapping
    {
        /// <summary>
        /// The length is ignored, since TINYINT has a fixed size.
        /// </summary>
        public string ColumnType(int length)
        {
            return "TINYINT";
        }

        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }
            EnsureType(value, typeof(byte));
            // Int16 holds every byte value from 0 to 255, so nothing is lost: a byte 200 is sent
            // as the short 200.
            parameter.DbType = System.Data.DbType.Int16;
            if (value == null)
            {
                parameter.Value = DBNull.Value;
                return;
            }
            // The unbox to byte must come first, because a boxed byte can only be unboxed as byte;
            // the result is then widened to short.
            parameter.Value = (short)(byte)value;
        }

        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            // The string is parsed to a byte first, so it takes the same path and Int16 conversion
            // as a modeled value.
            ValueToParameter(MappingUtils.ConvertStringToByte(value), parameter);
        }

        public override object ColumnToValue(object columnValue)
        {
            if (Convert.DBNull.Equals(columnValue) || columnValue == null)
            {
                return null;
            }
            // Whatever numeric type the provider returns is converted back to byte, so the modeled
            // value keeps its type.
            return ConvertFromConverter(columnValue, typeof(byte));
        }
    }

    /// <summary>
    /// Maps a byte array to an IMAGE column; it has no string form.
    /// </summary>
    public sealed class ByteArrayAsImage : AbstractSingleColumnAttribute, ISingleColumnAttributemapping
    {
        public string ColumnType(int length)
        {
            // The length is ignored; the column type takes none.
            return "IMAGE";
        }

        /// <summary>
        /// Only an empty modeled value has a database default (none).
        /// </summary>
        public string DefaultDbValue(string modeledValue, SqlDatabaseConfig sqlDatabaseConfig)
        {
            if (modeledValue == null || modeledValue.Length == 0)
            {
                return "";
            }
            throw new InvalidOperationException(PersistenceStringRes.sCannotConvertImageToString);
        }

        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }
            EnsureType(value, typeof(byte[]));
            // Binary sends the array as it is, and null becomes DBNull.
            parameter.DbType = System.Data.DbType.Binary;
            parameter.Value = value == null ? DBNull.Value : value;
        }

        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            // This always fails, so a byte array attribute can't be set from text.
            throw new InvalidOperationException(PersistenceStringRes.sCannotConvertStringToByteArray);
        }

        public override object ColumnToValue(object columnValue)
        {
            EnsureType(columnValue, typeof(byte[]));
            if (Convert.DBNull.Equals(columnValue))
            {
                return null;
            }
            return columnValue;
        }

        public override bool IsEqual(object value, object columnValue)
        {
            // The column value goes through ColumnToValue first, so ByteArraysAreEqual sees a
            // DBNull column as null.
            return MappingUtils.ByteArraysAreEqual(value, ColumnToValue(columnValue));
        }
    }

    /// <summary>
    /// Maps String to a TEXT column of single-byte characters.
    /// </summary>
    public sealed class StringAsText : AbstractStringSingleColumnAttribute, ISingleColumnAttributemapping
    {
        public string ColumnType(int length)
        {
            return "TEXT";
        }

        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }
            EnsureType(value, typeof(string));
            // AnsiString is the non-Unicode parameter type, matching TEXT.
            parameter.DbType = System.Data.DbType.AnsiString;
            parameter.Value = value == null ? DBNull.Value : value;
        }

        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            // The string form of a string is the value itself.
            ValueToParameter(value, parameter);
        }

        public override object ColumnToValue(object columnValue)
        {
            EnsureType(columnValue, typeof(string));
            return Convert.DBNull.Equals(columnValue) ? null : columnValue;
        }
    }

    /// <summary>
    /// Maps String to an NTEXT column of Unicode characters.
    /// </summary>
    public sealed class StringAsNText : AbstractStringSingleColumnAttribute, ISingleColumnAttributemapping
    {
        public string ColumnType(int length)
        {
            return "NTEXT";
        }

        public void ValueToParameter(object value, System.Data.IDataParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }
            EnsureType(value, typeof(string));
            // DbType.String is the Unicode parameter type, matching NTEXT.
            parameter.DbType = System.Data.DbType.String;
            parameter.Value = value == null ? DBNull.Value : value;
        }

        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            ValueToParameter(value, parameter);
        }

        public override object ColumnToValue(object columnValue)
        {
            EnsureType(columnValue, typeof(string));
            // DBNull becomes null; any other string is returned unchanged.
            return Convert.DBNull.Equals(columnValue) ? null : columnValue;
        }
    }
}
