/*
 * Builds one SQL SELECT statement from the columns, aliases, type discriminators, extra WHERE
 * fragments, ORDER BY terms and optional timestamp condition that callers first put on a
 * TSelectQuery. GenerateSql runs the steps in a fixed order: CollectAliases registers every alias
 * the columns need and picks the primary alias, CollectDiscriminators optionally gathers
 * discriminator columns, and CalculateJoins links the remaining aliases to the primary one through
 * TKeyJoinPair.FindJoinKey. The result is a SELECT list, a FROM part written either as SQL-92
 * INNER JOINs or as a comma list, a WHERE made of AND-ed conditions, and an ORDER BY. Both
 * fPrimaryAlias and fPrimaryKeyImplementation are recomputed inside GenerateSql, while the Aliases
 * collection only grows.
 */
using System;

namespace Elrevia.Eco.Persistence
{
	using Elrevia.Eco.Persistence.Configuration;
	using Elrevia.Eco.Persistence.ORMapping;
	using Elrevia.Eco.DataRepresentation;
	using System.Text;
	using System.Collections;
	using System.Collections.Specialized;
	using Elrevia.Eco.Persistence.Units;
	using System.Diagnostics;
	using System.ComponentModel;
	using Elrevia.Eco.Persistence.Connection;
	using Elrevia.Eco.Internal.Units;
	using Elrevia.Eco.Support;
	using System.Globalization;
	using Elrevia.Delphi;

	[TUnitName("Elrevia.Eco.Persistence.SelectQuery")]
	public class TSelectQuery
	{
		private ColumnReferenceCollection fColumns;
		private StringCollection fOrderBy;
		/// <summary>
		/// A value of -1 means no timestamp condition; Int32.MaxValue gives an equality test on the
		/// stop column, and any other value gives a range test over the start and stop columns.
		/// </summary>
		private int fTimeStampCondition;
		private AliasDefinition fTimeStampStartAlias;
		private AliasDefinition fTimeStampStopAlias;
		private SqlDatabaseConfig fConfig;
		public AliasCollection fAliases;
		public DiscriminatorDefCollection fTypeDiscriminators;
		public DiscriminatorImplementationCollection fTypeDiscriminatorImplementations;
		public AliasDefinition fPrimaryAlias;
		public KeyImplementation fPrimaryKeyImplementation;
		public StringCollection fWhereClause;

		/// <summary>
		/// Returns every registered alias except the primary one. A main alias always becomes
		/// primary and pushes any earlier choice into the result; failing that, the first alias
		/// with an id key is used. For example, [A(id key), B(main), C] gives primary B and result
		/// [A, C].
		/// </summary>
		private ArrayList CollectAliases(AliasDefinition IdAliasCandidate)
		{
			int I = 0;
			AliasDefinition Alias;
			for (I = 0; (I < Columns.Count); ++(I))
			{
				this.AddAlias(Columns[I].Alias);
			}

			if ((TimeStampCondition != -1))
			{
				this.AddAlias(TimeStampStartAlias);
				AddAlias(TimeStampStopAlias);
			}

			// Cleared so that each call chooses the primary alias again from the current Aliases.
			this.fPrimaryAlias = null;
			ArrayList Result = new ArrayList();

			foreach (AliasDefinition TempAlias in Aliases)
			{
				Alias = TempAlias;
				if (Alias.IsMainAlias)
				{
					if ((PrimaryAlias != null))
					{
						Result.Add(PrimaryAlias);
					}

					this.fPrimaryAlias = Alias;
				}
				else
				{
					if (((PrimaryAlias == null) && Alias.HasIdKey))
					{
						fPrimaryAlias = Alias;
					}
					else
					{
						Result.Add(Alias);
					}
				}
				
			}

			// With no main or id-key alias, the caller's candidate becomes primary and is
			// registered; it is not added to the result list.
			if ((PrimaryAlias == null))
			{
				fPrimaryAlias = IdAliasCandidate;
				AddAlias(PrimaryAlias);
			}
	
			Debug.Assert((PrimaryAlias != null), "No Primary Alias");
			return Result;
		}
		
		/// <summary>
		/// Joins aliases in rounds, starting from the primary alias. Each pending alias is joined
		/// to the first already joined alias that shares a key, and the others wait for the next
		/// round. For example, with primary P, pending [C, B], where C links only to B: round one
		/// joins B and round two joins C through B. The result order keeps every join's Key1 alias
		/// already present.
		/// </summary>
		private ArrayList CalculateJoins(ArrayList ToBeJoined)
		{
			TKeyJoinPair Join;
			int J;
			ArrayList Joined = new ArrayList();
			Joined.Add(PrimaryAlias);
			AliasDefinition Alias;
			ArrayList Result = new ArrayList();
			ArrayList NewToBeJoinedList;
			while (ToBeJoined.Count > 0)
			{
				NewToBeJoinedList = new ArrayList();
				for (int I = 0; (I < ToBeJoined.Count); ++(I))
				{
					Alias = ((AliasDefinition)(ToBeJoined[I]));
					Join = null;
					// The loop stops at the first match, so each alias is added to Joined only
					// once.
					for (J = 0; ((J < Joined.Count) && (Join == null)); ++(J))
					{
						Join = TKeyJoinPair.FindJoinKey(TKeyJoinPair.KeyJoinPairFactory.Instance, ((AliasDefinition)(Joined[J])), Alias);
						if ((Join != null))
						{
							Result.Add(Join);
							Joined.Add(Alias);
						}
					}

					if ((Join == null))
					{
						NewToBeJoinedList.Add(Alias);
					}

				}

				// Checks that every round joins at least one alias; a round with no progress means
				// some pending alias shares no key with the joined ones.
				Debug.Assert((ToBeJoined.Count > NewToBeJoinedList.Count), "No new aliases could be joined to already joined aliases!");
				ToBeJoined = NewToBeJoinedList;
			}

			return Result;
		}
		
		public TSelectQuery(SqlDatabaseConfig Config) : 
				base()
		{
			fColumns = new ColumnReferenceCollection();
			fOrderBy = new StringCollection();
			fWhereClause = new StringCollection();
			fTimeStampCondition = -1;
			fAliases = new AliasCollection();
			fTypeDiscriminators = new DiscriminatorDefCollection();
			fTypeDiscriminatorImplementations = new DiscriminatorImplementationCollection();
			this.fConfig = Config;
		}
		
		/// <summary>
		/// The two aliases are only stored here; CollectAliases registers them when the condition
		/// is not -1.
		/// </summary>
		public void SetTimeStampCondition(int TimeStamp, AliasDefinition TSStartAlias, AliasDefinition TSStopAlias)
		{
			fTimeStampCondition = TimeStamp;
			fTimeStampStopAlias = TSStopAlias;
			fTimeStampStartAlias = TSStartAlias;
		}

		[BrowsableAttribute(false)]
		public ColumnReferenceCollection Columns
		{
			get
			{
				return fColumns;
			}
		}
		
		[BrowsableAttribute(false)]
		public StringCollection OrderBy
		{
			get
			{
				return fOrderBy;
			}
		}
		
		[BrowsableAttribute(false)]
		public StringCollection WhereClause
		{
			get
			{
				return this.fWhereClause;
			}
		}
		
		[BrowsableAttribute(false)]
		public int TimeStampCondition
		{
			get
			{
				return fTimeStampCondition;
			}
		}
		
		[BrowsableAttribute(false)]
		public AliasDefinition TimeStampStartAlias
		{
			get
			{
				return fTimeStampStartAlias;
			}
		}
		
		[BrowsableAttribute(false)]
		public AliasDefinition TimeStampStopAlias
		{
			get
			{
				return fTimeStampStopAlias;
			}
		}
		
		/// <summary>
		/// A null IdList adds no id filter. A null ColumnsForIdList filters on the primary key
		/// columns. Parameters is passed on to IdMapper, which builds the id fragment.
		/// </summary>
		public string GenerateSql(Elrevia.Eco.DataRepresentation.ObjectIdCollection IdList,
			Elrevia.Eco.Persistence.ORMapping.ColumnReferenceCollection ColumnsForIdList,
			IKeyMapper IdMapper, bool ImplicitTypeDiscriminators, AliasDefinition IdAliasCandidate, IParameterized Parameters)
		{
			StringBuilder Query = new StringBuilder();
			ArrayList AllAliases = CollectAliases(IdAliasCandidate);
			if (ImplicitTypeDiscriminators)
			{
				CollectDiscriminators();
			}

			ArrayList NecessaryJoins = CalculateJoins(AllAliases);
			StringCollection FieldList;
			int I;
			TKeyJoinPair Join;

			FieldList = new StringCollection();

			{
				// Must run after CollectAliases, because the primary key is read from the primary
				// alias chosen there.
				KeyImplementation PrimaryKeyImplementationTemp = fPrimaryKeyImplementation;
				PrimaryKeyImplementationTemp = PrimaryAlias.IdKey;
				fPrimaryKeyImplementation = PrimaryKeyImplementationTemp;
			}

			// The SELECT list holds the primary key columns first, then the discriminator columns,
			// then the requested columns.
			for (I = 0; (I < PrimaryKeyImplementation.KeyColumns.Count); ++(I))
			{
				FieldList.Add(PrimaryKeyImplementation.KeyColumns[I].AliasColumn);
			}

			foreach (DiscriminatorImplementation Discriminator in TypeDiscriminatorImplementations)
			{
				FieldList.Add(Discriminator.ColumnRef.AliasColumn);
			}

			for (I = 0; (I < Columns.Count); ++(I))
			{
				// Requested columns that are already key columns are skipped so that they are not
				// selected twice.
				if (!PrimaryKeyImplementation.KeyColumns.Contains(Columns[I])) FieldList.Add(Columns[I].AliasColumn);
			}

			Query.Append(EcoSupport.SeparateStringCollection(FieldList, ", ", "SELECT ", " "));
			Query.Append("FROM ");
			if ((Config.UseSQL92Joins))
			{
				// Each join names its Key2 alias, the newly joined one, as the INNER JOIN table,
				// with the key equalities as the ON condition.
				Query.Append(PrimaryAlias.AliasTable);
				Query.Append(' ');
				for (I = 0; (I < NecessaryJoins.Count); ++(I))
				{
					Join = ((TKeyJoinPair)(NecessaryJoins[I]));
					Query.AppendFormat(CultureInfo.InvariantCulture, "INNER JOIN {0} {1} ON ", Join.Key2.Alias.Table.SqlName, Join.Key2.Alias.Name);
					FieldList = new StringCollection();
					Join.GenerateJoinConditions(FieldList);
					Query.Append(EcoSupport.SeparateStringCollection(FieldList, " AND ", "", " "));
				}
			}
			else
			{
				// Without SQL-92 joins every alias table goes in the FROM list, and the join
				// conditions move into the WHERE clause below.
				FieldList = new StringCollection();
				foreach (AliasDefinition TempAlias in Aliases)
				{
					FieldList.Add(TempAlias.AliasTable);
				}
				
				Query.Append(EcoSupport.SeparateStringCollection(FieldList, ", ", "", " "));
			}

			// From here on FieldList collects the WHERE conditions, which are joined with AND.
			FieldList = new StringCollection();
			if ((!Config.UseSQL92Joins))
			{
				for (I = 0; (I < NecessaryJoins.Count); ++(I))
				{
					((TKeyJoinPair)(NecessaryJoins[I])).GenerateJoinConditions(FieldList);
				}
			}

			if ((IdList != null))
			{
				if ((ColumnsForIdList != null))
				{
					FieldList.Add(IdMapper.IdListToWhereFragment(IdList, Parameters, ColumnsForIdList.CreateStringCollection(AliasMode.UseAlias)));
				}
				else
				{
					FieldList.Add(IdMapper.IdListToWhereFragment(IdList, Parameters, PrimaryKeyImplementation.KeyColumns.CreateStringCollection(AliasMode.UseAlias)));
				}
			}
			// For example, a condition of 42 gives "(start.col <= 42)" and "(stop.col >= 42)", so
			// rows are kept whose interval contains 42.
			if ((TimeStampCondition == Int32.MaxValue))
			{
				FieldList.Add(string.Format(CultureInfo.InvariantCulture, "({0}.{1} = {2})", TimeStampStopAlias.Name, BoldPMDefs.TIMESTAMPSTOPCOLUMNNAME, TimeStampCondition));
			}
			else
			{
				if ((TimeStampCondition != -1))
				{
					FieldList.Add(string.Format(CultureInfo.InvariantCulture, "({0}.{1} <= {2})", TimeStampStartAlias.Name, BoldPMDefs.TIMESTAMPSTARTCOLUMNNAME, TimeStampCondition));
					FieldList.Add(string.Format(CultureInfo.InvariantCulture, "({0}.{1} >= {2})", TimeStampStopAlias.Name, BoldPMDefs.TIMESTAMPSTOPCOLUMNNAME, TimeStampCondition));
				}
			}

			// The hashtable removes duplicate keys, so each key's constant-column conditions are
			// written once; the primary key is included even when there are no joins.
			Hashtable IdKeys = new Hashtable();
			for (I = 0; (I < NecessaryJoins.Count); ++(I))
			{
				Join = ((TKeyJoinPair)(NecessaryJoins[I]));
				IdKeys[Join.Key1] = Join.Key1;
				IdKeys[Join.Key2] = Join.Key2;
			}

			IdKeys[PrimaryKeyImplementation] = PrimaryKeyImplementation;
			foreach (object TempRef0 in IdKeys.Values)
			{
				KeyImplementation Key = ((KeyImplementation)(TempRef0));
				for (int C = 0; (C < Key.ConstantColumns.Count); ++(C))
				{
					FieldList.Add(string.Format(CultureInfo.InvariantCulture, "{0}.{1} = {2}", Key.Alias.Name, ((ConstantColumnDefinition)Key.ConstantColumns[C]).ColumnRef.Column.SqlName, ((ConstantColumnDefinition)Key.ConstantColumns[C]).Mapper.DefaultDbValue(((ConstantColumnDefinition)Key.ConstantColumns[C]).Value, Config)));
				}
			}

			// Each caller fragment is wrapped in parentheses so that an OR inside it cannot bind
			// across the AND joins.
			for (I = 0; (I < WhereClause.Count); ++(I))
			{
				FieldList.Add(string.Format(CultureInfo.InvariantCulture, "({0})", WhereClause[I]));
			}

			// WHERE is written only if a condition exists; the space before ORDER BY separates it
			// from the last condition.
			if ((FieldList.Count > 0))
			{
				Query.Append("WHERE ");
				Query.Append(EcoSupport.SeparateStringCollection(FieldList, " AND ", "", ""));
			}

			if ((this.OrderBy.Count != 0))
			{
				Query.Append(" ORDER BY ");
				Query.Append(EcoSupport.SeparateStringCollection(OrderBy, ", ", "", ""));
			}

			return Query.ToString();
		}
		
		/// <summary>
		/// Aliases are matched by name. An alias with a name already present is not added again,
		/// and the assert checks that it is the same alias.
		/// </summary>
		public void AddAlias(AliasDefinition Alias)
		{
			AliasDefinition TempAlias = Aliases[Alias.Name];
			if ((TempAlias == null))
			{
				Aliases.Add(Alias);
			}
			else
			{
				Debug.Assert(Object.Equals(TempAlias, Alias), (new String((("Duplicate alias names in query: ").ToCharArray())) + (new String((TempAlias.Name.ToCharArray())))));
			}

		}
		
		public void AddAliases(AliasCollection Aliases)
		{
			foreach (AliasDefinition TempAlias in Aliases)
			{
				AddAlias(TempAlias);
			}
		}
		
		/// <summary>
		/// Registers the discriminator's alias and its implementation, but does not record the
		/// discriminator definition in TypeDiscriminators.
		/// </summary>
		public void AddDiscriminator(DiscriminatorImplementation Discriminator)
		{
			this.AddAlias(Discriminator.Alias);
			TypeDiscriminatorImplementations.Add(Discriminator);
		}
		
		[BrowsableAttribute(false)]
		public AliasCollection Aliases
		{
			get
			{
				return fAliases;
			}
		}
		
		[BrowsableAttribute(false)]
		public AliasDefinition PrimaryAlias
		{
			get
			{
				return fPrimaryAlias;
			}
		}
		
		[BrowsableAttribute(false)]
		public KeyImplementation PrimaryKeyImplementation
		{
			get
			{
				return fPrimaryKeyImplementation;
			}
		}
		
		[BrowsableAttribute(false)]
		public DiscriminatorDefCollection TypeDiscriminators
		{
			get
			{
				return fTypeDiscriminators;
			}
		}
		
		[BrowsableAttribute(false)]
		public DiscriminatorImplementationCollection TypeDiscriminatorImplementations
		{
			get
			{
				return fTypeDiscriminatorImplementations;
			}
		}
		
		/// <summary>
		/// Goes over every registered alias, including those added by CollectAliases; for each
		/// discriminator name only the first implementation found is kept.
		/// </summary>
		public void CollectDiscriminators()
		{
			DiscriminatorImplementation Discriminator;
			AliasDefinition Table;
			foreach (AliasDefinition TempTable in Aliases)
			{
				Table = TempTable;
				foreach (DiscriminatorImplementation TempDiscriminator in Table.Discriminators)
				{
					Discriminator = TempDiscriminator;
					if ((TypeDiscriminators[Discriminator.Discriminator.Name] == null))
					{
						TypeDiscriminators.Add(Discriminator.Discriminator);
						TypeDiscriminatorImplementations.Add(Discriminator);
					}

				}

			}

		}
       
		[BrowsableAttribute(false)]
		public SqlDatabaseConfig Config
		{
			get
			{
				return this.fConfig;
			}
		}

	}

	[TUnitName("Elrevia.Eco.Persistence.SelectQuery")]
	public partial class TKeyJoinPair
	{
		private KeyImplementation fKey1;
		private KeyImplementation fKey2;

		public TKeyJoinPair(KeyImplementation key1, KeyImplementation key2) : 
				base()
		{
			fKey1 = key1;
			fKey2 = key2;
		}

		/// <summary>
		/// Pairs the key columns by index, so both keys must have the same number of key columns. A
		/// start-time equality is added only when both aliases have a start-time column.
		/// </summary>
		public void GenerateJoinConditions(StringCollection list)
		{
			for (int i = 0; (i < Key1.KeyColumns.Count); ++(i))
			{
				list.Add(string.Format(CultureInfo.InvariantCulture, "{0}.{1} = {2}.{3}", Key1.Alias.Name, Key1.KeyColumns[i].Column.SqlName, Key2.Alias.Name, Key2.KeyColumns[i].Column.SqlName));
			}

			if (((Key1.Alias.StartTimeColumn != null) && (Key2.Alias.StartTimeColumn != null)))
			{
				list.Add(string.Format(CultureInfo.InvariantCulture, "{0}.{1} = {2}.{3}", Key1.Alias.Name, Key1.Alias.StartTimeColumn.Column.SqlName, Key2.Alias.Name, Key2.Alias.StartTimeColumn.Column.SqlName));
			}

		}
		
		/// <summary>
		/// Looks for keys with the same name on both aliases. The first match is taken. A later
		/// match replaces it only if the current key is not an id key and the new key either is an
		/// id key or has no more discriminator, key or constant columns on the Alias2 side. Because
		/// ties pass the &lt;= tests, a later match of equal size also wins. Once an id key is
		/// chosen it is kept.
		/// </summary>
		public static TKeyJoinPair FindJoinKey(KeyJoinPairFactory Self, AliasDefinition Alias1, AliasDefinition Alias2)
		{
			KeyImplementation Key2;
			TKeyJoinPair TempResult = null;
			KeyImplementation Key1;
			foreach (KeyImplementation TempKey1 in Alias1.Keys)
			{
				Key1 = TempKey1;
				Key2 = Alias2.Keys[Key1.Key.Name];
				if ((Key2 != null))
				{
					if (((TempResult == null) 
						|| (((TempResult.Key1.Key.IsId == false)
						&& (Key1.Key.IsId == true))
						|| ((TempResult.Key1.Key.IsId == false)
						&& ((Key2.DiscriminatorColumns.Count <= TempResult.Key2.DiscriminatorColumns.Count)
						&& ((Key2.KeyColumns.Count <= TempResult.Key2.KeyColumns.Count)
						&& (Key2.ConstantColumns.Count <= TempResult.Key2.ConstantColumns.Count)))))))
					{
						TempResult = new TKeyJoinPair(Key1, Key2);
					}

				}

			}

			return TempResult;
		}

		[BrowsableAttribute(false)]
		public KeyImplementation Key1
		{
			get
			{
				return fKey1;
			}
		}
		
		[BrowsableAttribute(false)]
		public KeyImplementation Key2
		{
			get
			{
				return fKey2;
			}
		}
	}
}
