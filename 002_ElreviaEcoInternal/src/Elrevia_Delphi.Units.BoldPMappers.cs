/*
 * UpdateOperationParams is a plain holder with public fields that groups the values of one update
 * call. These are the target databases, the object ids and value space, the precondition, the id
 * translation list, the timestamp, the result, the sync version and sink, and a secondary
 * datablock. It has no logic of its own. Its other members are Delphi object-model helpers
 * delegating to TObjectHelper, plus a static constructor that initializes the BoldPMappers unit
 * class first.
 */
using System;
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
  internal partial class UpdateOperationParams
  {
    /// <summary>
    /// Interface view of the target databases; DatabasesRT below holds the concrete
    /// TDatabaseCollection form.
    /// </summary>
    public IDatabaseCollection Databases;
    public TDatabaseCollection DatabasesRT;
    /// <summary>
    /// Object ids of the contents held in ValueSpace.
    /// </summary>
    public ObjectIdList IdList;
    public Datablock ValueSpace;
    public UpdatePrecondition Precondition;
    /// <summary>
    /// Receives id translations produced during the operation.
    /// </summary>
    public IdTranslationList TranslationList;
    /// <summary>
    /// Version number as an int.
    /// </summary>
    public int TimeStamp;
    /// <summary>
    /// Outcome of the operation; nothing in this type sets or reads it.
    /// </summary>
    public UpdateResult aResult;
    public SyncVersion aSyncVersion;
    public ISyncSink SyncSink;
    /// <summary>
    /// A second datablock kept apart from ValueSpace; this type does not use it.
    /// </summary>
    public Datablock SecKeyDatablock;
    /// <summary>
    /// This and the following members delegate to TObjectHelper to give the Delphi TObject methods,
    /// taking MetaUpdateOperationParams as the class reference.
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
    public static string ClassName(MetaUpdateOperationParams Self)
    {
      return TObjectHelper.ClassName(Self);
    }
  
    [TMethod(MethodKind.mkClassProcedure)]
    public static bool ClassNameIs(MetaUpdateOperationParams Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
  
    [TMethod(MethodKind.mkClassProcedure)]
    [return: TAliasType(typeof(DelphiClassRef))]
    public static DelphiClassRef ClassParent(MetaUpdateOperationParams Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
  
    [TMethod(MethodKind.mkClassProcedure)]
    public static Type ClassInfo(MetaUpdateOperationParams Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
  
    [TMethod(MethodKind.mkClassProcedure)]
    public static bool InheritsFrom(MetaUpdateOperationParams Self, DelphiClassRef AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
  
    [TMethod(MethodKind.mkClassProcedure)]
    public static MemberInfo MethodAddress(MetaUpdateOperationParams Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
  
    [TMethod(MethodKind.mkClassProcedure)]
    public static string MethodName(MetaUpdateOperationParams Self, MemberInfo ACode)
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
    /// Forces the BoldPMappers unit class's static constructor to run before this type is used.
    /// </summary>
    static UpdateOperationParams()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPMappers).TypeHandle);
    }
  }

    /// <summary>The class reference of UpdateOperationParams.</summary>
    public class MetaUpdateOperationParams : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Class reference bound to UpdateOperationParams.
        /// </summary>
        public MetaUpdateOperationParams() : base(typeof(UpdateOperationParams)) { }
    }
}
