/*
 * Builds the text of an SQL SELECT from pieces gathered on a TBoldSQLQuery: aliased tables,
 * columns to fetch, join conditions, where-clause fragments and ordering columns. Callers add
 * these through the query's Add methods, and GenerateSQL or AsString then turns them into SELECT,
 * FROM, WHERE and ORDER BY lines. A TBoldSQLNameSpace given to the constructor hands out table
 * aliases it records so none repeats within it, and numbers for unnamed parameters; without one, a
 * query picks aliases by checking only its own alias list. Parameters collect in a
 * TBoldSqlQueryParameterList and are later copied by name into an IParameterized command by
 * TransferParams, which uses a configured persistence mapper when one exists for the value's type.
 */
using Elrevia.Delphi;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Ocl.Support;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.Support;

namespace Elrevia.Eco.Internal
{
 // BoldSQLQuery
 [TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
 public partial class TBoldSqlQueryParameterList {
  /// <summary>
  /// Parameters in the order AddParam added them; this order is what the indexer and both loops
  /// below walk.
  /// </summary>
  System.Collections.ArrayList fList;
  /// <summary>
  /// Owning query, read only by TransferParams to reach the persistence mappers of its database
  /// configuration.
  /// </summary>
  TBoldSQLQuery fQuery;
 
  public TBoldSqlQueryParameterList(TBoldSQLQuery Query) {
   fList = new ArrayList(  );
   fQuery = Query;
  }
 
  /// <summary>
  /// Linear scan with case-sensitive string equality. The loop does not stop at a hit, so when two
  /// parameters share a name the one added last is returned; null comes back when none matches.
  /// </summary>
  public TBoldSqlQueryParameter FindParam(string Name) {
   TBoldSqlQueryParameter result = null;
   Int32 i = 0;
   // Delphi-style loop: V1 becomes Count and the body runs for i = 0 .. Count-1, or not at all
   // when the list is empty.
   int V1 = Count - 1;
   i = 0;
   if (V1 >= i) {
    V1++;
    do {
     if (((TBoldSqlQueryParameter)this[i]).Name == Name) {
      result = ((TBoldSqlQueryParameter)this[i]);
     }
    i++;
    } while (i != V1);
   }
   return result;
  }
 
  /// <summary>
  /// Appends without consulting FindParam, so a repeated name produces a second entry.
  /// </summary>
  public TBoldSqlQueryParameter AddParam(string Name, DbType FieldType) {
   TBoldSqlQueryParameter result = new TBoldSqlQueryParameter(Name, FieldType);
   fList.Add(result);
   return result;
  }
 
  [IndexerName("Parameters")]
  [BrowsableAttribute(false)]
  public TBoldSqlQueryParameter this[int i] {
   get {
    TBoldSqlQueryParameter result = ((TBoldSqlQueryParameter)fList[i]);
    return result;
    }
  }
 
  [BrowsableAttribute(false)]
  public int Count {
   get {
    int result = fList.Count;
    return result;
    }
  }
 
  /// <summary>
  /// For each parameter, looks up the command parameter with the same name on Parameterized and
  /// writes this parameter's value into it.
  /// </summary>
  public void TransferParams(IParameterized Parameterized) {
     Int32 i = 0;
    int V1 = Count - 1;
    i = 0;
    if (V1 >= i) {
     V1++;
     do {
      IDataParameter Parameter = Parameterized.ParamByName(((TBoldSqlQueryParameter)this[i]).Name);
      object Value = ((TBoldSqlQueryParameter)this[i]).Value;
      // A null Value is skipped entirely, so the command parameter keeps whatever value it already
      // held.
      if (Value != null) {
       // The lookup key is the full name of the value's runtime type, e.g. a DateTime value is
       // looked up as "System.DateTime". When the mapping dictionary has that entry, the mapper
       // writes the value into the parameter.
       ISingleColumnAttributemapping Mapper = fQuery.SQLDatabaseConfig.PersistenceMappers.GetMapperDictionary(  ).FindSingleColumnMappingByName(Value.GetType().ToString());
       if (Mapper != null) {
        Mapper.ValueToParameter(Value, Parameter);
       }
       else {
        // No mapping for this type, so the CLR value is assigned unchanged.
        Parameter.Value = Value;
       }
      }
     i++;
     } while (i != V1);
    }
  }
 
  /// <summary>
  /// This member and the ones down to Dispatch forward to TObjectHelper; the static ones take
  /// ParameterListClassRef as their class reference.
  /// </summary>
  public void Free() {
   TObjectHelper.Free(this);
  }
  [return: TAliasType(typeof(DelphiClassRef))]
  public DelphiClassRef ClassType() {
   return TObjectHelper.ClassType(this);
  }

  [TMethod(4u)]
  public static string ClassName(ParameterListClassRef Self) {
   return TObjectHelper.ClassName(Self);
  }

  [TMethod(4u)]
  public static bool ClassNameIs(ParameterListClassRef Self, [In] string Name) {
   return TObjectHelper.ClassNameIs(Self, Name);
  }

  [TMethod(4u)]
  [return: TAliasType(typeof(DelphiClassRef))]
  public static DelphiClassRef ClassParent(ParameterListClassRef Self) {
   return TObjectHelper.ClassParent(Self);
  }

  [TMethod(4u)]
  public static Type ClassInfo(ParameterListClassRef Self) {
   return TObjectHelper.ClassInfo(Self);
  }

  [TMethod(4u)]
  public static bool InheritsFrom(ParameterListClassRef Self, DelphiClassRef AClass) {
   return TObjectHelper.InheritsFrom(Self, AClass);
  }

  [TMethod(4u)]
  public static System.Reflection.MemberInfo MethodAddress(ParameterListClassRef Self, [In] string AName) {
   return TObjectHelper.MethodAddress(Self, AName);
  }

  [TMethod(4u)]
  public static string MethodName(ParameterListClassRef Self, System.Reflection.MemberInfo ACode) {
   return TObjectHelper.MethodName(Self, ACode);
  }
  public object FieldAddress([In] string AName) {
   return TObjectHelper.FieldAddress(this, AName);
  }
  public void Dispatch(ref object Message) {
   TObjectHelper.Dispatch(this, ref Message);
  }
 
  /// <summary>
  /// Runs the type initializer of Units.BoldSQLQuery before this class is first used.
  /// </summary>
  static TBoldSqlQueryParameterList() {
   RuntimeHelpers.RunClassConstructor(typeof(Units.BoldSQLQuery).TypeHandle);
  }
 }
 
 // BoldSQLQuery
 [TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
 public partial class TBoldSQLQuery {
  /// <summary>
  /// Fixed at construction; GenerateSQL emits lines only for qmSelect.
  /// </summary>
  TBoldSQLQueryMode fMode;
  /// <summary>
  /// Join conditions, kept free of duplicates by AddJoin through TBoldSQLJoin.Matches.
  /// </summary>
  System.Collections.ArrayList fJoins;
  /// <summary>
  /// Tables in FROM order; GenerateSelect may move MainAlias to the front of this list.
  /// </summary>
  TBoldSqlAliasReferenceList fAliasReferences;
  System.Collections.ArrayList fColumnsToRetrieve;
  System.Collections.ArrayList fColumnsToOrderBy;
  System.Collections.ArrayList fWhereClauseFragments;
  TBoldSqlQueryParameterList fParams;
  /// <summary>
  /// When set, COUNT(*) is appended after the retrieved columns.
  /// </summary>
  Boolean fRetrieveCountStar;
  /// <summary>
  /// May be null; GetUniqueAlias then checks candidates against this query's own alias list.
  /// </summary>
  TBoldSQLNameSpace fNameSpace;
  /// <summary>
  /// The alias shared by every retrieved column, or null once columns come from more than one
  /// alias.
  /// </summary>
  TBoldSQLAliasReference fMainAlias;
  Boolean fIgnoreHistoricObjects;
  SqlDatabaseConfig fSQLDatabaseConfig;
  /// <summary>
  /// When non-empty, wraps the first select column: with "MAX" and a first column text c, the
  /// select list starts with "MAX(c)".
  /// </summary>
  internal string fGroupOperation;
 
  /// <summary>
  /// The 'as' cast yields null for an element of another type.
  /// </summary>
  TBoldSQLColumnReference GetColumnToRetrieve(int Index) {
   TBoldSQLColumnReference result = fColumnsToRetrieve[Index] as TBoldSQLColumnReference;
   return result;
  }
 
  TBoldSQLJoin GetJoin(int index) {
   TBoldSQLJoin result = fJoins[index] as TBoldSQLJoin;
   return result;
  }
 
  TBoldSqlWCF GetWCF(int index) {
   TBoldSqlWCF result = fWhereClauseFragments[index] as TBoldSqlWCF;
   return result;
  }
 
  /// <summary>
  /// Appends lines to Strings in order: SELECT, FROM (with JOIN ... ON parts in SQL-92 mode), one
  /// WHERE/AND line per remaining join and per where fragment, then ORDER BY when any order columns
  /// exist.
  /// </summary>
  void GenerateSelect(StringCollection Strings) {
   string tmpStr;
   StringCollection SelectColumns = new StringCollection(  );
   // this[i] is the protected ColumnToRetrieve indexer declared below.
   for (int i = 0; i < fColumnsToRetrieve.Count; i++) {
    SelectColumns.Add(this[i].PrefixedColumnName);
   }
   if (!string.IsNullOrEmpty(fGroupOperation)) {
    SelectColumns[0] = fGroupOperation + "(" + SelectColumns[0] + ")";
   }
   if (fRetrieveCountStar) {
    SelectColumns.Add("COUNT(*)");
   }
   Strings.Add("SELECT " + EcoSupport.SeparateStringCollection(SelectColumns, ", ", "", ""));
   // sep starts as "WHERE" and becomes an AND form after the first condition, so whichever
   // condition comes first, join or fragment, opens the WHERE clause.
   string sep = "WHERE";
   // This branch reads AliasReferences[0], so it is taken only when at least one alias exists.
   if (SQLDatabaseConfig.UseSQL92Joins && AliasReferences.Count > 0) {
    // Moves MainAlias, if it is in the list, to position 0 so FROM starts with the table the
    // selected columns belong to.
    for (int i = 0; i < AliasReferences.Count; i++) {
     if (Object.Equals(AliasReferences[i], MainAlias)) {
      AliasReferences.RemoveAt(i);
      AliasReferences.Insert(0, MainAlias);
     }
    }
    // Working copy of the joins: entries are removed as they become ON conditions, and whatever is
    // left goes to WHERE afterwards.
    ArrayList unusedJoins = new ArrayList(  );
    for (int i = 0; i < fJoins.Count; i++) {
     unusedJoins.Add(fJoins[i]);
    }
    tmpStr = "FROM " + AliasReferences[0].TableAliasDeclaration;
    // Anchor alias: the alias most recently added with a comma, starting with the first. A later
    // alias is joined only through joins that link it to this anchor.
    string tmpStr_2 = AliasReferences[0].AliasName;
    for (int i = 1; i < AliasReferences.Count; i++) {
     string ConditionStr = "";
     // Walks backwards so RemoveAt(j) cannot shift entries not yet visited.
     for (int j = unusedJoins.Count - 1; j >= 0; j--) {
      TBoldSQLJoin tmpJoin = (TBoldSQLJoin)unusedJoins[j];
      // Accepts the join in either column order, as long as one side is the current alias and the
      // other the anchor.
      if ((tmpJoin.fColumnRef1.AliasReference.AliasName == AliasReferences[i].AliasName)
        && (tmpJoin.fColumnRef2.AliasReference.AliasName == tmpStr_2) || (tmpJoin.fColumnRef2.AliasReference.AliasName == AliasReferences[i].AliasName) && (tmpJoin.fColumnRef1.AliasReference.AliasName == tmpStr_2)) {
       unusedJoins.RemoveAt(j);
       if (ConditionStr != "") {
        ConditionStr = ConditionStr + " AND ";
       }
       ConditionStr = ConditionStr + tmpJoin.JoinStatement;
      }
     }
     // Example: aliases A, B, C with joins A-B and B-C. B gets "JOIN B ON (A-B)"; C finds no join
     // to anchor A, so it is added with a comma and becomes the anchor, and B-C ends up in WHERE.
     if (ConditionStr == "") {
      tmpStr = tmpStr + ", " + AliasReferences[i].TableAliasDeclaration;
      tmpStr_2 = AliasReferences[i].AliasName;
     }
     else {
      // Several matching joins are combined with AND inside one ON; a joined alias does not
      // replace the anchor.
      tmpStr = tmpStr + BoldUtils.Format(" JOIN %s ON (%s)", new object[] {AliasReferences[i].TableAliasDeclaration, ConditionStr});
     }
    }
    Strings.Add(tmpStr);
    for (int i = 0; i < unusedJoins.Count; i++) {
     Strings.Add(sep + " " + ((TBoldSQLJoin)unusedJoins[i]).JoinStatement);
     sep = " AND";
    }
    TObjectHelper.Free(unusedJoins);
   }
   else {
    // Non-SQL-92 form: the select list is reused to hold every table declaration, listed with
    // commas, and every join goes into WHERE.
    SelectColumns.Clear(  );
    for (int i = 0; i < AliasReferences.Count; i++) {
     SelectColumns.Add(AliasReferences[i].TableAliasDeclaration);
    }
    Strings.Add("FROM " + EcoSupport.SeparateStringCollection(SelectColumns, ", ", "", ""));
    for (int i = 0; i < fJoins.Count; i++) {
     Strings.Add(sep + " " + get_Join(i).JoinStatement);
     sep = " AND";
    }
   }
   // Each fragment renders itself with this query passed in; from here on the separator is "
   // AND".
   for (int i = 0; i < fWhereClauseFragments.Count; i++) {
    Strings.Add(sep + " " + ((TBoldSqlWCF)fWhereClauseFragments[i]).GetAsString(this));
    sep = "  AND";
   }
   tmpStr = "";
   if (fColumnsToOrderBy.Count > 0) {
    for (int i = 0; i < fColumnsToOrderBy.Count; i++) {
     // ORDER BY columns appear in the order AddColumnToOrderBy received them; only descending ones
     // get a suffix.
     TBoldSqlOrderByColumn OrderByColumn = fColumnsToOrderBy[i] as TBoldSqlOrderByColumn;
     if (tmpStr != "") {
      tmpStr = tmpStr + ", ";
     }
     tmpStr = tmpStr + OrderByColumn.ColumnRef.PrefixedColumnName;
     if (OrderByColumn.Direction == OclSortDirection.descending) {
      tmpStr = tmpStr + " DESC";
     }
    }
    Strings.Add("ORDER BY " + tmpStr);
   }
  }
 
  /// <summary>
  /// Calls GenerateSelect directly, so unlike GenerateSQL this does not look at Mode.
  /// </summary>
  string GetAsString() {
   string Result;
   StringCollection SQL = new StringCollection(  );
   GenerateSelect(SQL);
   Result = BoldUtils.StringCollectionToString(SQL);
   return Result;
  }
 
  /// <summary>
  /// Candidate is the table name cut to its first 10 characters plus "_" and a counter from 1,
  /// raised until no alias in this query has that name; with a namespace, the namespace chooses
  /// instead.
  /// </summary>
  internal string GetUniqueAlias(string TableName) {
   string Result;
   Boolean Unique;
   if (fNameSpace != null) {
    Result = fNameSpace.GetUniqueAlias(TableName);
   }
   else {
    Int32 i = 0;
    do {
     Unique = true;
     i++;
     // Example: "CustomerOrders" gives "CustomerOr_1", then "CustomerOr_2" if taken; a null table
     // name gives "_1".
     Result = (TableName == null || TableName.Length <= 10 ? TableName : TableName.Substring(0, 10)) + "_" + i.ToString(CultureInfo.InvariantCulture);
     Int32 j = 0;
     int V1 = AliasReferences.Count - 1;
     j = 0;
     if (V1 >= j) {
      V1++;
      do {
       // The candidate is compared only with aliases already in this query's list.
       Unique = Unique && !(AliasReferences[j].AliasName == Result);
      j++;
      } while (j != V1);
     }
    } while (!(Unique));
   }
   return Result;
  }
 
  protected TBoldSqlAliasReferenceList AliasReferences {
   get {
    TBoldSqlAliasReferenceList result = fAliasReferences;
    return result;
    }
  }

  [IndexerName("ColumnToRetrieve")]
  protected TBoldSQLColumnReference this[int Index] {
   get {
    TBoldSQLColumnReference result = GetColumnToRetrieve(Index);
    return result;
    }
  }

  protected TBoldSQLJoin get_Join(int index) {
   TBoldSQLJoin result = GetJoin(index);
   return result;
  }

  protected TBoldSqlWCF get_WCF(int index) {
   TBoldSqlWCF result = GetWCF(index);
   return result;
  }
 
  /// <summary>
  /// IgnoreHistoricObjects starts true; the parameter list gets this query so TransferParams can
  /// reach the configuration.
  /// </summary>
  public TBoldSQLQuery(TBoldSQLQueryMode Mode, SqlDatabaseConfig SQLDatabaseConfig, TBoldSQLNameSpace NameSpace) {
   fMode = Mode;
   fJoins = new ArrayList(  );
   fAliasReferences = new TBoldSqlAliasReferenceList(  );
   fColumnsToRetrieve = new ArrayList(  );
   fColumnsToOrderBy = new ArrayList(  );
   fSQLDatabaseConfig = SQLDatabaseConfig;
   fWhereClauseFragments = new ArrayList(  );
   fParams = new TBoldSqlQueryParameterList(this);
   fNameSpace = NameSpace;
   fIgnoreHistoricObjects = true;
  }
 
  /// <summary>
  /// Returns an existing join that Matches the two columns instead of adding another; if several
  /// match, the last one is returned. Only when none matches is a new join created and stored.
  /// </summary>
  public TBoldSQLJoin AddJoin(TBoldSQLColumnReference ColumnRef1, TBoldSQLColumnReference ColumnRef2) {
   Boolean Found = false;
   TBoldSQLJoin result;
   result = null;
    Int32 i = 0;
   int V1 = fJoins.Count - 1;
   i = 0;
   if (V1 >= i) {
    V1++;
    do {
     Found = Found || get_Join(i).Matches(ColumnRef1, ColumnRef2);
     if (get_Join(i).Matches(ColumnRef1, ColumnRef2)) {
      result = get_Join(i);
     }
    i++;
    } while (i != V1);
   }
   if (!(Found)) {
    result = new TBoldSQLJoin(ColumnRef1, ColumnRef2);
    fJoins.Add(result);
   }
   return result;
  }
 
  /// <summary>
  /// Every call adds a new reference, even for an alias definition already present.
  /// </summary>
  public TBoldSQLAliasReference AddAliasReference(AliasDefinition AliasDefinition) {
   TBoldSQLAliasReference Result = new TBoldSQLAliasReference(this);
   Result.fAliasDefinition = AliasDefinition;
   fAliasReferences.Add(Result);
   return Result;
  }
 
  /// <summary>
  /// Adds a column once. The first column sets MainAlias; any later column from a different alias
  /// clears it, and it stays null until ClearColumnsToRetrieve. Example: columns from A, A, B leave
  /// MainAlias null.
  /// </summary>
  public void AddColumnToRetrieve(TBoldSQLColumnReference ColumnReference) {
   if (fColumnsToRetrieve.IndexOf(ColumnReference) == -1) {
    fColumnsToRetrieve.Add(ColumnReference);
   }
   if (fColumnsToRetrieve.Count == 1) {
    fMainAlias = ColumnReference.AliasReference;
   }
   else if (!Object.Equals(fMainAlias, ColumnReference.AliasReference)) {
    fMainAlias = null;
   }
  }
 
  /// <summary>
  /// Appended in call order without a duplicate check; the first one added is the primary sort key.
  /// </summary>
  public void AddColumnToOrderBy(TBoldSQLColumnReference Columnreference, OclSortDirection Direction) {
   fColumnsToOrderBy.Add(new TBoldSqlOrderByColumn(Direction, Columnreference));
  }
 
  /// <summary>
  /// SQL is produced only in qmSelect mode. Any other mode leaves Strings untouched.
  /// </summary>
  public void GenerateSQL(StringCollection Strings) {
   switch (Mode) {
    case TBoldSQLQueryMode.qmSelect : {
     GenerateSelect(Strings);
     break;
    }
   }
  }
 
  /// <summary>
  /// A null or empty name becomes "Param" plus the namespace counter, so the first unnamed
  /// parameter is "Param0", the next "Param1".
  /// </summary>
  public TBoldSqlQueryParameter AddParam(string name, DbType FieldType) {
   TBoldSqlQueryParameter result;
   string ParamName;
   if (string.IsNullOrEmpty(name)) {
    ParamName = "Param" + fNameSpace.GetUnusedParamNumber().ToString(CultureInfo.InvariantCulture);
   }
   else {
    ParamName = name;
   }
   result = fParams.AddParam(ParamName, FieldType);
   return result;
  }
 
  /// <summary>
  /// Uses ArrayList.IndexOf, which compares with Equals.
  /// </summary>
  public Boolean HasAliasReferenceInList(TBoldSQLAliasReference AliasReference) {
   Boolean result = !(fAliasReferences.IndexOf(AliasReference) == -1);
   return result;
  }
 
  /// <summary>
  /// Nothing shown here resets this flag.
  /// </summary>
  public void RetrieveCountStar() {
   fRetrieveCountStar = true;
  }
 
  /// <summary>
  /// A null fragment is ignored.
  /// </summary>
  public void AddWCF(TBoldSqlWCF WCF) {
   if (WCF != null) {
    fWhereClauseFragments.Add(WCF);
   }
  }
 
  /// <summary>
  /// Also resets MainAlias so the next added column sets it afresh.
  /// </summary>
  public void ClearColumnsToRetrieve() {
   fColumnsToRetrieve.Clear(  );
   fMainAlias = null;
  }
 
  [BrowsableAttribute(false)]
  public TBoldSQLQueryMode Mode {
   get {
    TBoldSQLQueryMode result = fMode;
    return result;
    }
  }
 
  [BrowsableAttribute(false)]
  public TBoldSQLAliasReference MainAlias {
   get {
    TBoldSQLAliasReference result = fMainAlias;
    return result;
    }
  }
 
  /// <summary>
  /// Regenerates the whole SQL text on every read.
  /// </summary>
  [BrowsableAttribute(false)]
  public string AsString {
   get {
    string result = GetAsString(  );
    return result;
    }
  }
 
  [BrowsableAttribute(false)]
  public SqlDatabaseConfig SQLDatabaseConfig {
   get {
    SqlDatabaseConfig result = fSQLDatabaseConfig;
    return result;
    }
  }
 
  [BrowsableAttribute(false)]
  public TBoldSqlQueryParameterList Params {
   get {
    TBoldSqlQueryParameterList result = fParams;
    return result;
    }
  }
 
  [BrowsableAttribute(false)]
  public Boolean IgnoreHistoricObjects {
   get {
    Boolean result = fIgnoreHistoricObjects;
    return result;
    }
   set {
    fIgnoreHistoricObjects = value;
   }
  }
 
  /// <summary>
  /// This member and the ones down to Dispatch forward to TObjectHelper; the static ones take
  /// QueryFactory as their class reference.
  /// </summary>
  public void Free() {
   TObjectHelper.Free(this);
  }
  [return: TAliasType(typeof(DelphiClassRef))]
  public DelphiClassRef ClassType() {
   return TObjectHelper.ClassType(this);
  }

  [TMethod(4u)]
  public static string ClassName(QueryFactory Self) {
   return TObjectHelper.ClassName(Self);
  }

  [TMethod(4u)]
  public static bool ClassNameIs(QueryFactory Self, [In] string Name) {
   return TObjectHelper.ClassNameIs(Self, Name);
  }

  [TMethod(4u)]
  [return: TAliasType(typeof(DelphiClassRef))]
  public static DelphiClassRef ClassParent(QueryFactory Self) {
   return TObjectHelper.ClassParent(Self);
  }

  [TMethod(4u)]
  public static Type ClassInfo(QueryFactory Self) {
   return TObjectHelper.ClassInfo(Self);
  }

  [TMethod(4u)]
  public static bool InheritsFrom(QueryFactory Self, DelphiClassRef AClass) {
   return TObjectHelper.InheritsFrom(Self, AClass);
  }

  [TMethod(4u)]
  public static System.Reflection.MemberInfo MethodAddress(QueryFactory Self, [In] string AName) {
   return TObjectHelper.MethodAddress(Self, AName);
  }

  [TMethod(4u)]
  public static string MethodName(QueryFactory Self, System.Reflection.MemberInfo ACode) {
   return TObjectHelper.MethodName(Self, ACode);
  }
  public object FieldAddress([In] string AName) {
   return TObjectHelper.FieldAddress(this, AName);
  }
  public void Dispatch(ref object Message) {
   TObjectHelper.Dispatch(this, ref Message);
  }
 
  /// <summary>
  /// Runs the type initializer of Units.BoldSQLQuery before this class is first used.
  /// </summary>
  static TBoldSQLQuery() {
   RuntimeHelpers.RunClassConstructor(typeof(Units.BoldSQLQuery).TypeHandle);
  }
 }
 
 // BoldSQLQuery
 [TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
 public partial class TBoldSQLNameSpace {
  /// <summary>
  /// Every alias handed out by GetUniqueAlias; the list only grows here.
  /// </summary>
  StringCollection fUsedNames;
  /// <summary>
  /// Next parameter number to hand out, starting at 0.
  /// </summary>
  Int32 fUsedParams;
  IDatabase fDatabase;
 
  public TBoldSQLNameSpace(IDatabase Database) {
   fUsedNames = new StringCollection(  );
   fUsedParams = 0;
   fDatabase = Database;
  }
 
  /// <summary>
  /// Returns the current number and then advances it: 0, then 1, then 2.
  /// </summary>
  public Int32 GetUnusedParamNumber() {
   Int32 result = fUsedParams;
   fUsedParams++;
   return result;
  }
 
  /// <summary>
  /// Same truncate-and-count scheme as the query's own fallback, but checked against names this
  /// namespace issued, and the result is recorded. Example: "Person" twice gives "Person_1" then
  /// "Person_2".
  /// </summary>
  public string GetUniqueAlias(string TableName) {
   string result;
   Int32 i = 0;
   do {
    i++;
    result = (TableName == null || TableName.Length <= 10 ? TableName : TableName.Substring(0, 10)) + "_" + i.ToString(CultureInfo.InvariantCulture);
   } while (!(fUsedNames.IndexOf(result) == -1));
   fUsedNames.Add(result);
   return result;
  }
 
  [BrowsableAttribute(false)]
  public IDatabase Database {
   get {
    IDatabase result = fDatabase;
    return result;
    }
  }
 
  /// <summary>
  /// This member and the ones down to Dispatch forward to TObjectHelper; the static ones take
  /// NameSpaceClassRef as their class reference.
  /// </summary>
  public void Free() {
   TObjectHelper.Free(this);
  }
  [return: TAliasType(typeof(DelphiClassRef))]
  public DelphiClassRef ClassType() {
   return TObjectHelper.ClassType(this);
  }

  [TMethod(4u)]
  public static string ClassName(NameSpaceClassRef Self) {
   return TObjectHelper.ClassName(Self);
  }

  [TMethod(4u)]
  public static bool ClassNameIs(NameSpaceClassRef Self, [In] string Name) {
   return TObjectHelper.ClassNameIs(Self, Name);
  }

  [TMethod(4u)]
  [return: TAliasType(typeof(DelphiClassRef))]
  public static DelphiClassRef ClassParent(NameSpaceClassRef Self) {
   return TObjectHelper.ClassParent(Self);
  }

  [TMethod(4u)]
  public static Type ClassInfo(NameSpaceClassRef Self) {
   return TObjectHelper.ClassInfo(Self);
  }

  [TMethod(4u)]
  public static bool InheritsFrom(NameSpaceClassRef Self, DelphiClassRef AClass) {
   return TObjectHelper.InheritsFrom(Self, AClass);
  }

  [TMethod(4u)]
  public static System.Reflection.MemberInfo MethodAddress(NameSpaceClassRef Self, [In] string AName) {
   return TObjectHelper.MethodAddress(Self, AName);
  }

  [TMethod(4u)]
  public static string MethodName(NameSpaceClassRef Self, System.Reflection.MemberInfo ACode) {
   return TObjectHelper.MethodName(Self, ACode);
  }
  public object FieldAddress([In] string AName) {
   return TObjectHelper.FieldAddress(this, AName);
  }
  public void Dispatch(ref object Message) {
   TObjectHelper.Dispatch(this, ref Message);
  }
 
  /// <summary>
  /// Runs the type initializer of Units.BoldSQLQuery before this class is first used.
  /// </summary>
  static TBoldSQLNameSpace() {
   RuntimeHelpers.RunClassConstructor(typeof(Units.BoldSQLQuery).TypeHandle);
  }
 }
 
  // BoldSQLQuery
  [TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
  public class TBoldSqlAliasReferenceList : System.Collections.ArrayList {
  

   /// <summary>
   /// The untyped ArrayList members stay callable, so 'as' is used and yields null for an element
   /// that is not an alias reference.
   /// </summary>
   TBoldSQLAliasReference Get(int Index) {
    TBoldSQLAliasReference result = base[Index] as TBoldSQLAliasReference;
    return result;
   }
  
   void Put(int Index, [In] TBoldSQLAliasReference Value) {
    base[Index] = Value;
   }
  
   /// <summary>
   /// Typed overloads beside the inherited untyped Add and Insert.
   /// </summary>
   public Int32 Add(TBoldSQLAliasReference Item) {
    Int32 result = base.Add(Item);
    return result;
   }
  
   public void Insert(int Index, TBoldSQLAliasReference Item) {
    base.Insert(Index, Item);
   }
  

    /// <summary>
    /// Typed indexer, exposed under the name Items, that reads through Get and writes through Put.
    /// </summary>
    [IndexerName("Items")]
   [BrowsableAttribute(false)]
   public TBoldSQLAliasReference this[int Index] {
    get {
     TBoldSQLAliasReference result = Get(Index);
     return result;
    }
    [param: In]
    set {
     Put(Index, value);
    }
   }
  
   /// <summary>
   /// Runs the type initializer of Units.BoldSQLQuery before this class is first used.
   /// </summary>
   static TBoldSqlAliasReferenceList() {
    RuntimeHelpers.RunClassConstructor(typeof(Units.BoldSQLQuery).TypeHandle);
   }
  
   public TBoldSqlAliasReferenceList() {
   }
  
   public TBoldSqlAliasReferenceList(int capacity) : base(capacity) {
   }
  
   public TBoldSqlAliasReferenceList(System.Collections.ICollection c) : base(c) {
   }
  }
 

    /// <summary>The class reference of TBoldSQLNameSpace.</summary>
    public class NameSpaceClassRef : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Class reference bound to TBoldSQLNameSpace; the static ClassName, ClassParent and
        /// related members take it as Self.
        /// </summary>
        public NameSpaceClassRef() : base(typeof(TBoldSQLNameSpace)) { }
    }

    /// <summary>The class reference of TBoldSqlQueryParameterList.</summary>
    public class ParameterListClassRef : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Class reference bound to TBoldSqlQueryParameterList for that class's static members.
        /// </summary>
        public ParameterListClassRef() : base(typeof(TBoldSqlQueryParameterList)) { }
    }

    /// <summary>The class reference of TBoldSQLQuery.</summary>
    public class QueryFactory : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Class reference bound to TBoldSQLQuery for that class's static members.
        /// </summary>
        public QueryFactory() : base(typeof(TBoldSQLQuery)) { }
    }
}
