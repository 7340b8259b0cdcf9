/*
 * TBoldDbValidator is an abstract base for database checks that run against a database and a
 * persistence mapper, both given at construction. Execute logs a start line and calls the
 * subclass's Validate. It treats every string that Validate leaves in Remedy as an inconsistency
 * and logs each one indented. It returns true only when Remedy is empty afterwards; an exception
 * from Validate is logged and gives false. The remaining members are Delphi object-model helpers
 * that delegate to TObjectHelper.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Globalization;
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
  [TUnitName("Elrevia.Eco.Internal.BoldDbValidator")]
  public abstract partial class TBoldDbValidator
  {
    /// <summary>
    /// Set once by the constructor and never null afterwards; subclasses reach it through
    /// SystemSQLMapper.
    /// </summary>
    private TBoldSystemPersistenceMapper fSystemMapper;
    /// <summary>
    /// Created empty in the constructor. Execute never clears it, so calling Execute twice on one
    /// instance also counts and logs the entries left by the first run.
    /// </summary>
    private StringCollection fRemedy;
    private IDatabase fDatabase;
    /// <summary>
    /// Subclass hook that Execute calls once. Any string it adds to Remedy makes Execute return
    /// false, and any exception it throws is caught and logged by Execute.
    /// </summary>
    protected abstract void Validate();
    private TBoldSystemPersistenceMapper GetSystemSQLMapper()
    {
      TBoldSystemPersistenceMapper _result = fSystemMapper;
      return _result;
      
    }
    [TMethod(MethodKind.mkClassProcedure)]
    protected static void ValidationLog(DbValidatorClassRef Self, string message)
    {
      Elrevia.Eco.Internal.Units.BoldUtils.TraceLogConditional(EcoLogSwitches.LogValidation, message, "Eco.Validation");
    }
    // The class procedure called on an instance (as the validators call it).
    protected static void ValidationLog(TBoldDbValidator Self, string message)
    {
      // Lets instance code log without passing a class reference by casting the instance's
      // ClassType to DbValidatorClassRef.
      ValidationLog(Self.ClassType() as DbValidatorClassRef, message);
    }
    protected TBoldSystemPersistenceMapper SystemSQLMapper
    {
      get
      {
        TBoldSystemPersistenceMapper _result = GetSystemSQLMapper();
        return _result;
        
      }
      }
    protected IDatabase DataBase
    {
      get
      {
        IDatabase _result;
        _result = fDatabase;
        return _result;
      }
      }
    /// <summary>
    /// Rejects a null database or mapper with ArgumentNullException naming the parameter, so both
    /// fields are non-null for the object's lifetime.
    /// </summary>
    public TBoldDbValidator(IDatabase Database, TBoldSystemPersistenceMapper Mapper)
    {
      if (Database == null)
      {
        throw new ArgumentNullException("Database");
      }
      if (Mapper == null)
      {
        throw new ArgumentNullException("Mapper");
      }
      fDatabase = Database;
      fSystemMapper = Mapper;
      fRemedy = new StringCollection();
    }
    /// <summary>
    /// Returns false whenever Validate throws, because _result keeps its initial false value in the
    /// catch path.
    /// </summary>
    public bool Execute()
    {
      ValidationLog(ClassType() as DbValidatorClassRef, Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sLogDatabaseValidation"));
      bool _result = false;
      try
      {
        Validate();
        if (Remedy.Count != 0)
        {
          ValidationLog(ClassType() as DbValidatorClassRef, Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sLogInconsistenciesFound"));
          // Indents only the remedy lines, so they show nested under the inconsistencies message;
          // Unindent restores the level afterwards.
          Trace.Indent();
          for (int i = 0; i < Remedy.Count; i++)
          {
            ValidationLog(ClassType() as DbValidatorClassRef, Remedy[i]);
          }
          Trace.Unindent();
        }
        // For example, two remedies give two logged lines and false, while zero remedies log
        // nothing extra and give true.
        _result = Remedy.Count == 0;
      }
      catch (System.Exception e)
      {
        ValidationLog(ClassType() as DbValidatorClassRef, String.Format(CultureInfo.InvariantCulture, Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sLogValidationFailed"), e.ToString()));
      }
      // Logged on both the success and the exception path, so each run ends with a separator.
      ValidationLog(ClassType() as DbValidatorClassRef, EcoTraceCategories.Separator);
      return _result;
    }
    [Browsable(false)]
    public StringCollection Remedy
    {
      get
      {
        StringCollection _result;
        _result = fRemedy;
        return _result;
      }
      }
    /// <summary>
    /// This and the following members delegate to TObjectHelper to provide the Delphi TObject
    /// methods for this class and its class reference.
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
    public static string ClassName(DbValidatorClassRef Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethod(MethodKind.mkClassProcedure)]
    public static bool ClassNameIs(DbValidatorClassRef Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(MethodKind.mkClassProcedure)]
    [return: TAliasType(typeof(DelphiClassRef))]
    public static DelphiClassRef ClassParent(DbValidatorClassRef Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(MethodKind.mkClassProcedure)]
    public static Type ClassInfo(DbValidatorClassRef Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(MethodKind.mkClassProcedure)]
    public static bool InheritsFrom(DbValidatorClassRef Self, DelphiClassRef AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(MethodKind.mkClassProcedure)]
    public static MemberInfo MethodAddress(DbValidatorClassRef Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(MethodKind.mkClassProcedure)]
    public static string MethodName(DbValidatorClassRef Self, MemberInfo ACode)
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
    /// Runs the static constructor of the BoldDbValidator unit class before this type is used, so
    /// the unit's initialization has happened first.
    /// </summary>
    static TBoldDbValidator()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldDbValidator).TypeHandle);
    }
  }

    /// <summary>The class reference of TBoldDbValidator.</summary>
    public class DbValidatorClassRef : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Binds the class reference to TBoldDbValidator, which the static helper methods take as
        /// Self.
        /// </summary>
        public DbValidatorClassRef() : base(typeof(TBoldDbValidator)) { }
    }
}
