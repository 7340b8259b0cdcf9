using System;
using System.ComponentModel;
using Elrevia.Delphi;

namespace Elrevia.Eco.Internal
{
	/// <summary>A constant of the OCL expression; the query generator turns it into a WCF.</summary>
	[TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
	public abstract class TBoldSqlLiteral : TBoldSqlNode
	{
		protected TBoldSqlLiteral(int Position) : base(Position)
		{
		}

		public override void AcceptVisitor(TBoldSqlNodeVisitor V)
		{
			base.AcceptVisitor(V);
			V.VisitTBoldSqlLiteral(this);
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
	public class TBoldSqlStrLiteral : TBoldSqlLiteral
	{
		private string fStrValue;

		public TBoldSqlStrLiteral(int Position, string StrValue) : base(Position)
		{
			fStrValue = StrValue;
		}

		public override void AcceptVisitor(TBoldSqlNodeVisitor V)
		{
			base.AcceptVisitor(V);
			V.VisitTBoldSqlStrLiteral(this);
		}

		[Browsable(false)]
		public string StrValue
		{
			get { return fStrValue; }
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
	public class TBoldSqlFloatLiteral : TBoldSqlLiteral
	{
		private double fFloatValue;

		public TBoldSqlFloatLiteral(int Position, double FloatValue) : base(Position)
		{
			fFloatValue = FloatValue;
		}

		public override void AcceptVisitor(TBoldSqlNodeVisitor V)
		{
			base.AcceptVisitor(V);
			V.VisitTBoldSqlFloatLiteral(this);
		}

		[Browsable(false)]
		public double FloatValue
		{
			get { return fFloatValue; }
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
	public class TBoldSqlIntLiteral : TBoldSqlLiteral
	{
		private int fIntValue;

		public TBoldSqlIntLiteral(int Position, int IntValue) : base(Position)
		{
			fIntValue = IntValue;
		}

		public override void AcceptVisitor(TBoldSqlNodeVisitor V)
		{
			base.AcceptVisitor(V);
			V.VisitTBoldSqlIntLiteral(this);
		}

		[Browsable(false)]
		public int IntValue
		{
			get { return fIntValue; }
		}
	}

	/// <summary>An enumeration literal, held as its ordinal.</summary>
	[TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
	public class TBoldSqlEnumLiteral : TBoldSqlLiteral
	{
		private int fIntvalue;

		public TBoldSqlEnumLiteral(int Position, int Intvalue) : base(Position)
		{
			fIntvalue = Intvalue;
		}

		public override void AcceptVisitor(TBoldSqlNodeVisitor V)
		{
			base.AcceptVisitor(V);
			V.VisitTBoldSqlEnumLiteral(this);
		}

		[Browsable(false)]
		public int Intvalue
		{
			get { return fIntvalue; }
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
	public class TBoldSqlDateLiteral : TBoldSqlLiteral
	{
		private DateTime fDateValue;

		public TBoldSqlDateLiteral(int Position, DateTime DateValue) : base(Position)
		{
			fDateValue = DateValue;
		}

		public override void AcceptVisitor(TBoldSqlNodeVisitor V)
		{
			base.AcceptVisitor(V);
			V.VisitTBoldSqlDateLiteral(this);
		}

		[Browsable(false)]
		public DateTime DateValue
		{
			get { return fDateValue; }
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
	public class TBoldSqlTimeLiteral : TBoldSqlLiteral
	{
		private DateTime fTimeValue;

		public TBoldSqlTimeLiteral(int Position, DateTime TimeValue) : base(Position)
		{
			fTimeValue = TimeValue;
		}

		public override void AcceptVisitor(TBoldSqlNodeVisitor V)
		{
			base.AcceptVisitor(V);
			V.VisitTBoldSqlTimeLiteral(this);
		}

		[Browsable(false)]
		public DateTime TimeValue
		{
			get { return fTimeValue; }
		}
	}

	/// <summary>
	/// A class named in the expression (as in oclIsKindOf or allInstances); the resolver gives it
	/// the object mapper of the class at TopSortedIndex.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
	public class TBoldSqlTypeNode : TBoldSqlNode
	{
		private int fTopSortedIndex;

		public TBoldSqlTypeNode(int Position, int TopSortedIndex) : base(Position)
		{
			fTopSortedIndex = TopSortedIndex;
		}

		public override void AcceptVisitor(TBoldSqlNodeVisitor V)
		{
			base.AcceptVisitor(V);
			V.VisitTBoldSqlTypeNode(this);
		}

		[Browsable(false)]
		public int TopSortedIndex
		{
			get { return fTopSortedIndex; }
		}
	}

	/// <summary>
	/// A reference to a variable as a value: an external variable of a simple type goes in as a
	/// parameter, an external object variable as its binding's id subquery, and a loop variable as
	/// the id column of its alias in the query.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldSQLQuery")]
	public class TBoldSQLWCFVariable : TBoldSqlWCF
	{
		private TBoldSqlVariableBinding fVariableBinding;

		private TBoldSqlVariableReference fReference;

		public TBoldSQLWCFVariable(TBoldSqlVariableBinding VariableBinding, TBoldSqlVariableReference Reference) : base()
		{
			fVariableBinding = VariableBinding;
			fReference = Reference;
		}

		public override string GetAsString(TBoldSQLQuery Query)
		{
			if (fVariableBinding.IsExternal && fVariableBinding.TopSortedIndex == -1)
			{
				TBoldSqlQueryParameter param = Query.AddParam(null, System.Data.DbType.Object);
				param.Value = fVariableBinding.ExternalVarvalue;
				return ":" + param.Name;
			}
			if (fVariableBinding.IsExternal)
			{
				return fVariableBinding.RelinquishWCF().GetAsString(Query);
			}
			TBoldSQLAliasReference aliasRef = fReference.MainAliasRef(Query);
			return aliasRef.GetColumnReference(aliasRef.AliasDefinition.IdKey.KeyColumns[0].Column.SqlName).PrefixedColumnName;
		}
	}
}
