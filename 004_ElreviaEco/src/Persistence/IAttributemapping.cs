/*
 * Maps an attribute value over several columns: it gives their names, types and defaults, writes
 * the value into parameters, rebuilds it from column values and compares it with them.
 */
namespace Elrevia.Eco.Persistence
{
	using System.Data;
	using Elrevia.Eco.Persistence.Connection;
	using Elrevia.Eco.Persistence.Configuration;

	public interface IAttributemapping
	{
		string[] ColumnNames(string name);

		string[] ColumnTypes(int length);

		string[] DefaultDbValues(string modeledValue, SqlDatabaseConfig sqlDatabaseConfig);

		void ValueToParameters(object value, IDataParameter[] parameters);

		object ColumnsToValue(object[] columnValues);

		bool IsEqual(object value, object[] columnValues);
	}
}
