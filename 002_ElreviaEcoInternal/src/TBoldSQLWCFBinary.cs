/*
 * Condition nodes that render as SQL text through GetAsString, recursing into their operands: a
 * binary base holding two operands and a symbol, an infix form "(a op b)", a prefix form "(op(a,
 * b))", a column node giving the alias-prefixed column and a generic node giving a fixed string.
 * Static helpers build the condition that a column equals one object id or lies in a list of ids,
 * formatting each key with the database config's date format, a compact Guid form and any
 * persistence mapper registered for the key's type.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.DataRepresentation;

namespace Elrevia.Eco.Internal
{
	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public abstract class TBoldSQLWCFBinary : TBoldSqlWCF
	{
		/// <summary>
		/// Operands and operator symbol, shared by the infix and prefix subclasses, which differ
		/// only in layout.
		/// </summary>
		protected TBoldSqlWCF fArg1;

		protected TBoldSqlWCF fArg2;

		protected string fSymbol;

		public TBoldSQLWCFBinary(TBoldSqlWCF arg1, TBoldSqlWCF arg2, string Symbol) : base()
		{
			fArg1 = arg1;
			fArg2 = arg2;
			fSymbol = Symbol;
		}

		static TBoldSQLWCFBinary()
		{
			RuntimeHelpers.RunClassConstructor(typeof(BoldSQLQuery).TypeHandle);
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public class TBoldSQLWCFBinaryInfix : TBoldSQLWCFBinary
	{
		public static string CommaSeparatedIdList(ObjectIdCollection IdList, SqlDatabaseConfig Config)
		{
			StringBuilder sBuilder = new StringBuilder();
			foreach (object item in IdList)
			{
				ObjectId id = item as ObjectId;
				// A separator is added whenever text is already present, so keys 5, 7 and 9 that
				// each render as themselves give "5, 7, 9".
				if (sBuilder.Length != 0)
				{
					sBuilder.Append(", ");
				}
				sBuilder.Append(GetStringRep(id.Key, Config));
			}
			string result = sBuilder.ToString();
			return result;
		}

		public static string GetStringRep(object value, SqlDatabaseConfig Config)
		{
			string result;
			string valueString;
			// The value must be non-null, since ToString and GetType are called on it; Guid format
			// "N" gives 32 hex digits without hyphens.
			if (value is DateTime)
			{
				valueString = ((DateTime)value).ToString(Config.DateTimeFormat);
			}
			else if (value is Guid)
			{
				valueString = ((Guid)value).ToString("N");
			}
			else
			{
				valueString = value.ToString();
			}
			// The mapper lookup uses the full type name, e.g. "System.Int32"; a matching mapper's
			// DefaultDbValue turns the text into its database form, otherwise the text is used
			// unchanged.
			ISingleColumnAttributemapping scAttMapper = Config.PersistenceMappers.GetMapperDictionary().FindSingleColumnMappingByName(value.GetType().ToString());
			if (scAttMapper != null)
			{
				result = scAttMapper.DefaultDbValue(valueString, Config);
			}
			else
			{
				result = valueString;
			}
			return result;
		}

		public static TBoldSQLWCFBinaryInfix CreateWCFForIdList(TBoldSQLColumnReference ColumnRef, ObjectIdList IdList)
		{
			ObjectId idItem;
			ObjectIdCollection idListCollection = new ObjectIdCollection();
			foreach (object item in IdList)
			{
				idItem = item as ObjectId;
				idListCollection.Add(idItem);
			}
			TBoldSQLWCFBinaryInfix result = CreateWCFForIdCollection(ColumnRef, idListCollection);
			return result;
		}

		public static TBoldSQLWCFBinaryInfix CreateWCFForIdCollection(TBoldSQLColumnReference ColumnRef, ObjectIdCollection IdList)
		{
			TBoldSqlWCF arg1;
			TBoldSqlWCF arg2;
			TBoldSQLWCFBinaryInfix result;
			// One id yields "column = id", several yield "column in (id, ...)", and an empty
			// collection returns null, which callers must check before rendering.
			if (IdList.Count == 1)
			{
				arg1 = new TBoldSQLWCFColumnRef(ColumnRef);
				arg2 = new TBoldSQLWCFGenericExpression(CommaSeparatedIdList(IdList, ColumnRef.AliasReference.Query.SQLDatabaseConfig));
				result = new TBoldSQLWCFBinaryInfix(arg1, arg2, "=");
			}
			else if (IdList.Count > 1)
			{
				arg1 = new TBoldSQLWCFColumnRef(ColumnRef);
				arg2 = new TBoldSQLWCFGenericExpression("(" + CommaSeparatedIdList(IdList, ColumnRef.AliasReference.Query.SQLDatabaseConfig) + ")");
				result = new TBoldSQLWCFBinaryInfix(arg1, arg2, "in");
			}
			else
			{
				result = null;
			}
			return result;
		}

		public override string GetAsString(TBoldSQLQuery Query)
		{
			// Wraps the whole expression in parentheses, e.g. "(P.ID in (3, 4))", so nested nodes
			// keep their grouping.
			string result = "(" + fArg1.GetAsString(Query) + " " + fSymbol + " " + fArg2.GetAsString(Query) + ")";
			return result;
		}

		static TBoldSQLWCFBinaryInfix()
		{
			RuntimeHelpers.RunClassConstructor(typeof(BoldSQLQuery).TypeHandle);
		}

		public TBoldSQLWCFBinaryInfix(TBoldSqlWCF arg1, TBoldSqlWCF arg2, string Symbol) : base(arg1, arg2, Symbol)
		{
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public class TBoldSQLWCFColumnRef : TBoldSqlWCF
	{
		private TBoldSQLColumnReference fColumnref;

		public TBoldSQLWCFColumnRef(TBoldSQLColumnReference ColumnRef) : base()
		{
			fColumnref = ColumnRef;
		}

		public override string GetAsString(TBoldSQLQuery Query)
		{
			// Ignores Query; the text comes from the column reference and fixes its alias.
			string result = fColumnref.PrefixedColumnName;
			return result;
		}

		[Browsable(false)]
		public TBoldSQLColumnReference ColumnRef
		{
			get
			{
				TBoldSQLColumnReference result = fColumnref;
				return result;
			}
		}

		static TBoldSQLWCFColumnRef()
		{
			RuntimeHelpers.RunClassConstructor(typeof(BoldSQLQuery).TypeHandle);
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public class TBoldSQLWCFGenericExpression : TBoldSqlWCF
	{
		private string fExpr;

		public TBoldSQLWCFGenericExpression(string Expr) : base()
		{
			fExpr = Expr;
		}

		public override string GetAsString(TBoldSQLQuery Query)
		{
			// Returns the stored text verbatim and ignores Query.
			string result = fExpr;
			return result;
		}

		static TBoldSQLWCFGenericExpression()
		{
			RuntimeHelpers.RunClassConstructor(typeof(BoldSQLQuery).TypeHandle);
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public class TBoldSQLWCFBinaryPrefix : TBoldSQLWCFBinary
	{
		public override string GetAsString(TBoldSQLQuery Query)
		{
			// Function-call layout, e.g. symbol f with operands x and y gives "(f(x, y))".
			string result = "(" + fSymbol + "(" + fArg1.GetAsString(Query) + ", " + fArg2.GetAsString(Query) + "))";
			return result;
		}

		static TBoldSQLWCFBinaryPrefix()
		{
			RuntimeHelpers.RunClassConstructor(typeof(BoldSQLQuery).TypeHandle);
		}

		public TBoldSQLWCFBinaryPrefix(TBoldSqlWCF arg1, TBoldSqlWCF arg2, string Symbol) : base(arg1, arg2, Symbol)
		{
		}
	}
}
