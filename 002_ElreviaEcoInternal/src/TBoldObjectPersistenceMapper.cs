/*
 * Maps one persistent model class onto database tables and carries out that class's database work.
 * It builds the class's mapping structures (aliases, keys, discriminators, id mapper) and creates
 * a member mapper for each persistent structural feature. It also generates SQL to insert, update,
 * delete and fetch objects, and to resolve ids whose concrete class is not yet known. Mappers form
 * a tree: the constructor looks up the superclass mapper and adds itself to that mapper's
 * DirectSubClasses, and BuildMappingStructs copies the superclass's keys, discriminators and
 * aliases. For both to work, the superclass must be handled before its subclasses. Fetches split
 * id lists by class and timestamp and delegate per-member reads and writes to member mappers,
 * collecting id changes in an IdTranslationList. Writes run inside SQL batches, which are ended on
 * success or failed and rethrown on error.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Text;
using Elrevia.Delphi;
using Elrevia.Eco.Collections;
using Elrevia.Eco.DataRepresentation;
using Elrevia.Eco.Exceptions;
using Elrevia.Eco.Interfaces;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.Support;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
    [TUnitName("Elrevia.Eco.Internal.BoldPMappers")]
    public class TBoldObjectPersistenceMapper
    {
        #region Fields

        private IClass fUmlClass;
        private bool fIsAbstract;
        /// <summary>
        /// Copied from the model class name; used only as the name shown in mapping errors and log
        /// messages.
        /// </summary>
        private string fExpressionName;
        private bool fHasSubclasses;
        private bool fIsLinkClass;
        /// <summary>
        /// Positions in fMemberPersistenceMappers of the first and second inner-link role mappers
        /// of a link class. Both start at -1 and are filled by FillInMembers as it meets InnerLink
        /// association ends.
        /// </summary>
        private int fLinkRoleMapperIndex1;
        private int fLinkRoleMapperIndex2;
        private AliasDefinition fMainAlias;
        /// <summary>
        /// Indexed by structural feature index; each slot holds that feature's position in
        /// fMemberPersistenceMappers, or -1 when the feature got no mapper. Sized to the feature
        /// count in FillInMembers, so it stays null when the constructor receives no class
        /// definition.
        /// </summary>
        private int[] fMemberMapperIndexByMemberIndex;
        private TBoldMemberPersistenceMapperList fMemberPersistenceMappers;
        private TBoldObjectPersistenceMapper fSuperClass;
        private TBoldSystemPersistenceMapper fSystemPersistenceMapper;
        /// <summary>
        /// The class's InternalIndex. It serves as the class id put into ObjectIds, as the key for
        /// per-class discriminator values, and as the index of this mapper in the system mapper's
        /// ObjectPersistenceMappers.
        /// </summary>
        private int fTopSortedIndex;
        private bool fVersioned;
        /// <summary>
        /// This class's own aliases followed by every alias inherited from the superclass, filled
        /// by BuildMappingStructs.
        /// </summary>
        private AliasCollection fAllAliases;
        /// <summary>
        /// Set only for versioned classes: the last alias in Aliases that has a start time column,
        /// and likewise for the stop time column.
        /// </summary>
        private AliasDefinition fStartTimeAlias;
        private AliasDefinition fStopTimeAlias;
        private DiscriminatorDefCollection fAllDiscriminatorDefs;
        private KeyDefinitionCollection fAllKeyDefinitions;
        /// <summary>
        /// True only when every alias declared by this class requires a discriminator for its
        /// extent; it stays true when the class declares no aliases. PMFetchWithCondition reads it
        /// to decide whether to filter by discriminator values.
        /// </summary>
        private bool fExtentRequiresDiscriminator;
        /// <summary>
        /// Set by BuildMappingStructs when this class declares an id key; otherwise the IdMapper
        /// getter fills it lazily from the nearest ancestor that has one.
        /// </summary>
        private IKeyMapper fIdMapper;
        private KeyDefinition fIdKey;
        /// <summary>
        /// True only for the class whose own definition declares the id key;
        /// CreatePersistentStorage initializes the id mapper's storage only in that class.
        /// </summary>
        private bool fIntroducesIdMapper;
        private StaticDependencyEquivalenceGroup fEquivalenceGroup;
        private bool fHasEmbeddedSingleLinks;
        private bool fHasSecondaryKeyLinks;
        /// <summary>
        /// When set, PMFetchWithCondition does not query this class's tables and asks each direct
        /// subclass instead.
        /// </summary>
        internal bool fHasAbstractMembers;
        /// <summary>
        /// Hashtable keyed by KeyDefinition, giving the ArrayList of member indexes that
        /// InsertAliasRows passes to a key mapper to build a non-id key from attribute values.
        /// </summary>
        internal System.Collections.Hashtable fMemberIndexListForKeyDefinition;
        /// <summary>
        /// The last alias in Aliases that has an id key; passed to SelectQuery.GenerateSql as the
        /// alias on which id conditions are placed.
        /// </summary>
        internal AliasDefinition fPrimaryAlias;
        internal OptimisticLockingMode fOptimisticLockingMode;
        /// <summary>
        /// Filled by the constructors of subclass mappers, which add themselves here.
        /// </summary>
        public TBoldObjectPersistenceMapperList fDirectSubClasses;
        /// <summary>
        /// Name of the database holding this class, or the sentinel "&lt;UNKNOWN&gt;" when the
        /// constructor cannot determine it.
        /// </summary>
        public string fDbName;

        #endregion Fields

        #region File Locals

        #region Interposers

        /// <summary>
        /// Walks the subclass tree below ObjectMapper and collects every mapper that has more
        /// aliases than Self, without descending below a mapper once it is collected. Self is never
        /// added, because its own count is not greater than itself. Example: Self has 1 alias, its
        /// child A has 1 with grandchild B having 2, and child C has 2; the walk skips A, collects
        /// B and C, and never looks below them.
        /// </summary>
        private static void CollectExtendingMappers(ref ExtendingMapperHolder a, TBoldObjectPersistenceMapper Self, TBoldObjectPersistenceMapper ObjectMapper)
        {
            if (ObjectMapper.Aliases.Count > Self.Aliases.Count)
                a.ExtendingMappers.Add(ObjectMapper);
            else
            {
                int Data = 0;
                int TopIndex = ObjectMapper.DirectSubClasses.Count() - 1;
                int Index = Data;
                while (Index <= TopIndex)
                {
                    CollectExtendingMappers(ref a, Self, ObjectMapper.DirectSubClasses[Index]);
                    ++Index;
                }
            }
        } // method CollectExtendingMappers

        /// <summary>
        /// Returns true as soon as one value of the discriminator belongs to a class whose id is at
        /// least the ClassId held in the holder. The loop stops at the first match, so an empty
        /// value set gives false.
        /// </summary>
        private static bool HasDiscriminatorReachingClass(ref ClassIdHolder a, DiscriminatorDef DiscDef, int TopSortedIndex)
        {
            bool Result;
            System.Collections.IEnumerator ValueEnum = DiscDef.Values.GetEnumerator();
            Result = false;
            while (!Result && ValueEnum.MoveNext())
                if (((DiscriminatorValue)ValueEnum.Current).Class_.ClassId >= a.ClassId)
                    Result = true;
            return Result;
        } // method HasDiscriminatorReachingClass

        /// <summary>
        /// Looks up the mapper of the class encoded in the id, so an id of any class in the system
        /// resolves to its own mapper, not to Self.
        /// </summary>
        private static TBoldObjectPersistenceMapper MapperForObjectId(TBoldObjectPersistenceMapper Self, ObjectId Id)
        {
            TBoldObjectPersistenceMapper Result = Self.SystemPersistenceMapper.ObjectPersistenceMappers[Id.ClassId];
            return Result;
        } // function MapperForObjectId

        /// <summary>
        /// Routes a member to the custom or default list by its CustomFetch flag. A null list means
        /// the caller does not want that kind, and the member is dropped.
        /// </summary>
        private static void AddToFetchList(ref FetchMemberContext a, TBoldMemberPersistenceMapper MemberMapper)
        {
            if (MemberMapper.CustomFetch && (a.CustomFetchMemberList != null))
                a.CustomFetchMemberList.Add(MemberMapper);
            else if (!(MemberMapper.CustomFetch) && (a.DefaultFetchMemberList != null))
                a.DefaultFetchMemberList.Add(MemberMapper);
        } // method AddToFetchList

        /// <summary>
        /// Null mappers are skipped. A delayed-fetch member is kept only when the caller named
        /// explicit member ids: with ids {3} a delayed member 3 is fetched, while with no ids all
        /// delayed members are left out.
        /// </summary>
        private static void AddIfFetchable(ref FetchMemberContext a, TBoldMemberPersistenceMapper MemberMapper)
        {
            if (MemberMapper != null)
            {
                if (((a.MemberIdList != null) ? a.MemberIdList.Length : 0) > 0 || (!(MemberMapper.DelayedFetch)))
                    AddToFetchList(ref a, MemberMapper);
            }
        } // method AddIfFetchable

        /// <summary>
        /// Inserts one row per id in the context's IdList into the alias's table, using a single
        /// parameterized INSERT run once per id inside an SQL batch. The column order is:
        /// non-generated key columns, constant columns, discriminator columns, member columns, then
        /// start and stop time. The parameters are named after each column's Name, and the
        /// auto-increment keys are read back after each row to record the database-assigned id.
        /// </summary>
        private static void InsertAliasRows(ref IdTranslationContext a, TBoldObjectPersistenceMapper Self, AliasDefinition Alias, IExecQuery aQuery, TDatabaseRT DatabaseRT)
        {
            ConstantColumnDefinition Constant;
            KeyImplementation Key;
            StringCollection CommaList = new StringCollection();
            StringCollection ColumnList, ParamNameList;
            IDataParameter[] KeyParams = null;
            IDataParameter para;
            IKeyMapper KeyMapper;
            ObjectId NewId;
            // Only members stored in this alias's row take part, and only those the database does
            // not assign itself and that do not write their own storage (CustomCreateUpDate);
            // those are handled by the member's own PMCreate later.
            TBoldMemberPersistenceMapperList MembersToUpdate = new TBoldMemberPersistenceMapperList();
            int Data = 0;
            int TopIndex = Self.MemberPersistenceMappers.Count() - 1;
            int Index = Data;
            while (Index <= TopIndex)
            {
                TBoldMemberPersistenceMapper MemberMapper = Self.MemberPersistenceMappers[Index];
                if ((MemberMapper != null) && MemberMapper.IsStoredInObject && (!(MemberMapper.IsDbAssigned)) && (!(MemberMapper.CustomCreateUpDate)) && Object.Equals(MemberMapper.Alias, Alias))
                    MembersToUpdate.Add(MemberMapper);
                ++Index;
            }
            ColumnList = new StringCollection();
            ParamNameList = new StringCollection();
            CommaList.Clear();
            aQuery.ClearParams();
            foreach (object objTmp in Alias.Keys)
            {
                Key = objTmp as KeyImplementation;
                // Auto-increment keys are left out because the database generates them, and keys
                // whose columns are covered by a database-assigned member are left out because
                // that member supplies them.
                if ((!Key.AutoInc) && (Key.ColumnsCoveredByMember != KeyCoverage.CoveredByDbAssigned))
                {
                    int ColIndex = 0;
                    int TopColIndex = Key.KeyColumns.Count - 1;
                    while (ColIndex <= TopColIndex)
                    {
                        ColumnList.Add(Key.KeyColumns[ColIndex].Column.SqlName);
                        ParamNameList.Add(Key.KeyColumns[ColIndex].Column.Name);
                        ++ColIndex;
                    }
                }
            }
            foreach (object objTmp in Alias.Keys)
            {
                Key = objTmp as KeyImplementation;
                foreach (object objTmp1 in Key.ConstantColumns)
                {
                    Constant = objTmp1 as ConstantColumnDefinition;
                    ColumnList.Add(Constant.ColumnRef.Column.SqlName);
                    ParamNameList.Add(Constant.ColumnRef.Column.Name);
                }
            }
            foreach (object objTmp in Alias.Discriminators)
            {
                DiscriminatorImplementation DiscImpl = objTmp as DiscriminatorImplementation;
                ColumnList.Add(DiscImpl.ColumnRef.Column.SqlName);
                ParamNameList.Add(DiscImpl.ColumnRef.Column.Name);
            }
            int MemberIndex = 0;
            int TopMemberIndex = MembersToUpdate.Count() - 1;
            while (MemberIndex <= TopMemberIndex)
            {
                int ColIndex = 0;
                int TopColIndex = MembersToUpdate[MemberIndex].ColumnReferences.Count - 1;
                while (ColIndex <= TopColIndex)
                {
                    ColumnList.Add(MembersToUpdate[MemberIndex].ColumnReferences[ColIndex].Column.SqlName);
                    ParamNameList.Add(MembersToUpdate[MemberIndex].ColumnReferences[ColIndex].Column.Name);
                    ++ColIndex;
                }
                ++MemberIndex;
            }
            if (Alias.StartTimeColumn != null)
            {
                ColumnList.Add(Alias.StartTimeColumn.Column.SqlName);
                ParamNameList.Add(Alias.StartTimeColumn.Column.Name);
            }
            if (Alias.StopTimeColumn != null)
            {
                ColumnList.Add(Alias.StopTimeColumn.Column.SqlName);
                ParamNameList.Add(Alias.StopTimeColumn.Column.Name);
            }
            // With table T and columns A, B whose names are a, b, the text becomes "INSERT INTO T
            // (A, B) " followed by "VALUES (:a, :b) "; the parameter list is prefixed with ':'
            // only after the column list has been built from it.
            CommaList.Add(BoldUtils.Format("INSERT INTO %s (%s) ", new object[] { Alias.Table.SqlName, EcoSupport.SeparateStringCollection(ColumnList, ", ", "", "") }));
            int ParamIndex = 0;
            int TopParamIndex = ParamNameList.Count - 1;
            while (ParamIndex <= TopParamIndex)
            {
                ParamNameList[ParamIndex] = BoldUtils.Format(":%s", new object[] { ParamNameList[ParamIndex] });
                ++ParamIndex;
            }
            CommaList.Add(BoldUtils.Format("VALUES (%s) ", new object[] { EcoSupport.SeparateStringCollection(ParamNameList, ", ", "", "") }));
            aQuery.AssignSqlText(BoldUtils.StringCollectionToString(CommaList));
            // Everything after this point runs inside one batch; any exception fails the batch and
            // is rethrown, so a partial set of inserts is not ended as successful.
            aQuery.StartSqlBatch();
            try
            {
                System.Collections.IEnumerator IdEnum = a.IdList.GetEnumerator();
                try
                {
                    while (IdEnum.MoveNext())
                    {
                        ObjectId IdObj = IdEnum.Current as ObjectId;
                        foreach (object objTmp in Alias.Keys)
                        {
                            Key = objTmp as KeyImplementation;
                            if ((!Key.AutoInc) && (Key.ColumnsCoveredByMember != KeyCoverage.CoveredByDbAssigned))
                            {
                                // The id key gets the new id recorded in the translation list,
                                // written with the class's IdMapper. Any other key is computed
                                // from the object's current attribute values by that key's own
                                // mapper, using the member index list registered for the key.
                                if (Alias.HasIdKey && Object.Equals(Key, Alias.IdKey))
                                {
                                    NewId = a.TranslationList.TranslateToNewId(IdObj);
                                    KeyMapper = Self.IdMapper;
                                }
                                else
                                {
                                    ObjectContents Contents = a.ValueSpace.GetObjectContents(IdObj);
                                    KeyMapper = Key.Key.KeyMapper;
                                    NewId = KeyMapper.NewIdFromAttributes(Contents, Self.MemberIndexListForKeyDefinition(Key.Key), a.TranslationList);
                                }
                                // The parameter array is resized for each key so IdToParameters
                                // receives exactly one parameter per key column, in key column
                                // order.
                                Array.Resize(ref KeyParams, Key.KeyColumns.Count);
                                int ColIndex = 0;
                                int TopColIndex = Key.KeyColumns.Count - 1;
                                while (ColIndex <= TopColIndex)
                                {
                                    para = aQuery.ParamByName(Key.KeyColumns[ColIndex].Column.Name);
                                    KeyParams[ColIndex] = para;
                                    ++ColIndex;
                                }
                                KeyMapper.IdToParameters(NewId, KeyParams);
                            }
                        }
                        foreach (object objTmp in Alias.Discriminators)
                        {
                            DiscriminatorImplementation DiscImpl = objTmp as DiscriminatorImplementation;
                            Self.FillDiscriminatorParameter(DiscImpl, aQuery);
                        }
                        System.Collections.IEnumerator KeyEnum = Alias.Keys.GetEnumerator();
                        try
                        {
                            while (KeyEnum.MoveNext())
                            {
                                Key = KeyEnum.Current as KeyImplementation;
                                foreach (object objTmp in Key.ConstantColumns)
                                {
                                    Constant = objTmp as ConstantColumnDefinition;
                                    para = aQuery.ParamByName(Constant.ColumnRef.Column.Name);
                                    Constant.Mapper.StringToParameter(Constant.Value, para);
                                }
                            }
                        }
                        finally
                        {
                            System.IDisposable disp = KeyEnum as System.IDisposable;
                            if (disp != null)
                            {
                                disp.Dispose();
                            }
                        }
                        Self.ValuesToParamsByMemberList(IdObj, a.ValueSpace, aQuery, MembersToUpdate, a.TranslationList, a.Databases);
                        // Versioned rows get the database's current timestamp as start time, which
                        // requires the timestamp table to be enabled in the configuration;
                        // non-versioned rows get 0.
                        if (Alias.StartTimeColumn != null)
                        {
                            para = aQuery.ParamByName(Alias.StartTimeColumn.Column.Name);
                            para.DbType = DbType.Int32;
                            if (Self.Versioned)
                            {
                                if (!(DatabaseRT.Database.Config.UseTimestampTable))
                                    throw new System.InvalidOperationException(InterfacesStringRes.sUMVUseTimeStampRequired);
                                para.Value = DatabaseRT.CurrentTimeStamp;
                            }
                            else
                                para.Value = 0;
                            // The stop time is set to Int32.MaxValue; PMUpdateStopTime later
                            // selects rows by exactly this value. It is filled only inside the
                            // start-time branch, so an alias with a stop column needs a start
                            // column too.
                            if (Alias.StopTimeColumn != null)
                            {
                                para = aQuery.ParamByName(Alias.StopTimeColumn.Column.Name);
                                para.DbType = DbType.Int32;
                                para.Value = System.Int32.MaxValue;
                            }
                        }
                        aQuery.ExecSql();
                        // After each row is inserted, every auto-increment key is read back with
                        // SELECT MAX on its first column. The value is turned into an id of this
                        // class with timestamp int.MaxValue, and the temporary id is translated to
                        // it so later aliases and members can use the real id.
                        foreach (object objTmp1 in Alias.Keys)
                        {
                            Key = objTmp1 as KeyImplementation;
                            if (Key.AutoInc)
                            {
                                IQuery IdQuery = DatabaseRT.Database.GetQuery();
                                try
                                {
                                    IdQuery.AssignSqlText(BoldUtils.Format("SELECT MAX(%s) FROM %s", new object[] { Key.KeyColumns[0].Column.SqlName, Alias.Table.SqlName }));
                                    IdQuery.Open();
                                    ObjectId IdLong;
                                    IField[] FieldList = new IField[1];
                                    FieldList[0] = IdQuery[0];
                                    IdLong = Self.IdMapper.IdFromFields(FieldList, Self.IdKey.Attributemappings, Self.TopSortedIndex, int.MaxValue);
                                    a.TranslationList.AddTranslation(IdObj, IdLong);
                                }
                                finally
                                {
                                    IdQuery.Close();
                                    DatabaseRT.Database.ReleaseQuery(IdQuery);
                                }
                            }
                        }
                    }
                }
                finally
                {
                    System.IDisposable disp = IdEnum as System.IDisposable;
                    if (disp != null)
                    {
                        disp.Dispose();
                    }
                }
                aQuery.EndSqlBatch();
            }
            catch (System.Exception)
            {
                aQuery.FailSqlBatch();
                throw;
            }
        } // method InsertAliasRows

        /// <summary>
        /// Deletes the rows of one alias for a block of ids. An alias with an id key is matched on
        /// its own key columns. Any other alias is matched through its join key with a subselect on
        /// the main alias table, for example "(FK IN (SELECT ID FROM MAIN WHERE ...))", so the main
        /// row must still exist when this runs. Discriminator columns of the chosen key are added
        /// as equality conditions.
        /// </summary>
        private static void DeleteAliasRows(TBoldObjectPersistenceMapper Self, AliasDefinition Alias, ObjectIdCollection IdListBlock, IExecQuery aQuery)
        {
            StringCollection CommaList = new StringCollection();
            TKeyJoinPair JoinKey;
            KeyImplementation Key;
            if (Alias.HasIdKey)
            {
                CommaList.Add(Self.IdMapper.IdListToWhereFragment(IdListBlock, aQuery, Alias.IdKey.KeyColumns.CreateStringCollection(AliasMode.SkipAlias)));
                Key = Alias.IdKey;
            }
            else
            {
                JoinKey = TKeyJoinPair.FindJoinKey(TKeyJoinPair.KeyJoinPairFactory.Instance, Self.MainAlias, Alias);
                string WhereClause = Self.IdMapper.IdListToWhereFragment(IdListBlock, aQuery, Self.MainAlias.IdKey.KeyColumns.CreateStringCollection(AliasMode.SkipAlias));
                CommaList.Add(BoldUtils.Format("(%s IN (SELECT %s FROM %s WHERE %s))", new object[] { JoinKey.Key2.KeyColumns[0].Column.SqlName, JoinKey.Key1.KeyColumns[0].Column.SqlName, Self.MainAlias.Table.SqlName, WhereClause }));
                Key = JoinKey.Key2;
            }
            foreach (object objTmp in Key.DiscriminatorColumns)
            {
                DiscriminatorImplementation DiscImpl = objTmp as DiscriminatorImplementation;
                // The "%0:s" reuses the single argument, so column and parameter name come from
                // the same SqlName.
                CommaList.Add(BoldUtils.Format("%s = :%0:s", new object[] { DiscImpl.ColumnRef.Column.SqlName }));
                Self.FillDiscriminatorParameter(DiscImpl, aQuery);
            }
            aQuery.AssignSqlText(BoldUtils.Format("DELETE FROM %s WHERE %s", new object[] { Alias.Table.SqlName, EcoSupport.SeparateStringCollection(CommaList, " AND ", "", "") }));
            aQuery.ExecSql();
            // Parameters are cleared after execution so the next call on the same query starts
            // without leftover id or discriminator parameters.
            aQuery.ClearParams();
        } // method DeleteAliasRows

        #endregion Interposers

        #endregion File Locals

        #region Properties

        [System.ComponentModel.Browsable(false)]
        public string ExpressionName { get { return fExpressionName; } }

        [System.ComponentModel.Browsable(false)]
        public bool HasSubClasses { get { return fHasSubclasses; } }

        [System.ComponentModel.Browsable(false)]
        public bool IsLinkClass { get { return fIsLinkClass; } }

        /// <summary>
        /// Both role properties return null for a class that is not a link class; otherwise they
        /// index the member mapper list with the positions recorded by FillInMembers.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TBoldMemberPersistenceMapper LinkClassRole1 { get { TBoldMemberPersistenceMapper Result = GetLinkClassRole1(); return Result; } }

        [System.ComponentModel.Browsable(false)]
        public TBoldMemberPersistenceMapper LinkClassRole2 { get { TBoldMemberPersistenceMapper Result = GetLinkClassRole2(); return Result; } }

        [System.ComponentModel.Browsable(false)]
        public AliasDefinition MainAlias { get { AliasDefinition Result = fMainAlias; return Result; } }

        /// <summary>
        /// Converts a structural feature index to a position in MemberPersistenceMappers, returning
        /// -1 when the feature has no mapper; see GetMemberMapperIndexByMemberIndex.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("MemberMapperIndexByMemberIndex")]
        [System.ComponentModel.Browsable(false)]
        public int this[int MemberIndex]
        {
            get
            {
                int Result = GetMemberMapperIndexByMemberIndex(MemberIndex);
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TBoldMemberPersistenceMapperList MemberPersistenceMappers { get { return fMemberPersistenceMappers; } }

        [System.ComponentModel.Browsable(false)]
        public TBoldObjectPersistenceMapper SuperClass { get { return fSuperClass; } }

        [System.ComponentModel.Browsable(false)]
        public TBoldObjectPersistenceMapperList DirectSubClasses { get { return fDirectSubClasses; } }

        [System.ComponentModel.Browsable(false)]
        public TBoldSystemPersistenceMapper SystemPersistenceMapper { get { return fSystemPersistenceMapper; } }

        [System.ComponentModel.Browsable(false)]
        public int TopSortedIndex { get { return fTopSortedIndex; } }

        [System.ComponentModel.Browsable(false)]
        public bool Versioned { get { return fVersioned; } }

        /// <summary>
        /// Aliases, Discriminators and KeyDefinitions are null until BuildMappingStructs has run.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public AliasCollection Aliases { get { AliasCollection Result = fAllAliases; return Result; } }

        [System.ComponentModel.Browsable(false)]
        public DiscriminatorDefCollection Discriminators { get { DiscriminatorDefCollection Result = fAllDiscriminatorDefs; return Result; } }

        [System.ComponentModel.Browsable(false)]
        public KeyDefinitionCollection KeyDefinitions { get { KeyDefinitionCollection Result = fAllKeyDefinitions; return Result; } }

        /// <summary>
        /// Resolved lazily: when this class has no mapper of its own, the nearest ancestor's is
        /// taken and cached in fIdMapper. It stays null when no ancestor has one, and a null result
        /// is not cached, so the lookup is repeated on each call.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public IKeyMapper IdMapper
        {
            get
            {
                IKeyMapper Result = fIdMapper;
                if ((Result == null) && (SuperClass != null))
                {
                    Result = SuperClass.IdMapper;
                    if (Result != null)
                    {
                        fIdMapper = Result;
                    }
                }

                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public KeyDefinition IdKey { get { return fIdKey; } }

        [System.ComponentModel.Browsable(false)]
        public bool IsAbstract { get { return fIsAbstract; } }

        [System.ComponentModel.Browsable(false)]
        public AliasDefinition StartTimeAlias { get { return fStartTimeAlias; } }

        [System.ComponentModel.Browsable(false)]
        public AliasDefinition StopTimeAlias { get { return fStopTimeAlias; } }

        [System.ComponentModel.Browsable(false)]
        public bool HasAbstractMembers { get { return fHasAbstractMembers; } }

        [System.ComponentModel.Browsable(false)]
        public bool IntroducesIdMapper { get { return fIntroducesIdMapper; } }

        /// <summary>
        /// Settable from outside; nothing in this class reads it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public StaticDependencyEquivalenceGroup EquivalenceGroup { get { return fEquivalenceGroup; } set { fEquivalenceGroup = value; } }

        [System.ComponentModel.Browsable(false)]
        public bool HasEmbeddedSingleLinks { get { return fHasEmbeddedSingleLinks; } }

        [System.ComponentModel.Browsable(false)]
        public bool HasSecondaryKeyLinks { get { return fHasSecondaryKeyLinks; } set { fHasSecondaryKeyLinks = value; } }

        [System.ComponentModel.Browsable(false)]
        public string DbName { get { return fDbName; } }

        [System.ComponentModel.Browsable(false)]
        public IClass UmlClass { get { return fUmlClass; } }

        #endregion Properties

        #region Methods

        #region Constructor and Destructor

        /// <summary>
        /// Wires a new mapper for one model class. It records the class facts, picks the database
        /// name, links itself under its superclass mapper, and creates member mappers when a class
        /// definition is given. It appends a timestamp member when the database uses a timestamp
        /// column. The superclass mapper must already be registered in the owner's
        /// ObjectPersistenceMappers.
        /// </summary>
        public TBoldObjectPersistenceMapper(IClass UmlClass, ClassDefinition classDef, TBoldSystemPersistenceMapper Owner, IDatabaseCollection Databases)
        {
            fUmlClass = UmlClass;
            fIsLinkClass = UmlClass.IsAssociationClass;
            fIsAbstract = UmlClass.EcoClass.IsAbstract;
            fMemberPersistenceMappers = new TBoldMemberPersistenceMapperList();
            fDirectSubClasses = new TBoldObjectPersistenceMapperList();
            fSystemPersistenceMapper = Owner;
            fExpressionName = UmlClass.Name;
            fTopSortedIndex = UmlClass.EcoClass.InternalIndex;
            fLinkRoleMapperIndex1 = -1;
            fLinkRoleMapperIndex2 = -1;
            if (UmlClass.EcoClass.Versioned)
            {
                fVersioned = true;
            }
            IClass SuperUmlClass = UmlClass.EcoClass.SuperClass;
            // The database name is resolved in order: the class definition's own database, then
            // the database of the table of any of its aliases, then, when the class mapping or the
            // Databases collection lists exactly one database, the first name in Databases. If
            // none applies, it stays "<UNKNOWN>" and no database object is looked up.
            fDbName = "<UNKNOWN>";

            IDatabase aDB = null;
            if ((classDef != null) && (classDef.Database != null))
            {
                fDbName = classDef.Database.Name;
            }
            else if ((classDef != null) && classDef.AllAliases.Any != null)
            {
                fDbName = classDef.AllAliases.Any.Table.Database.Name;
            }
            else if ((classDef?.Mapping.Databases.Count == 1) || (Databases.GetNames().Count == 1))
            {
                fDbName = Databases.GetNames()[0];
            }

            if (!(System.String.Equals(fDbName, "<UNKNOWN>", System.StringComparison.Ordinal)))
            {
                aDB = Databases.GetDatabase(DbName);
            }

            // A versioned class under a non-versioned superclass is rejected, because the
            // superclass's rows would carry no time columns.
            if (fVersioned && (SuperUmlClass != null) && (!(SuperUmlClass.EcoClass.Versioned)))
            {
                throw new EcoException(String.Format(CultureInfo.CurrentCulture, BoldPMConsts.sSuperClassNotVersioned, UmlClass.Name, SuperUmlClass.Name));
            }
            if (SuperUmlClass != null)
            {
                // The superclass mapper is found by the superclass's internal index; a null entry
                // means the superclass has no persistent mapper, which is reported as a mapping
                // error.
                fSuperClass = SystemPersistenceMapper.ObjectPersistenceMappers[SuperUmlClass.EcoClass.InternalIndex];

                if (fSuperClass == null)
                {
                    throw new EcoException(String.Format(CultureInfo.CurrentCulture, BoldPMConsts.sSuperClassNotPersistent, UmlClass.Name, SuperUmlClass.Name));
                }

                SuperClass.fHasSubclasses = true;
                SuperClass.DirectSubClasses.Add(this);
            }
            // Without a class definition no member mappers are built and the feature index table
            // stays null, so the indexer returns -1 for every non-negative index.
            if (classDef != null)
            {
                FillInMembers(UmlClass, classDef, aDB);
            }
            fOptimisticLockingMode = UmlClass.EcoClass.OptimisticLockingMode;
            // The timestamp member uses member index -2 and is added after FillInMembers, so it
            // sits last in the list and is found by the negative-index search in
            // GetMemberMapperIndexByMemberIndex.
            if ((aDB != null) && aDB.Config.UseTimestampColumn)
            {
                MemberPersistenceMappers.Add(new TBoldTimeStampMember(UmlClass, this, -2, null));
            }
        } // constructor 

        #endregion Constructor and Destructor

        /// <summary>
        /// Returns true when the object has no contents in the value space, or when every member's
        /// stored fields in the current row match those contents. Because of the short-circuit
        /// &amp;&amp;, members after the first mismatch are not compared at all.
        /// </summary>
        private bool CompareFieldsToMembers(ObjectId ID, Datablock ValueSpace, IDataSet DataSet, TBoldMemberPersistenceMapperList memberList, IdTranslationList TranslationList)
        {
            bool Result = true;
            ObjectContents Contents = ValueSpace.GetObjectContents(ID);
            if (Contents != null)
            {
                int Data = 0;
                int TopIndex = memberList.Count() - 1;
                int Index = Data;
                while (Index <= TopIndex)
                {
                    Result = Result && memberList[Index].CompareFieldsForMember(Contents, DataSet, ValueSpace, TranslationList);
                    ++Index;
                }
            }
            return Result;
        } // function CompareFieldsToMembers

        private TBoldMemberPersistenceMapper GetLinkClassRole1()
        {
            TBoldMemberPersistenceMapper Result;
            if (IsLinkClass)
                Result = MemberPersistenceMappers[fLinkRoleMapperIndex1];
            else
                Result = null;
            return Result;
        } // function GetLinkClassRole1

        private TBoldMemberPersistenceMapper GetLinkClassRole2()
        {
            TBoldMemberPersistenceMapper Result;
            if (IsLinkClass)
                Result = MemberPersistenceMappers[fLinkRoleMapperIndex2];
            else
                Result = null;
            return Result;
        } // function GetLinkClassRole2

        /// <summary>
        /// Collects the member indexes of all embedded single-link members and fetches just those
        /// members for the given ids into Old_Values, with fetch mode 0 and no translation list.
        /// When the class has no such members, nothing is queried.
        /// </summary>
        private void FetchPreviousSingleLinkValues(IDatabaseCollection Databases, ObjectIdCollection IdList, Datablock Old_Values)
        {
            System.Collections.ArrayList SingleLinkMemberIndexes = new System.Collections.ArrayList();
            int Data = 0;
            int TopIndex = MemberPersistenceMappers.Count() - 1;
            int Index = Data;
            while (Index <= TopIndex)
            {
                if (MemberPersistenceMappers[Index] is TBoldEmbeddedSingleLinkDefaultMapper)
                    SingleLinkMemberIndexes.Add(MemberPersistenceMappers[Index].MemberIndex);
                ++Index;
            }
            if (SingleLinkMemberIndexes.Count > 0)
            {
                int[] MemberIdList = new int[SingleLinkMemberIndexes.Count];
                SingleLinkMemberIndexes.CopyTo(MemberIdList);
                PMFetchExactIDList(Databases, IdList, Old_Values, MemberIdList, 0, null);
            }
        } // procedure FetchPreviousSingleLinkValues

        /// <summary>
        /// Creates one member mapper per persistent structural feature, in feature order, and fills
        /// the feature-index-to-mapper table. Non-persistent features get -1. A missing mapping
        /// definition for a persistent attribute or embedded single link is an error only for
        /// concrete classes; abstract classes get a mapper built from a null definition.
        /// </summary>
        private void FillInMembers(IClass UmlClass, ClassDefinition classDef, IDatabase Database)
        {
            TBoldMemberPersistenceMapper MemberMapper;
            AttributeDefinition AttrDef;
            SingleLinkDefinition LinkDef;
            ISingleColumnAttributemapping SingleColumnMapping;
            PersistenceMapperDictionary MapperDictionary;
            string MapperName;
            bool HasLinkClass;
            int FeatureCount = ((System.Collections.ICollection)UmlClass.EcoClass.AllStructuralFeatures).Count;
            Array.Resize(ref fMemberMapperIndexByMemberIndex, FeatureCount);
            if (Database != null)
                MapperDictionary = Database.Config.PersistenceMappers.GetMapperDictionary();
            else
                MapperDictionary = null;
            int Data = 0;
            int TopIndex = FeatureCount - 1;
            int Index = Data;
            while (Index <= TopIndex)
            {
                IStructuralFeature Feature = UmlClass.EcoClass.AllStructuralFeatures[Index];
                MemberMapper = null;
                if (Feature is IAttribute)
                {
                    IAttribute Attr = (IAttribute)Feature;
                    if (Attr.EcoAttribute.Persistent)
                    {
                        AttrDef = (AttributeDefinition)classDef.AllFeatures[Attr.Name];
                        if ((AttrDef == null) && !IsAbstract)
                            throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sInvalidMapping_NoMappingForAttribute, new object[] { ExpressionName, Attr.Name }));
                        if (AttrDef != null)
                            MapperName = AttrDef.AttributeMapper;
                        else
                            MapperName = "";
                        // A blank mapper name or "<Default>" (compared without regard to case)
                        // falls back to the attribute's type name. A single-column mapping is
                        // preferred; otherwise the generic attribute mapper looked up by the same
                        // name is used.
                        if (string.IsNullOrEmpty(MapperName) || BoldUtils.AnsiSameText(MapperName, "<Default>"))
                            MapperName = Attr.Type_.ObjectType.ToString();
                        SingleColumnMapping = SystemPersistenceMapper.SingleColumnAttributeMapperForName(MapperName, false, MapperDictionary);
                        if (SingleColumnMapping != null)
                            MemberMapper = new TBoldGenericSingleColumnAttributeMapper(AttrDef, UmlClass, this, Index, SingleColumnMapping, Attr);
                        else
                            MemberMapper = new TBoldGenericAttributeMapper(AttrDef, UmlClass, this, Index, SystemPersistenceMapper.AttributeMapperForName(MapperName, MapperDictionary), Attr);
                    }
                }
                else if (Feature is IAssociationEnd)
                {
                    IAssociationEnd AssocEnd = (IAssociationEnd)Feature;
                    // An inner link is mapped even when it is not itself persistent, provided the
                    // main association end it belongs to is persistent.
                    if (AssocEnd.EcoAssociationEnd.Persistent || ((AssocEnd.AssociationEndKind == AssociationEndKind.InnerLink) && AssocEnd.EcoAssociationEnd.MainAssociationEnd.EcoAssociationEnd.Persistent))
                    {
                        switch (AssocEnd.AssociationEndKind)
                        {
                            // For a normal end: a multi-valued end becomes an indirect multi-link
                            // when there is an association class, otherwise a direct one. A single
                            // end stored in the object becomes an embedded link, and marks the
                            // class as having embedded single links. Other single ends become
                            // indirect or direct by the same association-class test.
                            case AssociationEndKind.Normal:
                                HasLinkClass = AssocEnd.EcoAssociationEnd.AssociationClass != null;
                                if (!AssocEnd.Multiplicity.IsSingle)
                                {
                                    if (HasLinkClass)
                                        MemberMapper = new TBoldIndirectMultiLinkDefaultMapper(UmlClass, this, Index, AssocEnd);
                                    else
                                        MemberMapper = new TBoldDirectMultiLinkDefaultMapper(UmlClass, this, Index, AssocEnd);
                                }
                                else if (AssocEnd.EcoAssociationEnd.IsStoredInObject)
                                {
                                    LinkDef = (SingleLinkDefinition)classDef.AllFeatures[AssocEnd.Name];
                                    if ((LinkDef == null) && !IsAbstract)
                                        throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sInvalidMapping_NoMappingForSingleLink, new object[] { ExpressionName, AssocEnd.Name }));
                                    MemberMapper = new TBoldEmbeddedSingleLinkDefaultMapper(LinkDef, UmlClass, this, Index, AssocEnd);
                                    fHasEmbeddedSingleLinks = true;
                                }
                                else if (HasLinkClass)
                                    MemberMapper = new TBoldIndirectSingleLinkDefaultMapper(UmlClass, this, Index, AssocEnd);
                                else
                                    MemberMapper = new TBoldDirectSingleLinkDefaultMapper(UmlClass, this, Index, AssocEnd);
                                break;
                            case AssociationEndKind.ToLinkObject:
                                if (AssocEnd.Multiplicity.IsSingle)
                                    MemberMapper = new TBoldDirectSingleLinkDefaultMapper(UmlClass, this, Index, AssocEnd);
                                else
                                    MemberMapper = new TBoldDirectMultiLinkDefaultMapper(UmlClass, this, Index, AssocEnd);
                                break;
                            // Inner links always need a mapping definition. The first one met
                            // records its position as role 1 and any later one as role 2. Count()
                            // is read before the Add below, so it equals the new mapper's
                            // position.
                            case AssociationEndKind.InnerLink:
                                LinkDef = (SingleLinkDefinition)classDef.AllFeatures[AssocEnd.Name];
                                if (LinkDef != null)
                                {
                                    MemberMapper = new TBoldEmbeddedSingleLinkDefaultMapper(LinkDef, UmlClass, this, Index, AssocEnd);
                                    fHasEmbeddedSingleLinks = true;
                                }
                                else
                                    throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sInvalidMapping_NoMappingForLinkObjectLink, new object[] { ExpressionName, AssocEnd.Name }));
                                if (fLinkRoleMapperIndex1 == -1)
                                    fLinkRoleMapperIndex1 = MemberPersistenceMappers.Count();
                                else
                                    fLinkRoleMapperIndex2 = MemberPersistenceMappers.Count();
                                break;
                        }
                    }
                }
                if (MemberMapper != null)
                {
                    fMemberMapperIndexByMemberIndex[Index] = MemberPersistenceMappers.Count();
                    MemberPersistenceMappers.Add(MemberMapper);
                }
                else
                    fMemberMapperIndexByMemberIndex[Index] = -1;
                ++Index;
            }
        } // procedure FillInMembers

        /// <summary>
        /// Writes a new version of each object: first fills in from the database every stored
        /// member not assigned in the object's contents, one id at a time, so the new row is
        /// complete. Then it closes the current rows and inserts new ones. The stop-time update
        /// must run before PMCreate, because the new rows carry stop time Int32.MaxValue and would
        /// otherwise be closed too.
        /// </summary>
        private void PMTemporalUpdate(TDatabaseCollection Databases, ObjectIdCollection IdList, Datablock ValueSpace, IdTranslationList TranslationList)
        {
            // Temporal updates are refused when the system mapper has any secondary key links.
            if (SystemPersistenceMapper.HasSecondaryKeyLinks)
                throw new InvalidMappingException(BoldPMConsts.sInvalidMapping_TemporalDbWithSecondaryKeyIndices);
            int[] MissingMemberIds = null;
            foreach (object objTmp in IdList)
            {
                ObjectId Id = objTmp as ObjectId;
                ObjectContents Contents = ValueSpace.GetObjectContents(Id);
                TBoldMemberPersistenceMapperList MissingMembers = new TBoldMemberPersistenceMapperList();
                int Data = 0;
                int TopIndex = MemberPersistenceMappers.Count() - 1;
                int Index = Data;
                while (Index <= TopIndex)
                {
                    TBoldMemberPersistenceMapper MemberMapper = MemberPersistenceMappers[Index];
                    if (MemberMapper.IsStoredInObject && (MemberMapper.MemberIndex >= 0) && !Contents.IsMemberAssigned(MemberMapper.MemberIndex))
                        MissingMembers.Add(MemberMapper);
                    ++Index;
                }
                if (MissingMembers.Count() != 0)
                {
                    Array.Resize(ref MissingMemberIds, MissingMembers.Count());
                    int TopIndex1 = MissingMembers.Count() - 1;
                    int Index1 = 0;
                    while (Index1 <= TopIndex1)
                    {
                        MissingMemberIds[Index1] = MissingMembers[Index1].MemberIndex;
                        ++Index1;
                    }
                    ObjectIdCollection SingleIdList = new ObjectIdCollection();
                    SingleIdList.Add(Id);
                    PMFetchExactIDList(Databases.Databases, SingleIdList, ValueSpace, MissingMemberIds, 0, TranslationList);
                }
            }
            PMUpdateStopTime(Databases, IdList);
            PMCreate(Databases, IdList, ValueSpace, TranslationList);
        } // procedure PMTemporalUpdate

        /// <summary>
        /// Closes the current version of each id by setting its stop time column to the current
        /// timestamp minus one, touching only rows whose stop time is still int.MaxValue. Example:
        /// at timestamp 42 the old rows get stop 41, and rows inserted afterwards start at 42.
        /// </summary>
        private void PMUpdateStopTime(TDatabaseCollection Databases, ObjectIdCollection IdList)
        {
            TDatabaseRT DatabaseRT = Databases.GetDatabaseRT(DbName);
            IDatabase aDB = DatabaseRT.Database;
            IExecQuery aQuery = aDB.GetExecQuery();
            try
            {
                string WhereClause = IdMapper.IdListToWhereFragment(IdList, aQuery, StopTimeAlias.IdKey.KeyColumns.CreateStringCollection(AliasMode.SkipAlias));
                aQuery.AssignSqlText(BoldUtils.Format("UPDATE %s SET %s = %d WHERE %s AND (%s = %d)", new object[] { StopTimeAlias.Table.SqlName, BoldPMDefs.TIMESTAMPSTOPCOLUMNNAME, DatabaseRT.CurrentTimeStamp - 1, WhereClause, BoldPMDefs.TIMESTAMPSTOPCOLUMNNAME, int.MaxValue }));
                aQuery.ExecSql();
            }
            finally
            {
                aDB.ReleaseExecQuery(aQuery);
            }
        } // procedure PMUpdateStopTime

        /// <summary>
        /// Sets the discriminator's parameter to the value registered for this class id; a class
        /// without a registered value for that discriminator is a mapping error.
        /// </summary>
        private void FillDiscriminatorParameter(DiscriminatorImplementation disc, IExecQuery aQuery)
        {
            IDataParameter para = aQuery.ParamByName(disc.ColumnRef.Column.Name);
            DiscriminatorValue DiscValue = disc.Discriminator.DiscriminatorValuesByClassId(TopSortedIndex);
            if (DiscValue == null)
                throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sInvalidMapping_DiscriminatorHasNoDefinedValueForClass, new object[] { disc.Discriminator.Name, ExpressionName }));
            disc.Discriminator.Mapper.StringToParameter(DiscValue.Value, para);
        } // procedure FillDiscriminatorParameter

        /// <summary>
        /// Builds a comma-separated list of the discriminator values of this class and all its
        /// descendants, depth first, quoting each value when the discriminator is a string type.
        /// Example: own value A, child with value B, whose child has C, and a second child without
        /// a value: "'A', 'B', 'C'". Returns an empty string when no class in the subtree has a
        /// value.
        /// </summary>
        private string GetDiscriminatorValuesForSubtree(DiscriminatorImplementation DiscriminatorImpl)
        {
            DiscriminatorValue DiscValue = DiscriminatorImpl.Discriminator.DiscriminatorValuesByClassId(TopSortedIndex);
            StringBuilder Result = new StringBuilder();
            if (DiscValue != null)
            {
                if (DiscriminatorImpl.Discriminator.IsStringType)
                    Result.Append('\'');
                Result.Append(DiscValue.Value);
                if (DiscriminatorImpl.Discriminator.IsStringType)
                    Result.Append('\'');
            }
            int Data = 0;
            int TopIndex = DirectSubClasses.Count() - 1;
            int Index = Data;
            while (Index <= TopIndex)
            {
                string SubValues = DirectSubClasses[Index].GetDiscriminatorValuesForSubtree(DiscriminatorImpl);
                if (!string.IsNullOrEmpty(SubValues))
                {
                    if (Result.Length > 0)
                        Result.Append(", ");
                    Result.Append(SubValues);
                }
                ++Index;
            }
            return Result.ToString();
        } // function GetDiscriminatorValuesForSubtree

        /// <summary>
        /// Fills this class's keys, discriminators and aliases, checks them, and appends what the
        /// superclass already holds, so the superclass must be processed first. Keys get freshly
        /// created key mappers. Discriminator values are registered under this class id, and final
        /// superclass values are carried down. The main, primary and time aliases are chosen, and
        /// every alias other than the main one must be joinable to it.
        /// </summary>
        internal void BuildMappingStructs(ClassDefinition ClassDef, IDatabase Database)
        {
            fAllAliases = new AliasCollection();
            fAllKeyDefinitions = new KeyDefinitionCollection();
            fAllDiscriminatorDefs = new DiscriminatorDefCollection();
            KeyDefinition KeyDef;
            DiscriminatorDef DiscDef;
            DiscriminatorValue DiscValue;
            AliasDefinition Alias;
            PersistenceMapperDictionary MapperDictionary;
            if (Database != null)
                MapperDictionary = Database.Config.PersistenceMappers.GetMapperDictionary();
            else
                MapperDictionary = null;
            // The definition's ClassId is set to this mapper's class index so later lookups by
            // class id match.
            if (ClassDef != null)
                ClassDef.ClassId = TopSortedIndex;
            if (ClassDef != null)
            {
                foreach (object objTmp in ClassDef.Keys)
                {
                    KeyDef = objTmp as KeyDefinition;
                    KeyDefinitions.Add(KeyDef);
                    if (KeyDef.IsId)
                        fIdKey = KeyDef;
                    // A key mapper type comes from the configuration by name. Failing that, the
                    // built-in default name maps to DefaultEcoIdMapper; otherwise mapping stops
                    // with an error. The type is created with Activator.CreateInstance, so it
                    // needs a public parameterless constructor, and it must implement IKeyMapper.
                    KeyMapperDefinition MapperDef = Database.Config.KeyMappers.FindByName(KeyDef.KeyMapperName);
                    System.Type MapperType = null;
                    if (MapperDef != null)
                        MapperType = MapperDef.Mapper;
                    else if (string.Equals(KeyDef.KeyMapperName, DefaultEcoIdMapper.DefaultKeyMapperName, StringComparison.Ordinal))
                        MapperType = typeof(DefaultEcoIdMapper);
                    if (MapperType == null)
                        throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sNoKeyMapperFound, new object[] { KeyDef.KeyMapperName }));
                    object MapperInstance = Activator.CreateInstance(MapperType);
                    if (!(MapperInstance is IKeyMapper))
                        throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sIdMapperHasInvalidType, new object[] { KeyDef.KeyMapperName, MapperType.ToString() }));
                    KeyDef.SetKeyMapper((IKeyMapper)MapperInstance);
                    // The attribute mappings are rebuilt from the key signature in order, one
                    // single-column mapping per signature entry, before the key mapper is
                    // initialized with them.
                    KeyDef.Attributemappings.Clear();
                    int TopIndex = KeyDef.Signature.Count - 1;
                    int Index = 0;
                    while (Index <= TopIndex)
                    {
                        ISingleColumnAttributemapping Mapping = Database.Config.PersistenceMappers.GetMapperDictionary().FindSingleColumnMappingByName(KeyDef.Signature[Index]);
                        KeyDef.Attributemappings.Add(Mapping);
                        ++Index;
                    }
                    KeyDef.KeyMapper.Initialize(Database.Config, KeyDef.Attributemappings);
                }
            }
            if (SuperClass != null)
            {
                foreach (object objTmp in SuperClass.KeyDefinitions)
                {
                    KeyDef = objTmp as KeyDefinition;
                    KeyDefinitions.Add(KeyDef);
                }
            }
            if (ClassDef != null)
            {
                foreach (object objTmp in ClassDef.Discriminators)
                {
                    DiscDef = objTmp as DiscriminatorDef;
                    DiscDef.Mapper = SystemPersistenceMapper.SingleColumnAttributeMapperForName(DiscDef.Signature, true, MapperDictionary);
                    Discriminators.Add(DiscDef);
                }
            }
            if (SuperClass != null)
            {
                foreach (object objTmp in SuperClass.Discriminators)
                {
                    DiscDef = objTmp as DiscriminatorDef;
                    Discriminators.Add(DiscDef);
                }
            }
            if (ClassDef != null)
            {
                foreach (object objTmp in ClassDef.DiscriminatorValues)
                {
                    DiscValue = objTmp as DiscriminatorValue;
                    DiscDef = DiscValue.Discriminator;
                    DiscDef.SetDiscriminatorValuesByClassId(TopSortedIndex, DiscValue);
                }
            }
            // A superclass value marked final is copied to this class id for each discriminator,
            // so a subclass without its own value inherits it.
            if (SuperClass != null)
            {
                foreach (object objTmp in Discriminators)
                {
                    DiscDef = objTmp as DiscriminatorDef;
                    DiscValue = DiscDef.DiscriminatorValuesByClassId(SuperClass.TopSortedIndex);
                    if ((DiscValue != null) && DiscValue.IsFinal)
                        DiscDef.SetDiscriminatorValuesByClassId(TopSortedIndex, DiscValue);
                }
            }
            // An own id key installs the class definition's id key mapper and marks this class as
            // introducing it. Otherwise the superclass's id key is reused and the mapper is left
            // to be inherited lazily through IdMapper.
            if (fIdKey != null)
            {
                fIdMapper = ClassDef.Id.KeyMapper;
                fIntroducesIdMapper = true;
                fIdMapper.InitializePSDescriptions(SystemPersistenceMapper.Mapping.DefaultDatabase);
            }
            else if (SuperClass != null)
            {
                fIdKey = SuperClass.fIdKey;
            }
            // A concrete class must end up with at least one key and an id key, either its own or
            // inherited.
            if (!IsAbstract && (KeyDefinitions.Count == 0))
                throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sInvalidMapping_NoKeysForConcreteClass, new object[] { ExpressionName }));
            if (!IsAbstract && (fIdKey == null))
                throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sInvalidMapping_NoIdKeyForConcreteClass, new object[] { ExpressionName }));
            fExtentRequiresDiscriminator = true;
            if (ClassDef != null)
            {
                foreach (object objTmp in ClassDef.Aliases)
                {
                    Alias = objTmp as AliasDefinition;
                    Aliases.Add(Alias);
                    fExtentRequiresDiscriminator = fExtentRequiresDiscriminator && Alias.ExtentRequiresDiscriminator;
                    // Alias names are unique across the whole system, checked against the system
                    // mapper's alias list before each alias is registered there.
                    if (SystemPersistenceMapper.Aliases.Contains(Alias))
                        throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sInvalidMapping_DuplicateAliasName, new object[] { Alias.Name }));
                    SystemPersistenceMapper.Aliases.Add(Alias);
                    // The main alias starts as the first alias. It is replaced by an alias flagged
                    // as main, or by an alias with an id key when the current one has none.
                    // Example: aliases X (no id key), Y (id key), Z (flagged main) end with Z.
                    if ((fMainAlias == null) || Alias.IsMainAlias || (!fMainAlias.HasIdKey && Alias.HasIdKey))
                        fMainAlias = Alias;
                    foreach (object objTmp1 in Alias.Keys)
                    {
                        KeyImplementation Key = objTmp1 as KeyImplementation;
                        foreach (object objTmp2 in Key.ConstantColumns)
                        {
                            ConstantColumnDefinition Constant = objTmp2 as ConstantColumnDefinition;
                            // Each constant key column gets its single-column mapper, and the
                            // column's SQL type is taken from that mapper's first column.
                            Constant.Mapper = SystemPersistenceMapper.SingleColumnAttributeMapperForName(Constant.Signature, true, MapperDictionary);
                            Constant.ColumnRef.Column.SqlType = Constant.Mapper.ColumnType(0);
                        }
                        if (Key.AutoInc)
                            Key.Key.MarkAutoInc();
                        if (Key.Key.IsId)
                            Alias.MarkHasIdKey();
                    }
                }
            }
            // A class without own aliases uses its superclass's main alias; superclass aliases are
            // appended only after the own ones, so own aliases take priority in the loops below.
            if ((fMainAlias == null) && (SuperClass != null))
                fMainAlias = SuperClass.fMainAlias;
            if (SuperClass != null)
            {
                foreach (object objTmp in SuperClass.Aliases)
                {
                    Alias = objTmp as AliasDefinition;
                    Aliases.Add(Alias);
                }
            }
            // Over own and inherited aliases, the last alias with a start or stop column becomes
            // the time alias, and the last with an id key becomes the primary alias. A non-main
            // alias joined through a key that is not the id key must join on a single column
            // without discriminator or constant columns, matching the single-column subselect used
            // in deletes and updates.
            foreach (object objTmp in Aliases)
            {
                Alias = objTmp as AliasDefinition;
                if (Versioned)
                {
                    if (Alias.StartTimeColumn != null)
                        fStartTimeAlias = Alias;
                    if (Alias.StopTimeColumn != null)
                        fStopTimeAlias = Alias;
                }
                if (Alias.HasIdKey)
                    fPrimaryAlias = Alias;
                if (!Object.Equals(Alias, MainAlias))
                {
                    TKeyJoinPair JoinKey = TKeyJoinPair.FindJoinKey(TKeyJoinPair.KeyJoinPairFactory.Instance, MainAlias, Alias);
                    if (JoinKey == null)
                        throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sInvalidMapping_UnableToFindJoinToMainAlias, new object[] { Alias.Name, MainAlias.Name, ExpressionName, Alias.Name }));
                    if (!JoinKey.Key2.Key.IsId)
                    {
                        if ((JoinKey.Key2.KeyColumns.Count > 1) || (JoinKey.Key2.DiscriminatorColumns.Count > 0) || (JoinKey.Key2.ConstantColumns.Count > 0))
                            throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sInvalidMapping_UnsupportedComplexityInSecondaryKey, new object[] { ExpressionName, Alias.Name, JoinKey.Key2.Key.Name }));
                    }
                }
            }
        } // procedure BuildMappingStructs

        /// <summary>
        /// Reads object ids from an already prepared query: skips Offset rows, then reads rows
        /// until the end or until MaxAnswers rows are taken. A negative MaxAnswers never counts
        /// down to zero, so it reads all rows. The id key fields are taken from the query's first
        /// columns, so the SELECT must list the key columns first.
        /// </summary>
        internal void GetListUsingQuery(IDatabaseCollection Databases, ObjectIdList ResultList, IQuery aQuery, int TimeStamp, int MaxAnswers, int Offset, DiscriminatorImplementationCollection TypeDiscriminatorImplementations)
        {
            IField[] KeyFields = null;
            TInexactIdList InexactIds = new TInexactIdList();
            aQuery.Open();
            try
            {
                if (Offset > 0)
                    aQuery.MoveBy(Offset);
                int Remaining = MaxAnswers;
                while (!aQuery.Eof && (Remaining != 0))
                {
                    // The class starts as this class and is exact only when it has no subclasses;
                    // each type discriminator column in the row may narrow it to a subclass and
                    // mark it exact.
                    int ClassId = TopSortedIndex;
                    bool IsExact = !HasSubClasses;
                    if (TypeDiscriminatorImplementations != null)
                    {
                        foreach (object objTmp in TypeDiscriminatorImplementations)
                        {
                            DiscriminatorImplementation DiscImpl = objTmp as DiscriminatorImplementation;
                            SystemPersistenceMapper.DetermineClassId(DiscImpl.Discriminator, aQuery.FieldByName(DiscImpl.ColumnRef.Column.Name), ref ClassId, ref IsExact);
                        }
                    }
                    int RowTimeStamp;
                    // A TimeStamp of -1 means each row's own start time is used as the id's
                    // timestamp.
                    if (TimeStamp == -1)
                        RowTimeStamp = aQuery.FieldByName(BoldPMDefs.TIMESTAMPSTARTCOLUMNNAME).AsInt32;
                    else
                        RowTimeStamp = TimeStamp;
                    Array.Resize(ref KeyFields, IdKey.KeyColumnCount);
                    int TopIndex = IdKey.KeyColumnCount - 1;
                    int Index = 0;
                    while (Index <= TopIndex)
                    {
                        KeyFields[Index] = aQuery[Index];
                        ++Index;
                    }
                    ObjectId Id = IdMapper.IdFromFields(KeyFields, IdKey.Attributemappings, ClassId, RowTimeStamp);
                    if (!IsExact)
                        InexactIds.Add(new TInexactId(Id, IdKey, SystemPersistenceMapper));
                    ResultList.Add(Id);
                    aQuery.Next();
                    --Remaining;
                }
            }
            finally
            {
                aQuery.Close();
            }
            // Ids whose class stayed open are resolved by the system mapper, and the resulting
            // translations replace them in the result list.
            if (InexactIds.Count > 0)
            {
                IdTranslationList Translation = new IdTranslationList();
                SystemPersistenceMapper.Exactify(Databases, InexactIds, Translation, TimeStamp);
                ResultList.ApplyTranslationList(Translation);
            }
        } // procedure GetListUsingQuery

        /// <summary>
        /// Resolves ids whose class could not be told from discriminators by probing the tables of
        /// extending subclasses. Each subclass that adds an alias is queried in blocks with its own
        /// aliases, and every id found there is translated to that subclass's class id. Found ids
        /// whose subclass has subclasses are resolved again. Ids left over fall back to this class
        /// only when they are id keys of a concrete class.
        /// </summary>
        internal void ExactifyByExtent(IDatabaseCollection Databases, TInexactIdList IdList, IdTranslationList TranslationList, int TimeStamp)
        {
            ExtendingMapperHolder a;
            TInexactIdList NeedFurtherExactify = new TInexactIdList();
            TInexactIdList Remaining = IdList.Clone();
            a.ExtendingMappers = new TBoldObjectPersistenceMapperList();
            CollectExtendingMappers(ref a, this, this);
            int Data = 0;
            int TopIndex = a.ExtendingMappers.Count() - 1;
            int Index = Data;
            while (Index <= TopIndex)
            {
                // Once every id has been found, the remaining extending mappers are skipped
                // without querying.
                if (!Remaining.IsEmpty)
                {
                    TBoldObjectPersistenceMapper ExtendingMapper = a.ExtendingMappers[Index];
                    ObjectIdCollection WorkList = Remaining.CloneToIdCollection();
                    IDatabase aDB = Databases.GetDatabase(ExtendingMapper.DbName);
                    TSelectQuery SelectQuery = new TSelectQuery(aDB.Config);
                    SelectQuery.AddAliases(ExtendingMapper.Aliases);
                    IQuery aQuery = aDB.GetQuery();
                    try
                    {
                        while (!WorkList.IsEmpty)
                        {
                            ObjectIdCollection IdBlock = WorkList.ExtractIds(aDB.Config.FetchBlockSize);
                            string Sql = SelectQuery.GenerateSql(IdBlock, null, IdMapper, true, fPrimaryAlias, aQuery);
                            aQuery.AssignSqlText(Sql);
                            aQuery.Open();
                            try
                            {
                                while (!aQuery.Eof)
                                {
                                    IField[] Fields = ExtractFields(aQuery, SelectQuery.PrimaryKeyImplementation.KeyColumns);
                                    TInexactId FoundId = new TInexactId(IdMapper.IdFromFields(Fields, IdKey.Attributemappings, ExtendingMapper.TopSortedIndex, TimeStamp), IdKey, SystemPersistenceMapper);
                                    TInexactId RequestedId = IdList.FindId(FoundId);
                                    // Every returned row must match a requested id; an unmatched
                                    // row is treated as an internal error.
                                    if (RequestedId == null)
                                        throw new EBoldInternal("%s.ExactifyByExtent: Database returned object we didn't ask for (ID: %s)", new object[] { GetType().Name, FoundId.InnerId.Key.ToString() }, EcoException.EcoExceptionFlags.None);
                                    TranslationList.AddTranslation(RequestedId.InnerId, FoundId.InnerId);
                                    if (ExtendingMapper.HasSubClasses)
                                        NeedFurtherExactify.Add(RequestedId);
                                    Remaining.Remove(RequestedId);
                                    aQuery.Next();
                                }
                            }
                            finally
                            {
                                aQuery.Close();
                            }
                        }
                    }
                    finally
                    {
                        aDB.ReleaseQuery(aQuery);
                    }
                }
                ++Index;
            }
            if (NeedFurtherExactify.Count != 0)
                SystemPersistenceMapper.Exactify(Databases, NeedFurtherExactify, TranslationList, TimeStamp);
            // Leftovers of an abstract class cannot be given a type. For a concrete class, id-key
            // ids are translated to this class, while ids given by a secondary key cannot be
            // resolved and raise an error.
            if (Remaining.Count != 0)
            {
                if (IsAbstract)
                    throw new InvalidMappingException(string.Format(CultureInfo.CurrentCulture, BoldPMConsts.sInvalidMapping_TypeForAbstractIndeterminable, Remaining.CommaSeparatedIdList(), ExpressionName));
                foreach (object objTmp in Remaining.Values)
                {
                    TInexactId InexactId = objTmp as TInexactId;
                    if (InexactId.KeyDef.IsId)
                        TranslationList.AddTranslation(InexactId.InnerId, InexactId.InnerId.CloneWithClassId(TopSortedIndex));
                    else
                        throw new InvalidMappingException(string.Format(CultureInfo.CurrentCulture, BoldPMConsts.sInvalidMapping_UnableToDetermineTypeForSecondaryKey, InexactId.InnerId.Key.ToString(), ExpressionName));
                }
            }
        } // procedure ExactifyByExtent

        /// <summary>
        /// Resolves the concrete class of inexact ids through discriminator columns. The select
        /// uses every alias whose discriminator can classify into this class or a later class id.
        /// When the ids are secondary key values, it also uses the alias that holds that key
        /// together with an id key, so the real id can be read. The key definition is taken from an
        /// arbitrary element of the list. Ids that are still ambiguous are resolved again, and ids
        /// not found go to extent probing.
        /// </summary>
        internal void Exactify(IDatabaseCollection Databases, TInexactIdList IdList, IdTranslationList TranslationList, int TimeStamp)
        {
            ClassIdHolder a = default(ClassIdHolder);
            IField[] Fields = null;
            IDatabase aDB = Databases.GetDatabase(DbName);
            TSelectQuery SelectQuery = new TSelectQuery(aDB.Config);
            ObjectIdCollection WorkList = IdList.CloneToIdCollection();
            TInexactIdList NotFound = IdList.Clone();
            TInexactIdList StillInexact = new TInexactIdList();
            DiscriminatorDefCollection UsedDiscriminators = new DiscriminatorDefCollection();
            ColumnReferenceCollection SearchColumns = null;
            KeyImplementation SearchKeyImpl = null;
            KeyDefinition SearchKeyDef = IdList.Any().KeyDef;
            IKeyMapper SearchKeyMapper = IdMapper;
            foreach (object objTmp in Aliases)
            {
                AliasDefinition Alias = objTmp as AliasDefinition;
                foreach (object objTmp1 in Alias.Discriminators)
                {
                    DiscriminatorImplementation DiscImpl = objTmp1 as DiscriminatorImplementation;
                    if (!UsedDiscriminators.Contains(DiscImpl.Discriminator) && HasDiscriminatorReachingClass(ref a, DiscImpl.Discriminator, TopSortedIndex))
                    {
                        SelectQuery.AddAlias(Alias);
                        UsedDiscriminators.Add(DiscImpl.Discriminator);
                    }
                }
                if (!SearchKeyDef.IsId)
                {
                    foreach (object objTmp1 in Alias.Keys)
                    {
                        KeyImplementation Key = objTmp1 as KeyImplementation;
                        if ((SearchColumns == null) && Alias.HasIdKey && Object.Equals(Key.Key, SearchKeyDef))
                        {
                            SearchKeyMapper = Key.Key.KeyMapper;
                            SearchKeyImpl = Key;
                            SelectQuery.AddAlias(Alias);
                            SelectQuery.Columns.AddRange(SearchKeyImpl.KeyColumns);
                            SearchColumns = Key.KeyColumns;
                        }
                    }
                }
            }
            IQuery aQuery = aDB.GetQuery();
            try
            {
                while (!WorkList.IsEmpty)
                {
                    ObjectIdCollection IdBlock = WorkList.ExtractIds(aDB.Config.FetchBlockSize);
                    aQuery.ClearParams();
                    string Sql = SelectQuery.GenerateSql(IdBlock, SearchColumns, SearchKeyMapper, true, fPrimaryAlias, aQuery);
                    aQuery.AssignSqlText(Sql);
                    aQuery.Open();
                    try
                    {
                        while (!aQuery.Eof)
                        {
                            a.ClassId = TopSortedIndex;
                            bool IsExact = !HasSubClasses;
                            // The class id is narrowed by each type discriminator in the row,
                            // starting from this class and exact only when it has no subclasses.
                            foreach (object objTmp in SelectQuery.TypeDiscriminatorImplementations)
                            {
                                DiscriminatorImplementation DiscImpl = objTmp as DiscriminatorImplementation;
                                SystemPersistenceMapper.DetermineClassId(DiscImpl.Discriminator, aQuery.FieldByName(DiscImpl.ColumnRef.Column.Name), ref a.ClassId, ref IsExact);
                            }
                            // A row is used when it narrowed the class below this one, when the
                            // class is exact, or when searching by secondary key. An id-key row
                            // that stays at this class while subclasses exist adds nothing, so its
                            // id stays in NotFound for ExactifyByExtent.
                            if ((a.ClassId > TopSortedIndex) || IsExact || !SearchKeyDef.IsId)
                            {
                                Array.Resize(ref Fields, IdKey.KeyColumnCount);
                                int TopIndex = SelectQuery.PrimaryKeyImplementation.KeyColumns.Count - 1;
                                int Index = 0;
                                while (Index <= TopIndex)
                                {
                                    Fields[Index] = aQuery.FieldByName(SelectQuery.PrimaryKeyImplementation.KeyColumns[Index].Column.Name);
                                    ++Index;
                                }
                                TInexactId FoundId = new TInexactId(IdMapper.IdFromFields(Fields, IdKey.Attributemappings, a.ClassId, TimeStamp), IdKey, SystemPersistenceMapper);
                                TInexactId RequestedId;
                                // For a secondary key search, the requested id is recognized by
                                // the secondary key read from the row; for an id search, it is
                                // recognized by the id itself.
                                if (!SearchKeyDef.IsId)
                                {
                                    Array.Resize(ref Fields, SearchKeyImpl.Key.KeyColumnCount);
                                    int TopIndex1 = SearchKeyImpl.KeyColumns.Count - 1;
                                    int Index1 = 0;
                                    while (Index1 <= TopIndex1)
                                    {
                                        Fields[Index1] = aQuery.FieldByName(SearchKeyImpl.KeyColumns[Index1].Column.Name);
                                        ++Index1;
                                    }
                                    TInexactId SearchId = new TInexactId(SearchKeyMapper.IdFromFields(Fields, SearchKeyImpl.Key.Attributemappings, a.ClassId, TimeStamp), SearchKeyImpl.Key, SystemPersistenceMapper);
                                    RequestedId = IdList.FindId(SearchId);
                                }
                                else
                                    RequestedId = IdList.FindId(FoundId);
                                if (RequestedId == null)
                                    throw new EBoldInternal("%s.Exactify: Database returned object we didn't ask for (ID: %s)", new object[] { GetType().Name, FoundId.InnerId.Key.ToString() }, EcoException.EcoExceptionFlags.None);
                                TranslationList.AddTranslation(RequestedId.InnerId, FoundId.InnerId);
                                NotFound.Remove(RequestedId);
                                if (!IsExact)
                                    StillInexact.Add(RequestedId);
                            }
                            aQuery.Next();
                        }
                    }
                    finally
                    {
                        aQuery.Close();
                    }
                }
            }
            finally
            {
                aDB.ReleaseQuery(aQuery);
            }
            if (!StillInexact.IsEmpty)
                SystemPersistenceMapper.Exactify(Databases, StillInexact, TranslationList, TimeStamp);
            if (!NotFound.IsEmpty)
                SystemPersistenceMapper.ExactifyByExtent(Databases, NotFound, TranslationList, TimeStamp);
        } // procedure Exactify

        /// <summary>
        /// Climbs from ObjectMapper up its superclass chain until it reaches a class that this
        /// mapper is or descends from, and returns that class; the two mappers must share an
        /// ancestor.
        /// </summary>
        internal TBoldObjectPersistenceMapper LeastCommonSuperClassMapper(TBoldObjectPersistenceMapper ObjectMapper)
        {
            TBoldObjectPersistenceMapper Result = ObjectMapper;
            while (!BoldIsA(Result))
                Result = Result.SuperClass;
            return Result;
        } // function LeastCommonSuperClassMapper

        /// <summary>
        /// Fetches one block of ids of this exact class, split into fetch-size blocks. FetchMode 2
        /// compares the row with Precondition, recording mismatches and missing rows as deleted in
        /// FailureList. Mode 4 compares and logs optimistic-locking failures. Other modes load
        /// member values into Precondition and mark missing objects deleted and read-only.
        /// Custom-fetch members then fetch themselves, and ids found in loaded values are resolved
        /// afterwards.
        /// </summary>
        internal void PMMultiPurposeRetrieveExactIdList(IDatabaseCollection Databases, ObjectIdCollection ObjectsToFetch, Datablock Precondition, int[] MemberIdList, int FetchMode, IdTranslationList TranslationList, Datablock FailureList, int TimeStamp)
        {
            IField[] KeyFields = null;
            MemberIdList = (int[])MemberIdList?.Clone();
            if (!ObjectsToFetch.IsEmpty)
            {
                int MemberIdCount = (MemberIdList != null) ? MemberIdList.Length : 0;
                IDatabase aDB = Databases.GetDatabase(DbName);
                TInexactIdList RequiresExactification = new TInexactIdList();
                TBoldMemberPersistenceMapperList DefaultFetchMembers = new TBoldMemberPersistenceMapperList();
                TBoldMemberPersistenceMapperList CustomFetchMembers = new TBoldMemberPersistenceMapperList();
                IQuery aQuery = aDB.GetQuery();
                ObjectIdCollection MissingIds = ObjectsToFetch.Clone();
                ObjectIdCollection WorkList = ObjectsToFetch.Clone();
                try
                {
                    BuildMemberFetchLists(MemberIdList, DefaultFetchMembers, CustomFetchMembers, FetchMode);
                    // The table query runs when there are default-fetch members or when no member
                    // ids were named; in the latter case it still establishes which objects exist.
                    if ((DefaultFetchMembers.Count() > 0) || (MemberIdCount == 0))
                    {
                        TSelectQuery SelectQuery = new TSelectQuery(aDB.Config);
                        // In mode 2 with no member ids, no member columns are selected, so the
                        // query only checks that the rows exist.
                        if ((FetchMode != 2) || (MemberIdCount > 0))
                        {
                            int TopIndex = DefaultFetchMembers.Count() - 1;
                            int Index = 0;
                            while (Index <= TopIndex)
                            {
                                int TopColIndex = DefaultFetchMembers[Index].ColumnReferences.Count - 1;
                                int ColIndex = 0;
                                while (ColIndex <= TopColIndex)
                                {
                                    SelectQuery.Columns.Add(DefaultFetchMembers[Index].ColumnReferences[ColIndex]);
                                    ++ColIndex;
                                }
                                ++Index;
                            }
                        }
                        if (Versioned)
                            SelectQuery.SetTimeStampCondition(TimeStamp, StartTimeAlias, StopTimeAlias);
                        while (!WorkList.IsEmpty)
                        {
                            ObjectIdCollection IdBlock = WorkList.ExtractIds(aDB.Config.FetchBlockSize);
                            aQuery.ClearParams();
                            string Sql = SelectQuery.GenerateSql(IdBlock, null, IdMapper, true, fPrimaryAlias, aQuery);
                            int FetchCount = 0;
                            aQuery.AssignSqlText(Sql);
                            aQuery.Open();
                            try
                            {
                                while (!aQuery.Eof)
                                {
                                    ++FetchCount;
                                    Array.Resize(ref KeyFields, IdKey.KeyColumnCount);
                                    int TopIndex = IdKey.KeyColumnCount - 1;
                                    int Index = 0;
                                    while (Index <= TopIndex)
                                    {
                                        KeyFields[Index] = aQuery[Index];
                                        ++Index;
                                    }
                                    // The fetched id is built with this class id and the block's
                                    // timestamp, then matched against the block to obtain the
                                    // caller's own id instance.
                                    ObjectId FetchedId = IdMapper.IdFromFields(KeyFields, IdKey.Attributemappings, TopSortedIndex, TimeStamp);
                                    ObjectId RequestedId = IdBlock.IdById(FetchedId);
                                    if (RequestedId == null)
                                        throw new EBoldInternal("%s.PMMultiPurposeRetrieveExactIdList: Database returned object we didn't ask for (ID: %s)", new object[] { GetType().Name, FetchedId.Key.ToString() }, EcoException.EcoExceptionFlags.None);
                                    MissingIds.Remove(RequestedId);
                                    if (FetchMode == 2)
                                    {
                                        if ((MemberIdCount > 0) && !CompareFieldsToMembers(RequestedId, Precondition, aQuery, DefaultFetchMembers, TranslationList))
                                            FailureList.GetEnsuredObjectContents(RequestedId);
                                    }
                                    else if (FetchMode == 4)
                                    {
                                        if (!CompareFieldsToMembers(RequestedId, Precondition, aQuery, DefaultFetchMembers, TranslationList))
                                        {
                                            FailureList.GetEnsuredObjectContents(RequestedId);
                                            BoldPMappers.BoldPMLog(BoldPMConsts.sOptimisticLockingFailedOnTimeStamp);
                                            BoldPMappers.BoldPMLogFmt(BoldPMConsts.sFailureIDs, new object[] { ExpressionName, RequestedId.Key.ToString() });
                                        }
                                    }
                                    else
                                    {
                                        ValuesFromFieldsByMemberList(Precondition.GetEnsuredObjectContents(RequestedId), RequiresExactification, aQuery, DefaultFetchMembers);
                                        // A versioned object read at a timestamp other than
                                        // int.MaxValue is a historic version and is marked
                                        // read-only.
                                        if (Versioned && (TimeStamp != int.MaxValue))
                                            Precondition.GetEnsuredObjectContents(RequestedId).IsReadOnly = true;
                                    }
                                    aQuery.Next();
                                }
                            }
                            finally
                            {
                                aQuery.Close();
                            }
                            BoldPMappers.BoldPMLogFmt(BoldPMConsts.sPMLogFetch, new object[] { FetchCount, ExpressionName });
                        }
                        if (MissingIds.Count > 0)
                        {
                            if (FetchMode == 2)
                                BoldPMappers.BoldPMLogFmt(BoldPMConsts.sOptimisticLockingFailedOnMissing, new object[] { ExpressionName });
                            else
                                BoldPMappers.BoldPMLogFmt(BoldPMConsts.sPMLogFetchMissing, new object[] { MissingIds.Count, ExpressionName });
                            foreach (object objTmp in MissingIds)
                            {
                                ObjectId MissingId = objTmp as ObjectId;
                                BoldPMappers.BoldPMLogFmt(BoldPMConsts.sShortFailingIDs, new object[] { MissingId.Key.ToString() });
                                ObjectContents Contents;
                                if (FetchMode == 2)
                                {
                                    Contents = FailureList.GetEnsuredObjectContents(MissingId);
                                    Contents.ExistenceState = ExistenceState.Deleted;
                                }
                                else
                                {
                                    Contents = Precondition.GetEnsuredObjectContents(MissingId);
                                    Contents.ExistenceState = ExistenceState.Deleted;
                                    Contents.IsReadOnly = true;
                                }
                            }
                        }
                    }
                    int TopCustomIndex = CustomFetchMembers.Count() - 1;
                    int CustomIndex = 0;
                    while (CustomIndex <= TopCustomIndex)
                    {
                        CustomFetchMembers[CustomIndex].PMFetch(Databases, ObjectsToFetch, Precondition, FetchMode, TranslationList, FailureList);
                        ++CustomIndex;
                    }
                    if (RequiresExactification.Count != 0)
                    {
                        IdTranslationList Translation = new IdTranslationList();
                        // Exactification uses the timestamp of an arbitrary id in the list, and
                        // the translations are applied to Precondition so loaded references point
                        // at resolved ids.
                        SystemPersistenceMapper.Exactify(Databases, RequiresExactification, Translation, ObjectsToFetch.Any.Timestamp);
                        Precondition.ApplyTranslationList(Translation);
                    }
                }
                finally
                {
                    aDB.ReleaseQuery(aQuery);
                }
            }
        } // procedure PMMultiPurposeRetrieveExactIdList

        /// <summary>
        /// Repeatedly splits off the ids of one class with the system mapper and runs the exact
        /// fetch on that class's mapper until no ids remain.
        /// </summary>
        internal void PMMultiPurposeRetrievePolymorphIdList(IDatabaseCollection Databases, ObjectIdCollection ObjectsToFetch, Datablock Precondition, int[] MemberIdList, int FetchMode, IdTranslationList TranslationList, Datablock FailureList, int TimeStamp)
        {
            MemberIdList = (int[])MemberIdList?.Clone();
            ObjectIdCollection IdListForSameClass, WorkList;
            while (!ObjectsToFetch.IsEmpty)
            {
                IdListForSameClass = new ObjectIdCollection();
                WorkList = new ObjectIdCollection();
                TBoldObjectPersistenceMapper ObjMapper = SystemPersistenceMapper.SplitOnClassId(ObjectsToFetch, IdListForSameClass, WorkList);
                ObjMapper.PMMultiPurposeRetrieveExactIdList(Databases, IdListForSameClass, Precondition, MemberIdList, FetchMode, TranslationList, FailureList, TimeStamp);
                ObjectsToFetch = WorkList;
            }
        } // procedure PMMultiPurposeRetrievePolymorphIdList

        /// <summary>
        /// Assigns to Query a select of start times from the start time alias for the ids,
        /// restricted to StartTime through EndTime inclusive. Example: 10 and 20 give the
        /// conditions "&gt;= 10" and "&lt;= 20" on the start column.
        /// </summary>
        internal void GetChangePointsQuery(IQuery Query, ObjectIdCollection IdList, int StartTime, int EndTime, TBoldSQLNameSpace NameSpace)
        {
            TBoldSQLQuery SQLQuery = new TBoldSQLQuery(TBoldSQLQueryMode.qmSelect, NameSpace.Database.Config, NameSpace);
            SQLQuery.IgnoreHistoricObjects = false;
            TSelectQuery SelectQuery = new TSelectQuery(NameSpace.Database.Config);
            SelectQuery.AddAlias(StartTimeAlias);
            SelectQuery.WhereClause.Add(BoldUtils.Format("%s >= %d", new object[] { BoldPMDefs.TIMESTAMPSTARTCOLUMNNAME, StartTime }));
            SelectQuery.WhereClause.Add(BoldUtils.Format("%s <= %d", new object[] { BoldPMDefs.TIMESTAMPSTARTCOLUMNNAME, EndTime }));
            SelectQuery.Columns.Add(StartTimeAlias.StartTimeColumn);
            Query.AssignSqlText(SelectQuery.GenerateSql(IdList, null, IdMapper, true, MainAlias, Query));
        } // procedure GetChangePointsQuery

        /// <summary>
        /// Adds to IdList the ids of objects of this class and its subclasses that match the
        /// condition. Classes with abstract members or without aliases hand the call to each direct
        /// subclass with the same MaxResults and Offset. Otherwise, only a null or all-instances
        /// condition is supported, and any other condition type raises ArgumentException.
        /// </summary>
        internal void PMFetchWithCondition(IDatabaseCollection Databases, ObjectIdList IdList, AbstractCondition BoldCondition, int MaxResults, int Offset)
        {
            if (HasAbstractMembers || (Aliases.Count == 0))
            {
                int Data = 0;
                int TopIndex = DirectSubClasses.Count() - 1;
                int Index = Data;
                while (Index <= TopIndex)
                {
                    DirectSubClasses[Index].PMFetchWithCondition(Databases, IdList, BoldCondition, MaxResults, Offset);
                    ++Index;
                }
            }
            else if ((BoldCondition == null) || (BoldCondition is AllInstancesCondition))
            {
                IDatabase aDB = Databases.GetDatabase(DbName);
                IQuery aQuery = aDB.GetQuery();
                TSelectQuery SelectQuery = new TSelectQuery(aDB.Config);
                try
                {
                    SelectQuery.AddAliases(Aliases);
                    int TimeStamp;
                    // The condition's Version becomes the timestamp; with no condition,
                    // int.MaxValue is used.
                    if (BoldCondition != null)
                        TimeStamp = BoldCondition.Version;
                    else
                        TimeStamp = int.MaxValue;
                    if (Versioned)
                        SelectQuery.SetTimeStampCondition(TimeStamp, StartTimeAlias, StopTimeAlias);
                    // When the extent needs a discriminator, each type discriminator column is
                    // limited to the values of this class's subtree, for example "A.KIND IN ('A',
                    // 'B')", so rows of unrelated classes sharing the table are excluded.
                    if (fExtentRequiresDiscriminator)
                    {
                        SelectQuery.CollectDiscriminators();
                        foreach (object objTmp in SelectQuery.TypeDiscriminatorImplementations)
                        {
                            DiscriminatorImplementation DiscImpl = objTmp as DiscriminatorImplementation;
                            string DiscValues = GetDiscriminatorValuesForSubtree(DiscImpl);
                            SelectQuery.WhereClause.Add(BoldUtils.Format("%s.%s IN (%s)", new object[] { DiscImpl.Alias.Name, DiscImpl.ColumnRef.Column.SqlName, DiscValues }));
                        }
                    }
                    aQuery.AssignSqlText(SelectQuery.GenerateSql(null, null, IdMapper, true, null, aQuery));
                    GetListUsingQuery(Databases, IdList, aQuery, TimeStamp, MaxResults, Offset, SelectQuery.TypeDiscriminatorImplementations);
                    BoldPMappers.BoldPMLogFmt(BoldPMConsts.sPMLogFetchIDs, new object[] { IdList.Count, ExpressionName });
                }
                finally
                {
                    aDB.ReleaseQuery(aQuery);
                }
            }
            else
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, BoldPMConsts.sUnknownConditionType, BoldCondition.GetType().Name));
            }
        } // procedure PMFetchWithCondition

        /// <summary>
        /// Forwards the change point request to the member mapper of each member id in the
        /// condition; a null member id list does nothing.
        /// </summary>
        protected internal void GetChangePoints(IDatabaseCollection Databases, ObjectIdCollection SourceList, ObjectIdList ResultList, ChangePointCondition Condition, TBoldSQLNameSpace NameSpace)
        {
            if (Condition.MemberIds != null)
            {
                int Data = 0;
                int TopIndex = ((Condition.MemberIds != null) ? Condition.MemberIds.Length : 0) - 1;
                int Index = Data;
                while (Index <= TopIndex)
                {
                    MemberPersistenceMappers[this[Condition.MemberIds[Index]]].GetChangePoints(Databases, SourceList, ResultList, Condition, NameSpace);
                    ++Index;
                }
            }
        } // procedure GetChangePoints

        /// <summary>
        /// True when ObjectPMapper is this mapper or one of its ancestors, found by recursing up
        /// the superclass chain.
        /// </summary>
        public bool BoldIsA(TBoldObjectPersistenceMapper ObjectPMapper)
        {
            bool Result;
            if (Object.Equals(this, ObjectPMapper))
            {
                Result = true;
            }
            else if (fSuperClass == null)
            {
                Result = false;
            }
            else
            {
                Result = fSuperClass.BoldIsA(ObjectPMapper);
            }

            return Result;
        } // function BoldIsA

        /// <summary>
        /// Returns the nearest class that both mappers are or descend from. Example with Root over
        /// A and B, and A over A1: A1 with A gives A, A with A1 gives A, and A1 with B climbs from
        /// B until reaching Root.
        /// </summary>
        public TBoldObjectPersistenceMapper LeastCommonSuperMapper(TBoldObjectPersistenceMapper ObjectPMapper)
        {
            TBoldObjectPersistenceMapper Result;
            if (BoldIsA(ObjectPMapper))
            {
                Result = ObjectPMapper;
            }
            else if (ObjectPMapper.BoldIsA(this))
            {
                Result = this;
            }
            else
            {
                Result = SuperClass.LeastCommonSuperClassMapper(ObjectPMapper);
            }

            return Result;
        } // function LeastCommonSuperMapper

        /// <summary>
        /// Splits members into default and custom fetch lists through AddIfFetchable. With explicit
        /// member ids, only those members are considered, looked up through the feature index
        /// table; without ids, every member mapper is considered, and delayed-fetch members are
        /// then dropped.
        /// </summary>
        public void BuildMemberFetchLists(int[] MemberIdList, TBoldMemberPersistenceMapperList DefaultFetchMemberList, TBoldMemberPersistenceMapperList CustomFetchMemberList, int FetchMode)
        {
            FetchMemberContext a;

            a.CustomFetchMemberList = CustomFetchMemberList;
            a.DefaultFetchMemberList = DefaultFetchMemberList;
            // The member id array is cloned, so the caller's array is not shared with the lists
            // built here.
            MemberIdList = (int[])MemberIdList?.Clone();
            a.MemberIdList = MemberIdList;
            int Index;
            if (((a.MemberIdList != null) ? a.MemberIdList.Length : 0) > 0)
            {
                int Data = 0;
                int TopIndex = ((a.MemberIdList != null) ? a.MemberIdList.Length : 0) - 1;
                Index = Data;
                while (Index <= TopIndex)
                {
                    AddIfFetchable(ref a, MemberPersistenceMappers[this[a.MemberIdList[Index]]]);
                    ++Index;
                }
            }
            else
            {
                int Data = 0;
                int TopIndex = MemberPersistenceMappers.Count() - 1;
                Index = Data;
                while (Index <= TopIndex)
                {
                    AddIfFetchable(ref a, MemberPersistenceMappers[Index]);
                    ++Index;
                }
            }
        } // procedure BuildMemberFetchLists

        /// <summary>
        /// Returns the member indexes registered for the key; Hashtable gives null for a key that
        /// was never registered.
        /// </summary>
        public System.Collections.ArrayList MemberIndexListForKeyDefinition(KeyDefinition KeyDef)
        {
            System.Collections.ArrayList Result = (System.Collections.ArrayList)fMemberIndexListForKeyDefinition[KeyDef];
            return Result;
        } // function MemberIndexListForKeyDefinition

        /// <summary>
        /// Creates database storage. The class that introduces the id mapper lets it initialize the
        /// database and, for an auto-increment mapper, passes the table and first column of each
        /// auto-increment key of its aliases. Then each non-null member mapper creates its own
        /// storage.
        /// </summary>
        public void CreatePersistentStorage(IDatabase Database)
        {
            KeyImplementation Key;
            int Index, TopIndex;
            if (IntroducesIdMapper)
            {
                IdMapper.InitializeDatabase(Database);
                if (IdMapper is IAutoIncIdMapper)
                {
                    AliasDefinition Alias;
                    foreach (object objTmp in Aliases)
                    {
                        Alias = objTmp as AliasDefinition;
                        foreach (object objTmp1 in Alias.Keys)
                        {
                            Key = objTmp1 as KeyImplementation;
                            if (Key.AutoInc)
                            {
                                string s1 = Key.Alias.Table.SqlName;
                                string s2 = Key.KeyColumns[0].Column.SqlName;
                                ((IAutoIncIdMapper)IdMapper).InitializeAutoIncField(s1, s2, Database);
                            }
                        }
                    }
                }

            }
            int Data = 0;
            TopIndex = MemberPersistenceMappers.Count() - 1;
            Index = Data;
            while (Index <= TopIndex)
            {
                if (MemberPersistenceMappers[Index] != null)
                {
                    MemberPersistenceMappers[Index].CreatePersistentStorage(Database);
                }
                ++Index;
            }
        } // procedure CreatePersistentStorage

        /// <summary>
        /// Appends script text. The id mapper's script is emitted only when no superclass has an id
        /// mapper, so an inherited mapper is scripted once, at the top of the hierarchy. Each
        /// member mapper then adds its own part.
        /// </summary>
        public virtual void GenerateDatabaseScript(StringCollection Script)
        {
            if (IdMapper != null)
            {
                if ((SuperClass == null) || (SuperClass.IdMapper == null))
                {
                    IdMapper.InitializeDatabaseScript(Script);
                }
            }
            int Data = 0;
            int TopIndex = MemberPersistenceMappers.Count() - 1;
            int Index = Data;
            while (Index <= TopIndex)
            {
                if (MemberPersistenceMappers[Index] != null)
                {
                    MemberPersistenceMappers[Index].GenerateDatabaseScript(Script);
                }
                ++Index;
            }
        } // procedure GenerateDatabaseScript

        /// <summary>
        /// Inserts new objects. Aliases whose id key is auto-increment are inserted first, so the
        /// database-assigned ids enter the translation list before the other aliases translate ids.
        /// Example: aliases Sub (no id key) and Main (auto-increment id) are inserted as Main then
        /// Sub. Members that write their own storage create afterwards, using the same translation
        /// list.
        /// </summary>
        public void PMCreate(TDatabaseCollection Databases, ObjectIdCollection IdList, Datablock ValueSpace, IdTranslationList TranslationList)
        {
            IdTranslationContext a;

            a.TranslationList = TranslationList;
            a.ValueSpace = ValueSpace;
            a.IdList = IdList;
            a.Databases = Databases;
            AliasDefinition Alias;
            TBoldMemberPersistenceMapper MemberMapper;
            int Index;
            IExecQuery aQuery;
            TDatabaseRT DatabaseRT = a.Databases.GetDatabaseRT(DbName);
            aQuery = DatabaseRT.Database.GetExecQuery();
            try
            {
                if (IdKey.IsAutoInc)
                {
                    foreach (object objTmp in Aliases)
                    {
                        Alias = objTmp as AliasDefinition;
                        if (Alias.HasIdKey && Alias.IdKey.AutoInc)
                        {
                            InsertAliasRows(ref a, this, Alias, aQuery, DatabaseRT);
                        }
                    }
                }
                foreach (object objTmp in Aliases)
                {
                    Alias = objTmp as AliasDefinition;
                    if ((!(Alias.HasIdKey)) || (!(Alias.IdKey.AutoInc)))
                    {
                        InsertAliasRows(ref a, this, Alias, aQuery, DatabaseRT);
                    }
                }
            }
            finally
            {
                DatabaseRT.Database.ReleaseExecQuery(aQuery);
            }

            int TopIndex = MemberPersistenceMappers.Count() - 1;
            int Data = 0;
            Index = Data;
            while (Index <= TopIndex)
            {
                MemberMapper = MemberPersistenceMappers[Index];
                if ((MemberPersistenceMappers[Index] != null) && MemberMapper.IsStoredInObject && MemberMapper.CustomCreateUpDate)
                {
                    MemberMapper.PMCreate(DatabaseRT.Database, a.IdList, a.ValueSpace, a.TranslationList);
                }
                ++Index;
            }
        } // procedure PMCreate

        /// <summary>
        /// Deletes objects. The previous embedded single-link values are fetched first, while the
        /// rows still exist. A versioned class only closes its current rows through the stop time.
        /// Otherwise custom members delete their data, rows are deleted in blocks, and each id is
        /// translated to null.
        /// </summary>
        public void PMDelete(TDatabaseCollection Databases, ObjectIdCollection IdList, Datablock ValueSpace, Datablock Old_Values, IdTranslationList TranslationList)
        {
            if (Old_Values != null)
            {
                FetchPreviousSingleLinkValues(Databases.Databases, IdList, Old_Values);
            }
            AliasDefinition Alias;
            ObjectIdCollection TmpIdList;
            int Index;
            TBoldMemberPersistenceMapper aMember;
            IExecQuery aQuery;
            ObjectIdCollection Workblock;
            ObjectId IdObj;
            TDatabaseRT DatabaseRT = Databases.GetDatabaseRT(DbName);
            IDatabase aDB = DatabaseRT.Database;
            if (Versioned)
            {
                PMUpdateStopTime(Databases, IdList);
            }
            else
            {
                int TopIndex = MemberPersistenceMappers.Count() - 1;
                int Data = 0;
                Index = Data;
                while (Index <= TopIndex)
                {
                    aMember = MemberPersistenceMappers[Index];
                    if ((MemberPersistenceMappers[Index] != null) && aMember.CustomCreateUpDate)
                    {
                        aMember.PMDelete(aDB, IdList, ValueSpace, TranslationList);
                    }
                    ++Index;
                }

                Workblock = (ObjectIdCollection)IdList.Clone();
                aQuery = aDB.GetExecQuery();
                try
                {
                    while (!(Workblock.IsEmpty))
                    {
                        TmpIdList = Workblock.ExtractIds(aDB.Config.FetchBlockSize);
                        // Non-main aliases are deleted before the main alias, because their delete
                        // condition may select join values from the main alias table.
                        foreach (object objTmp in Aliases)
                        {
                            Alias = objTmp as AliasDefinition;
                            if (!Object.Equals(Alias, MainAlias))
                            {
                                DeleteAliasRows(this, Alias, TmpIdList, aQuery);
                            }
                        }
                        DeleteAliasRows(this, MainAlias, TmpIdList, aQuery);
                    }
                    foreach (object objTmp in IdList)
                    {
                        IdObj = objTmp as ObjectId;
                        TranslationList.AddTranslation(IdObj, (ObjectId)null);
                    }
                }
                finally
                {
                    aDB.ReleaseExecQuery(aQuery);
                }
            }
        } // procedure PMDelete

        /// <summary>
        /// Fetches ids of any classes. When there is more than one id and exactly one member is
        /// requested, it finds the least common superclass mapper of all ids. If that mapper maps
        /// the member and its mapper supports polymorphic fetch, the whole list is fetched in one
        /// pass, and the empty work list ends the loop. Otherwise the ids are split by class id.
        /// </summary>
        public virtual void PMFetchPolymorphIdList(IDatabaseCollection Databases, ObjectIdCollection IdList, Datablock ValueSpace, int[] MemberIdList, int FetchMode, IdTranslationList TranslationList)
        {
            MemberIdList = (int[])MemberIdList?.Clone();
            TBoldObjectPersistenceMapper ObjMapper;
            ObjectId Id;
            ObjectIdCollection IdListForSameClass, WorkList;
            while (!(IdList.IsEmpty))
            {
                IdListForSameClass = new ObjectIdCollection();
                WorkList = new ObjectIdCollection();
                ObjMapper = MapperForObjectId(this, IdList.Any);
                if (IdList.Count > 1)
                    if ((MemberIdList != null) && (((MemberIdList != null) ? MemberIdList.Length : 0) == 1))
                    {
                        TBoldMemberPersistenceMapper memberMapper;
                        int memberMapperIndex;
                        foreach (object objTmp in IdList)
                        {
                            Id = objTmp as ObjectId;
                            ObjMapper = ObjMapper.LeastCommonSuperMapper(MapperForObjectId(this, Id));
                        }
                        memberMapperIndex = ObjMapper[MemberIdList[0]];
                        if (memberMapperIndex != -1)
                        {
                            memberMapper = ObjMapper.MemberPersistenceMappers[memberMapperIndex];
                            if (memberMapper.SupportsPolymorphicFetch)
                                IdListForSameClass.Add(IdList);
                        }
                    }
                if (IdListForSameClass.Count == 0)
                    ObjMapper = SystemPersistenceMapper.SplitOnClassId(IdList, IdListForSameClass, WorkList);
                ObjMapper.PMFetchExactIDList(Databases, IdListForSameClass, ValueSpace, MemberIdList, FetchMode, TranslationList);
                IdList = WorkList;
            }
            return;
        } // procedure PMFetchPolymorphIdList

        /// <summary>
        /// Splits the ids into groups sharing a timestamp and runs the multipurpose retrieve on
        /// each group, with no failure list; an empty list returns without querying.
        /// </summary>
        public void PMFetchExactIDList(IDatabaseCollection Databases, ObjectIdCollection IdList, Datablock ValueSpace, int[] MemberIdList, int FetchMode, IdTranslationList TranslationList)
        {
            MemberIdList = (int[])MemberIdList?.Clone();
            if (!(IdList.Count == 0))
            {
                ObjectIdCollection IdListBlock, WorkList;
                int TSBlockTimestamp;
                while (!(IdList.IsEmpty))
                {
                    WorkList = new ObjectIdCollection();
                    IdListBlock = new ObjectIdCollection();
                    TSBlockTimestamp = SystemPersistenceMapper.SplitOnTimeStamp(IdList, IdListBlock, WorkList);
                    PMMultiPurposeRetrieveExactIdList(Databases, IdListBlock, ValueSpace, MemberIdList, FetchMode, TranslationList, null, TSBlockTimestamp);
                    IdList = WorkList;
                }
            }
            return;
        } // procedure PMFetchExactIDList

        /// <summary>
        /// Writes changed objects. A versioned class writes a new version through PMTemporalUpdate.
        /// Otherwise each alias and id gets an UPDATE of only the dirty members stored in that
        /// alias, run inside one batch. Members that write their own storage update afterwards.
        /// </summary>
        public void PMUpdate(TDatabaseCollection Databases, ObjectIdCollection IdList, Datablock ValueSpace, Datablock Old_Values, IdTranslationList TranslationList)
        {
            TDatabaseRT DatabaseRT = Databases.GetDatabaseRT(DbName);
            IDatabase aDB = DatabaseRT.Database;
            if (Versioned)
            {
                PMTemporalUpdate(Databases, IdList, ValueSpace, TranslationList);
            }
            else
            {
                if (Old_Values != null)
                {
                    FetchPreviousSingleLinkValues(Databases.Databases, IdList, Old_Values);
                }
                IExecQuery aQuery;
                TBoldMemberPersistenceMapperList LocalMembers;
                StringCollection CommaList;
                StringCollection TmpStrings1;
                ObjectContents Contents;
                KeyImplementation Key;
                aQuery = aDB.GetExecQuery();
                TmpStrings1 = new StringCollection();
                try
                {
                    aQuery.StartSqlBatch();
                    try
                    {
                        foreach (object objTmp in Aliases)
                        {
                            AliasDefinition Alias = objTmp as AliasDefinition;
                            foreach (object objTmp1 in IdList)
                            {
                                ObjectId Id = objTmp1 as ObjectId;
                                Contents = ValueSpace.GetObjectContents(Id);
                                LocalMembers = new TBoldMemberPersistenceMapperList();
                                int TopIndex2 = MemberPersistenceMappers.Count() - 1;
                                int Data1 = 0;
                                int Index = Data1;
                                while (Index <= TopIndex2)
                                {
                                    TBoldMemberPersistenceMapper MemberMapper = MemberPersistenceMappers[Index];
                                    // A member qualifies when it lives in this alias, is stored in
                                    // the object, is not database-assigned, does not write its own
                                    // storage, and is dirty in the object's contents.
                                    if ((MemberMapper != null) && Object.Equals(MemberMapper.Alias, Alias) && MemberMapper.IsStoredInObject && (!(MemberMapper.IsDbAssigned)) && (!(MemberMapper.CustomCreateUpDate)) && MemberMapper.IsDirty(Contents))
                                    {
                                        // A dirty member whose columns belong to a key raises an
                                        // error, except an embedded single link, which is skipped
                                        // and left out of the update.
                                        if (MemberMapper.fColumnsCoveredByKey)
                                        {
                                            if (!(MemberMapper is TBoldEmbeddedSingleLinkDefaultMapper))
                                            {
                                                throw new System.InvalidOperationException(BoldUtils.Format(BoldPMConsts.sTriedUpdateColumnMappedAsKey, new object[] { ExpressionName, MemberMapper.ExpressionName }));
                                            }
                                        }
                                        else
                                        {
                                            LocalMembers.Add(MemberMapper);
                                        }
                                    }
                                    ++Index;
                                }
                                // Example: dirty member NAME in table T gives "UPDATE T SET NAME =
                                // :Name WHERE <id condition> AND KIND = :Kind". Ids and aliases
                                // without dirty members run no statement.
                                if (LocalMembers.Count() > 0)
                                {
                                    CommaList = new StringCollection();
                                    int TopIndex3 = 0;
                                    int TopIndex1 = LocalMembers.Count() - 1;
                                    int Index2 = TopIndex3;
                                    while (Index2 <= TopIndex1)
                                    {
                                        int TopIndex5 = 0;
                                        int TopIndex4 = LocalMembers[Index2].ColumnReferences.Count - 1;
                                        int Index1 = TopIndex5;
                                        while (Index1 <= TopIndex4)
                                        {
                                            CommaList.Add(BoldUtils.Format("%s = :%s", new object[] { LocalMembers[Index2].ColumnReferences[Index1].Column.SqlName, LocalMembers[Index2].ColumnReferences[Index1].Column.Name }));
                                            ++Index1;
                                        }
                                        ++Index2;
                                    }
                                    aQuery.ClearParams();
                                    TmpStrings1.Clear();
                                    TmpStrings1.Add(BoldUtils.Format("UPDATE %s", new object[] { Alias.Table.SqlName }));
                                    TmpStrings1.Add(BoldUtils.Format("SET %s", new object[] { EcoSupport.SeparateStringCollection(CommaList, ", ", "", "") }));
                                    CommaList = new StringCollection();
                                    // The row is found by the id after translation, so an object
                                    // created in the same save is matched by its database-assigned
                                    // id. An alias without an id key is matched through a
                                    // subselect on the main alias table.
                                    if (Alias.HasIdKey)
                                    {
                                        CommaList.Add(IdMapper.IdToWhereFragment(TranslationList.TranslateToNewId(Id), aQuery, Alias.IdKey.KeyColumns.CreateStringCollection(AliasMode.SkipAlias)));
                                        Key = Alias.IdKey;
                                    }
                                    else
                                    {
                                        TKeyJoinPair JoinKey = TKeyJoinPair.FindJoinKey(TKeyJoinPair.KeyJoinPairFactory.Instance, MainAlias, Alias);
                                        string WhereClause = IdMapper.IdToWhereFragment(TranslationList.TranslateToNewId(Id), aQuery, MainAlias.IdKey.KeyColumns.CreateStringCollection(AliasMode.SkipAlias));
                                        CommaList.Add(BoldUtils.Format("(%s IN (SELECT %s FROM %s WHERE %s))", new object[] { JoinKey.Key2.KeyColumns[0].Column.SqlName, JoinKey.Key1.KeyColumns[0].Column.SqlName, MainAlias.Table.SqlName, WhereClause }));
                                        Key = JoinKey.Key2;
                                    }

                                    foreach (object objTmp2 in Key.ConstantColumns)
                                    {
                                        ConstantColumnDefinition Constant = objTmp2 as ConstantColumnDefinition;
                                        CommaList.Add(BoldUtils.Format("%s = :%s", new object[] { Constant.ColumnRef.Column.SqlName, Constant.ColumnRef.Column.Name }));
                                        Constant.Mapper.StringToParameter(Constant.Value, aQuery.ParamByName(Constant.ColumnRef.Column.Name));
                                    }
                                    foreach (object objTmp2 in Key.DiscriminatorColumns)
                                    {
                                        DiscriminatorImplementation DiscImpl = objTmp2 as DiscriminatorImplementation;
                                        FillDiscriminatorParameter(DiscImpl, aQuery);
                                        CommaList.Add(BoldUtils.Format("%s = :%s", new object[] { DiscImpl.ColumnRef.Column.SqlName, DiscImpl.ColumnRef.Column.Name }));
                                    }
                                    TmpStrings1.Add(BoldUtils.Format("WHERE %s", new object[] { EcoSupport.SeparateStringCollection(CommaList, " AND ", "", "") }));
                                    aQuery.AssignSqlText(BoldUtils.StringCollectionToString(TmpStrings1));
                                    ValuesToParamsByMemberList(Id, ValueSpace, aQuery, LocalMembers, TranslationList, Databases);

                                    aQuery.ExecSql();
                                }
                            }
                        }
                        aQuery.EndSqlBatch();
                    }
                    catch (System.Exception)
                    {
                        aQuery.FailSqlBatch();
                        throw;
                    }
                }
                finally
                {
                    aDB.ReleaseExecQuery(aQuery);
                }
                // Members that write their own storage update after the batch has ended and the
                // query has been released.
                int TopIndex = MemberPersistenceMappers.Count() - 1;
                int Data = 0;
                int MemberIndex = Data;
                while (MemberIndex <= TopIndex)
                {
                    TBoldMemberPersistenceMapper aMember = MemberPersistenceMappers[MemberIndex];
                    if ((MemberPersistenceMappers[MemberIndex] != null) && aMember.IsStoredInObject && aMember.CustomCreateUpDate)
                    {
                        aMember.PMUpdate(aDB, IdList, ValueSpace, TranslationList);
                    }
                    ++MemberIndex;
                }
            }
            return;
        } // procedure PMUpdate

        /// <summary>
        /// Lets each listed member read its value from the current row into the object contents;
        /// members may add referenced ids whose class is still unknown to RequiresExactification.
        /// </summary>
        public void ValuesFromFieldsByMemberList(ObjectContents ObjContents, TInexactIdList RequiresExactification, IDataSet DataSet, TBoldMemberPersistenceMapperList MemberList)
        {
            int Index = 0;
            int TopIndex = MemberList.Count() - 1;
            int Data = Index;
            while (Data <= TopIndex)
            {
                MemberList[Data].ValueFromQuery(ObjContents, RequiresExactification, DataSet);
                ++Data;
            }
        } // procedure ValuesFromFieldsByMemberList

        /// <summary>
        /// Lets each listed member write its value from the object's contents into the query's
        /// parameters, in list order.
        /// </summary>
        public void ValuesToParamsByMemberList(ObjectId Id, Datablock ValueSpace, IExecQuery Query, TBoldMemberPersistenceMapperList memberList, IdTranslationList TranslationList, TDatabaseCollection Databases)
        {
            int Index = 0;
            int TopIndex = memberList.Count() - 1;
            int Data = Index;
            while (Data <= TopIndex)
            {
                memberList[Data].ValueToQuery(ValueSpace.GetObjectContents(Id), ValueSpace, Query, TranslationList, Databases);
                ++Data;
            }
        } // procedure ValuesToParamsByMemberList

        /// <summary>
        /// Returns the query fields looked up by each column's Name, in the collection's order, one
        /// field per column reference.
        /// </summary>
        public IField[] ExtractFields(IQuery Query, ColumnReferenceCollection ColumnReferences)
        {
            IField[] Result = new IField[0];
            Array.Resize(ref Result, ColumnReferences.Count);
            int Data = 0;
            int TopIndex = ColumnReferences.Count - 1;
            int Index1 = Data;
            while (Index1 <= TopIndex)
            {
                Result[Index1] = Query.FieldByName(ColumnReferences[Index1].Column.Name);
                ++Index1;
            }
            return Result;
        } // function ExtractFields

        /// <summary>
        /// Maps a member index to a position in MemberPersistenceMappers. A non-negative index
        /// within the table uses the table entry, which may be -1. A negative index is found by a
        /// linear search on each mapper's MemberIndex. Example: a timestamp member appended at
        /// position 5 gives 5 for -2. Other indexes give -1.
        /// </summary>
        public int GetMemberMapperIndexByMemberIndex([System.Runtime.InteropServices.In] int MemberIndex)
        {
            int Result;
            if ((MemberIndex >= 0) && (MemberIndex < ((fMemberMapperIndexByMemberIndex != null) ? fMemberMapperIndexByMemberIndex.Length : 0)))
            {
                Result = fMemberMapperIndexByMemberIndex[MemberIndex];
            }
            else if (MemberIndex < 0)
            {
                // -2 = timestamp
                Result = -1;
                int Data = 0;
                int TopIndex = MemberPersistenceMappers.Count() - 1;
                int Index1 = Data;
                while (Index1 <= TopIndex)
                {
                    // The search reads MemberIndex on every entry up to the match, so it expects
                    // no null entries before it.
                    if (MemberPersistenceMappers[Index1].MemberIndex == MemberIndex)
                    {
                        Result = Index1;
                        break;
                    }
                    ++Index1;
                }
            }
            else
            {
                Result = -1;
            }
            return Result;
        } // function GetMemberMapperIndexByMemberIndex

        #endregion Methods
    } // class TBoldObjectPersistenceMapper
} // namespace Elrevia.Eco.Internal
