/*
 * Defines the literal nodes (string, float, integer, enumeration, date, time) and the type node of
 * the SQL node tree, each holding a source position and one value fixed at construction. Each
 * AcceptVisitor calls its base first and then its own Visit method, so a visitor sees the general
 * visit of a node before the specific one.
 */
namespace Elrevia.Eco.Internal
{
	using System;
	using Elrevia.Delphi;

	// The literal and type nodes of the SQL node tree, made from the light-weight OCL nodes of a
	// persistence condition; the query generator turns each literal into its WCF.

	[TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
	public class TBoldSqlLiteral : TBoldSqlNode
	{
		public TBoldSqlLiteral(int Position) : base(Position)
		{
		}

		/// <summary>
		/// Because of this override, a visitor passed to any literal subclass reaches
		/// VisitTBoldSqlLiteral after TBoldSqlNode.AcceptVisitor and before the subclass's own
		/// visit method.
		/// </summary>
		public override void AcceptVisitor(TBoldSqlNodeVisitor V)
		{
			base.AcceptVisitor(V);
			V.VisitTBoldSqlLiteral(this);
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
	public class TBoldSqlStrLiteral : TBoldSqlLiteral
	{
		public readonly string StrValue;

		public TBoldSqlStrLiteral(int Position, string StrValue) : base(Position)
		{
			this.StrValue = StrValue;
		}

		/// <summary>
		/// For a string literal the visitor gets, in order, what TBoldSqlNode.AcceptVisitor does,
		/// then VisitTBoldSqlLiteral, then VisitTBoldSqlStrLiteral, so code common to all literals
		/// can sit in one visit method.
		/// </summary>
		public override void AcceptVisitor(TBoldSqlNodeVisitor V)
		{
			base.AcceptVisitor(V);
			V.VisitTBoldSqlStrLiteral(this);
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
	public class TBoldSqlFloatLiteral : TBoldSqlLiteral
	{
		public readonly double FloatValue;

		public TBoldSqlFloatLiteral(int Position, double FloatValue) : base(Position)
		{
			this.FloatValue = FloatValue;
		}

		public override void AcceptVisitor(TBoldSqlNodeVisitor V)
		{
			base.AcceptVisitor(V);
			V.VisitTBoldSqlFloatLiteral(this);
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
	public class TBoldSqlIntLiteral : TBoldSqlLiteral
	{
		public readonly int IntValue;

		public TBoldSqlIntLiteral(int Position, int IntValue) : base(Position)
		{
			this.IntValue = IntValue;
		}

		public override void AcceptVisitor(TBoldSqlNodeVisitor V)
		{
			base.AcceptVisitor(V);
			V.VisitTBoldSqlIntLiteral(this);
		}
	}

	/// <summary>An enumeration literal, written to SQL as its ordinal.</summary>
	[TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
	public class TBoldSqlEnumLiteral : TBoldSqlLiteral
	{
		/// <summary>
		/// Named Intvalue here, unlike IntValue of TBoldSqlIntLiteral, so a visitor must read this
		/// field by this exact name.
		/// </summary>
		public readonly int Intvalue;

		public TBoldSqlEnumLiteral(int Position, int Intvalue) : base(Position)
		{
			this.Intvalue = Intvalue;
		}

		public override void AcceptVisitor(TBoldSqlNodeVisitor V)
		{
			base.AcceptVisitor(V);
			V.VisitTBoldSqlEnumLiteral(this);
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
	public class TBoldSqlDateLiteral : TBoldSqlLiteral
	{
		/// <summary>
		/// Holds the full DateTime as given, time of day included.
		/// </summary>
		public readonly DateTime DateValue;

		public TBoldSqlDateLiteral(int Position, DateTime DateValue) : base(Position)
		{
			this.DateValue = DateValue;
		}

		public override void AcceptVisitor(TBoldSqlNodeVisitor V)
		{
			base.AcceptVisitor(V);
			V.VisitTBoldSqlDateLiteral(this);
		}
	}

	[TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
	public class TBoldSqlTimeLiteral : TBoldSqlLiteral
	{
		public readonly TimeSpan TimeValue;

		public TBoldSqlTimeLiteral(int Position, TimeSpan TimeValue) : base(Position)
		{
			this.TimeValue = TimeValue;
		}

		public override void AcceptVisitor(TBoldSqlNodeVisitor V)
		{
			base.AcceptVisitor(V);
			V.VisitTBoldSqlTimeLiteral(this);
		}
	}

	/// <summary>A class named in the expression; the resolver gives it the class's object mapper.</summary>
	[TUnitName("Elrevia.Eco.Internal.BoldSqlNodes")]
	public class TBoldSqlTypeNode : TBoldSqlNode
	{
		/// <summary>
		/// Both fields are readonly, so a type node can't be changed once made.
		/// </summary>
		public readonly string TypeName;
		public readonly int TopSortedIndex;

		public TBoldSqlTypeNode(int Position, string TypeName, int TopSortedIndex) : base(Position)
		{
			this.TypeName = TypeName;
			this.TopSortedIndex = TopSortedIndex;
		}

		/// <summary>
		/// A type node derives straight from TBoldSqlNode, so visitors reach VisitTBoldSqlTypeNode
		/// without passing VisitTBoldSqlLiteral.
		/// </summary>
		public override void AcceptVisitor(TBoldSqlNodeVisitor V)
		{
			base.AcceptVisitor(V);
			V.VisitTBoldSqlTypeNode(this);
		}
	}
}
