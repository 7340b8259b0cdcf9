/*
 * Records one index drop in a database evolution script: the constructor keeps the index and table
 * names, and Execute writes a log comment into the script and then runs the drop statement.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Persistence.Configuration;

namespace Elrevia.Eco.Internal
{
	/// <summary>Drops an index the new model no longer has, before its columns and table go.</summary>
	[TUnitName("Elrevia.Eco.Internal.BoldDbEvolutorScript")]
	public class TBoldDropIndex : TBoldScriptOperation
	{
		private string fIndexName;

		private string fTableName;

		public TBoldDropIndex(TBoldDataBaseEvolutorScript Script, [In] string IndexName, [In] string TableName) : base(Script)
		{
			fIndexName = IndexName;
			fTableName = TableName;
		}

		/// <summary>
		/// The log entry comes before the statement; GetDropIndexQuery takes the quoted table name
		/// first and the quoted index name second, the reverse of the log arguments.
		/// </summary>
		public void Execute()
		{
			Script.Comment(Elrevia.Delphi.Units.System.LoadResString(typeof(DBEvolutorConst), "Elrevia.Eco.Internal.DBEvolutorConst:sLogDropIndex"), new object[] { IndexName, TableName });
			Script.ExecuteSQL(Script.fSQLDataBaseConfig.GetDropIndexQuery(QuoteName(TableName), QuoteName(IndexName)), new object[0]);
		}

		[Browsable(false)]
		public string IndexName
		{
			get { return fIndexName; }
		}

		[Browsable(false)]
		public string TableName
		{
			get { return fTableName; }
		}
	}
}
