/*
 * Maps byte arrays to VARBINARY columns and 32-bit integers to AUTOINCREMENT columns for the
 * NDataStore backend. Reads turn DBNull into null. Text cannot be written to the byte-array
 * column, and the autoincrement value, which the database assigns, cannot be written at all, so
 * those methods throw.
 */
namespace Elrevia.Eco.Persistence.NDataStore
{
    using System;
    using System.Data;
    using System.Globalization;
    using Elrevia.Eco.Persistence.Default;
    using Elrevia.Eco.Persistence.Configuration;
    using Elrevia.Eco.Persistence.Connection;
    
    
    
    public class GenericByteArrayAsVarBinary : AbstractSingleColumnAttribute
    {
        
        public GenericByteArrayAsVarBinary()
        {
        }
        
        public override object ColumnToValue(object columnValue)
        {
            if (Convert.DBNull.Equals(columnValue)) {
                return null;
            }
            return columnValue;
        }
        
        public string ColumnType(int length)
        {
            // A length of -1 gives a bare VARBINARY with no size.
            if ((length == -1)) {
                return "VARBINARY";
            }
            // Above 64 the first size argument stays 64 and the second is the length, so 200 gives
            // "VARBINARY(64,200)". Otherwise both arguments equal the length, so 10 gives
            // "VARBINARY( 10,10)".
            if ((length > 64)) {
                return ("VARBINARY(64," 
                            + (length.ToString(CultureInfo.InvariantCulture) + ")"));
            }
            return ("VARBINARY( " 
                        + (length.ToString(CultureInfo.InvariantCulture) + ("," 
                        + (length.ToString(CultureInfo.InvariantCulture) + ")"))));
        }
        
        public string DefaultDbValue(string modeledValue, SqlDatabaseConfig sqlDatabaseConfig)
        {
            return modeledValue;
        }
        
        public void StringToParameter(string value, System.Data.IDataParameter parameter)
        {
            throw new InvalidOperationException(PersistenceStringRes.sCannotConvertStringToByteArray);
        }
        
        /// <summary>
        /// The raw column passes through ColumnToValue first, so a DBNull column reaches
        /// ByteArraysAreEqual as null.
        /// </summary>
        public override bool IsEqual(object value, object columnValue)
        {
            return MappingUtils.ByteArraysAreEqual(value, this.ColumnToValue(columnValue));
        }
    }
    
    public sealed class Int32AsAutoInc : AbstractNumericSingleColumnAttribute, IAutoIncAttributemapping
    {
        
        public override string DefaultDbValue(string modeledValue, SqlDatabaseConfig sqlDatabaseConfig)
        {
            return "";
        }
        
        public string ColumnType(int length)
        {
            return "INTEGER AUTOINCREMENT";
        }
        
        public void ValueToParameter(object value, IDataParameter parameter)
        {
            // The database assigns the AUTOINCREMENT value, so writing one is refused with
            // NotSupportedException.
            throw new NotSupportedException(PersistenceStringRes.sDoNotCallInt32AsAutoIncValueToParameter);
        }
        
        public void StringToParameter(string value, IDataParameter parameter)
        {
            throw new NotSupportedException(PersistenceStringRes.sDoNotCallInt32AsAutoIncStringToParameter);
        }
        
        public override object ColumnToValue(object columnValue)
        {
            this.EnsureType(columnValue, typeof(int));
            if (Convert.DBNull.Equals(columnValue)) {
                return null;
            }
            return columnValue;
        }
        
        /// <summary>
        /// The body is empty; the auto-increment behaviour comes only from the AUTOINCREMENT clause
        /// that ColumnType returns.
        /// </summary>
        public void MakeColumnAutoInc(string tableName, string columnName, IDatabase database)
        {
        }
    }
}
