/*
 * Turns an OCL type test on a database object into an SQL condition on a discriminator column.
 * BuildWCFOrQuery picks a discriminator of the object's table that has a value for the tested
 * type. AddValues then walks that type and, for oclIsKindOf only, its subclasses, joining one
 * equality test per value with OR. The two concrete symbols differ only in their name and in
 * IncludesSubClasses.
 */
namespace Elrevia.Eco.Internal {
    using System;
    using System.Globalization;
    using Elrevia.Eco.Persistence.ORMapping;

    /// <summary>
    /// OCL "oclIsKindOf(T)" and "oclIsTypeOf(T)" on objects in the database: the discriminator
    /// column of the object's table holds one of the values of T (and, for oclIsKindOf, of T's
    /// subclasses), each a parameter.
    /// </summary>
    internal abstract class TypeTestSymbol : TBSS_Symbol {
        protected abstract bool IncludesSubClasses { get; }

        /// <summary>
        /// Recursive; condition gathers the tests of all calls through ref. For a type with value 3
        /// and one direct subclass with value 5, oclIsKindOf gives (column = 3) OR (column = 5) and
        /// oclIsTypeOf gives column = 3. A class without a value adds no test, but its subclasses
        /// are still visited.
        /// </summary>
        private void AddValues(TBoldSqlWCF column, DiscriminatorDef discriminator, TBoldObjectPersistenceMapper mapper, ref TBoldSqlWCF condition) {
            DiscriminatorValue value = discriminator.DiscriminatorValuesByClassId(mapper.TopSortedIndex);
            if (value != null) {
                // Integer discriminator values are stored as text and parsed with the invariant
                // culture.
                TBoldSqlWCF parameter = discriminator.IsStringType ? (TBoldSqlWCF)new TBoldSQLWCFString(value.Value) : new TBoldSQLWCFInteger(int.Parse(value.Value, CultureInfo.InvariantCulture));
                TBoldSqlWCF test = new TBoldSQLWCFBinaryInfix(column, parameter, "=");
                condition = condition == null ? test : new TBoldSQLWCFBinaryInfix(condition, test, "OR");
            }
            for (int i = 0; IncludesSubClasses && i < mapper.DirectSubClasses.Count(); i++) {
                AddValues(column, discriminator, mapper.DirectSubClasses[i], ref condition);
            }
        }

        public override void BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace) {
            TBoldSqlNode objectNode = OperationNode.Args[0];
            TBoldObjectPersistenceMapper type = OperationNode.Args[1].ObjectMapper;
            TBoldSqlWCF condition = null;
            foreach (AliasDefinition alias in objectNode.ObjectMapper.Aliases) {
                foreach (DiscriminatorImplementation discriminator in alias.Discriminators) {
                    // Because of the condition == null check, only the first matching
                    // discriminator over all aliases is used; any later ones are skipped.
                    if (condition == null && discriminator.Discriminator.DiscriminatorValuesByClassId(type.TopSortedIndex) != null) {
                        TBoldSQLAliasReference aliasRef = objectNode.AliasReferenceForAlias(alias, objectNode.Query, true);
                        AddValues(new TBoldSQLWCFColumnRef(aliasRef.GetColumnReference(discriminator.ColumnRef.Column.SqlName)), discriminator.Discriminator, type, ref condition);
                    }
                }
            }
            if (condition == null) {
                throw new EBoldInternal("%s: no discriminator of %s tells %s", new object[] { this.Name, objectNode.ObjectMapper.ExpressionName, type.ExpressionName }, default(EcoException.EcoExceptionFlags));
            }
            // When the object node carries its own query, the condition goes into that query and
            // the whole becomes an EXISTS over its main alias; a variable reference keeps the bare
            // condition.
            if (objectNode.HasQuery && !(objectNode is TBoldSqlVariableReference)) {
                objectNode.Query.AddWCF(condition);
                TBoldSQLQuery query = objectNode.RelinquishQuery();
                condition = new TBoldSQLWCFExists(query, query.MainAlias ?? objectNode.MainAliasRef(query));
            }
            OperationNode.WCF = condition;
        }
    }

    internal class OclIsKindOfSymbol : TypeTestSymbol {
        public override string Name { get {
            return "oclIsKindOf";
        } }

        protected override bool IncludesSubClasses { get {
            return true;
        } }
    }

    internal class OclIsTypeOfSymbol : TypeTestSymbol {
        public override string Name { get {
            return "oclIsTypeOf";
        } }

        protected override bool IncludesSubClasses { get {
            return false;
        } }
    }
}
