namespace Elrevia.Eco.Internal
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using Elrevia.Delphi;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Persistence.Connection;
    using Elrevia.Eco.Support;

    /// <summary>
    /// Checks the stored data against the mapping: every row of a subclass table has its row in the
    /// parent table with the same type, and every stored single link points at an existing row.
    /// Each inconsistency adds the SQL that repairs it to Remedy.
    /// </summary>
    [TUnitName("Elrevia.Eco.Internal.BoldDbDataValidator")]
    public class TBoldDbDataValidator : TBoldDbValidator
    {
        public TBoldDbDataValidator(IDatabase Database, TBoldSystemPersistenceMapper Mapper) :
                base(Database, Mapper)
        {
        }

        /// <summary>Runs the query and gives the values of its first column, comma separated.</summary>
        private string IdsFound(string Sql)
        {
            StringCollection ids = new StringCollection();
            IQuery query = DataBase.GetQuery();
            try
            {
                query.AssignSqlText(Sql);
                query.Open();
                while (!query.Eof)
                {
                    ids.Add(Convert.ToString(query[0].Value, System.Globalization.CultureInfo.InvariantCulture));
                    query.Next();
                }
                query.Close();
            }
            finally
            {
                DataBase.ReleaseQuery(query);
            }
            return EcoSupport.SeparateStringCollection(ids, ", ", "", "");
        }

        private void ValidateAgainstParent(TBoldObjectPersistenceMapper Mapper)
        {
            string ownTable = Mapper.MainAlias.Table.SqlName;
            string parentTable = Mapper.SuperClass.MainAlias.Table.SqlName;
            if (string.Compare(ownTable, parentTable, StringComparison.OrdinalIgnoreCase) == 0)
            {
                return;
            }
            string ids = IdsFound(BoldUtils.Format(BoldDbDataValidator.ExistenceInParentTest, new object[] { ownTable, parentTable }));
            if (ids.Length != 0)
            {
                Remedy.Add(BoldUtils.Format(BoldDbDataValidator.RemedyDeleteObjects, new object[] { ownTable, ids }));
            }
            ids = IdsFound(BoldUtils.Format(BoldDbDataValidator.TypeTest, new object[] { parentTable, ownTable }));
            if (ids.Length != 0)
            {
                Remedy.Add(BoldUtils.Format(BoldDbDataValidator.RemedyDeleteObjects, new object[] { ownTable, ids }));
            }
        }

        /// <summary>
        /// A link column whose value names no row of the other end's table is set back to empty.
        /// Each column is checked once, though every subclass mapper lists it again.
        /// </summary>
        private void ValidateRelations(TBoldObjectPersistenceMapper Mapper, Hashtable Checked)
        {
            for (int i = 0; i < Mapper.MemberPersistenceMappers.Count(); i++)
            {
                TBoldEmbeddedSingleLinkDefaultMapper link = Mapper.MemberPersistenceMappers[i] as TBoldEmbeddedSingleLinkDefaultMapper;
                if (link == null || link.ColumnReferences.Count != 1)
                {
                    continue;
                }
                string table = link.ColumnReferences[0].Column.Table.SqlName;
                string column = link.ColumnReferences[0].Column.SqlName;
                if (Checked.ContainsKey(table + "." + column))
                {
                    continue;
                }
                Checked[table + "." + column] = column;
                string ids = IdsFound(BoldUtils.Format(BoldDbDataValidator.RelationTest, new object[] { column, table, link.OtherEndObjectMapper.MainAlias.Table.SqlName }));
                if (ids.Length != 0)
                {
                    Remedy.Add(BoldUtils.Format(BoldDbDataValidator.RemedyCleanRelation, new object[] { table, column, ids }));
                }
            }
        }

        protected override void Validate()
        {
            Hashtable checkedColumns = new Hashtable();
            foreach (TBoldObjectPersistenceMapper mapper in SystemSQLMapper.ObjectPersistenceMappers)
            {
                if (mapper == null || mapper.MainAlias == null)
                {
                    continue;
                }
                if (mapper.SuperClass != null && mapper.SuperClass.MainAlias != null)
                {
                    ValidateAgainstParent(mapper);
                }
                ValidateRelations(mapper, checkedColumns);
            }
        }
    }
}
