/*
 * Maps an attribute to one database column: it names the column, gives its type for a length and
 * its default, writes a value or a string into a parameter, converts a column value back and
 * compares the two.
 */
namespace Elrevia.Eco.Persistence
{
	using System.Data;
	using Elrevia.Eco.Persistence.Connection;
	using Elrevia.Eco.Persistence.Configuration;

	public interface ISingleColumnAttributemapping

	{
		string ColumnName(string name);

		string ColumnType(int length);

		string DefaultDbValue(string modeledValue, SqlDatabaseConfig sqlDatabaseConfig);

		void ValueToParameter(object value, IDataParameter parameter);

		void StringToParameter(string value, IDataParameter parameter);

		object ColumnToValue(object columnValue);

		bool IsEqual(object value, object columnValue);
	}
}
