using System;
using System.Collections;
using System.Collections.Specialized;

using Elrevia.Eco.Persistence.Connection;

namespace Elrevia.Eco.Persistence
{
  /// <summary>
  /// The open databases of one operation by name, with the transaction manager that spans them.
  /// Enumerating yields the databases in the order they were added.
  /// </summary>
  public sealed class DatabaseCollection : IDatabaseCollection
  {
    private readonly ITransactionManager m_TransactionManager;
    private readonly StringCollection m_Names = new StringCollection();
    private readonly ArrayList m_Databases = new ArrayList();

    public DatabaseCollection(ITransactionManager transactionManager)
    {
      m_TransactionManager = transactionManager;
    }

    public void Add(IDatabase database, string name)
    {
      if (database == null)
      {
        throw new ArgumentNullException("database");
      }
      m_Names.Add(name);
      m_Databases.Add(database);
    }

    /// <summary>
    /// Null when no database has that name.
    /// </summary>
    public IDatabase GetDatabase(string name)
    {
      int index = m_Names.IndexOf(name);
      return index < 0 ? null : (IDatabase)m_Databases[index];
    }

    public StringCollection GetNames()
    {
      StringCollection result = new StringCollection();
      foreach (string name in m_Names)
      {
        result.Add(name);
      }
      return result;
    }

    public ITransactionManager TransactionManager
    {
      get { return m_TransactionManager; }
    }

    public IEnumerator GetEnumerator()
    {
      return m_Databases.GetEnumerator();
    }
  }
}
