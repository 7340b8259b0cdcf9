/*
 * Supplies the database mapper with databases over BDP. The Connection set here serves as a
 * template. Each database made gets a fresh connection built from the template's string and
 * options, and that connection is disposed when the database is handed back.
 */
using System;
using System.ComponentModel;

using Elrevia.Data.Provider;
using Elrevia.Eco.Globalization;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.Connection.Bdp;

namespace Elrevia.Eco.Persistence
{
  /// <summary>
  /// The persistence mapper over a BDP connection: each pooled database opens its own connection
  /// with the connection string and options of the one set here.
  /// </summary>
  [ToolboxItem(true)]
  public class PersistenceMapperBdp : PersistenceMapperDb
  {
    private BdpConnection m_Connection;

    [DefaultValue(null)]
    [LocalizableDescription(typeof(PersistenceStringRes), "sPropertyConnection")]
    [LocalizableCategory(typeof(PersistenceStringRes), "sCategoryPersistence")]
    public BdpConnection Connection
    {
      get { return m_Connection; }
      set
      {
        // The inherited check rejects a change at the wrong time. Databases already made keep the
        // connection they were given.
        EnsureNotActive();
        m_Connection = value;
      }
    }

    [Browsable(false)]
    public override bool HasConnection
    {
      get { return m_Connection != null; }
    }

    protected internal override IDatabase MakeDatabase()
    {
      if (m_Connection == null)
      {
        throw new InvalidOperationException(PersistenceStringRes.sConnectionNotSet);
      }
      // A new connection is built from the template rather than sharing it, so each database opens
      // and closes its own.
      BdpConnection connection = new BdpConnection(m_Connection.ConnectionString);
      connection.ConnectionOptions = m_Connection.ConnectionOptions;
      return new BdpDatabase(connection, SqlDatabaseConfig);
    }

    protected internal override void ReturnDatabase(IDatabase database)
    {
      // The connection was made for this database alone in MakeDatabase, so disposing it affects
      // no other database.
      database.DisposeConnection();
    }
  }
}
