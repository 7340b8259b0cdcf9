/*
 * Plain value-type holders that each bundle the arguments or intermediate results of one kind of
 * database persistence step into a single struct. The steps covered are ID translation, SQL
 * queries, member fetches, change sets and link tables. None of them has methods or constructors,
 * so a default instance has null references and zero ints until a caller assigns its fields.
 */
namespace Elrevia.Eco.Internal {
  using System.Collections.Specialized;
  using System.Runtime.InteropServices;
  using Elrevia.Eco.DataRepresentation;
  using Elrevia.Eco.Persistence.Configuration;
  using Elrevia.Eco.Persistence.Connection;

  /// <summary>
  /// Auto layout lets the runtime reorder fields, so none of the structs here can be passed to
  /// unmanaged code or relied on for a fixed memory layout. The same holds for every struct below
  /// that carries this attribute.
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct SqlConfigHolder {
    public SqlDatabaseConfig config;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct IdTranslationContext {
    public ObjectIdCollection IdList;
    public IdTranslationList TranslationList;
    public Datablock ValueSpace;
    public TDatabaseCollection Databases;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct SqlQueryContext {
    public IDatabaseCollection Databases;
    public ObjectIdList ResultList;
    public TBoldSQLNameSpace NameSpace;
    public ObjectIdCollection SourceList;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct ClassIdHolder {
    public int ClassId;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct ReplacementNameHolder {
    public string ReplacementName;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct ExtendingMapperHolder {
    public TBoldObjectPersistenceMapperList ExtendingMappers;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct FetchMemberContext {
    public TBoldMemberPersistenceMapperList CustomFetchMemberList;
    public TBoldMemberPersistenceMapperList DefaultFetchMemberList;
    /// <summary>
    /// This is an array, so copying the struct copies only the reference, and both copies share the
    /// same array of member IDs.
    /// </summary>
    public int[] MemberIdList;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct FetchContext {
    public Datablock ValueSpace;
    public int FetchMode;
    public int MemberID;
    public ObjectIdList ListOfClosestEnd;
    public ObjectIdList ListOfRemoteEnd;
    public IdTranslationList TranslationList;
    public Datablock FailureList;
    public ObjectIdCollection UnprocessedObjects;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct SqlNameSpaceHolder {
    public TBoldSQLNameSpace NameSpace;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct ObjectChangeSet {
    public UpdateOperationParams Owner;
    public ObjectIdCollection DeletedObjectIDList;
    public ObjectIdCollection ModifiedObjectIDList;
    public ObjectIdCollection NewObjectIDList;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct LinkTableContext {
    public string LinkTable;
    /// <summary>
    /// StringCollection is a reference type, so a copied context still points at the same list of
    /// IDs.
    /// </summary>
    public StringCollection IdList;
    public TBoldObjectPersistenceMapper ObjectSQLMapper;
  }
}
