/*
 * Adds one column to an existing table, then creates each secondary index that covers that column
 * alone. The owning evolutor script queues it through AddColumn and runs it during ExtendSchema,
 * after all added tables. The log comment and the SQL go through the script, which writes to the
 * script text, the live database or both, depending on which of them is set.
 */
namespace Elrevia.Eco.Internal {
using System;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.Units;
using System.ComponentModel;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Delphi.Units;
using Elrevia.Eco.Interfaces;

[TUnitName("Elrevia.Eco.Internal.BoldDbEvolutorScript")]
public class TBoldAddColumn : TBoldScriptOperation
{
    private ColumnDefinition fColumnDesc;

    public TBoldAddColumn(TBoldDataBaseEvolutorScript Script, ColumnDefinition ColumnDesc)
      : base(Script) {
      fColumnDesc = ColumnDesc;
    }

    public void Execute() {
		Script.Comment(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.DBEvolutorConst), "Elrevia.Eco.Internal.DBEvolutorConst:sLogAddColumn"), ColumnDesc.Table.SqlName, ColumnDesc.SqlName);
		Script.ExecuteSQL("ALTER TABLE %s ADD %s", ColumnDesc.Table.SqlName, DbMetaSupport.SqlForColumn(ColumnDesc, Script.SQLDataBaseConfig));
      // With no indexes on the table, LastIndex is -1 and the loop body never runs.
      int LastIndex = ColumnDesc.Table.Indices.Count - 1;
      int I = 0;
      if (I <= LastIndex) {
        while (true) {
          IndexDefinition IndexDescr = ColumnDesc.Table.Indices[I];
          // Only an index whose column list is exactly this one column is created here.
          // Multi-column indexes that include it are not.
          if ((IndexDescr.Columns.Count == 1) && Object.Equals(IndexDescr.Columns[0], ColumnDesc)) {
            Script.ExecuteSQL(DbMetaSupport.SqlForSecondaryIndex(IndexDescr, Script.SQLDataBaseConfig));
          };
          if (I == LastIndex) break;
          I++;
        }
      }
    }
	
	[Browsable(false)]
    public ColumnDefinition ColumnDesc {
      get {
        ColumnDefinition result = fColumnDesc;
        return result;
      }
    }
    static TBoldAddColumn() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldDbEvolutorScript).TypeHandle);
    }
}
}
