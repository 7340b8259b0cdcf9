/*
 * Lets a configuration add external system tables and choose, from all, known and SQL table names,
 * which tables to delete.
 */
namespace Elrevia.Eco.Persistence
{
	using System.Collections.Specialized;

	public interface IConfigureCleanPS
	{
		void InstallExternalSystemTables(StringCollection tableNames);
		StringCollection DetermineTablesToDelete(
			StringCollection allTables,
			StringCollection knownTables,
			StringCollection SQLTables);
	}
}
