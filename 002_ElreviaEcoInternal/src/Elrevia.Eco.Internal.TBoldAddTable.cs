/*
 * Creates a whole table from its definition, then issues a separate statement for each of its
 * non-primary indexes. The owning evolutor script queues it through AddTable and runs it first in
 * ExtendSchema, before any added column. The comment and the SQL are routed through that script.
 */
namespace Elrevia.Eco.Internal {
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
public class TBoldAddTable : TBoldScriptOperation
{
    private TableDefinition fTableDescr;

    public TBoldAddTable(TBoldDataBaseEvolutorScript Script, TableDefinition TableDescr)
      : base(Script) {
      fTableDescr = TableDescr;
    }

    public void Execute() {
      Script.Comment(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Eco.Internal.Units.DBEvolutorConst), "Elrevia.Eco.Internal.DBEvolutorConst:sLogAddTable"), TableDescr.SqlName);
      Script.ExecuteSQL(DbMetaSupport.SqlForCreateTable(TableDescr, Script.SQLDataBaseConfig));
      int LastIndex = TableDescr.Indices.Count - 1;
      int I = 0;
      if (I <= LastIndex) {
        while (true) {
          IndexDefinition IndexDescr = TableDescr.Indices[I];
          // Primary indexes get no statement of their own here. Every other index on the table
          // gets one CREATE statement each, in list order.
          if (!IndexDescr.IsPrimary) {
            Script.ExecuteSQL(DbMetaSupport.SqlForSecondaryIndex(IndexDescr, Script.SQLDataBaseConfig));
          };
          if (I == LastIndex) break;
          I++;
        }
      }
    }
	
	[Browsable(false)]
    public TableDefinition TableDescr {
      get {
        TableDefinition result = fTableDescr;
        return result;
      }
    }
    static TBoldAddTable() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldDbEvolutorScript).TypeHandle);
    }
}
}
