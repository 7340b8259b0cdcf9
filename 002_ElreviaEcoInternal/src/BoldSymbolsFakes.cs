/*
 * Turns nodes of a query expression tree into SQL fragments. Each symbol class overrides
 * BuildWCFOrQuery to read its argument nodes from OperationNode.Args and leave its result on the
 * operation node, either as OperationNode.WCF or as OperationNode.Query. Conditions are built by
 * wrapping: unary prefixes such as NOT or a function name, binary infixes such as AND or OR,
 * EXISTS around a query, and group functions whose name comes from the SQLName property. Several
 * symbols take an argument's query or condition through RelinquishQuery and RelinquishWCF and
 * build the result around it. Each symbol class here carries a nested factory that records the
 * symbol's type handle, links through FClassParent to the factory of the base symbol class and
 * makes new instances in Create.
 */
using System;
using System.Runtime.InteropServices;
using Elrevia.Eco.Collections;
using Elrevia.Eco.Internal.Units;
using Elrevia.Delphi;
using Elrevia.Eco.Exceptions;
using Elrevia.Eco.Persistence;

namespace Elrevia.Eco.Internal
{
	internal partial class IncludesSymbol : TBSS_Symbol
	{
		/// <summary>
		/// Builds an EXISTS condition from a primary-key join between Args[0] and Args[1]: the join
		/// is added to Args[0]'s query, that query is then taken from Args[0], and the EXISTS is
		/// correlated through Args[0]'s main alias inside it.
		/// </summary>
		public override void  BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
		{
			// Args[0] must already carry a query, because the join condition is attached to it;
			// without one EBoldInternal is thrown before anything is built.
			if (!OperationNode.Args[0].HasQuery)
			{
				throw new EBoldInternal("Arg 0 for Includes has no Query");
			}
			TBoldSqlWCF tempWCF;
			TBoldSQLQuery tempQuery;
			tempWCF = Elrevia.Eco.Internal.Units.BoldSqlSymbols.JoinNodesOnPrimaryKey(OperationNode.Args[0], OperationNode.Args[1]);
			// The join condition goes into the query while it still belongs to Args[0], before
			// RelinquishQuery takes the query away below.
			OperationNode.Args[0].Query.AddWCF(tempWCF);
			tempQuery = OperationNode.Args[0].RelinquishQuery();
			// MainAliasRef is given tempQuery explicitly, so the correlation alias is looked up in
			// the query that was just taken from Args[0].
			OperationNode.WCF = new TBoldSQLWCFExists(tempQuery, OperationNode.Args[0].MainAliasRef(tempQuery));
		}
		[CLSCompliant(false), ComVisible(false)]
		public partial class IncludesFactory : TBSS_Symbol.SymbolFactory
		{
			/// <summary>
			/// Records the type handle of the symbol this factory makes and stores the base symbol
			/// factory's Instance as it stands when this constructor runs.
			/// </summary>
			public IncludesFactory()
			{
				FInstanceTypeHandle = typeof(IncludesSymbol).TypeHandle;
				FClassParent = TBSS_Symbol.SymbolFactory.Instance;
			}
			
			
			/// <summary>
			/// One factory object per class is kept in Instance, created once by this static
			/// constructor.
			/// </summary>
			static IncludesFactory()
			{
				Instance = new Elrevia.Eco.Internal.IncludesSymbol.IncludesFactory();
			}
			/// <summary>
			/// Create returns object, so callers cast the result to the symbol type they expect.
			/// </summary>
			public virtual object Create()
			{
				object retVal = new IncludesSymbol();
				return retVal;
			}
		}
	}
	
	internal partial class ColumnAggregateSymbol : AggregateSymbol
	{
		
		[CLSCompliant(false), ComVisible(false)]
		public partial class ColumnAggregateFactory : AggregateSymbol.AggregateFactory
		{
			public ColumnAggregateFactory()
			{
				FInstanceTypeHandle = typeof(ColumnAggregateSymbol).TypeHandle;
				// Links to AggregateFactory.Instance rather than the base symbol factory, matching
				// ColumnAggregateSymbol deriving from AggregateSymbol.
				FClassParent = AggregateSymbol.AggregateFactory.Instance;
			}
			
			
			static ColumnAggregateFactory()
			{
				Instance = new Elrevia.Eco.Internal.ColumnAggregateSymbol.ColumnAggregateFactory();
			}
			public virtual object Create()
			{
				object retVal = new ColumnAggregateSymbol();
				return retVal;
			}
		}
	}
	
	internal partial class AggregateSymbol : TBSS_Symbol
	{
		/// <summary>
		/// Turns the argument into a group function: Args[0] must have a query and a
		/// column-reference condition, and both go to TBoldSQLWCFGroupFunctionWithColumn together
		/// with SQLName, so subclasses choose the function only by overriding SQLName. Example: for
		/// a MinSymbol whose argument resolves to a column reference, the result is a group
		/// function named MIN over that column within the argument's query.
		/// </summary>
		public override void  BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
		{
			if (OperationNode.Args[0].HasQuery)
			{
				// The condition is taken first and its type is tested afterwards; only a
				// TBoldSQLWCFColumnRef is accepted.
				TBoldSqlWCF tempWCF = OperationNode.Args[0].RelinquishWCF();
				if (tempWCF is TBoldSQLWCFColumnRef)
				{
					// The query is taken inside the constructor call, only once the
					// column-reference test has passed.
					OperationNode.WCF = new TBoldSQLWCFGroupFunctionWithColumn(OperationNode.Args[0].RelinquishQuery(), ((TBoldSQLWCFColumnRef) tempWCF).ColumnRef, SQLName);
				}
				else
				{
					throw new EBoldInternal("Argument to %s has has no ColumnRef WCF", new object[]{Name});
				}
			}
			else
			{
				// This check runs first: without a query on Args[0] there is nothing for the group
				// function to run over. The symbol's Name is passed as the message argument.
				throw new EBoldInternal("Argument to %s has no Query", new object[]{Name});
			}
		}
		[CLSCompliant(false), ComVisible(false)]
		public partial class AggregateFactory : TBSS_Symbol.SymbolFactory
		{
			public AggregateFactory()
			{
				FInstanceTypeHandle = typeof(AggregateSymbol).TypeHandle;
				// Aggregate symbols hang directly under the base symbol factory; Avg, Min, Max and
				// ColumnAggregate factories link to this one.
				FClassParent = TBSS_Symbol.SymbolFactory.Instance;
			}
			
			
			static AggregateFactory()
			{
				Instance = new Elrevia.Eco.Internal.AggregateSymbol.AggregateFactory();
			}
			public virtual object Create()
			{
				object retVal = new AggregateSymbol();
				return retVal;
			}
		}
	}
	
	internal partial class AvgSymbol : AggregateSymbol
	{
		/// <summary>
		/// AVG is the name AggregateSymbol.BuildWCFOrQuery hands to the group function; MinSymbol
		/// and MaxSymbol differ from this class only in the string they return.
		/// </summary>
		public override string SQLName { get
		{
			string result;
			result = "AVG";
			return result;
		} }
		[CLSCompliant(false), ComVisible(false)]
		public partial class AvgFactory : AggregateSymbol.AggregateFactory
		{
			public AvgFactory()
			{
				FInstanceTypeHandle = typeof(AvgSymbol).TypeHandle;
				FClassParent = AggregateSymbol.AggregateFactory.Instance;
			}
			
			
			static AvgFactory()
			{
				Instance = new Elrevia.Eco.Internal.AvgSymbol.AvgFactory();
			}
			public virtual object Create()
			{
				object retVal = new AvgSymbol();
				return retVal;
			}
		}
	}
	
	internal partial class MinSymbol : AggregateSymbol
	{
		/// <summary>
		/// Gives MIN for the inherited aggregate build.
		/// </summary>
		public override string SQLName { get
		{
			string result;
			result = "MIN";
			return result;
		} }
		[CLSCompliant(false), ComVisible(false)]
		public partial class MinFactory : AggregateSymbol.AggregateFactory
		{
			public MinFactory()
			{
				FInstanceTypeHandle = typeof(MinSymbol).TypeHandle;
				FClassParent = AggregateSymbol.AggregateFactory.Instance;
			}
			
			
			static MinFactory()
			{
				Instance = new Elrevia.Eco.Internal.MinSymbol.MinFactory();
			}
			public virtual object Create()
			{
				object retVal = new MinSymbol();
				return retVal;
			}
		}
	}
	
	internal partial class MaxSymbol : AggregateSymbol
	{
		/// <summary>
		/// Gives MAX for the inherited aggregate build.
		/// </summary>
		public override string SQLName { get
		{
			string result;
			result = "MAX";
			return result;
		} }
		[CLSCompliant(false), ComVisible(false)]
		public partial class MaxFactory : AggregateSymbol.AggregateFactory
		{
			public MaxFactory()
			{
				FInstanceTypeHandle = typeof(MaxSymbol).TypeHandle;
				FClassParent = AggregateSymbol.AggregateFactory.Instance;
			}
			
			
			static MaxFactory()
			{
				Instance = new Elrevia.Eco.Internal.MaxSymbol.MaxFactory();
			}
			public virtual object Create()
			{
				object retVal = new MaxSymbol();
				return retVal;
			}
		}
	}
	
	internal partial class LengthSymbol : UnaryPrefixSymbol
	{
		/// <summary>
		/// The function name comes from the database configuration, so the length call follows the
		/// target database's spelling rather than a fixed name; the argument's condition becomes
		/// its operand.
		/// </summary>
		public override void  BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
		{
			OperationNode.WCF = new TBoldSQLWCFUnaryPrefix(OperationNode.Args[0].RelinquishWCF(), NameSpace.Database.Config.LengthFunctionName);
		}
		[CLSCompliant(false), ComVisible(false)]
		public partial class LengthFactory : UnaryPrefixSymbol.UnaryPrefixSymbolClass
		{
			public LengthFactory()
			{
				FInstanceTypeHandle = typeof(LengthSymbol).TypeHandle;
				// Links to UnaryPrefixSymbolClass.Instance, the factory of LengthSymbol's base
				// class.
				FClassParent = UnaryPrefixSymbol.UnaryPrefixSymbolClass.Instance;
			}
			
			
			static LengthFactory()
			{
				Instance = new Elrevia.Eco.Internal.LengthSymbol.LengthFactory();
			}
			public virtual object Create()
			{
				object retVal = new LengthSymbol();
				return retVal;
			}
		}
	}
	
	internal partial class ExistsIterationSymbol : ObjectMapperSymbol
	{
		/// <summary>
		/// Builds EXISTS over the loop variable's query with the iteration body Args[1] added as a
		/// condition, correlated through Args[0]'s main alias in that query; the outer condition
		/// holds when at least one loop-variable row meets the body. OperationNode must be a
		/// TBoldSqlIteration, or the cast throws InvalidCastException.
		/// </summary>
		public override void  BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
		{
			TBoldSQLQuery Query;
			Query = ((TBoldSqlIteration) OperationNode).LoopVar.RelinquishQuery();
			// The body condition is added before the query is wrapped, so it restricts the rows
			// the EXISTS can find.
			Query.AddWCF(OperationNode.Args[1].RelinquishWCF());
			OperationNode.WCF = new TBoldSQLWCFExists(Query, OperationNode.Args[0].MainAliasRef(Query));
		}
		[CLSCompliant(false), ComVisible(false)]
		public partial class ExistsIterationFactory : ObjectMapperSymbol.ObjectMapperSymbolClass
		{
			public ExistsIterationFactory()
			{
				FInstanceTypeHandle = typeof(ExistsIterationSymbol).TypeHandle;
				FClassParent = ObjectMapperSymbol.ObjectMapperSymbolClass.Instance;
			}
			
			
			static ExistsIterationFactory()
			{
				Instance = new Elrevia.Eco.Internal.ExistsIterationSymbol.ExistsIterationFactory();
			}
			public virtual object Create()
			{
				object retVal = new ExistsIterationSymbol();
				return retVal;
			}
		}
	}
	
	internal partial class NotExistsIterationSymbol : ObjectMapperSymbol
	{
		/// <summary>
		/// Builds NOT EXISTS over the loop variable's query filtered by NOT body, so the result
		/// holds when no loop-variable row is found for which the negated body is true, the usual
		/// way to test that every row meets the body. Example: for rows whose body values are true,
		/// true, false, the inner query finds the third row, EXISTS is true and the outer NOT makes
		/// the result false.
		/// </summary>
		public override void  BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
		{
			TBoldSQLQuery Query;
			TBoldSqlWCF tempWCF;
			Query = ((TBoldSqlIteration) OperationNode).LoopVar.RelinquishQuery();
			// The body is negated before it is added; together with the outer NOT below this gives
			// the double negation of the for-every test.
			tempWCF = new TBoldSQLWCFUnaryPrefix(OperationNode.Args[1].RelinquishWCF(), "NOT");
			Query.AddWCF(tempWCF);
			tempWCF = new TBoldSQLWCFExists(Query, OperationNode.Args[0].MainAliasRef(Query));
			OperationNode.WCF = new TBoldSQLWCFUnaryPrefix(tempWCF, "NOT");
		}
		[CLSCompliant(false), ComVisible(false)]
		public partial class NotExistsIterationFactory : ObjectMapperSymbol.ObjectMapperSymbolClass
		{
			public NotExistsIterationFactory()
			{
				FInstanceTypeHandle = typeof(NotExistsIterationSymbol).TypeHandle;
				FClassParent = ObjectMapperSymbol.ObjectMapperSymbolClass.Instance;
			}
			
			
			static NotExistsIterationFactory()
			{
				Instance = new Elrevia.Eco.Internal.NotExistsIterationSymbol.NotExistsIterationFactory();
			}
			public virtual object Create()
			{
				object retVal = new NotExistsIterationSymbol();
				return retVal;
			}
		}
	}
	
	internal partial class ExistsSymbol : TBSS_Symbol
	{
		/// <summary>
		/// Wraps the whole query of Args[0] in EXISTS, correlated on that query's own main alias
		/// rather than on an alias from another node as the iteration symbols do.
		/// </summary>
		public override void  BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
		{
			TBoldSQLQuery Query;
			Query = OperationNode.Args[0].RelinquishQuery();
			OperationNode.WCF = new TBoldSQLWCFExists(Query, Query.MainAlias);
		}
		[CLSCompliant(false), ComVisible(false)]
		public partial class ExistsFactory : TBSS_Symbol.SymbolFactory
		{
			public ExistsFactory()
			{
				FInstanceTypeHandle = typeof(ExistsSymbol).TypeHandle;
				FClassParent = TBSS_Symbol.SymbolFactory.Instance;
			}
			
			
			static ExistsFactory()
			{
				Instance = new Elrevia.Eco.Internal.ExistsSymbol.ExistsFactory();
			}
			public virtual object Create()
			{
				object retVal = new ExistsSymbol();
				return retVal;
			}
		}
	}
	
	internal partial class NotExistsSymbol : TBSS_Symbol
	{
		public override void  BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
		{
			TBoldSQLQuery Query;
			TBoldSqlWCF tempWCF;
			Query = OperationNode.Args[0].RelinquishQuery();
			tempWCF = new TBoldSQLWCFExists(Query, Query.MainAlias);
			// Same as ExistsSymbol with NOT put in front of the EXISTS condition.
			OperationNode.WCF = new TBoldSQLWCFUnaryPrefix(tempWCF, "NOT");
		}
		[CLSCompliant(false), ComVisible(false)]
		public partial class NotExistsFactory : TBSS_Symbol.SymbolFactory
		{
			public NotExistsFactory()
			{
				FInstanceTypeHandle = typeof(NotExistsSymbol).TypeHandle;
				FClassParent = TBSS_Symbol.SymbolFactory.Instance;
			}
			
			
			static NotExistsFactory()
			{
				Instance = new Elrevia.Eco.Internal.NotExistsSymbol.NotExistsFactory();
			}
			public virtual object Create()
			{
				object retVal = new NotExistsSymbol();
				return retVal;
			}
		}
	}
	
	internal partial class UpperCaseSymbol : TBSS_Symbol
	{
		public override void  BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
		{
			// As in LengthSymbol, the function name is read from the database configuration.
			OperationNode.WCF = new TBoldSQLWCFUnaryPrefix(OperationNode.Args[0].RelinquishWCF(), NameSpace.Database.Config.UpperCaseFunctionName);
		}
		[CLSCompliant(false), ComVisible(false)]
		public partial class UpperCaseFactory : TBSS_Symbol.SymbolFactory
		{
			public UpperCaseFactory()
			{
				FInstanceTypeHandle = typeof(UpperCaseSymbol).TypeHandle;
				FClassParent = TBSS_Symbol.SymbolFactory.Instance;
			}
			
			
			static UpperCaseFactory()
			{
				Instance = new Elrevia.Eco.Internal.UpperCaseSymbol.UpperCaseFactory();
			}
			public virtual object Create()
			{
				object retVal = new UpperCaseSymbol();
				return retVal;
			}
		}
	}
	
	internal partial class LowerCaseSymbol : TBSS_Symbol
	{
		/// <summary>
		/// Unlike UpperCaseSymbol, the lower-case function name is fixed here instead of coming
		/// from the database configuration.
		/// </summary>
		public override string SQLName { get
		{
			string result;
			result = "LOWER";
			return result;
		} }
		public override void  BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
		{
			OperationNode.WCF = new TBoldSQLWCFUnaryPrefix(OperationNode.Args[0].RelinquishWCF(), SQLName);
		}
		[CLSCompliant(false), ComVisible(false)]
		public partial class LowerCaseFactory : TBSS_Symbol.SymbolFactory
		{
			public LowerCaseFactory()
			{
				FInstanceTypeHandle = typeof(LowerCaseSymbol).TypeHandle;
				FClassParent = TBSS_Symbol.SymbolFactory.Instance;
			}
			
			
			static LowerCaseFactory()
			{
				Instance = new Elrevia.Eco.Internal.LowerCaseSymbol.LowerCaseFactory();
			}
			public virtual object Create()
			{
				object retVal = new LowerCaseSymbol();
				return retVal;
			}
		}
	}
	
	internal partial class OrIdMatchSymbol : IdMatchSymbol
	{
		/// <summary>
		/// A new query is made first because OperationNode.Query is read right after and both
		/// primary-key join conditions are built against OperationNode; joining them with OR admits
		/// rows that match either argument.
		/// </summary>
		public override void  BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
		{
			OperationNode.NewQuery(NameSpace);
			OperationNode.Query.AddWCF(new TBoldSQLWCFBinaryInfix(CreateBoldIdMatchWCF(OperationNode, OperationNode.Args[0]), CreateBoldIdMatchWCF(OperationNode, OperationNode.Args[1]), "OR"));
		}
		[CLSCompliant(false), ComVisible(false)]
		public partial class OrIdMatchFactory : IdMatchSymbol.IdMatchFactory
		{
			public OrIdMatchFactory()
			{
				FInstanceTypeHandle = typeof(OrIdMatchSymbol).TypeHandle;
				FClassParent = IdMatchSymbol.IdMatchFactory.Instance;
			}
			
			
			static OrIdMatchFactory()
			{
				Instance = new Elrevia.Eco.Internal.OrIdMatchSymbol.OrIdMatchFactory();
			}
			public virtual object Create()
			{
				object retVal = new OrIdMatchSymbol();
				return retVal;
			}
		}
	}
	
	internal partial class IdMatchSymbol : TBSS_Symbol
	{
		/// <summary>
		/// Shared by the Or, And and AndNot subclasses; each call yields a primary-key join
		/// condition between MainNode and one argument node.
		/// </summary>
		protected TBoldSqlWCF CreateBoldIdMatchWCF(TBoldSqlOperation MainNode, TBoldSqlNode ArgNode)
		{
			TBoldSqlWCF result;
			result = Elrevia.Eco.Internal.Units.BoldSqlSymbols.JoinNodesOnPrimaryKey(MainNode, ArgNode);
			return result;
		}
		/// <summary>
		/// Finds the nearest mapper both arguments share by climbing superclass chains, each step
		/// moving the side with the higher TopSortedIndex. Example: mappers with indices 7
		/// (superclass 3, then 1) and 4 (superclass 1): 7 steps to 3; 3 is below 4, so 4 steps to
		/// 1; 3 steps to 1; both sides now hold the same mapper.
		/// </summary>
		public override TBoldObjectPersistenceMapper ResolveObjectMapper(TBoldSqlOperation OperationNode)
		{
			TBoldObjectPersistenceMapper result;
			TBoldObjectPersistenceMapper VarMapper;
			TBoldObjectPersistenceMapper LoopVarMapper;
			VarMapper = OperationNode.Args[0].ObjectMapper;
			LoopVarMapper = OperationNode.Args[1].ObjectMapper;
			// The loop compares with object.Equals and ends only when both chains reach a shared
			// mapper; the step order relies on a superclass having a lower TopSortedIndex than its
			// subclasses.
			while (!(object.Equals(VarMapper, LoopVarMapper)))
			{
				if (VarMapper.TopSortedIndex > LoopVarMapper.TopSortedIndex)
				{
					VarMapper = VarMapper.SuperClass;
				}
				else
				{
					LoopVarMapper = LoopVarMapper.SuperClass;
				}
			}
			result = VarMapper;
			return result;
		}
		[CLSCompliant(false), ComVisible(false)]
		public partial class IdMatchFactory : TBSS_Symbol.SymbolFactory
		{
			public IdMatchFactory()
			{
				FInstanceTypeHandle = typeof(IdMatchSymbol).TypeHandle;
				FClassParent = TBSS_Symbol.SymbolFactory.Instance;
			}
			
			
			static IdMatchFactory()
			{
				Instance = new Elrevia.Eco.Internal.IdMatchSymbol.IdMatchFactory();
			}
			public virtual object Create()
			{
				object retVal = new IdMatchSymbol();
				return retVal;
			}
		}
	}
	
	internal partial class AndIdMatchSymbol : IdMatchSymbol
	{
		public override void  BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
		{
			OperationNode.NewQuery(NameSpace);
			// Combined with AND, so only rows matching both arguments' keys are admitted.
			OperationNode.Query.AddWCF(new TBoldSQLWCFBinaryInfix(CreateBoldIdMatchWCF(OperationNode, OperationNode.Args[0]), CreateBoldIdMatchWCF(OperationNode, OperationNode.Args[1]), "AND"));
		}
		[CLSCompliant(false), ComVisible(false)]
		public partial class AndIdMatchFactory : IdMatchSymbol.IdMatchFactory
		{
			public AndIdMatchFactory()
			{
				FInstanceTypeHandle = typeof(AndIdMatchSymbol).TypeHandle;
				FClassParent = IdMatchSymbol.IdMatchFactory.Instance;
			}
			
			
			static AndIdMatchFactory()
			{
				Instance = new Elrevia.Eco.Internal.AndIdMatchSymbol.AndIdMatchFactory();
			}
			public virtual object Create()
			{
				object retVal = new AndIdMatchSymbol();
				return retVal;
			}
		}
	}
	
	internal partial class AndNotIdMatchSymbol : IdMatchSymbol
	{
		public override void  BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
		{
			OperationNode.NewQuery(NameSpace);
			// Args[0] AND NOT Args[1]: rows that match the first argument's key but not the
			// second's.
			OperationNode.Query.AddWCF(new TBoldSQLWCFBinaryInfix(CreateBoldIdMatchWCF(OperationNode, OperationNode.Args[0]), new TBoldSQLWCFUnaryPrefix(CreateBoldIdMatchWCF(OperationNode, OperationNode.Args[1]), "NOT"), "AND"));
		}
		[CLSCompliant(false), ComVisible(false)]
		public partial class AndNotIdMatchFactory : IdMatchSymbol.IdMatchFactory
		{
			public AndNotIdMatchFactory()
			{
				FInstanceTypeHandle = typeof(AndNotIdMatchSymbol).TypeHandle;
				FClassParent = IdMatchSymbol.IdMatchFactory.Instance;
			}
			
			
			static AndNotIdMatchFactory()
			{
				Instance = new Elrevia.Eco.Internal.AndNotIdMatchSymbol.AndNotIdMatchFactory();
			}
			public virtual object Create()
			{
				object retVal = new AndNotIdMatchSymbol();
				return retVal;
			}
		}
	}
	
	internal partial class ObjectMatchSymbol : TBSS_Symbol
	{
		/// <summary>
		/// The resulting mapper is taken from Args[1] only; the mapper of Args[0] is not consulted.
		/// </summary>
		public override TBoldObjectPersistenceMapper ResolveObjectMapper(TBoldSqlOperation OperationNode)
		{
			TBoldObjectPersistenceMapper MyMapper;
			MyMapper = OperationNode.Args[1].ObjectMapper;
			return MyMapper;
		}
		/// <summary>
		/// Two cases: when Args[0] is a reference to a loop variable, a new query is built and
		/// joined column by column to the loop variable's alias on the shared key; in any other
		/// case the node takes over the query of Args[0].
		/// </summary>
		public override void  BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace)
		{
			// The && short-circuits, so the cast runs only after the type test has passed.
			if (OperationNode.Args[0] is TBoldSqlVariableReference && ((TBoldSqlVariableReference) OperationNode.Args[0]).VariableBinding.IsLoopVar)
			{
				OperationNode.NewQuery(NameSpace);
				OperationNode.EnsureRetrievalOfMainColumns();
				int i;
				TKeyJoinPair JoinPair;
				TBoldSQLAliasReference MainAliasRef;
				TBoldSQLAliasReference tempAliasRef;
				int tempLimit;
				MainAliasRef = OperationNode.MainAliasRef(null);
				tempAliasRef = OperationNode.Args[0].MainAliasRef(null);
				JoinPair = TKeyJoinPair.FindJoinKey(TKeyJoinPair.KeyJoinPairFactory.Instance, MainAliasRef.AliasDefinition, tempAliasRef.AliasDefinition);
				// The two aliases may only be joined on an id key; otherwise
				// InvalidOperationException is thrown with a resource message naming both aliases.
				if (!JoinPair.Key1.Key.IsId)
				{
					throw new System.InvalidOperationException(BoldUtils.Format(Elrevia.Delphi.Units.System.LoadResourceString(typeof(Elrevia.Eco.Internal.Units.BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sAliasesDoesNotShareIdKey"), new object[]{MainAliasRef.AliasName, tempAliasRef.AliasName}));
				}
				// Example: a key of two columns gives tempLimit 1, the loop runs for i = 0 and 1
				// and stops at 2; an empty key gives -1 and the guard skips the loop, adding no
				// join.
				tempLimit = JoinPair.Key1.KeyColumns.Count - 1;
				i = 0;
				if (i <= tempLimit)
				{
					do
					{
						// Column i of Key1 on the main alias is paired with column i of Key2 on
						// the argument's alias, so Key2 must list at least as many columns as
						// Key1, in matching order.
						OperationNode.Query.AddJoin(MainAliasRef.GetColumnReference(JoinPair.Key1.KeyColumns[i].Column.SqlName), tempAliasRef.GetColumnReference(JoinPair.Key2.KeyColumns[i].Column.SqlName));
						i++;
					}	while (!(i == tempLimit + 1));
				}
			}
			else
			{
				// No new query is made here; the node's result is the query of Args[0] itself.
				OperationNode.Query = OperationNode.Args[0].RelinquishQuery();
			}
		}
		[CLSCompliant(false), ComVisible(false)]
		public partial class ObjectMatchFactory : TBSS_Symbol.SymbolFactory
		{
			public ObjectMatchFactory()
			{
				FInstanceTypeHandle = typeof(ObjectMatchSymbol).TypeHandle;
				FClassParent = TBSS_Symbol.SymbolFactory.Instance;
			}
			
			
			static ObjectMatchFactory()
			{
				Instance = new Elrevia.Eco.Internal.ObjectMatchSymbol.ObjectMatchFactory();
			}
			public virtual object Create()
			{
				object retVal = new ObjectMatchSymbol();
				return retVal;
			}
		}
	}
}
