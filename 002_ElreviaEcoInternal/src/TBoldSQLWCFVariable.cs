using System;
using Elrevia.Delphi;

namespace Elrevia.Eco.Internal
{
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
