using System;
using System.ComponentModel;
using System.Data;
using Elrevia.Delphi;
using Elrevia.Eco.Persistence.ORMapping;

namespace Elrevia.Eco.Internal
{
	/// <summary>
	/// A where-clause fragment over one argument; the symbol is an SQL operator or function name.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public abstract class TBoldSQLWCFUnary : TBoldSqlWCF
	{
		protected TBoldSqlWCF fArg;

		protected string fSymbol;

		public TBoldSQLWCFUnary(TBoldSqlWCF arg, string Symbol) : base()
		{
			fArg = arg;
			fSymbol = Symbol;
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public class TBoldSQLWCFUnaryPrefix : TBoldSQLWCFUnary
	{
		public TBoldSQLWCFUnaryPrefix(TBoldSqlWCF arg, string Symbol) : base(arg, Symbol)
		{
		}

		/// <summary>
		/// Symbol "NOT" gives "(NOT(a))", a function name such as "UPPER" gives "(UPPER(a))".
		/// </summary>
		public override string GetAsString(TBoldSQLQuery Query)
		{
			return "(" + fSymbol + "(" + fArg.GetAsString(Query) + "))";
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public class TBoldSQLWCFUnaryPostfix : TBoldSQLWCFUnary
	{
		public TBoldSQLWCFUnaryPostfix(TBoldSqlWCF arg, string Symbol) : base(arg, Symbol)
		{
		}

		/// <summary>Symbol "IS NULL" gives "(a IS NULL)".</summary>
		public override string GetAsString(TBoldSQLQuery Query)
		{
			return "(" + fArg.GetAsString(Query) + " " + fSymbol + ")";
		}
	}

	/// <summary>
	/// A constant of an OCL expression. It is written as a parameter of the query that renders it,
	/// so the value never becomes part of the SQL text.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public abstract class TBoldSQLWCFParameterValue : TBoldSqlWCF
	{
		private object fValue;

		private DbType fFieldType;

		protected TBoldSQLWCFParameterValue(object Value, DbType FieldType) : base()
		{
			fValue = Value;
			fFieldType = FieldType;
		}

		public override string GetAsString(TBoldSQLQuery Query)
		{
			TBoldSqlQueryParameter param = Query.AddParam(null, fFieldType);
			param.Value = fValue;
			return ":" + param.Name;
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public class TBoldSQLWCFString : TBoldSQLWCFParameterValue
	{
		private string fStr;

		public TBoldSQLWCFString(string Str) : base(Str, DbType.String)
		{
			fStr = Str;
		}

		[Browsable(false)]
		public string Str
		{
			get
			{
				return fStr;
			}
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public class TBoldSQLWCFInteger : TBoldSQLWCFParameterValue
	{
		public TBoldSQLWCFInteger(int Value) : base(Value, DbType.Int32)
		{
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public class TBoldSQLWCFFloat : TBoldSQLWCFParameterValue
	{
		public TBoldSQLWCFFloat(double Value) : base(Value, DbType.Double)
		{
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public class TBoldSQLWCFDate : TBoldSQLWCFParameterValue
	{
		public TBoldSQLWCFDate(DateTime Value) : base(Value, DbType.Date)
		{
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public class TBoldSQLWCFTime : TBoldSQLWCFParameterValue
	{
		public TBoldSQLWCFTime(TimeSpan Value) : base(Value, DbType.Time)
		{
		}
	}

	/// <summary>
	/// A literal the configuration gives as SQL text (such as the database's true value); it is
	/// written as given.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public class TBoldSQLWCFLiteralString : TBoldSqlWCF
	{
		private string fLiteral;

		public TBoldSQLWCFLiteralString(string Literal) : base()
		{
			fLiteral = Literal;
		}

		public override string GetAsString(TBoldSQLQuery Query)
		{
			return fLiteral;
		}
	}

	/// <summary>A subquery used as a value: "(SELECT ...)".</summary>
	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public class TBoldSQLWCFWithQuery : TBoldSqlWCF
	{
		protected TBoldSQLQuery fQuery;

		public TBoldSQLWCFWithQuery(TBoldSQLQuery Query) : base()
		{
			fQuery = Query;
		}

		/// <summary>
		/// The subquery's text; the parameters its constants took move to the enclosing query,
		/// whose parameters are the ones handed to the command.
		/// </summary>
		protected string SubQueryText(TBoldSQLQuery Query)
		{
			string result = fQuery.AsString;
			if (Query != null && !object.ReferenceEquals(Query, fQuery))
			{
				for (int i = 0; i < fQuery.Params.Count; i++)
				{
					TBoldSqlQueryParameter param = fQuery.Params[i];
					if (Query.Params.FindParam(param.Name) == null)
					{
						Query.AddParam(param.Name, param.FieldType).Value = param.Value;
					}
				}
			}
			return result;
		}

		/// <summary>Makes the subquery retrieve the id column of the alias.</summary>
		protected void RetrieveId(TBoldSQLAliasReference AliasRef)
		{
			fQuery.AddColumnToRetrieve(AliasRef.GetColumnReference(AliasRef.AliasDefinition.IdKey.KeyColumns[0].Column.SqlName));
		}

		public override string GetAsString(TBoldSQLQuery Query)
		{
			return "(" + SubQueryText(Query) + ")";
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public class TBoldSQLWCFExists : TBoldSQLWCFWithQuery
	{
		private TBoldSQLAliasReference fAliasRef;

		public TBoldSQLWCFExists(TBoldSQLQuery Query, TBoldSQLAliasReference AliasRef) : base(Query)
		{
			fAliasRef = AliasRef;
		}

		public override string GetAsString(TBoldSQLQuery Query)
		{
			RetrieveId(fAliasRef);
			return "(EXISTS (" + SubQueryText(Query) + "))";
		}
	}

	/// <summary>"(a IN (SELECT id ...))", the subquery retrieving only the alias's id.</summary>
	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public class TBoldSQLWCFInQuery : TBoldSQLWCFWithQuery
	{
		private TBoldSqlWCF fArg;

		private TBoldSQLAliasReference fAliasRef;

		public TBoldSQLWCFInQuery(TBoldSqlWCF arg, TBoldSQLQuery Query, TBoldSQLAliasReference AliasRef) : base(Query)
		{
			fArg = arg;
			fAliasRef = AliasRef;
		}

		public override string GetAsString(TBoldSQLQuery Query)
		{
			fQuery.ClearColumnsToRetrieve();
			RetrieveId(fAliasRef);
			return "(" + fArg.GetAsString(Query) + " IN (" + SubQueryText(Query) + "))";
		}
	}

	/// <summary>The number of rows of the subquery: "(SELECT COUNT(*) ...)".</summary>
	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public class TBoldSQLWCFSize : TBoldSQLWCFWithQuery
	{
		public TBoldSQLWCFSize(TBoldSQLQuery Query) : base(Query)
		{
			fQuery.ClearColumnsToRetrieve();
			fQuery.RetrieveCountStar();
		}
	}

	/// <summary>
	/// The subquery's first retrieved column under a group function: "(SELECT MAX(A_1.X) ...)".
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public class TBoldSQLWCFGroupFunction : TBoldSQLWCFWithQuery
	{
		public TBoldSQLWCFGroupFunction(TBoldSQLQuery Query, string FunctionName) : base(Query)
		{
			fQuery.fGroupOperation = FunctionName;
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public class TBoldSQLWCFGroupFunctionWithColumn : TBoldSQLWCFGroupFunction
	{
		public TBoldSQLWCFGroupFunctionWithColumn(TBoldSQLQuery Query, TBoldSQLColumnReference ColumnRef, string FunctionName) : base(Query, FunctionName)
		{
			fQuery.ClearColumnsToRetrieve();
			fQuery.AddColumnToRetrieve(ColumnRef);
		}
	}

	/// <summary>A join condition of two columns: "(A.X = B.Y)".</summary>
	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public class TBoldSQLWCFJoin : TBoldSqlWCF
	{
		private TBoldSQLJoin fJoin;

		public TBoldSQLWCFJoin(TBoldSQLJoin Join) : base()
		{
			fJoin = Join;
		}

		public override string GetAsString(TBoldSQLQuery Query)
		{
			return "(" + fJoin.JoinStatement + ")";
		}
	}
}
