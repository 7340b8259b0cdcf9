/*
 * Holds one named, typed parameter for an SQL query. The name and DbType are fixed by the
 * constructor, while Value can be read and replaced at any time. The remaining members are
 * class-reference helpers that forward to TObjectHelper, and a static constructor that initializes
 * the BoldSQLQuery unit first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.Units;

namespace Elrevia.Eco.Internal
{
  [TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
  public partial class TBoldSqlQueryParameter
  {
    /// <summary>
    /// fName and fFieldType are assigned only in the constructor and have no setters, so they stay
    /// fixed after creation.
    /// </summary>
    private string fName;
    /// <summary>
    /// Stays null until Value is assigned.
    /// </summary>
    private object fValue;
    private DbType fFieldType;

    public TBoldSqlQueryParameter(string Name, DbType FieldType)
    {
      this.fName = Name;
      this.fFieldType = FieldType;
    }

    /// <summary>
    /// Browsable(false) keeps these properties out of designer property grids.
    /// </summary>
    [Browsable(false)]
    public object Value
    {
      get
      {
        object result = this.fValue;
        return result;
      }
      set
      {
        this.fValue = value;
      }
    }

    [Browsable(false)]
    public string Name
    {
      get
      {
        string result = this.fName;
        return result;
      }
    }

    [Browsable(false)]
    public DbType FieldType
    {
      get
      {
        DbType result = this.fFieldType;
        return result;
      }
    }

    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof (DelphiClassRef))]
    public DelphiClassRef ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// The Self argument is the class reference; it is cast to DelphiClassRef before being passed
    /// to TObjectHelper.
    /// </summary>
    [TMethod(4)]
    public static string ClassName(TBoldSqlQueryParameter.SqlQueryParameterFactory Self)
    {
      return TObjectHelper.ClassName((DelphiClassRef) Self);
    }

    [TMethod(4)]
    public static bool ClassNameIs(TBoldSqlQueryParameter.SqlQueryParameterFactory Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs((DelphiClassRef) Self, Name);
    }

    [TMethod(4)]
    [return: TAliasType(typeof (DelphiClassRef))]
    public static DelphiClassRef ClassParent(TBoldSqlQueryParameter.SqlQueryParameterFactory Self)
    {
      return TObjectHelper.ClassParent((DelphiClassRef) Self);
    }

    [TMethod(4)]
    public static Type ClassInfo(TBoldSqlQueryParameter.SqlQueryParameterFactory Self)
    {
      return TObjectHelper.ClassInfo((DelphiClassRef) Self);
    }

    [TMethod(4)]
    public static bool InheritsFrom(TBoldSqlQueryParameter.SqlQueryParameterFactory Self, DelphiClassRef AClass)
    {
      return TObjectHelper.InheritsFrom((DelphiClassRef) Self, AClass);
    }

    [TMethod(4)]
    public static MemberInfo MethodAddress(TBoldSqlQueryParameter.SqlQueryParameterFactory Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress((DelphiClassRef) Self, AName);
    }

    [TMethod(4)]
    public static string MethodName(TBoldSqlQueryParameter.SqlQueryParameterFactory Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName((DelphiClassRef) Self, ACode);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }

    static TBoldSqlQueryParameter()
    {
      // Forces the BoldSQLQuery unit class's static constructor to run before this type is used.
      RuntimeHelpers.RunClassConstructor(typeof (BoldSQLQuery).TypeHandle);
    }
  }

    partial class TBoldSqlQueryParameter
    {
        /// <summary>The class reference of TBoldSqlQueryParameter.</summary>
        public class SqlQueryParameterFactory : Elrevia.Delphi.DelphiClassRef
        {
            /// <summary>
            /// Binds this class reference to the TBoldSqlQueryParameter type.
            /// </summary>
            public SqlQueryParameterFactory() : base(typeof(TBoldSqlQueryParameter)) { }
        }
    }
}
