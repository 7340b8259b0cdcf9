/*
 * Builds and runs the SQL statements of a database evolution script: dropping a column or a table,
 * copying instances into another table, moving column data, and deleting the instances of a class.
 * Each operation is created with the owning script through TBoldScriptOperation. Its Execute logs
 * a resource message with Script.Comment, composes SQL text with the names inlined, and passes it
 * to Script.ExecuteSQL with an empty parameter array. Operations over two tables look up the key
 * shared by both aliases with FindCommonKey and pair its columns by position. Discriminator
 * columns limit the affected rows to one class. Column moves form a chain through AlsoMoveData, so
 * that one statement carries several columns.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.Support;
using Elrevia.Eco.Persistence.Configuration;
#pragma warning disable 1591

namespace Elrevia.Eco.Internal
{
	/// <summary>
	/// Removes one column from one table; both names are stored unquoted and quoted only when the
	/// statement is built.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldDbEvolutorScript")]
	public class TBoldDropColumn : TBoldScriptOperation
	{
		public string fColumnName;
        public string fTableName;
		public TBoldDropColumn(TBoldDataBaseEvolutorScript Script, String TableName, [In] string ColumnName) : base(Script)
		{
			fTableName = TableName;
			fColumnName = ColumnName;
		}

		/// <summary>
		/// The DROP syntax comes from the script's database configuration, so dialect differences
		/// live there and not in this class; the log message is written before the statement runs.
		/// </summary>
		public void Execute()
		{
			Script.Comment(Elrevia.Delphi.Units.System.LoadResString(typeof(DBEvolutorConst), "Elrevia.Eco.Internal.DBEvolutorConst:sLogDropColumn"), new object[] { TableName, ColumnName });
			Script.ExecuteSQL(Script.fSQLDataBaseConfig.GetDropColumnQuery(QuoteName(TableName), QuoteName(ColumnName)), new object[0]);
		}

		[Browsable(false)]
		public string ColumnName
		{
			get
			{
				var result = fColumnName;
				return result;
			}
		}

		[Browsable(false)]
		public string TableName
		{
			get
			{
				var result = fTableName;
				return result;
			}
		}

	}

	/// <summary>
	/// Removes a whole table; like the column drop, it takes its SQL text from the script's
	/// database configuration.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldDbEvolutorScript")]
	public class TBoldDropTable : TBoldScriptOperation
	{
	    private string fTableName;

	    public TBoldDropTable(TBoldDataBaseEvolutorScript Script, String TableName) : base(Script)
		{
			fTableName = TableName;
		}

		public void Execute()
		{
			Script.Comment(Elrevia.Delphi.Units.System.LoadResString(typeof(DBEvolutorConst), "Elrevia.Eco.Internal.DBEvolutorConst:sLogDropTable"), new object[] { TableName });
			Script.ExecuteSQL(Script.fSQLDataBaseConfig.GetDropTableQuery(QuoteName(TableName)), new object[0]);
		}

		[Browsable(false)]
		public string TableName
		{
			get
			{
				var result = fTableName;
				return result;
			}
		}

	}

	/// <summary>
	/// Fills a target table with rows selected from a source table using one INSERT ... SELECT,
	/// pulling in further source tables for any column moves chained on MoveData.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldDbEvolutorScript")]
	public class TBoldCopyInstances : TBoldTwoTableOperation
	{
		private string fExpressionName;
		private TBoldMoveData fMoveData;
		private ClassDefinition fTargetClassDef;

		public TBoldCopyInstances(TBoldDataBaseEvolutorScript Script, [In] string ExpressionName, AliasDefinition SourceAlias, AliasDefinition TargetAlias, ClassDefinition TargetClassDef) : base(Script, SourceAlias, TargetAlias)
		{
			fExpressionName = ExpressionName;
			fTargetClassDef = TargetClassDef;
		}

		/// <summary>
		/// Adds one "table.column=value" condition for each discriminator of the alias that the
		/// target class has a value for; discriminators with no value add nothing. The value text
		/// is inlined as it is, e.g. a value of 3 on column Kind of table Src gives Src.Kind=3
		/// (names quoted by QuoteName).
		/// </summary>
		private static void AddDiscriminatorConditions([In] TBoldCopyInstances Self, AliasDefinition Alias, StringCollection WhereConds)
		{
			DiscriminatorImplementation AnImplementation;
			DiscriminatorValue Value;
			foreach (object implementation in Alias.Discriminators)
			{
				AnImplementation = implementation as DiscriminatorImplementation;
				Value = Self.TargetClassDef.GetValueForDiscriminator(AnImplementation.Discriminator);
				if (Value != null)
				{
					WhereConds.Add(Self.QuoteName(Alias.Table.Name) + "." + Self.QuoteName(AnImplementation.ColumnRef.Column.Name) + "=" + Value.Value);
				}
			}
		}

		/// <summary>
		/// Four lists drive the statement: WhereStrings is the SELECT list, InsertedColumns the
		/// INSERT column list, TablesSet the FROM list and WhereCondsSet the WHERE conditions. The
		/// SELECT and INSERT lists must grow in step, because columns are matched by position.
		/// </summary>
		public void Execute()
		{
			Script.Comment(Elrevia.Delphi.Units.System.LoadResString(typeof(DBEvolutorConst), "Elrevia.Eco.Internal.DBEvolutorConst:sLogAddInstances"), new object[] { ExpressionName, TargetAlias.Table.Name });
			TBoldMoveData MoveData;
			int I;
			int endgen_2;
			ColumnReferenceCollection SrcKeyCRs;
			ColumnReferenceCollection TgtKeyCRs;
			string ClassTableName;
			int J;
			string Column;
			KeyDefinition CommonKeyDefinition;
			DiscriminatorImplementation RealImplementation;
			DiscriminatorImplementation TargetImplementation;

			int endgen_1, endgen_3;
			StringCollection WhereStrings = new StringCollection();
			StringCollection InsertedColumns = new StringCollection();
			StringCollection TablesSet = new StringCollection();
			StringCollection WhereCondsSet = new StringCollection();

			// The main source table goes first in the FROM list; TablesSet also serves to check
			// whether a table has already been joined.
			TablesSet.Add(SourceAlias.Table.Name);
			// Source and target key columns are read under the name of the common key and paired
			// by index, so both keys are expected to have the same number of columns in the same
			// order.
			CommonKeyDefinition = SourceAlias.FindCommonKey(TargetAlias);
			SrcKeyCRs = SourceAlias.Keys[CommonKeyDefinition.Name].KeyColumns;
			TgtKeyCRs = TargetAlias.Keys[CommonKeyDefinition.Name].KeyColumns;
			
			// Inclusive upper bound of Count - 1: an empty key gives -1 and the loop body never
			// runs.
			for (I= 0, endgen_1 = SrcKeyCRs.Count - 1; I <= endgen_1; I++)
				WhereStrings.Add(QuoteName(SourceAlias.Table.Name) + "." + QuoteName(SrcKeyCRs[I].Column.Name));

			for (I = 0, endgen_2 = TgtKeyCRs.Count - 1; I <= endgen_2; I++)
				InsertedColumns.Add(QuoteName(TgtKeyCRs[I].Column.Name));

			// A target discriminator is copied only when the source has a discriminator with the
			// same name. A case-sensitive comparison decides whether an AS alias is needed, so
			// Kind and kind still get one.
			foreach (object columnReference in TargetAlias.Discriminators)
			{
				TargetImplementation = columnReference as DiscriminatorImplementation;
				RealImplementation = SourceAlias.Discriminators[TargetImplementation.Discriminator.Name];
				if (RealImplementation != null)
				{
					InsertedColumns.Add(QuoteName(TargetImplementation.ColumnRef.Column.Name));
					Column = QuoteName(SourceAlias.Table.Name) + "." + QuoteName(RealImplementation.ColumnRef.Column.Name);
					if (String.Compare(RealImplementation.ColumnRef.Column.Name, TargetImplementation.ColumnRef.Column.Name, false) != 0)
						Column = Column + " AS " + QuoteName(TargetImplementation.ColumnRef.Column.Name);
					WhereStrings.Add(Column);
				}
			}
			// Limits the main source rows to those whose discriminators match the target class.
			AddDiscriminatorConditions(this, SourceAlias, WhereCondsSet);
			MoveData = this.MoveData;
			// Walks the chain of column moves; each link adds one SELECT column and one INSERT
			// column.
			if (MoveData != null)
			{
			do
			{
				Script.Comment(Elrevia.Delphi.Units.System.LoadResString(typeof(DBEvolutorConst), "Elrevia.Eco.Internal.DBEvolutorConst:sLogMoveData"), new object[] { MoveData.SourceAlias.Table.Name
					, MoveData.SourceColumn, MoveData.TargetAlias.Table.Name, MoveData.TargetColumn, MoveData.TargetClassDef.Name });
				// A source table is joined only once: the first time it appears, its discriminator
				// conditions, its FROM entry and its key join to the main source table are added.
				if (TablesSet.IndexOf(MoveData.SourceAlias.Table.Name) == -1)
				{
					AddDiscriminatorConditions(this, MoveData.SourceAlias, WhereCondsSet);
					TablesSet.Add(MoveData.SourceAlias.Table.Name);
					CommonKeyDefinition = SourceAlias.FindCommonKey(MoveData.SourceAlias);
					SrcKeyCRs = SourceAlias.Keys[CommonKeyDefinition.Name].KeyColumns;
					TgtKeyCRs = MoveData.SourceAlias.Keys[CommonKeyDefinition.Name].KeyColumns;
					for (J = 0, endgen_3 = SrcKeyCRs.Count - 1; J <= endgen_3; J++)
					{
						// One equality per key column, e.g. for a key Id between tables A and B:
						// A.Id = B.Id.
						WhereCondsSet.Add(BoldUtils.Format("%s.%s = %s.%s", new object[] { QuoteName(SourceAlias.Table.Name), QuoteName(SrcKeyCRs[J].Column.Name), QuoteName(MoveData.SourceAlias.Table.Name), QuoteName(TgtKeyCRs[J].Column.Name) }));
					}
				}

				ClassTableName = QuoteName(MoveData.SourceAlias.Table.Name);
				Column = ClassTableName + "." + QuoteName(MoveData.SourceColumn);
				// Here the names are compared without case, unlike the discriminator check above,
				// so an AS alias is added only when the names differ by more than case.
				if (!BoldUtils.AnsiSameText(MoveData.SourceColumn, MoveData.TargetColumn))
					Column = Column + " AS " + QuoteName(MoveData.TargetColumn);
				WhereStrings.Add(Column);
				InsertedColumns.Add(QuoteName(MoveData.TargetColumn));

				MoveData = MoveData.AlsoMoveData;
			} while (MoveData != null);
			}
			// For example, moving Name from table B while copying from Src into Person gives
			// INSERT INTO Person (Id, Kind, Name) SELECT Src.Id, Src.Kind, B.Name FROM Src, B
			// followed by the joined conditions.
			string SQLComm = "INSERT INTO %s (%s) SELECT %s FROM %s";
			 SQLComm = BoldUtils.Format(SQLComm, new object[]{
											TargetAlias.Table.Name,
									 		EcoSupport.SeparateStringCollection(InsertedColumns, ", ", "", ""),
									 		EcoSupport.SeparateStringCollection(WhereStrings, ", ", "", ""),
									 		EcoSupport.SeparateStringCollection(TablesSet, ", ", "", "")
									 		});
			 // The WHERE clause is added only when some condition was collected; with none, every
			 // row of the FROM list is copied.
			 if (WhereCondsSet.Count > 0)
			 	SQLComm += EcoSupport.SeparateStringCollection(WhereCondsSet, " AND ", " WHERE ", "");
			Script.ExecuteSQL(SQLComm, new object[0]);
		}

		[Browsable(false)]
		public string ExpressionName
		{
			get
			{
				var result = fExpressionName;
				return result;
			}
		}

		[Browsable(false)]
		public ClassDefinition TargetClassDef
		{
			get
			{
				var result = fTargetClassDef;
				return result;
			}
		}

		[Browsable(false)]
		public TBoldMoveData MoveData
		{
			get
			{
				var result = fMoveData;
				return result;
			}
			set
			{
				fMoveData = value;
			}
		}
	}

	/// <summary>
	/// Base for operations that read from one alias and write to another.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldDbEvolutorScript")]
	public class TBoldTwoTableOperation : TBoldScriptOperation
	{
		private AliasDefinition fSourceAlias;
		private AliasDefinition fTargetAlias;

		public TBoldTwoTableOperation(TBoldDataBaseEvolutorScript Script, AliasDefinition SourceAlias, AliasDefinition TargetAlias) : base(Script)
		{
			fSourceAlias = SourceAlias;
			fTargetAlias = TargetAlias;
		}

		[Browsable(false)]
		public AliasDefinition SourceAlias
		{
			get
			{
				var result = fSourceAlias;
				return result;
			}
		}

		[Browsable(false)]
		public AliasDefinition TargetAlias
		{
			get
			{
				var result = fTargetAlias;
				return result;
			}
		}

	}

	/// <summary>
	/// Moves values from a source column to a target column, either within one table or across two
	/// tables joined by their common key. Further moves can be chained on AlsoMoveData and are run
	/// by the head of the chain in one UPDATE.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldDbEvolutorScript")]
	public class TBoldMoveData : TBoldTwoColumnOperation, IComparable
	{
		private ClassDefinition fTargetClassDef;
		private TBoldMoveData fAlsoMoveData;

		/// <summary>
		/// Lists "source-&gt;target" for every link of the chain and sorts the list, so two chains
		/// with the same moves in a different order get equal signatures. Only this link's table
		/// names are added in front, e.g. T1-&gt;T2: followed by the comma text of A-&gt;X and
		/// B-&gt;Y.
		/// </summary>
		private string GetSignature()
		{
			ArrayList sortList = new ArrayList() ;
			TBoldMoveData Data;
			Data = this;
			if (Data != null)
			{
				do
				{
					sortList.Add(Data.SourceColumn + "->" + Data.TargetColumn);
					Data = Data.AlsoMoveData;
				} while (Data != null) ;
			}
			sortList.Sort();
			StringCollection resultColl = new StringCollection() ;
			IEnumerator enumerator = sortList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				resultColl.Add(enumerator.Current.ToString());
			}
			string result;
			result = SourceAlias.Table.Name + "->" + TargetAlias.Table.Name + ":" + CommaTextSupport.StringCollectionToCommaText(resultColl);
			return result;
		}

	    public TBoldMoveData(TBoldDataBaseEvolutorScript Script, AliasDefinition SourceAlias, AliasDefinition TargetAlias,
	        [In] string SourceColumn, [In] string TargetColumn, ClassDefinition TargetClassDef) : base(Script, SourceAlias, TargetAlias, SourceColumn, TargetColumn)
		{
			fTargetClassDef = TargetClassDef;
		}

		/// <summary>
		/// Gathers the source and target column names of the whole chain at matching positions. The
		/// aliases and class of the head are used for the statement; the aliases of later links
		/// appear only in the log messages.
		/// </summary>
		public void Execute()
		{
			TBoldMoveData Data;
			int I;
			DiscriminatorImplementation Imp;

			StringCollection SourceColumns = new StringCollection();
			StringCollection TargetColumns = new StringCollection();
			StringCollection SetStrings = new StringCollection();
			StringCollection WhereStrings = new StringCollection();
			ColumnReferenceCollection SrcKeyCRs;
			ColumnReferenceCollection TgtKeyCRs;
			StringCollection WhereConds = new StringCollection();

			Data = this;
			if (Data != null)
			{
				do
				{
					Script.Comment(Elrevia.Delphi.Units.System.LoadResString(typeof(DBEvolutorConst), "Elrevia.Eco.Internal.DBEvolutorConst:sLogMoveData"),
						new object[] { Data.SourceAlias.Table.Name, Data.SourceColumn, Data.TargetAlias.Table.Name, Data.TargetColumn,
						Data.TargetClassDef.Name });
					SourceColumns.Add(Data.SourceColumn);
					TargetColumns.Add(Data.TargetColumn);
					Data = Data.AlsoMoveData;
				} while (Data != null);
			}

			// discriminators
			foreach (object columnReference in TargetAlias.Discriminators)
			{
				Imp = columnReference as DiscriminatorImplementation;
				// Every discriminator of the target alias must have a value of that name in the
				// target class, because the lookup result is used directly; columns are left
				// unqualified so the conditions apply to the updated table.
				WhereConds.Add(QuoteName(Imp.ColumnRef.Column.Name) + "=" + TargetClassDef.DiscriminatorValues.FindByName(Imp.Discriminator.Name).Value);
			}

			string SQLComm;

			// When both aliases name the same table (compared without case), each target column
			// takes the value of its source column in the same row, e.g. UPDATE T SET New = Old.
			if (BoldUtils.AnsiSameText(SourceAlias.Table.Name, TargetAlias.Table.Name))
			{
				// Same table, UPDATE WHERE....				
				for (I=0; I < SourceColumns.Count; I++)
					WhereStrings.Add(BoldUtils.Format("%s = %s", new object[] { QuoteName(TargetColumns[I]), QuoteName(SourceColumns[I]) }));
				SQLComm = BoldUtils.Format("UPDATE %s SET %s", new object[]{
											QuoteName(TargetAlias.Table.Name),
									 		EcoSupport.SeparateStringCollection(WhereStrings, ", ", "", "")});
			}
			else
			{
				// UPDATE table1 SET col1 = (SELECT col1 FROM table2 WHERE table2.col2 = table1.col2)
				KeyDefinition CommonKeyDefinition;
				// Across tables, each target column gets a correlated subquery over the source
				// table, aliased Source, e.g. UPDATE T2 SET X = (SELECT A FROM T1 Source WHERE
				// Source.Id = T2.Id).
				CommonKeyDefinition = SourceAlias.FindCommonKey(TargetAlias);

				SrcKeyCRs = SourceAlias.Keys[CommonKeyDefinition.Name].KeyColumns;
				TgtKeyCRs = TargetAlias.Keys[CommonKeyDefinition.Name].KeyColumns;
				// The key conditions are built once and reused in every column's subquery; key
				// columns are paired by index.
				for (I = 0; I < SrcKeyCRs.Count; I++)
					SetStrings.Add(BoldUtils.Format("Source.%s = %s.%s", new object[]{
												  QuoteName(SrcKeyCRs[I].Column.Name),
												  TargetAlias.Table.Name,
												  QuoteName(TgtKeyCRs[I].Column.Name)
												  }));
				for (I = 0; I < SourceColumns.Count; I++)
					WhereStrings.Add(BoldUtils.Format("%s = (SELECT %s FROM %s Source WHERE %s)", new object[]{
												 QuoteName(TargetColumns[I]),
												 QuoteName(SourceColumns[I]),
												 QuoteName(SourceAlias.Table.Name),
												 EcoSupport.SeparateStringCollection(SetStrings, " AND ", "", "")
												 }));
				SQLComm = BoldUtils.Format("UPDATE %s SET %s", new object[]{
											TargetAlias.Table.Name,
									 		EcoSupport.SeparateStringCollection(WhereStrings, ", ", "", "")});

			}
			// With no discriminators on the target alias, the UPDATE has no WHERE clause and
			// changes every row of the table.
			if (WhereConds.Count > 0)
				SQLComm += " WHERE " + EcoSupport.SeparateStringCollection(WhereConds, " AND ", "", "");

			Script.ExecuteSQL(SQLComm, new object[0]);
		}

		/// <summary>
		/// Orders moves by their signature strings. Any argument that is not a TBoldMoveData,
		/// including null, raises ArgumentException.
		/// </summary>
		public int CompareTo(object o)
		{
            int result;
		    if (o is TBoldMoveData)
				result = Signature.CompareTo((o as TBoldMoveData).Signature);
			else
				throw new ArgumentException(Elrevia.Delphi.Units.System.LoadResString(typeof(DBEvolutorConst), "Elrevia.Eco.Internal.DBEvolutorConst:sCannotCompareTypes"));
			return result;
		}

		[Browsable(false)]
		public ClassDefinition TargetClassDef
		{
			get
			{
				var result = fTargetClassDef;
				return result;
			}
		}

		/// <summary>
		/// Recomputed by walking the chain on every read.
		/// </summary>
		[Browsable(false)]
		public string Signature
		{
			get
			{
				var result = GetSignature();
				return result;
			}
		}

		/// <summary>
		/// Next move in the chain; null ends it.
		/// </summary>
		[Browsable(false)]
		public TBoldMoveData AlsoMoveData
		{
			get
			{
				var result = fAlsoMoveData;
				return result;
			}
			set
			{
				fAlsoMoveData = value;
			}
		}

	}

	/// <summary>
	/// Adds the source and target column names to a two-table operation.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldDbEvolutorScript")]
	public class TBoldTwoColumnOperation : TBoldTwoTableOperation
	{
		private string fSourceColumn;
		private string fTargetColumn;

	    public TBoldTwoColumnOperation(TBoldDataBaseEvolutorScript Script, AliasDefinition SourceAlias, AliasDefinition TargetAlias,
	        [In] string SourceColumn, [In] string TargetColumn) : base(Script, SourceAlias, TargetAlias)
		{
			fSourceColumn = SourceColumn;
			fTargetColumn = TargetColumn;
		}

		[Browsable(false)]
		public string SourceColumn
		{
			get
			{
				var result = fSourceColumn;
				return result;
			}
		}

		[Browsable(false)]
		public string TargetColumn
		{
			get
			{
				var result = fTargetColumn;
				return result;
			}
		}

	}

	/// <summary>
	/// Deletes the rows of one class from the table of an alias, limited by the class's
	/// discriminator values.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldDbEvolutorScript")]
	public class TBoldDeleteInstances : TBoldTableOperation
	{
		private ClassDefinition fClassDef;

		public TBoldDeleteInstances(TBoldDataBaseEvolutorScript Script, ClassDefinition ClassDef, AliasDefinition Alias) : base(Script, Alias)
		{
			fClassDef = ClassDef;
		}

		public void Execute()
		{
			// Issue comment
			Script.Comment(Elrevia.Delphi.Units.System.LoadResString(typeof(DBEvolutorConst), "Elrevia.Eco.Internal.DBEvolutorConst:sLogDeleteInstances"), new object[] { ClassDef.Name, Alias.Table.Name });

			string SQLComm;
			SQLComm = BoldUtils.Format("DELETE FROM %s", new object[] { QuoteName(Alias.Table.Name) });
			// The flag becomes true once a discriminator value has IsFinal false and then stays
			// true; with no discriminators, or when every value is final, it stays false.
			bool OnlyDeleteFinal = false;
			if (Alias.Discriminators.Count > 0)
			{
				// The first condition is joined with WHERE and the rest with AND, e.g. DELETE FROM
				// T WHERE K1=1 AND K2=5.
				string WhereWord = " WHERE ";
				foreach (object discriminatorImplementation in Alias.Discriminators)
				{
					DiscriminatorImplementation Implementation = discriminatorImplementation as DiscriminatorImplementation;
					SQLComm += WhereWord;
					DiscriminatorValue Value = ClassDef.GetValueForDiscriminator(Implementation.Discriminator);
					OnlyDeleteFinal = !(!OnlyDeleteFinal && Value.IsFinal);
					SQLComm += QuoteName(Implementation.ColumnRef.Column.Name) + "=" + Value.Value;
					WhereWord = " AND ";
				}
			}
			// The warning is only logged; the DELETE runs in both cases.
			if (!OnlyDeleteFinal)
				Script.Comment(Elrevia.Delphi.Units.System.LoadResString(typeof(DBEvolutorConst), "Elrevia.Eco.Internal.DBEvolutorConst:sLogWarning_UnsafeDelete"), new object[] { ClassDef.Name, Alias.Table.Name });
			Script.ExecuteSQL(SQLComm, new object[0]);
		}

		[Browsable(false)]
		public ClassDefinition ClassDef
		{
			get
			{
				var result = fClassDef;
				return result;
			}
		}

	}

	/// <summary>
	/// Base for operations that act on the table of a single alias.
	/// </summary>
	[TUnitName("Elrevia.Eco.Internal.BoldDbEvolutorScript")]
	public class TBoldTableOperation : TBoldScriptOperation
	{
		private AliasDefinition fAlias;

		public TBoldTableOperation(TBoldDataBaseEvolutorScript Script, AliasDefinition Alias) : base(Script)
		{
			fAlias = Alias;
		}

		[Browsable(false)]
		public AliasDefinition Alias
		{
			get
			{
				var result = fAlias;
				return result;
			}
		}

	}
}
#pragma warning restore 1591
