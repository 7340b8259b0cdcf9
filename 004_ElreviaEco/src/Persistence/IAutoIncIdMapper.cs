/*
 * Gives the column type for an auto-increment key and sets up that field in a database table.
 */
namespace Elrevia.Eco.Persistence
{
	using Elrevia.Eco.Persistence.Connection;
	using Elrevia.Eco.Persistence.Configuration;

	public interface IAutoIncIdMapper
	{
		void InitializeAutoIncField(string tableName, string columnName, IDatabase database);

		string ColumnTypeForAutoInc();
	}
}
