/*
 * Fetches a multi-valued association end whose link is stored not in the owning object's table but
 * in the table of the class at the closest other end. PMFetch checks the requested ids and splits
 * them into blocks. ProcessSQL runs one select per block against the embedding link mapper's table
 * and appends a LinkFetchRow per result row to a shared list. After all blocks, the rows are
 * sorted so that each owning object's rows are adjacent, and ids that could not be fully typed are
 * exactified. ProcessResult then hands each object's closest-end and remote-end id lists to the
 * subclass, which either stores them or compares them.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Globalization;
    using Elrevia.Eco;
    using Elrevia.Eco.DataRepresentation;
    using Elrevia.Eco.Persistence;
    using Elrevia.Eco.Persistence.Connection;
    using Elrevia.Eco.Persistence.ORMapping;
    using Elrevia.Eco.UmlRt;
    using Elrevia.Eco.Internal.Units;
    
    /// <summary>
    /// Base mapper for association ends held by the far side. Subclasses supply how collected id
    /// lists become member values (StuffValuesFromLists) and how they are checked against a current
    /// value (CompareValuesToLists).
    /// </summary>
    public abstract class TBoldNonEmbeddedLinkDefaultMapper : TBoldLinkDefaultMapper
    {
        /// <summary>
        /// Member index on the closest other end's class; ClosestOtherEndMemberMapperIndex turns it
        /// into a position in that class's MemberPersistenceMappers.
        /// </summary>
        internal int fClosestOtherEndMemberIndex;
        internal int fClosestOtherEndObjectMapperIndex;
        /// <summary>
        /// When true, the closest end is a link class and the remote end is reached through that
        /// link object's inner link (see fRemoteInnerLinkMemberIndex).
        /// </summary>
        internal bool fIsIndirect;
        /// <summary>
        /// Member index, on the closest other end's class, of the inner link toward the remote end;
        /// only read when fIsIndirect is set.
        /// </summary>
        internal int fRemoteInnerLinkMemberIndex;
        internal int fRemoteOtherEndObjectMapperIndex;

        public TBoldNonEmbeddedLinkDefaultMapper(IClass umlClass, TBoldObjectPersistenceMapper Owner, 
                int MemberIndex, IAssociationEnd associationEnd)
            : base(umlClass, Owner, MemberIndex, associationEnd)
        {
            // PMFetch is overridden below, so the generic fetch path must not be used for this
            // member.
            fCustomFetch = true;
            // Stays true only if the inherited setting says so and the end is a Normal or
            // ToLinkObject end; any other kind is never treated as stored in the object.
            fIsStoredInObject = IsStoredInObject &&
                ((associationEnd.AssociationEndKind == AssociationEndKind.Normal) ||
                 (associationEnd.AssociationEndKind == AssociationEndKind.ToLinkObject));
        }

        [Browsable(false)]
        public TBoldEmbeddedSingleLinkDefaultMapper RemoteInnerLinkMapper
        {
            get { return GetRemoteInnerLinkMapper(); }
        }

        [Browsable(false)]
        public TBoldObjectPersistenceMapper ClosestOtherEndObjectMapper
        {
            get { return GetClosestOtherEndObjectMapper(); }
        }

        [Browsable(false)]
        public bool IsIndirect
        {
            get { return fIsIndirect; }
        }

        [Browsable(false)]
        public string LinkClassTablename
        {
            get { return GetLinkClassTableName(); }
        }

        [Browsable(false)]
        public TBoldObjectPersistenceMapper LinkClassObjectMapper
        {
            get { return GetLinkClassObjectMapper(); }
        }

        [Browsable(false)]
        public bool Ordered
        {
            get { return GetIsOrdered(); }
        }

        internal int ClosestOtherEndObjectMapperIndex
        {
            get { return fClosestOtherEndObjectMapperIndex; }
        }

        private int ClosestOtherEndMemberMapperIndex
        {
            get { return GetClosestOtherEndMemberMapperIndex(); }
        }

        private int RemoteOtherEndObjectMapperIndex
        {
            get { return fRemoteOtherEndObjectMapperIndex; }
        }

        private int GetClosestOtherEndMemberMapperIndex()
        {
            // The object mapper's indexer maps a member index to its member-mapper index.
            return ClosestOtherEndObjectMapper[fClosestOtherEndMemberIndex];
        }

        private TBoldEmbeddedSingleLinkDefaultMapper GetRemoteInnerLinkMapper()
        {
            // Only an indirect link has a remote inner link; a direct link yields null, so callers
            // must check IsIndirect first, as ProcessSQL does.
            if (IsIndirect)
            {
                TBoldObjectPersistenceMapper closestMapper = this[ClosestOtherEndObjectMapperIndex];
                // The cast assumes the inner link on the link class is an embedded single link;
                // any other mapper type throws InvalidCastException.
                return (TBoldEmbeddedSingleLinkDefaultMapper)closestMapper.MemberPersistenceMappers[closestMapper[fRemoteInnerLinkMemberIndex]];
            }
            return null;
        }

        private TBoldObjectPersistenceMapper GetClosestOtherEndObjectMapper()
        {
            return this[ClosestOtherEndObjectMapperIndex];
        }

        /// <summary>
        /// The remote end is what OtherEndObjectMapper reports; PMFetch uses it to choose the
        /// database and ProcessSQL uses its IdMapper for remote ids.
        /// </summary>
        protected override TBoldObjectPersistenceMapper GetOtherEndObjectMapper()
        {
            return this[RemoteOtherEndObjectMapperIndex];
        }

        /// <summary>
        /// Field-level comparison is always refused; optimistic-lock checks for this member go
        /// through CompareValuesToLists when FetchMode is 2.
        /// </summary>
        protected override bool CompareFields(ObjectContents ObjectContent, IField[] Fields, 
                Datablock ValueSpace, IdTranslationList TranslationList)
        {
            throw new NotSupportedException(string.Format(CultureInfo.CurrentCulture, 
                BoldPMConsts.sCannotCompareNonStoredLink, new object[] { GetType().Name }));
        }

        /// <summary>
        /// Because this is false, PMFetch demands that every id's ClassId equal the owner's
        /// TopSortedIndex exactly.
        /// </summary>
        protected override bool GetSupportsPolymorphicFetch()
        {
            return false;
        }

        /// <summary>
        /// Must return false when the current value differs from the fetched lists; ProcessObject
        /// then logs it and adds the object to the failure list. The lists arrive in the order set
        /// by LinkFetchRowComparer.
        /// </summary>
        protected abstract bool CompareValuesToLists(ObjectId OwningId, AssociationEnd MemberInterface, 
                ObjectIdList ListOfClosestEnd, ObjectIdList ListOfRemoteEnd, IdTranslationList TranslationList);
        /// <summary>
        /// Writes the fetched ids into member MemberIndex of ObjContents. ListOfRemoteEnd is empty
        /// unless the link is indirect.
        /// </summary>
        protected abstract void StuffValuesFromLists(ObjectContents ObjContents, int MemberIndex, 
                ObjectIdList ListOfClosestEnd, ObjectIdList ListOfRemoteEnd);

        /// <summary>
        /// Returns the embedded single link that physically holds this association; the 'as' cast
        /// yields null if that member has another mapper type.
        /// </summary>
        public TBoldEmbeddedSingleLinkDefaultMapper EmbeddingMapper()
        {
            TBoldObjectPersistenceMapper closestMapper = this[ClosestOtherEndObjectMapperIndex];
            TBoldMemberPersistenceMapper memberMapper = closestMapper.MemberPersistenceMappers[ClosestOtherEndMemberMapperIndex];
            return memberMapper as TBoldEmbeddedSingleLinkDefaultMapper;
        }

        public abstract TBoldObjectPersistenceMapper GetLinkClassObjectMapper();

        public string GetLinkClassTableName()
        {
            // Reads the SQL table name of the link class mapper's main alias.
            return LinkClassObjectMapper.MainAlias.Table.SqlName;
        }

        public abstract bool GetIsOrdered();

        /// <summary>
        /// Change detection is delegated to the embedded mapper, since the link columns live in
        /// that class's table.
        /// </summary>
        protected internal override void GetChangePoints(IDatabaseCollection Databases, 
                ObjectIdCollection SourceList, ObjectIdList ResultList, ChangePointCondition Condition, 
                TBoldSQLNameSpace NameSpace)
        {
            ((TBoldEmbeddedSingleLinkDefaultMapper)this[fClosestOtherEndObjectMapperIndex].MemberPersistenceMappers[ClosestOtherEndMemberMapperIndex])
                .GetNonEmbeddedChangePoints(Databases, SourceList, ResultList, Condition, NameSpace);
        }

        /// <summary>
        /// An empty IdList returns without touching the database.
        /// </summary>
        public override void PMFetch(IDatabaseCollection Databases, ObjectIdCollection IdList, 
                Datablock ValueSpace, int FetchMode, IdTranslationList TranslationList, 
                Datablock FailureList)
        {
            if (IdList.Count != 0)
            {
                int topSortedIndex = ObjectPersistenceMapper.TopSortedIndex;
                // Every id must share the timestamp of an arbitrary member; the loop below checks
                // this, so the first mismatch aborts the whole fetch.
                int timeStamp = IdList.Any.Timestamp;
                foreach (ObjectId id in IdList)
                {
                    if (SupportsPolymorphicFetch)
                    {
                        if (!SystemPersistenceMapper.ObjectPersistenceMappers[id.ClassId].BoldIsA(ObjectPersistenceMapper))
                            throw new EBoldInternal(BoldPMConsts.sObjectListNotHomogenous, new object[] { GetType().Name }, 
                                default(EcoException.EcoExceptionFlags));
                    }
                    else if (id.ClassId != topSortedIndex)
                    {
                        throw new EBoldInternal(BoldPMConsts.sObjectListNotHomogenous, new object[] { GetType().Name }, 
                            default(EcoException.EcoExceptionFlags));
                    }
                    if (id.Timestamp != timeStamp)
                        throw new EBoldInternal(BoldPMConsts.sObjectListContainsMultipleTimeStamps, new object[] { GetType().Name }, 
                            default(EcoException.EcoExceptionFlags));
                }

                ArrayList resultList = new ArrayList();
                TInexactIdList requiresExactification = new TInexactIdList();
                // Cloned because ExtractIds consumes ids, and IdList is still needed by
                // ProcessResult.
                ObjectIdCollection remainingIds = IdList.Clone();
                IDatabase database = Databases.GetDatabase(OtherEndObjectMapper.DbName);
                IQuery query = database.GetQuery();
                try
                {
                    while (!remainingIds.IsEmpty)
                    {
                        // With a block size of 100 and 250 ids, this runs three selects of 100,
                        // 100 and 50 ids, all appending to resultList.
                        ObjectIdCollection idBlock = remainingIds.ExtractIds(database.Config.FetchBlockSize);
                        // The query object is reused for every block, so parameters left by the
                        // previous block must be cleared.
                        query.ClearParams();
                        ProcessSQL(Databases, query, resultList, timeStamp, idBlock, EmbeddingMapper(), requiresExactification, TranslationList);
                    }
                    // Sorting makes each owning object's rows contiguous and ordered, which the
                    // grouping in ProcessResult relies on.
                    resultList.Sort(new LinkFetchRowComparer());
                    BoldPMappers.BoldPMLogFmt(BoldPMConsts.sLogFetchedIDsForNonEmbeddedLinks, 
                        new object[] { resultList.Count, IdList.Count, ObjectPersistenceMapper.ExpressionName, ExpressionName });
                    // Inexact ids from all blocks are resolved in one Exactify call, and then
                    // every row is rewritten with the exact ids.
                    if (requiresExactification.Count > 0)
                    {
                        IdTranslationList exactifyList = new IdTranslationList();
                        SystemPersistenceMapper.Exactify(Databases, requiresExactification, exactifyList, timeStamp);
                        TranslateResultIds(exactifyList, resultList);
                    }
                    ProcessResult(resultList, ValueSpace, IdList, TranslationList, timeStamp, FetchMode, FailureList);
                }
                finally
                {
                    // The query is released even if SQL or exactification throws.
                    database.ReleaseQuery(query);
                }
            }
        }

        /// <summary>
        /// Appends one LinkFetchRow per matching database row to resultList; the caller sorts the
        /// rows afterwards.
        /// </summary>
        private void ProcessSQL(IDatabaseCollection Databases, IQuery Query, ArrayList resultList, int TimeStamp, 
                ObjectIdCollection IdList, TBoldEmbeddedSingleLinkDefaultMapper EmbeddingMapper, 
                TInexactIdList RequiresExactification, IdTranslationList TranslationList)
        {
            // An embedding mapper without a mapping struct of its own is replaced by the same
            // member (located by MemberIndex) on each direct subclass, recursively, so rows come
            // from every subclass that stores it.
            if (!EmbeddingMapper.HasMappingStruct)
            {
                int subClassCount = EmbeddingMapper.ObjectPersistenceMapper.DirectSubClasses.Count();
                for (int i = 0; i < subClassCount; i++)
                {
                    TBoldObjectPersistenceMapper subClassMapper = EmbeddingMapper.ObjectPersistenceMapper.DirectSubClasses[i];
                    TBoldEmbeddedSingleLinkDefaultMapper subClassLinkMapper = (TBoldEmbeddedSingleLinkDefaultMapper)
                        subClassMapper.MemberPersistenceMappers[subClassMapper.GetMemberMapperIndexByMemberIndex(EmbeddingMapper.MemberIndex)];
                    ProcessSQL(Databases, Query, resultList, TimeStamp, IdList, subClassLinkMapper, RequiresExactification, TranslationList);
                }
                return;
            }

            ObjectIdCollection keyIds;
            IKeyMapper keyMapper = null;
            // When the link refers to the owner by a non-id key, the owner's attributes are
            // fetched and a key id is built for each object, in IdList order.
            if (!EmbeddingMapper.Key.IsId)
            {
                Datablock keyValues = new Datablock();
                ObjectPersistenceMapper.PMFetchPolymorphIdList(Databases, IdList, keyValues, new int[0], 0, TranslationList);
                keyIds = new ObjectIdCollection();
                foreach (ObjectId id in IdList)
                {
                    ObjectContents contents = keyValues.GetObjectContents(id);
                    keyMapper = EmbeddingMapper.Key.KeyMapper;
                    ObjectId keyId = keyMapper.NewIdFromAttributes(contents, 
                        ObjectPersistenceMapper.MemberIndexListForKeyDefinition(EmbeddingMapper.Key), TranslationList);
                    keyIds.Add(keyId);
                }
            }
            else
            {
                // When the key is the id, the owning ids are used unchanged and decoded with the
                // owner's IdMapper.
                keyIds = IdList;
                keyMapper = ObjectPersistenceMapper.IdMapper;
            }

            IDatabase database = Databases.GetDatabase(EmbeddingMapper.ObjectPersistenceMapper.DbName);
            TSelectQuery selectQuery = new TSelectQuery(database.Config);
            // Closest-end ids are built from the alias id key, so an alias without one cannot be
            // fetched.
            if (!EmbeddingMapper.Alias.HasIdKey)
                throw new NotImplementedException(BoldPMConsts.sLinkInAliasWithoutIDKeyNotSupported);
            KeyDefinition idKey = EmbeddingMapper.Alias.IdKey.Key;
            selectQuery.Columns.AddRange(EmbeddingMapper.ColumnReferences);
            // Indirect links also select the link object's inner-link columns, from which RemoteId
            // is read.
            if (IsIndirect)
                selectQuery.Columns.AddRange(RemoteInnerLinkMapper.ColumnReferences);
            // Versioned classes restrict rows to the version valid at TimeStamp.
            if (EmbeddingMapper.ObjectPersistenceMapper.Versioned)
                selectQuery.SetTimeStampCondition(TimeStamp, EmbeddingMapper.ObjectPersistenceMapper.StartTimeAlias, 
                    EmbeddingMapper.ObjectPersistenceMapper.StopTimeAlias);
            // The SQL is built from keyIds matched against the embedding mapper's link columns,
            // decoded through keyMapper.
            string sql = selectQuery.GenerateSql(keyIds, EmbeddingMapper.ColumnReferences, keyMapper, true, null, Query);
            Query.AssignSqlText(sql);
            Query.Open();
            try
            {
                while (!Query.Eof)
                {
                    LinkFetchRow row = new LinkFetchRow();
                    // Each row starts from the class's top sorted index and counts as exact only
                    // if the class has no subclasses; discriminator columns can refine both
                    // values.
                    int classId = EmbeddingMapper.ObjectPersistenceMapper.TopSortedIndex;
                    bool isExact = !EmbeddingMapper.ObjectPersistenceMapper.HasSubClasses;
                    foreach (DiscriminatorImplementation discriminatorImplementation in selectQuery.TypeDiscriminatorImplementations)
                    {
                        DiscriminatorDef discriminator = discriminatorImplementation.Discriminator;
                        SystemPersistenceMapper.DetermineClassId(discriminator, 
                            Query.FieldByName(discriminatorImplementation.ColumnRef.Column.Name), ref classId, ref isExact);
                    }
                    IField[] fields = ObjectPersistenceMapper.ExtractFields(Query, selectQuery.PrimaryKeyImplementation.KeyColumns);
                    row.ClosestId = EmbeddingMapper.ObjectPersistenceMapper.IdMapper.IdFromFields(fields, idKey.Attributemappings, classId, TimeStamp);
                    // A class id that is still uncertain is queued so that Exactify can resolve
                    // the real class later.
                    if (!isExact)
                        RequiresExactification.Add(new TInexactId(row.ClosestId, idKey, SystemPersistenceMapper));
                    fields = ObjectPersistenceMapper.ExtractFields(Query, EmbeddingMapper.ColumnReferences);
                    // The owning object's id is rebuilt from the link columns, with the owner's
                    // TopSortedIndex as its class.
                    row.ObjectId = keyMapper.IdFromFields(fields, EmbeddingMapper.Key.Attributemappings, 
                        ObjectPersistenceMapper.TopSortedIndex, TimeStamp);
                    // Unordered links use -1 for every row, so the comparer falls through to the
                    // remote and closest ids.
                    if (Ordered)
                        row.Ordervalue = Query.FieldByName(EmbeddingMapper.OrderColumn.Column.Name).AsInt32;
                    else
                        row.Ordervalue = -1;
                    // Ids built from a non-id key are always queued for exactification.
                    if (!EmbeddingMapper.Key.IsId)
                        RequiresExactification.Add(new TInexactId(row.ObjectId, EmbeddingMapper.Key, SystemPersistenceMapper));
                    if (IsIndirect)
                    {
                        TBoldObjectPersistenceMapper remoteMapper = this[RemoteOtherEndObjectMapperIndex];
                        fields = ObjectPersistenceMapper.ExtractFields(Query, RemoteInnerLinkMapper.ColumnReferences);
                        row.RemoteId = OtherEndObjectMapper.IdMapper.IdFromFields(fields, remoteMapper.IdKey.Attributemappings, 
                            RemoteOtherEndObjectMapperIndex, TimeStamp);
                        // A remote class with subclasses gives ids whose class is not yet known,
                        // so they are queued as well.
                        if (remoteMapper.HasSubClasses)
                            RequiresExactification.Add(new TInexactId(row.RemoteId, remoteMapper.IdKey, SystemPersistenceMapper));
                    }
                    resultList.Add(row);
                    Query.Next();
                }
            }
            finally
            {
                // The query is closed on every path, so that the next block or subclass can open
                // it again.
                Query.Close();
            }
        }

        /// <summary>
        /// For sorted rows A1, A2, B1, object A gets closest ids [A1, A2] when B1 is reached, and B
        /// gets [B1] after the loop. Every id that had no rows is processed afterwards with empty
        /// lists, so it receives an empty link.
        /// </summary>
        private void ProcessResult(ArrayList ResultList, Datablock ValueSpace, ObjectIdCollection IdList, 
                IdTranslationList TranslationList, int timeStamp, int FetchMode, Datablock FailureList)
        {
            FetchContext context = new FetchContext();
            context.FailureList = FailureList;
            context.FetchMode = FetchMode;
            context.TranslationList = TranslationList;
            context.ValueSpace = ValueSpace;
            context.UnprocessedObjects = IdList.Clone();
            context.ListOfClosestEnd = new ObjectIdList();
            context.ListOfRemoteEnd = new ObjectIdList();
            context.MemberID = MemberIndex;

            if (ResultList.Count > 0)
            {
                // Rows are grouped by ObjectId; a group ends, and is processed, when the id
                // changes.
                ObjectId currentId = (ResultList[0] as LinkFetchRow).ObjectId;
                for (int i = 0; i < ResultList.Count; i++)
                {
                    LinkFetchRow row = ResultList[i] as LinkFetchRow;
                    if (!currentId.Equals(row.ObjectId))
                    {
                        // The id is looked up in UnprocessedObjects, which gives the instance held
                        // there rather than the row's translated id.
                        ProcessObject(this, ref context, context.UnprocessedObjects.IdById(currentId));
                        currentId = row.ObjectId;
                    }
                    context.ListOfClosestEnd.Add(row.ClosestId);
                    if (IsIndirect)
                        context.ListOfRemoteEnd.Add(row.RemoteId);
                }
                ProcessObject(this, ref context, context.UnprocessedObjects.IdById(currentId));
            }

            while (!context.UnprocessedObjects.IsEmpty)
                ProcessObject(this, ref context, context.UnprocessedObjects.Any);
        }

        /// <summary>
        /// Handles one object's collected lists, then clears them and marks the object done, so
        /// that context can be reused for the next group.
        /// </summary>
        private static void ProcessObject(TBoldNonEmbeddedLinkDefaultMapper Self, ref FetchContext context, ObjectId CurrentObjectId)
        {
            ObjectContents contents = context.ValueSpace.GetEnsuredObjectContents(CurrentObjectId);
            // Fetch mode 2 only verifies the current member value against the database; any other
            // mode overwrites it.
            if (context.FetchMode == 2)
            {
                AssociationEnd currentValue;
                // An unassigned member is compared as null.
                if (contents.IsMemberAssigned(context.MemberID))
                    currentValue = (AssociationEnd)contents.GetMember(context.MemberID);
                else
                    currentValue = null;
                if (!Self.CompareValuesToLists(CurrentObjectId, currentValue, context.ListOfClosestEnd, context.ListOfRemoteEnd, context.TranslationList))
                {
                    BoldPMappers.BoldPMLogFmt(BoldPMConsts.sOptimisticLockingOnLinkFailed, 
                        new object[] { Self.ObjectPersistenceMapper.ExpressionName, Self.ExpressionName });
                    BoldPMappers.BoldPMLog("Id: " + CurrentObjectId.Key.ToString());
                    // The object is added to FailureList for the caller to act on; its value is
                    // left unchanged.
                    context.FailureList.GetEnsuredObjectContents(CurrentObjectId);
                }
            }
            else
            {
                Self.StuffValuesFromLists(contents, context.MemberID, context.ListOfClosestEnd, context.ListOfRemoteEnd);
            }
            context.ListOfClosestEnd.Clear();
            context.ListOfRemoteEnd.Clear();
            // Removing the id is what ends the loop over UnprocessedObjects in ProcessResult.
            context.UnprocessedObjects.Remove(CurrentObjectId);
        }

        /// <summary>
        /// Each row's owner, closest and remote ids are replaced with the exact ids found by
        /// Exactify.
        /// </summary>
        private static void TranslateResultIds(IdTranslationList ExactifyList, ArrayList ResultList)
        {
            for (int i = 0; i < ResultList.Count; i++)
            {
                LinkFetchRow row = (LinkFetchRow)ResultList[i];
                row.ObjectId = ExactifyList.TranslateToNewId(row.ObjectId);
                row.ClosestId = ExactifyList.TranslateToNewId(row.ClosestId);
                row.RemoteId = ExactifyList.TranslateToNewId(row.RemoteId);
            }
        }
    }
    
    /// <summary>
    /// One database row of a link fetch: owner, closest-end object, optional remote-end object and
    /// order position.
    /// </summary>
    internal class LinkFetchRow
    {
        public ObjectId ObjectId;
        /// <summary>
        /// The value of the order column, or -1 when the link is unordered.
        /// </summary>
        public int Ordervalue;
        public ObjectId ClosestId;
        public int ClosestClassid;
        public ObjectId RemoteId;
    }
    
    /// <summary>
    /// Orders rows by owner, then order value, then remote id, then closest id. A level is skipped
    /// when either id at that level is null.
    /// </summary>
    internal class LinkFetchRowComparer : IComparer
    {
        public int Compare(object Item1, object Item2)
        {
            LinkFetchRow row1 = Item1 as LinkFetchRow;
            LinkFetchRow row2 = Item2 as LinkFetchRow;
            int result = 0;
            if (row1.ObjectId != null && row2.ObjectId != null)
                result = row1.ObjectId.Compare(row2.ObjectId);
            if (result == 0)
                result = row1.Ordervalue - row2.Ordervalue;
            if (result == 0 && row1.RemoteId != null && row2.RemoteId != null)
                result = row1.RemoteId.Compare(row2.RemoteId);
            if (result == 0 && row1.ClosestId != null && row2.ClosestId != null)
                result = row1.ClosestId.Compare(row2.ClosestId);
            return result;
        }
    }
}
