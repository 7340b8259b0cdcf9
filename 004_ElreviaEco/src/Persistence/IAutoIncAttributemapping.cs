/*
 * A single-column mapping that can also make a table column auto-increment.
 */
namespace Elrevia.Eco.Persistence
{
	using Elrevia.Eco.Persistence.Connection;

	public interface IAutoIncAttributemapping : ISingleColumnAttributemapping
	{
		void MakeColumnAutoInc(string tableName, string columnName, IDatabase database);
	}

}
