/*
 * Builds the pieces of an SQL query: alias references to tables, column references under an alias,
 * join conditions between two columns, order-by entries, and an abstract base for condition nodes
 * that render themselves as SQL text against a query. An alias reference gets its alias name from
 * its owning query only when the name is first read, then keeps it; column references are created
 * on demand and reused within each alias. Prefixed column names and join statements are built from
 * alias names, so reading them fixes the aliases involved. Each class forwards its class-level and
 * object helpers to TObjectHelper, and the Factory classes wrap typeof of each type as a class
 * reference.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Ocl.Support;
using Elrevia.Eco.Persistence.ORMapping;

namespace Elrevia.Eco.Internal
{
	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public partial class TBoldSQLAliasReference
	{
		/// <summary>
		/// Column references created through GetColumnReference, kept so that each column has at
		/// most one reference per alias (matched case-insensitively on SqlName).
		/// </summary>
		private ArrayList fColumnReferences;

		/// <summary>
		/// Owning query; it supplies unique alias names and is reachable from every column
		/// reference through AliasReference.Query.
		/// </summary>
		private TBoldSQLQuery fQuery;

		/// <summary>
		/// Cached alias; stays null or empty until AliasName is first read.
		/// </summary>
		private string fAliasName;

		/// <summary>
		/// Not set by the constructor but from elsewhere in the assembly; AliasName,
		/// TableAliasDeclaration and GetColumnReference all dereference its Table, so it must be
		/// assigned before any of them is used.
		/// </summary>
		internal AliasDefinition fAliasDefinition;

		private string GetAliasName()
		{
			// The alias is assigned lazily: the first read with a null or empty cache asks the
			// query for a unique alias based on the table's SqlName, and later reads return the
			// cached value, so the alias is fixed from then on. If the query hands back an empty
			// string, the next read asks again.
			if (fAliasName == null || fAliasName.Length == 0)
			{
				fAliasName = fQuery.GetUniqueAlias(AliasDefinition.Table.SqlName);
			}
			string result = fAliasName;
			return result;
		}

		private string GetTableAliasDeclaration()
		{
			// Yields the "table alias" pair for a FROM list, e.g. table Person with alias P gives
			// "Person P"; reading it forces alias assignment.
			string template = "%s %s";
			object[] args = new object[2];
			args[0] = AliasDefinition.Table.SqlName;
			args[1] = AliasName;
			string result = BoldUtils.Format(template, args);
			return result;
		}

		private void EnsureColumnExists(string ColumnName, string Operation)
		{
			// A column the table does not define raises EBoldInternal whose message names the
			// calling operation, the table's SqlName and the column.
			if (AliasDefinition.Table.Columns[ColumnName] == null)
			{
				string template = "%s: Table %s does not contain column %s";
				object[] args = new object[3];
				args[0] = Operation;
				args[1] = AliasDefinition.Table.SqlName;
				args[2] = ColumnName;
				throw new EBoldInternal(template, args, default(EcoException.EcoExceptionFlags));
			}
		}

		public TBoldSQLAliasReference(TBoldSQLQuery Query)
		{
			fColumnReferences = new ArrayList();
			fQuery = Query;
		}

		/// <summary>
		/// Returns the existing reference for the column or creates and stores one. Validation runs
		/// first, so an unknown column throws even when the list is empty.
		/// </summary>
		public TBoldSQLColumnReference GetColumnReference(string ColumnName)
		{
			EnsureColumnExists(ColumnName, "AddColumnReference");
			for (int i = 0; i <= fColumnReferences.Count - 1; ++i)
			{
				// Comparison ignores case under the invariant culture, so asking for "NAME" after
				// "Name" returns the same object instead of adding a second entry.
				if (string.Compare((fColumnReferences[i] as TBoldSQLColumnReference).ColumnDescription.SqlName, ColumnName, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
				{
					return fColumnReferences[i] as TBoldSQLColumnReference;
				}
			}
			// The new reference uses the definition looked up by the requested name and is kept,
			// so later requests for that column reuse it.
			TBoldSQLColumnReference result = new TBoldSQLColumnReference(this, AliasDefinition.Table.Columns[ColumnName]);
			fColumnReferences.Add(result);
			return result;
		}

		[Browsable(false)]
		public AliasDefinition AliasDefinition
		{
			get
			{
				AliasDefinition result = fAliasDefinition;
				return result;
			}
		}

		[Browsable(false)]
		public string AliasName
		{
			get
			{
				string result = GetAliasName();
				return result;
			}
		}

		[Browsable(false)]
		public string TableAliasDeclaration
		{
			get
			{
				string result = GetTableAliasDeclaration();
				return result;
			}
		}

		[Browsable(false)]
		public TBoldSQLQuery Query
		{
			get
			{
				TBoldSQLQuery result = fQuery;
				return result;
			}
		}

		public void Free()
		{
			// Free and the other instance helpers below forward to TObjectHelper with this object.
			Elrevia.Delphi.TObjectHelper.Free(this);
		}

		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(DelphiClassRef))]
		public DelphiClassRef ClassType()
		{
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static string ClassName(AliasReferenceFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(AliasReferenceFactory Self, [In() ] string Name)
		{
			return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(DelphiClassRef))]
		public static DelphiClassRef ClassParent(AliasReferenceFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static Type ClassInfo(AliasReferenceFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(AliasReferenceFactory Self, DelphiClassRef AClass)
		{
			return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(AliasReferenceFactory Self, [In() ] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static string MethodName(AliasReferenceFactory Self, MemberInfo ACode)
		{
			return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In() ] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		static TBoldSQLAliasReference()
		{
			// Forces the BoldSQLQuery type's class constructor to run before this type is used;
			// every class in this file does the same.
			RuntimeHelpers.RunClassConstructor(typeof(BoldSQLQuery).TypeHandle);
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public partial class TBoldSQLColumnReference
	{
		/// <summary>
		/// Definition of the column within the alias's table, as looked up by GetColumnReference.
		/// </summary>
		private ColumnDefinition fColumnDescription;

		private TBoldSQLAliasReference fAliasReference;

		/// <summary>
		/// Builds "alias.column", e.g. alias P and column NAME give "P.NAME". Reading it makes the
		/// alias reference assign its alias if it has not yet done so.
		/// </summary>
		private string GetPrefixedColumnName()
		{
			string template = "%s.%s";
			object[] args = new object[2];
			args[0] = AliasReference.AliasName;
			args[1] = ColumnDescription.SqlName;
			string result = BoldUtils.Format(template, args);
			return result;
		}

		public TBoldSQLColumnReference(TBoldSQLAliasReference AliasReference, ColumnDefinition ColumnDescription)
		{
			fAliasReference = AliasReference;
			fColumnDescription = ColumnDescription;
		}

		[Browsable(false)]
		public TBoldSQLAliasReference AliasReference
		{
			get
			{
				TBoldSQLAliasReference result = fAliasReference;
				return result;
			}
		}

		[Browsable(false)]
		public ColumnDefinition ColumnDescription
		{
			get
			{
				ColumnDefinition result = fColumnDescription;
				return result;
			}
		}

		[Browsable(false)]
		public string PrefixedColumnName
		{
			get
			{
				string result = GetPrefixedColumnName();
				return result;
			}
		}

		public void Free()
		{
			Elrevia.Delphi.TObjectHelper.Free(this);
		}

		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(DelphiClassRef))]
		public DelphiClassRef ClassType()
		{
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static string ClassName(ColumnReferenceFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(ColumnReferenceFactory Self, [In() ] string Name)
		{
			return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(DelphiClassRef))]
		public static DelphiClassRef ClassParent(ColumnReferenceFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static Type ClassInfo(ColumnReferenceFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(ColumnReferenceFactory Self, DelphiClassRef AClass)
		{
			return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(ColumnReferenceFactory Self, [In() ] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static string MethodName(ColumnReferenceFactory Self, MemberInfo ACode)
		{
			return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In() ] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		static TBoldSQLColumnReference()
		{
			RuntimeHelpers.RunClassConstructor(typeof(BoldSQLQuery).TypeHandle);
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public partial class TBoldSQLJoin
	{
		/// <summary>
		/// Left and right sides of the equality, internal so other code in the assembly can read
		/// them directly.
		/// </summary>
		internal TBoldSQLColumnReference fColumnRef1;

		internal TBoldSQLColumnReference fColumnRef2;

		private string getJoinStatement()
		{
			// Renders "alias1.col1 = alias2.col2", e.g. "P.ID = A.OWNERID"; as with
			// PrefixedColumnName, this fixes the alias of both sides.
			string template = "%s.%s = %s.%s";
			object[] args = new object[4];
			args[0] = fColumnRef1.AliasReference.AliasName;
			args[1] = fColumnRef1.ColumnDescription.SqlName;
			args[2] = fColumnRef2.AliasReference.AliasName;
			args[3] = fColumnRef2.ColumnDescription.SqlName;
			string result = BoldUtils.Format(template, args);
			return result;
		}

		private bool OrderedMatches(TBoldSQLColumnReference ColumnRef1, TBoldSQLColumnReference ColumnRef2)
		{
			// True only when the given pair lines up with the stored pair in the same order,
			// comparing both alias references and both column definitions with object.Equals.
			bool result = ((object.Equals(ColumnRef1.AliasReference, fColumnRef1.AliasReference) && object.Equals(ColumnRef2.AliasReference, fColumnRef2.AliasReference)) && object.Equals(ColumnRef1.ColumnDescription, fColumnRef1.ColumnDescription)) && object.Equals(ColumnRef2.ColumnDescription, fColumnRef2.ColumnDescription);
			return result;
		}

		public TBoldSQLJoin(TBoldSQLColumnReference ColumnRef1, TBoldSQLColumnReference ColumnRef2)
		{
			fColumnRef1 = ColumnRef1;
			fColumnRef2 = ColumnRef2;
		}

		public bool Matches(TBoldSQLColumnReference ColumnRef1, TBoldSQLColumnReference ColumnRef2)
		{
			// Order-insensitive: a join built from (X, Y) also matches a query for (Y, X) through
			// the second, swapped check, so an equivalent join is found whichever way round the
			// caller names the columns.
			bool result = OrderedMatches(ColumnRef1, ColumnRef2) || OrderedMatches(ColumnRef2, ColumnRef1);
			return result;
		}

		[Browsable(false)]
		public string JoinStatement
		{
			get
			{
				string result = getJoinStatement();
				return result;
			}
		}

		public void Free()
		{
			Elrevia.Delphi.TObjectHelper.Free(this);
		}

		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(DelphiClassRef))]
		public DelphiClassRef ClassType()
		{
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static string ClassName(JoinFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(JoinFactory Self, [In() ] string Name)
		{
			return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(DelphiClassRef))]
		public static DelphiClassRef ClassParent(JoinFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static Type ClassInfo(JoinFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(JoinFactory Self, DelphiClassRef AClass)
		{
			return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(JoinFactory Self, [In() ] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static string MethodName(JoinFactory Self, MemberInfo ACode)
		{
			return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In() ] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		static TBoldSQLJoin()
		{
			RuntimeHelpers.RunClassConstructor(typeof(BoldSQLQuery).TypeHandle);
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public abstract partial class TBoldSqlWCF
	{
		/// <summary>
		/// Each concrete node renders itself as SQL text; the query is passed down so composite
		/// nodes can hand it on to their operands.
		/// </summary>
		public abstract string GetAsString(TBoldSQLQuery Query);

		public void Free()
		{
			Elrevia.Delphi.TObjectHelper.Free(this);
		}

		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(DelphiClassRef))]
		public DelphiClassRef ClassType()
		{
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static string ClassName(WcfExpressionSelf Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(WcfExpressionSelf Self, [In() ] string Name)
		{
			return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(DelphiClassRef))]
		public static DelphiClassRef ClassParent(WcfExpressionSelf Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static Type ClassInfo(WcfExpressionSelf Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(WcfExpressionSelf Self, DelphiClassRef AClass)
		{
			return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(WcfExpressionSelf Self, [In() ] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static string MethodName(WcfExpressionSelf Self, MemberInfo ACode)
		{
			return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In() ] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		static TBoldSqlWCF()
		{
			RuntimeHelpers.RunClassConstructor(typeof(BoldSQLQuery).TypeHandle);
		}

		public TBoldSqlWCF()
		{
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public partial class TBoldSqlOrderByColumn
	{
		/// <summary>
		/// Sort direction and target column are fixed at construction and exposed read-only.
		/// </summary>
		private OclSortDirection fDirection;

		private TBoldSQLColumnReference fColumnRef;

		public TBoldSqlOrderByColumn(OclSortDirection Direction, TBoldSQLColumnReference ColumnRef)
		{
			fDirection = Direction;
			fColumnRef = ColumnRef;
		}

		[Browsable(false)]
		public OclSortDirection Direction
		{
			get
			{
				OclSortDirection result = fDirection;
				return result;
			}
		}

		[Browsable(false)]
		public TBoldSQLColumnReference ColumnRef
		{
			get
			{
				TBoldSQLColumnReference result = fColumnRef;
				return result;
			}
		}

		public void Free()
		{
			Elrevia.Delphi.TObjectHelper.Free(this);
		}

		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(DelphiClassRef))]
		public DelphiClassRef ClassType()
		{
			return Elrevia.Delphi.TObjectHelper.ClassType(this);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static string ClassName(OrderByColumnFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassName(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(OrderByColumnFactory Self, [In() ] string Name)
		{
			return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		[return: Elrevia.Delphi.TAliasTypeAttribute(typeof(DelphiClassRef))]
		public static DelphiClassRef ClassParent(OrderByColumnFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static Type ClassInfo(OrderByColumnFactory Self)
		{
			return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(OrderByColumnFactory Self, DelphiClassRef AClass)
		{
			return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(OrderByColumnFactory Self, [In() ] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[Elrevia.Delphi.TMethodAttribute(4u)]
		public static string MethodName(OrderByColumnFactory Self, MemberInfo ACode)
		{
			return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In() ] string AName)
		{
			return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		static TBoldSqlOrderByColumn()
		{
			RuntimeHelpers.RunClassConstructor(typeof(BoldSQLQuery).TypeHandle);
		}
	}

	/// <summary>The class reference of TBoldSQLAliasReference.</summary>
	public class AliasReferenceFactory : Elrevia.Delphi.DelphiClassRef
	{
		/// <summary>
		/// Passes the described type to the DelphiClassRef base, so an instance can stand for that
		/// class in the Self parameter of its static helpers; the other Factory classes and
		/// WcfExpressionSelf work the same way.
		/// </summary>
		public AliasReferenceFactory() : base(typeof(TBoldSQLAliasReference)) { }
	}

	/// <summary>The class reference of TBoldSQLColumnReference.</summary>
	public class ColumnReferenceFactory : Elrevia.Delphi.DelphiClassRef
	{
		public ColumnReferenceFactory() : base(typeof(TBoldSQLColumnReference)) { }
	}

	/// <summary>The class reference of TBoldSQLJoin.</summary>
	public class JoinFactory : Elrevia.Delphi.DelphiClassRef
	{
		public JoinFactory() : base(typeof(TBoldSQLJoin)) { }
	}

	/// <summary>The class reference of TBoldSqlOrderByColumn.</summary>
	public class OrderByColumnFactory : Elrevia.Delphi.DelphiClassRef
	{
		public OrderByColumnFactory() : base(typeof(TBoldSqlOrderByColumn)) { }
	}

	/// <summary>The class reference of TBoldSqlWCF.</summary>
	public class WcfExpressionSelf : Elrevia.Delphi.DelphiClassRef
	{
		public WcfExpressionSelf() : base(typeof(TBoldSqlWCF)) { }
	}
}
