using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;

using Elrevia.Data.Common;
using Elrevia.Data.Provider;
using Elrevia.Eco.Exceptions;
using Elrevia.Eco.Persistence.Configuration;

namespace Elrevia.Eco.Persistence.Connection.Bdp
{
  /// <summary>
  /// A database of the persistence mapper over one BDP connection: queries and statements take
  /// their values as ":NAME" parameters, and at most one transaction runs at a time.
  /// </summary>
  public sealed class BdpDatabase : IDatabase
  {
    private readonly BdpConnection m_Connection;
    private readonly SqlDatabaseConfig m_Config;
    private BdpTransaction m_Transaction;
    private DateTime m_OpenSince;

    public BdpDatabase(BdpConnection connection, SqlDatabaseConfig config)
    {
      if (connection == null)
      {
        throw new ArgumentNullException("connection");
      }
      m_Connection = connection;
      m_Config = config;
    }

    public IDbConnection DbConnection
    {
      get { return m_Connection; }
    }

    public SqlDatabaseConfig Config
    {
      get { return m_Config; }
    }

    public bool Connected
    {
      get { return m_Connection.State == ConnectionState.Open; }
    }

    public bool InTransaction
    {
      get { return m_Transaction != null; }
    }

    public DateTime OpenSince
    {
      get { return m_OpenSince; }
    }

    public void Open()
    {
      if (!Connected)
      {
        m_Connection.Open();
        m_OpenSince = DateTime.Now;
      }
    }

    /// <summary>
    /// A transaction still open is rolled back with the connection.
    /// </summary>
    public void Close()
    {
      if (m_Transaction != null)
      {
        RollBack();
      }
      m_Connection.Close();
    }

    public void DisposeConnection()
    {
      Close();
      m_Connection.Dispose();
    }

    public void StartTransaction()
    {
      if (m_Transaction != null)
      {
        throw new InvalidOperationException(PersistenceStringRes.sTransactionInProgress);
      }
      EnsureConnected();
      m_Transaction = m_Connection.BeginTransaction();
    }

    public void Commit()
    {
      if (m_Transaction == null)
      {
        throw new InvalidOperationException(PersistenceStringRes.sNoTransactionToCommit);
      }
      BdpTransaction transaction = m_Transaction;
      m_Transaction = null;
      transaction.Commit();
    }

    public void RollBack()
    {
      if (m_Transaction == null)
      {
        throw new InvalidOperationException(PersistenceStringRes.sNoTransactionToRollback);
      }
      BdpTransaction transaction = m_Transaction;
      m_Transaction = null;
      transaction.Rollback();
    }

    public IQuery GetQuery()
    {
      return new BdpQuery(this);
    }

    public void ReleaseQuery(IQuery query)
    {
      if (query != null)
      {
        query.Close();
      }
    }

    public IExecQuery GetExecQuery()
    {
      return new BdpQuery(this);
    }

    public void ReleaseExecQuery(IExecQuery query)
    {
    }

    /// <summary>
    /// Queries are made afresh for each use, so nothing is cached.
    /// </summary>
    public void ReleaseCachedObjects()
    {
    }

    /// <summary>
    /// The user tables whose names match pattern, where "*" stands for any characters.
    /// </summary>
    public StringCollection AllTableNames(string pattern, bool systemTables)
    {
      EnsureConnected();
      StringCollection result = new StringCollection();
      string like = (pattern == null ? "" : pattern).Replace("*", "%");
      foreach (DataRow row in m_Connection.GetMetaData().GetTables(like == "%" ? "" : like).Rows)
      {
        result.Add((string)row["TableName"]);
      }
      return result;
    }

    public bool TableExists(string tableName)
    {
      foreach (string name in AllTableNames(tableName, false))
      {
        if (string.Compare(name, tableName, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// One row per indexed column, with the columns IndexName and ColumnName among others.
    /// </summary>
    public DataTable GetIndexDefsForTable(string tableName)
    {
      EnsureConnected();
      return m_Connection.GetMetaData().GetIndices(tableName);
    }

    private void EnsureConnected()
    {
      if (!Connected)
      {
        throw new InvalidOperationException(PersistenceStringRes.sNotConnected);
      }
    }

    /// <summary>
    /// A statement or query on the database. A query reads all its rows when opened, so several
    /// may be open on one connection.
    /// </summary>
    private sealed class BdpQuery : IQuery, IExecQuery
    {
      private readonly BdpDatabase m_Database;
      private readonly BdpParameterCollection m_Params = new BdpParameterCollection();
      private string m_SqlText = "";
      private ArrayList m_Rows;
      private string[] m_FieldNames;
      private int m_Current;
      private int m_RowsAffected;

      public BdpQuery(BdpDatabase database)
      {
        m_Database = database;
      }

      public void AssignSqlText(string sql)
      {
        Close();
        m_SqlText = sql;
      }

      public string SqlText
      {
        get { return m_SqlText; }
      }

      public void ClearParams()
      {
        m_Params.Clear();
      }

      /// <summary>
      /// The parameter for the ":NAME" marker, made on first use.
      /// </summary>
      public IDataParameter ParamByName(string value)
      {
        if (!m_Params.Contains(value))
        {
          // Made without a type, so the type the caller sets decides how a null is sent.
          BdpParameter parameter = new BdpParameter();
          parameter.ParameterName = value;
          parameter.Value = DBNull.Value;
          m_Params.Add(parameter);
        }
        return m_Params[value];
      }

      private BdpCommand MakeCommand()
      {
        m_Database.EnsureConnected();
        BdpCommand command = m_Database.m_Connection.CreateCommand();
        command.CommandText = m_SqlText;
        command.Transaction = m_Database.m_Transaction;
        foreach (BdpParameter parameter in m_Params)
        {
          command.Parameters.Add((BdpParameter)parameter.Clone());
        }
        return command;
      }

      private Exception SqlError(Exception e)
      {
        return new EcoException(PersistenceStringRes.sExecSqlError(m_SqlText, e.Message), e);
      }

      public void ExecSql()
      {
        BdpCommand command = MakeCommand();
        try
        {
          m_RowsAffected = command.ExecuteNonQuery();
        }
        catch (Exception e)
        {
          throw SqlError(e);
        }
        finally
        {
          command.Close();
        }
      }

      public int RowsAffected
      {
        get { return m_RowsAffected; }
      }

      /// <summary>
      /// Each statement of a batch runs when it is executed; a failed batch leaves it to the
      /// transaction to undo what ran.
      /// </summary>
      public void StartSqlBatch()
      {
      }

      public void EndSqlBatch()
      {
      }

      public void FailSqlBatch()
      {
      }

      public void Open()
      {
        Close();
        BdpCommand command = MakeCommand();
        try
        {
          BdpDataReader reader = command.ExecuteReader();
          try
          {
            m_FieldNames = new string[reader.FieldCount];
            for (int i = 0; i < m_FieldNames.Length; i++)
            {
              m_FieldNames[i] = reader.GetName(i);
            }
            m_Rows = new ArrayList();
            while (reader.Read())
            {
              object[] values = new object[m_FieldNames.Length];
              reader.GetValues(values);
              m_Rows.Add(values);
            }
          }
          finally
          {
            reader.Close();
          }
        }
        catch (Exception e)
        {
          m_Rows = null;
          throw SqlError(e);
        }
        finally
        {
          command.Close();
        }
        m_Current = 0;
      }

      public void Close()
      {
        m_Rows = null;
        m_FieldNames = null;
      }

      public bool Eof
      {
        get { return m_Rows == null || m_Current >= m_Rows.Count; }
      }

      public int FieldCount
      {
        get { return m_FieldNames == null ? 0 : m_FieldNames.Length; }
      }

      public void Next()
      {
        if (!Eof)
        {
          m_Current++;
        }
      }

      /// <summary>
      /// Moves forward by distance rows, stopping at the end; returns the rows moved.
      /// </summary>
      public int MoveBy(int distance)
      {
        if (distance < 0)
        {
          throw new ArgumentException(PersistenceStringRes.sNegativeDistanceNotAllowed);
        }
        int moved = 0;
        while (moved < distance && !Eof)
        {
          m_Current++;
          moved++;
        }
        return moved;
      }

      public IField this[int index]
      {
        get { return new BdpField(((object[])m_Rows[m_Current])[index]); }
      }

      /// <summary>
      /// Names compare without case, as the database folds unquoted names.
      /// </summary>
      public IField FieldByName(string fieldName)
      {
        for (int i = 0; i < FieldCount; i++)
        {
          if (string.Compare(m_FieldNames[i], fieldName, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
          {
            return this[i];
          }
        }
        throw new ArgumentException(fieldName);
      }
    }

    private sealed class BdpField : IField
    {
      private readonly object m_Value;

      public BdpField(object value)
      {
        m_Value = value;
      }

      public bool IsNull
      {
        get { return m_Value == null || Convert.IsDBNull(m_Value); }
      }

      public object Value
      {
        get { return m_Value; }
      }

      public short AsInt16
      {
        get { return IsNull ? (short)0 : Convert.ToInt16(m_Value); }
      }

      public int AsInt32
      {
        get { return IsNull ? 0 : Convert.ToInt32(m_Value); }
      }
    }
  }
}
