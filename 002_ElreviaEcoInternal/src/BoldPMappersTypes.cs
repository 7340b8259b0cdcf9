/*
 * Wraps a database collection in a name-keyed table of TDatabaseRT records, each pairing a
 * database with its name and a timestamp field, and keeps an ordered list of member persistence
 * mappers that can be searched for pseudo members. The constructor copies the source names once,
 * and nothing else adds to the table. Name lookups go through GetDatabaseRT, and GetDatabase
 * unwraps the record or yields null. Enumeration and GetNames follow hashtable order, not source
 * order.
 */
namespace Elrevia.Eco.Internal
{
  using System.Collections;
  using System.Collections.Specialized;
  using Elrevia.Eco.Persistence.Connection;

  // This class is used aa a collection of databases
  public class TDatabaseCollection : IEnumerable
  {
    /// <summary>
    /// Maps each database name to its TDatabaseRT; filled only in the constructor.
    /// </summary>
    private Hashtable fHashTable;
    private object fTransactionContext;
    private IDatabaseCollection fDatabases;
    public TDatabaseCollection(IDatabaseCollection databases)
      :  base()
    {
      this.fDatabases = databases;
      this.fHashTable = new Hashtable();
      // A name reported twice replaces the earlier entry instead of throwing, because the indexer
      // assigns rather than adds.
      foreach (string a_Name in databases.GetNames())
      {
        TDatabaseRT a_DatabasePRT = new TDatabaseRT();
        a_DatabasePRT.Name = a_Name;
        a_DatabasePRT.Database = databases.GetDatabase(a_Name);
        this.fHashTable[a_Name] = a_DatabasePRT;
      }
    }

    public IEnumerator GetEnumerator()
    {
      IEnumerator Result;
      // Yields TDatabaseRT records rather than IDatabase values.
      Result = ((IEnumerable)(this.fHashTable.Values)).GetEnumerator();
      return Result;
    }

    public IDatabase GetDatabase(string name)
    {
      IDatabase Result;
      TDatabaseRT a_DBPRT;
      a_DBPRT = this.GetDatabaseRT(name);
      if (a_DBPRT != null)
      {
        Result = a_DBPRT.Database;
      }
      else
      {
        Result = null;
      }
      return Result;
    }

    public TDatabaseRT GetDatabaseRT(string name)
    {
      TDatabaseRT Result;
      // The Hashtable indexer returns null for a missing key, so an unknown name gives null here,
      // while a null name throws ArgumentNullException.
      Result = (TDatabaseRT)(this.fHashTable[name]);
      return Result;
    }

    public StringCollection GetNames()
    {
      StringCollection Result;
      string fName;
      Result = new StringCollection();
      foreach (object fName_loopVariable in this.fHashTable.Keys)
      {
        // Every key is a string because the constructor adds only string names.
        fName = fName_loopVariable as string;
        Result.Add(fName);
      }
      return Result;
    }

    public int Count()
    {
      int Result;
      Result = this.fHashTable.Count;
      return Result;
    }

    [System.ComponentModel.Browsable(false)]
    public IDatabaseCollection Databases
    {
      get
      {
        IDatabaseCollection Result;
        Result = this.fDatabases;
        return Result;
      }
    }

    [System.ComponentModel.Browsable(false)]
    public object TransactionContext
    {
      get
      {
        object Result;
        Result = this.fTransactionContext;
        return Result;
      }
      set
      {
        this.fTransactionContext = value;
      }
    }

    public void Free()
    {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
  }

  public class TDatabaseRT
  {
    public IDatabase Database;
    /// <summary>
    /// Not assigned by this record or by TDatabaseCollection, so it starts at 0.
    /// </summary>
    public int CurrentTimeStamp;
    public string Name;
    public void Free()
    {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }

    public TDatabaseRT()
      :  base()
    {
    }
  }

  public class TBoldMemberPersistenceMapperList
  {
    
    private ArrayList fList;
    private TBoldMemberPersistenceMapper GetItem(int index)
    {
      TBoldMemberPersistenceMapper Result;
      // An index outside 0..Count-1 makes ArrayList throw ArgumentOutOfRangeException.
      Result = (this.fList[index] as TBoldMemberPersistenceMapper);
      return Result;
    }

    public TBoldMemberPersistenceMapperList()
      :  base()
    {
      this.fList = new ArrayList();
    }

    public void Add(TBoldMemberPersistenceMapper Value)
    {
      this.fList.Add(Value);
    }

    public int Count()
    {
      int Result;
      Result = this.fList.Count;
      return Result;
    }

    [System.Runtime.CompilerServices.IndexerName("Items")]
    [System.ComponentModel.Browsable(false)]
    public TBoldMemberPersistenceMapper this[int index]
    {
      get
      {
        TBoldMemberPersistenceMapper Result;
        Result = this.GetItem(index);
        return Result;
      }
    }

    public TBoldMemberPersistenceMapper GetPseudoMember(string Name)
    {
      TBoldMemberPersistenceMapper Result;
      int fIndex;
      // Scans from last to first, so when several pseudo members share an expression name the most
      // recently added one wins; the match is case-sensitive ordinal, and an empty list or no
      // match gives null.
      for (fIndex = this.fList.Count - 1; fIndex >= 0; fIndex--)
      {
        if ((this[fIndex].IsPseudoMember)
          && (string.CompareOrdinal(this[fIndex].ExpressionName, Name) == 0))
        {
          Result = this[fIndex];
          return Result;
        }
      }
      Result = null;
      return Result;
    }

    public void Free()
    {
      Elrevia.Delphi.TObjectHelper.Free(this);
    }
  }
}
