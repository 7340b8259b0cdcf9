/*
 * Builds the SQL condition that ties a primary node's id column to a secondary node. A single
 * external id or a list of ids becomes an id-list condition. Any other variable reference becomes
 * equality joins over a matching key pair. Any other node becomes an IN-subquery condition. Errors
 * are reported with resource strings loaded through System.LoadResourceString and formatted with
 * the current culture, using the alias name or value type as the only argument.
 */
namespace Elrevia.Eco.Internal.Units {
    using System;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi.Units;
    using Elrevia.Eco.DataRepresentation;
    using Elrevia.Eco.Persistence;

    public sealed class BoldSqlSymbols {
        static BoldSqlSymbols() {
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Persistence.Units.SelectQuery).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMappers).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldSQLQuery).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldSqlNodes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldCommonConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMConsts).TypeHandle);
            BoldSqlSymbols.InitializeSqlSymbols();
        }

        /// <summary>
        /// The primary alias must have an id key, or the method throws before it looks at
        /// SecondaryNode at all.
        /// </summary>
        internal static TBoldSqlWCF JoinNodesOnPrimaryKey(TBoldSqlNode PrimaryNode, TBoldSqlNode SecondaryNode) {
            TBoldSQLAliasReference primaryAlias = PrimaryNode.MainAliasRef(null);
            TBoldSqlWCF condition;
            if (!primaryAlias.AliasDefinition.HasIdKey) {
                string format = System.LoadResourceString(typeof(BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sAliasHasNoIdKey");
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, format, new object[] { primaryAlias.AliasName }));
            }
            // Only the id key's first column is taken here. The id-list and subquery paths reject
            // keys with more than one column before they use it, and the join path does not use
            // it.
            TBoldSQLColumnReference idColumn = primaryAlias.GetColumnReference(primaryAlias.AliasDefinition.IdKey.KeyColumns[0].Column.SqlName);
            if (SecondaryNode is TBoldSqlVariableReference) {
                TBoldSqlVariableReference variableRef = (TBoldSqlVariableReference)SecondaryNode;
                if (variableRef.IsExternalVariable()) {
                    object externalValue = variableRef.VariableBinding.ExternalVarvalue;
                    // For a composite key this check comes before the value type check, so a
                    // composite key with an unsupported value reports the composite key error.
                    if (primaryAlias.AliasDefinition.IdKey.KeyColumns.Count != 1) {
                        string format = System.LoadResourceString(typeof(BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sAliasHasCompositeKey");
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, format, new object[] { primaryAlias.AliasName }));
                    }
                    ObjectIdList idList;
                    // The value is normalized to a list. An ObjectIdList is used as it is, a
                    // single ObjectId becomes a new one-element list, and null becomes a new empty
                    // list. Any other type throws ArgumentException naming that type.
                    if (externalValue is ObjectIdList) {
                        idList = (ObjectIdList)externalValue;
                    } else if (externalValue is ObjectId) {
                        idList = new ObjectIdList();
                        idList.Add((ObjectId)externalValue);
                    } else if (externalValue == null) {
                        idList = new ObjectIdList();
                    } else {
                        string format = System.LoadResourceString(typeof(BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sUnknownTypeOfExternalVarValue");
                        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, format, new object[] { externalValue.GetType().ToString() }));
                    }
                    condition = TBoldSQLWCFBinaryInfix.CreateWCFForIdList(idColumn, idList);
                } else {
                    TBoldSQLAliasReference secondaryAlias = SecondaryNode.MainAliasRef(null);
                    // The join covers every column of the key pair that FindJoinKey picks for the
                    // two alias definitions, so composite keys are allowed on this path.
                    TKeyJoinPair joinPair = TKeyJoinPair.FindJoinKey(TKeyJoinPair.KeyJoinPairFactory.Instance, primaryAlias.AliasDefinition, secondaryAlias.AliasDefinition);
                    condition = new TBoldSQLWCFBinaryInfix(new TBoldSQLWCFColumnRef(primaryAlias.GetColumnReference(joinPair.Key1.KeyColumns[0].Column.SqlName)), new TBoldSQLWCFColumnRef(secondaryAlias.GetColumnReference(joinPair.Key2.KeyColumns[0].Column.SqlName)), "=");
                    // Each later column pair is ANDed onto the condition built so far, which nests
                    // it to the left. With three columns the result is ((a0 = b0) AND (a1 = b1))
                    // AND (a2 = b2). The loop is bounded by Key1's column count and reads the same
                    // index from Key2.
                    for (int index = 1; index < joinPair.Key1.KeyColumns.Count; index++) {
                        TBoldSqlWCF columnCondition = new TBoldSQLWCFBinaryInfix(new TBoldSQLWCFColumnRef(primaryAlias.GetColumnReference(joinPair.Key1.KeyColumns[index].Column.SqlName)), new TBoldSQLWCFColumnRef(secondaryAlias.GetColumnReference(joinPair.Key2.KeyColumns[index].Column.SqlName)), "=");
                        condition = new TBoldSQLWCFBinaryInfix(condition, columnCondition, "AND");
                    }
                }
            } else {
                if (primaryAlias.AliasDefinition.IdKey.KeyColumns.Count != 1) {
                    string format = System.LoadResourceString(typeof(BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sAliasHasCompositeKey");
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, format, new object[] { primaryAlias.AliasName }));
                }
                // The query taken from SecondaryNode feeds both the IN condition and MainAliasRef,
                // so the alias is resolved inside that same query.
                TBoldSQLQuery query = SecondaryNode.RelinquishQuery();
                condition = new TBoldSQLWCFInQuery(new TBoldSQLWCFColumnRef(idColumn), query, SecondaryNode.MainAliasRef(query));
            }
            return condition;
        }

        public static void InitializeSqlSymbols() {
        }

        private class SqlSymbolsSlots {
            private TBoldSqlSymbols TBoldSqlSymbols;
        }
    }
}
