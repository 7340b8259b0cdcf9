/*
 * TBoldPersistenceControllerDefault implements IPersistenceMapperWithIDatabase by forwarding each
 * call to a TBoldSystemPersistenceMapper that it builds in its constructor. Before a fetch, it
 * records which databases are not yet in a transaction. After the fetch, in a finally block, it
 * commits any of those that are now in one. Transactions the caller already had open are left
 * alone. Update collects the object ids from the datablock and reports version -1 when the
 * mapper's result says the update failed. The time/version conversions are passed straight
 * through.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using Elrevia.Delphi;
using Elrevia.Eco.Collections;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.Exceptions;
using Elrevia.Eco.Internal.DefaultImpl;
using Elrevia.Eco.Logging;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.Services;
using Array = System.Array;
using Type = System.Type;

namespace Elrevia.Eco.Internal
{
  [TUnitName("Elrevia.Eco.Internal.BoldPersistenceControllerDefault")]
  public partial class TBoldPersistenceControllerDefault : IPersistenceMapperWithIDatabase
  {
    /// <summary>
    /// Created once in the constructor and exposed read-only through PersistenceMapper.
    /// </summary>
    private TBoldSystemPersistenceMapper fPersistenceMapper;
    /// <summary>
    /// Works on a copy of MemberIdList, so the mapper cannot change the caller's array; a null list
    /// stays null through the ?. operator.
    /// </summary>
    public void Fetch(IDatabaseCollection databases, ObjectIdList ObjectIdList, out Datablock ValueSpace, params int[] MemberIdList)
    {
      MemberIdList = (int[]) MemberIdList?.Clone();
      // Collects the id translations that PMFetch produces; they are applied to ValueSpace before
      // returning.
      IdTranslationList TranslationList = new IdTranslationList();
      ValueSpace = new Datablock();
      // Snapshot taken before the fetch, listing only databases with no open transaction at this
      // moment.
      ArrayList TimeStampUpdatedDBs = GetCleanDatabases(databases);
      try
      {
        PersistenceMapper.PMFetch(databases, ObjectIdList, ValueSpace, MemberIdList, TranslationList);
        ValueSpace.ApplyTranslationList(TranslationList);
      }
      finally
      {
        // Runs even when PMFetch throws. A database in the snapshot is committed only if it is in
        // a transaction now, so a database the mapper never touched is skipped.
        foreach (object Database in TimeStampUpdatedDBs)
        {
          IDatabase db = Database as IDatabase;
          if (db.InTransaction)
          {
            db.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Same transaction handling as Fetch, around PMFetchClassWithCondition; MaxResults and Offset
    /// are passed to the mapper unchanged.
    /// </summary>
    public void FetchIDListWithCondition(IDatabaseCollection databases, AbstractCondition Condition, out ObjectIdList ResultList, int MaxResults, int Offset)
    {
      ArrayList TimeStampUpdatedDBs = GetCleanDatabases(databases);
      try
      {
        PersistenceMapper.PMFetchClassWithCondition(databases, out ResultList, Condition, MaxResults, Offset);
      }
      finally
      {
        foreach (object Database in TimeStampUpdatedDBs)
        {
          IDatabase db = Database as IDatabase;
          if (db.InTransaction)
          {
            db.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Builds IdList from the ObjectId of each ObjectContents in ValueSpace, in enumeration order,
    /// and passes it with the datablock to PMUpdate.
    /// </summary>
    public void Update(IDatabaseCollection databases, Datablock ValueSpace, UpdatePrecondition Precondition, out IdTranslationList translationList, out int version, out UpdateResult result, out Elrevia.Eco.Persistence.SyncVersion aSyncVersion, ISyncSink syncSink)
    {
      ObjectIdList IdList = new ObjectIdList();
      foreach (object Item in ValueSpace)
      {
        ObjectContents oc = Item as ObjectContents;
        IdList.Add(oc.ObjectId);
      }
      translationList = new IdTranslationList();
      // Starts at 0 and is passed by ref, so whatever PMUpdate leaves in it becomes the reported
      // version on success.
      int version1 = 0;
      PersistenceMapper.PMUpdate(databases, IdList, ValueSpace, Precondition, translationList, ref version1, out result, out aSyncVersion, syncSink);
      // A null result counts as success. For example, PMUpdate setting version1 to 7 with a
      // non-failed result yields version 7, while a failed result yields -1 whatever version1
      // holds.
      if (result == null || ! result.Failed)
      {
        version = version1;
      }
      else
      {
        version = -1;
      }
    }
    /// <summary>
    /// Forwards to the mapper's timestamp lookup for one database.
    /// </summary>
    public void VersionForTime(IDatabase database, DateTime clockTime, out int version)
    {
      PersistenceMapper.PMTimestampForTime(database, clockTime, out version);
    }
    public void TimeForVersion(IDatabase database, int version, out DateTime clockTime)
    {
      PersistenceMapper.PMTimeForTimestamp(database, version, out clockTime);
    }
    /// <summary>
    /// Returns the databases whose InTransaction is false at call time. The list is empty when the
    /// collection is empty or every database is already in a transaction.
    /// </summary>
    private ArrayList GetCleanDatabases(IDatabaseCollection databases)
    {
      ArrayList TimeStampUpdatedDBs = new ArrayList();
      foreach (object Database in databases)
      {
        IDatabase db = Database as IDatabase;
        if (!db.InTransaction)
        {
          TimeStampUpdatedDBs.Add(db);
        }
      }
      return TimeStampUpdatedDBs;
    }
    /// <summary>
    /// Builds the one system mapper from the type system, OR mapping and databases; none of them is
    /// checked for null here.
    /// </summary>
    public TBoldPersistenceControllerDefault(ITypeSystemService TypeSysteService, ORMappingDefinition ORMapping, IDatabaseCollection Databases)
    {
      fPersistenceMapper = new TBoldSystemPersistenceMapper(TypeSysteService, ORMapping, Databases);
    }
    [Browsable(false)]
    public TBoldSystemPersistenceMapper PersistenceMapper
    {
      get
      {
        TBoldSystemPersistenceMapper _result = fPersistenceMapper;
        return _result;
        
      }
      }
    /// <summary>
    /// This and the following members delegate to TObjectHelper to give the Delphi TObject methods,
    /// taking ControllerFactory as the class reference.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this);
    }
    
    [return: TAliasType(typeof(DelphiClassRef))]
    public DelphiClassRef ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    [TMethod(MethodKind.mkClassProcedure)]
    public static string ClassName(ControllerFactory Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethod(MethodKind.mkClassProcedure)]
    public static bool ClassNameIs(ControllerFactory Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(MethodKind.mkClassProcedure)]
    [return: TAliasType(typeof(DelphiClassRef))]
    public static DelphiClassRef ClassParent(ControllerFactory Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(MethodKind.mkClassProcedure)]
    public static Type ClassInfo(ControllerFactory Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(MethodKind.mkClassProcedure)]
    public static bool InheritsFrom(ControllerFactory Self, DelphiClassRef AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(MethodKind.mkClassProcedure)]
    public static MemberInfo MethodAddress(ControllerFactory Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(MethodKind.mkClassProcedure)]
    public static string MethodName(ControllerFactory Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    /// <summary>
    /// Forces the BoldPersistenceControllerDefault unit class's static constructor to run before
    /// this type is used.
    /// </summary>
    static TBoldPersistenceControllerDefault()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPersistenceControllerDefault).TypeHandle);
    }
  }

    /// <summary>The class reference of TBoldPersistenceControllerDefault.</summary>
    public class ControllerFactory : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Class reference bound to TBoldPersistenceControllerDefault.
        /// </summary>
        public ControllerFactory() : base(typeof(TBoldPersistenceControllerDefault)) { }
    }
}
