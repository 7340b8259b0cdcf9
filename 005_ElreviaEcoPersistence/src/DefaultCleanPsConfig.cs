/*
 * Chooses which tables of a database to drop when the storage is cleaned. Table names from the
 * mapping, from SQL, and from system tables installed beforehand are pooled, and every name on
 * both sides is trimmed and upper-cased in the invariant culture before comparing, so case and
 * surrounding spaces never block a match. The result keeps each table's spelling as the database
 * gave it.
 */
using System.Collections.Specialized;
using System.Globalization;

namespace Elrevia.Eco.Persistence
{
  /// <summary>
  /// Cleans a persistent storage without asking: the tables of the database that the mapping
  /// designs or the framework keeps are dropped; with deleteAllTables every table is.
  /// </summary>
  public sealed class DefaultCleanPsConfig : IConfigureCleanPS
  {
    private readonly bool m_DeleteAllTables;
    private readonly StringCollection m_SystemTables = new StringCollection();

    public DefaultCleanPsConfig(bool deleteAllTables)
    {
      m_DeleteAllTables = deleteAllTables;
    }

    public void InstallExternalSystemTables(StringCollection tableNames)
    {
      if (tableNames == null)
      {
        return;
      }
      foreach (string tableName in tableNames)
      {
        // Calls accumulate, and a name installed twice does no harm, because later code only tests
        // membership.
        m_SystemTables.Add(tableName.Trim().ToUpper(CultureInfo.InvariantCulture));
      }
    }

    public StringCollection DetermineTablesToDelete(StringCollection allTables,
                                                    StringCollection knownTables,
                                                    StringCollection SQLTables)
    {
      StringCollection candidates = new StringCollection();
      // Any of the three lists may be null and is then skipped.
      foreach (StringCollection names in new StringCollection[] {knownTables, SQLTables, m_SystemTables})
      {
        if (names == null)
        {
          continue;
        }
        foreach (string name in names)
        {
          candidates.Add(name.Trim().ToUpper(CultureInfo.InvariantCulture));
        }
      }
      StringCollection result = new StringCollection();
      foreach (string table in allTables)
      {
        // For example, a known name " person " and a database table "Person" both become PERSON,
        // so "Person" is returned.
        if (m_DeleteAllTables || candidates.Contains(table.Trim().ToUpper(CultureInfo.InvariantCulture)))
        {
          result.Add(table);
        }
      }
      return result;
    }
  }
}
