/*
 * Maps a single-valued association end whose link is stored as key columns in the owning object's
 * own table, plus a small list type for object persistence mappers. The constructor records the
 * other end's class index, whether that class has subtypes and the opposite end's feature index.
 * BuildMappingStructs must run before reading or writing, because it resolves Key and the optional
 * order column that ValueFromFields, ValueToParams and CompareFields index into.
 * GetNonEmbeddedChangePoints builds two NOT EXISTS queries through the static helpers and hands
 * each to FetchRelatedIds, which appends timestamped ids to a shared result list. The list class
 * wraps an ArrayList and forwards object-helper calls.
 */
namespace Elrevia.Eco.Internal {
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Data;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;
    using Elrevia.Eco;
    using Elrevia.Eco.DataRepresentation;
    using Elrevia.Eco.Exceptions;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Persistence;
    using Elrevia.Eco.Persistence.Connection;
    using Elrevia.Eco.Persistence.ORMapping;
    using Elrevia.Eco.UmlRt;

    [TUnitName("Elrevia.Eco.Internal.BoldPMappersLinkDefault")]
    public class TBoldEmbeddedSingleLinkDefaultMapper : TBoldLinkDefaultMapper {
        /// <summary>
        /// True when the other end's class has no subtypes; FetchRelatedIds then skips exactifying
        /// the ids it reads.
        /// </summary>
        private bool fOtherEndExact;
        /// <summary>
        /// InternalIndex of the other end's class, used by GetOtherEndObjectMapper to pick the
        /// mapper through this object's indexer.
        /// </summary>
        private int fOtherEndObjectPMIndex;
        /// <summary>
        /// Opposite end's IndexInAllStructuralFeatures; GetOtherEndMemberPMIndex turns it into a
        /// member mapper index through OtherEndObjectMapper's indexer.
        /// </summary>
        private int fOtherEndMemberIndex;
        private int fColumnCount;
        /// <summary>
        /// Set only by BuildMappingStructs when both Alias and the definition's OrderColumn exist;
        /// a non-null value is what makes ContainsOrderingInfo true.
        /// </summary>
        private ColumnReference fOrderColumn;
        /// <summary>
        /// Mapper found by the name typeof(int).ToString(); assigned only together with
        /// fOrderColumn and used by ValueToParams to write the order number.
        /// </summary>
        private ISingleColumnAttributemapping fInt32Mapper;
        /// <summary>
        /// Resolved by name from the other end's KeyDefinitions in BuildMappingStructs; it stays
        /// null until then, so Key-based reads and writes need that call first.
        /// </summary>
        private KeyDefinition fKey;
        private bool fIsConstrained;
        private bool fIsInnerLink;

        /// <summary>
        /// The first column reference is the main link column, the same one the change-point
        /// queries filter and join on.
        /// </summary>
        private string GetMainColumnName() {
            string columnName = this.ColumnReferences[0].Column.SqlName;
            return columnName;
        }

        private int GetOtherEndMemberPMIndex() {
            int memberPMIndex = this.OtherEndObjectMapper[this.fOtherEndMemberIndex];
            return memberPMIndex;
        }

        /// <summary>
        /// Appends to ResultList the ids, each with a timestamp, at which a stored link value from
        /// SourceList started or stopped being held. The four collections and the name space travel
        /// together in a SqlQueryContext that is passed by ref through the static helpers.
        /// </summary>
        internal void GetNonEmbeddedChangePoints(IDatabaseCollection Databases, ObjectIdCollection SourceList, ObjectIdList ResultList, ChangePointCondition Condition, TBoldSQLNameSpace NameSpace) {
            SqlQueryContext context;
            context.NameSpace = NameSpace;
            context.ResultList = ResultList;
            context.SourceList = SourceList;
            context.Databases = Databases;
            TBoldSQLQuery query;
            TBoldSQLQuery notExistsQuery;
            TBoldSQLAliasReference timestampAlias;
            // Both aliases start as default so they are definitely assigned before being passed by
            // ref to the query builders.
            TBoldSQLAliasReference sourceAlias = default(TBoldSQLAliasReference);
            TBoldSQLAliasReference notExistsAlias = default(TBoldSQLAliasReference);
            IDatabase database = context.Databases.GetDatabase(this.ObjectPersistenceMapper.DbName);
            // Without a mapping struct the work is handed to each direct subclass's mapper at the
            // same member mapper index; the cast throws InvalidCastException if that mapper is of
            // another type.
            if (!this.HasMappingStruct) {
                int subClassCount = this.ObjectPersistenceMapper.DirectSubClasses.Count();
                for (int subClassIndex = 0; subClassIndex < subClassCount; subClassIndex ++) {
                    int memberPMIndex = this.ObjectPersistenceMapper[this.MemberIndex];
                    ((TBoldEmbeddedSingleLinkDefaultMapper)this.ObjectPersistenceMapper.DirectSubClasses[subClassIndex].MemberPersistenceMappers[memberPMIndex]).GetNonEmbeddedChangePoints(context.Databases, context.SourceList, context.ResultList, Condition, context.NameSpace);
                }
            }
            else {
                // First pass: keeps versions for which no version starting at this one's stop plus
                // 1 holds the same link value, retrieves the stop timestamp and reports each id at
                // stop + 1.
                query = CreateSourceQuery(this, ref context, ref sourceAlias, database);
                notExistsQuery = CreateNotExistsQuery(this, ref context, query, sourceAlias, ref notExistsAlias, database);
                timestampAlias = AddTimestampJoinAlias(this, query, sourceAlias);
                AddTimestampOverlapCondition(notExistsQuery, timestampAlias, notExistsAlias);
                query.AddColumnToRetrieve(timestampAlias.GetColumnReference(BoldPMDefs.TIMESTAMPSTOPCOLUMNNAME));
                FetchRelatedIds(this, ref context, query, 1);
                // Second pass rebuilds fresh queries and aliases: keeps versions whose
                // predecessor, the one stopping at this start minus 1, did not hold the same
                // value, and reports each id at the start timestamp itself.
                query = CreateSourceQuery(this, ref context, ref sourceAlias, database);
                notExistsQuery = CreateNotExistsQuery(this, ref context, query, sourceAlias, ref notExistsAlias, database);
                timestampAlias = AddTimestampJoinAlias(this, notExistsQuery, notExistsAlias);
                AddTimestampOverlapCondition(notExistsQuery, timestampAlias, sourceAlias);
                query.AddColumnToRetrieve(sourceAlias.GetColumnReference(BoldPMDefs.TIMESTAMPSTARTCOLUMNNAME));
                FetchRelatedIds(this, ref context, query, 0);
            }
        }

        /// <summary>
        /// The result is true when stored fields and in-memory value name the same linked object,
        /// and, if ordering is mapped, also the same order number.
        /// </summary>
        protected override bool CompareFields(ObjectContents ObjectContent, IField[] Fields, Datablock ValueSpace, IdTranslationList TranslationList) {
            Fields = (IField[])Fields.Clone();
            SingleAssociationEnd currentValue = (SingleAssociationEnd)this.GetValue(ObjectContent);
            bool isEqual;
            ObjectId fieldId = this.OtherEndObjectMapper.IdMapper.IdFromFields(Fields, this.OtherEndObjectMapper.IdKey.Attributemappings, this.OtherEndObjectMapper.TopSortedIndex, int.MaxValue);
            // Null handling: both ids null counts as equal, and exactly one null counts as
            // unequal.
            if (fieldId == null) {
                isEqual = currentValue.Id == null;
            }
            else if (currentValue.Id == null) {
                isEqual = false;
            }
            else {
                isEqual = fieldId.Equals(currentValue.Id);
            }
            // The order field follows the key columns, so with a two-column key it is Fields[2];
            // it is compared only when both ids are present and already equal.
            if ((isEqual && this.ContainsOrderingInfo) && (currentValue.Id != null)) {
                isEqual = Fields[this.Key.KeyColumnCount].AsInt32 == currentValue.OrderNo;
            }
            return isEqual;
        }

        /// <summary>
        /// The mapper comes from this object's indexer, using the other end class index stored by
        /// the constructor.
        /// </summary>
        protected override TBoldObjectPersistenceMapper GetOtherEndObjectMapper() {
            TBoldObjectPersistenceMapper otherEndMapper = this[this.OtherEndObjectPMIndex];
            return otherEndMapper;
        }

        /// <summary>
        /// A non-null SingleLinkDef must carry a Key; otherwise InvalidMappingException is thrown,
        /// with a message that depends on whether the other end's name is a known class.
        /// </summary>
        public TBoldEmbeddedSingleLinkDefaultMapper(SingleLinkDefinition SingleLinkDef, IClass umlClass, TBoldObjectPersistenceMapper Owner, [In] int MemberIndex, IAssociationEnd associationEnd) : 
                base(umlClass, Owner, MemberIndex, associationEnd) {
            IClass otherEndClass = associationEnd.EcoAssociationEnd.Class_;
            this.fIsInnerLink = associationEnd.AssociationEndKind == AssociationEndKind.InnerLink;
            if (SingleLinkDef != null) {
                if (SingleLinkDef.Key == null) {
                    object[] args;
                    if (umlClass.EcoClass.TypeSystem.AllClasses.GetItemByName(SingleLinkDef.OtherEnd.Name) == null) {
                        args = new object[5];
                        args[0] = this.ObjectPersistenceMapper.ExpressionName;
                        args[1] = this.ExpressionName;
                        args[2] = SingleLinkDef.OtherEnd.Name;
                        args[3] = SingleLinkDef.KeyName;
                        args[4] = SingleLinkDef.OtherEnd.Name;
                        throw new InvalidMappingException(BoldUtils.Format(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_InvalidSingleLinkKeyDefClass"), args));
                    }
                    args = new object[4];
                    args[0] = this.ObjectPersistenceMapper.ExpressionName;
                    args[1] = this.ExpressionName;
                    args[2] = SingleLinkDef.KeyName;
                    args[3] = SingleLinkDef.OtherEnd.Name;
                    throw new InvalidMappingException(BoldUtils.Format(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_InvalidSingleLinkKeyDef"), args));
                }
                // Example: a one-column key signature with an unordered opposite end gives 2
                // columns, and with an ordered opposite end gives 1.
                if (associationEnd.OppositeEnd.Ordering == OrderingKind.Unordered) {
                    this.fColumnCount = SingleLinkDef.Key.Signature.Count + 1;
                }
                else {
                    this.fColumnCount = SingleLinkDef.Key.Signature.Count;
                }
            }
            // The link counts as stored in the object only if the base reports it so and the end
            // kind is Normal or InnerLink.
            if (this.IsStoredInObject && ((associationEnd.AssociationEndKind == AssociationEndKind.Normal) || (associationEnd.AssociationEndKind == AssociationEndKind.InnerLink))) {
                this.fIsStoredInObject = true;
            }
            else {
                this.fIsStoredInObject = false;
            }
            this.fOtherEndObjectPMIndex = otherEndClass.EcoClass.InternalIndex;
            // Any subtype on the other end makes it inexact, so ids read for it may need resolving
            // to a concrete class.
            this.fOtherEndExact = otherEndClass.SubTypes.Count == 0;
            this.fOtherEndMemberIndex = associationEnd.OppositeEnd.EcoAssociationEnd.IndexInAllStructuralFeatures;
        }

        /// <summary>
        /// Writes the linked object's key, and then its order number if ordering is mapped, into
        /// Params. An id that does not translate to a storable one gets new ids generated through
        /// the system mapper, and the translation is retried once.
        /// </summary>
        public override void ValueToParams(ObjectContents ObjectContent, Datablock ValueSpace, IDataParameter[] Params, IdTranslationList TranslationList, TDatabaseCollection Databases) {
            ObjectId newId;
            SingleAssociationEnd currentValue = (SingleAssociationEnd)this.GetEnsuredValue(ObjectContent);
            ObjectIdCollection idsToGenerate;
            IKeyMapper keyMapper;
            if (currentValue.Id != null) {
                newId = TranslationList.TranslateToNewId(currentValue.Id);
                if (!newId.IsStorable) {
                    idsToGenerate = new ObjectIdCollection();
                    idsToGenerate.Add(newId);
                    this.SystemPersistenceMapper.GenerateNewIds(Databases.Databases, ValueSpace, idsToGenerate, TranslationList);
                    newId = TranslationList.TranslateToNewId(currentValue.Id);
                }
                // Still not storable after generation: a constrained link raises EBoldInternal,
                // and any other link raises EcoException.
                if (!newId.IsStorable) {
                    if (this.IsConstrained) {
                        throw new EBoldInternal(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sInternalIdInSingleLink"), new object[] { this.ObjectPersistenceMapper.ExpressionName, this.ExpressionName }, EcoException.EcoExceptionFlags.Create);
                    }
                    throw new EcoException(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sInternalIdInSingleLink2"), new object[] { this.ObjectPersistenceMapper.ExpressionName, this.ExpressionName }, EcoException.EcoExceptionFlags.Create);
                }
            }
            else {
                newId = null;
            }
            // A secondary key writes through its own key mapper, while an id key uses the other
            // end's id mapper.
            if (!this.Key.IsId) {
                keyMapper = this.Key.KeyMapper;
            }
            else {
                keyMapper = this.OtherEndObjectMapper.IdMapper;
            }
            // An inner link may not be written as null, so it fails here before any parameter is
            // filled.
            if (this.fIsInnerLink && (newId == null)) {
                throw new EcoException(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sInnerLinkWriteNull"), new object[] { this.ObjectPersistenceMapper.ExpressionName, this.ExpressionName }, EcoException.EcoExceptionFlags.Create);
            }
            keyMapper.IdToParameters(newId, Params);
            if (this.ContainsOrderingInfo) {
                // The order parameter sits right after the key parameters, at index
                // Key.KeyColumnCount.
                this.fInt32Mapper.ValueToParameter(TBoxedInteger.Box(currentValue.OrderNo), Params[this.Key.KeyColumnCount]);
            }
        }

        /// <summary>
        /// Rebuilds the in-memory SingleAssociationEnd from the key fields, read at the owning
        /// object's own timestamp. The order number becomes -1 when no order column is mapped.
        /// </summary>
        public override void ValueFromFields(ObjectContents ObjectContent, TInexactIdList RequiresExactification, params IField[] Fields) {
            ObjectId linkedId;
            int orderNo;
            IKeyMapper keyMapper;
            Fields = (IField[])Fields.Clone();
            if (this.ContainsOrderingInfo) {
                orderNo = Fields[this.fKey.KeyColumnCount].AsInt32;
            }
            else {
                orderNo = -1;
            }
            if (!this.Key.IsId) {
                keyMapper = this.Key.KeyMapper;
            }
            else {
                keyMapper = this.OtherEndObjectMapper.IdMapper;
            }
            linkedId = keyMapper.IdFromFields(Fields, this.Key.Attributemappings, this.OtherEndObjectMapper.TopSortedIndex, ObjectContent.ObjectId.Timestamp);
            // A null link read for an inner link is rejected with EcoException.
            if (this.fIsInnerLink && (linkedId == null)) {
                throw new EcoException(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sInnerLinkReadNull"), new object[] { this.ObjectPersistenceMapper.ExpressionName, this.ExpressionName }, EcoException.EcoExceptionFlags.Create);
            }
            // Ids read through a secondary key, or for an other end that has subclasses, are
            // queued in RequiresExactification rather than used as they are.
            if ((linkedId != null) && (this.OtherEndObjectMapper.HasSubClasses || !this.Key.IsId)) {
                RequiresExactification.Add(new TInexactId(linkedId, this.Key, this.SystemPersistenceMapper));
            }
            ObjectContent.SetMember(this.MemberIndex, new SingleAssociationEnd(linkedId, orderNo));
        }

        /// <summary>
        /// Resolves Key before the base call, so an unknown key name fails with
        /// InvalidMappingException before any columns are built.
        /// </summary>
        public override void BuildMappingStructs(StructuralFeatureDefinition def, IDatabaseCollection Databases) {
            SingleLinkDefinition linkDefinition = (SingleLinkDefinition)def;
            this.fKey = this.OtherEndObjectMapper.KeyDefinitions[linkDefinition.Key.Name];
            // A non-id key flags both the system mapper and the owning object mapper as having
            // secondary key links.
            if ((this.fKey != null) && !this.fKey.IsId) {
                this.SystemPersistenceMapper.HasSecondaryKeyLinks = true;
                this.ObjectPersistenceMapper.HasSecondaryKeyLinks = true;
            }
            IDatabase database;
            if (this.fKey == null) {
                object[] args = new object[4];
                args[0] = this.ObjectPersistenceMapper.ExpressionName;
                args[1] = this.ExpressionName;
                args[2] = linkDefinition.Key.Name;
                args[3] = this.OtherEndObjectMapper.ExpressionName;
                throw new InvalidMappingException(BoldUtils.Format(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_InvalidSingleLinkKeyDef"), args));
            }
            base.BuildMappingStructs(def, Databases);
            this.fIsConstrained = linkDefinition.IsConstrained;
            // The order column is appended after the columns added by the base call, which is
            // where the read and write code expects the order field and parameter.
            if ((this.Alias != null) && (linkDefinition.OrderColumn != null)) {
                this.fOrderColumn = linkDefinition.OrderColumn;
                database = Databases.GetDatabase(this.ObjectPersistenceMapper.DbName);
                this.fInt32Mapper = database.Config.PersistenceMappers.GetMapperDictionary().FindSingleColumnMappingByName(typeof(int).ToString());
                this.ColumnReferences.Add(this.OrderColumn);
            }
        }

        [Browsable(false)]
        public int OtherEndObjectPMIndex {
            get {
                int index = this.fOtherEndObjectPMIndex;
                return index;
            }
        }

        [Browsable(false)]
        public int OtherEndMemberPMIndex {
            // Computed on each read from OtherEndObjectMapper, not cached.
            get {
                int index = this.GetOtherEndMemberPMIndex();
                return index;
            }
        }

        [Browsable(false)]
        public bool OtherEndExact {
            get {
                bool exact = this.fOtherEndExact;
                return exact;
            }
        }

        [Browsable(false)]
        public string MainColumnName {
            get {
                string columnName = this.GetMainColumnName();
                return columnName;
            }
        }

        [Browsable(false)]
        public ColumnReference OrderColumn {
            get {
                ColumnReference column = this.fOrderColumn;
                return column;
            }
        }

        [Browsable(false)]
        public bool ContainsOrderingInfo {
            // Depends only on whether BuildMappingStructs assigned an order column.
            get {
                bool containsOrdering = this.OrderColumn != null;
                return containsOrdering;
            }
        }

        [Browsable(false)]
        public KeyDefinition Key {
            get {
                KeyDefinition key = this.fKey;
                return key;
            }
        }

        [Browsable(false)]
        public bool IsConstrained {
            get {
                bool constrained = this.fIsConstrained;
                return constrained;
            }
        }
        
        /// <summary>
        /// Forces the BoldPMappersLinkDefault unit's static initialization to run before this type
        /// is first used.
        /// </summary>
        static TBoldEmbeddedSingleLinkDefaultMapper() {
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMappersLinkDefault).TypeHandle);
        }

        /// <summary>
        /// Runs the generated SQL and turns each row into an id in context.ResultList, stamped with
        /// the row's timestamp plus AddTime. The query is always closed and then released, also
        /// when reading fails.
        /// </summary>
        private static void FetchRelatedIds([In] TBoldEmbeddedSingleLinkDefaultMapper Self, [In] ref SqlQueryContext context, TBoldSQLQuery SQLQuery, int AddTime) {
            int timestamp;
            ObjectId relatedId;
            IQuery query;
            StringCollection sqlText;
            IField[] keyFields = null;
            TInexactIdList inexactIds;
            IdTranslationList translationList;
            IDatabase database = context.Databases.GetDatabase(Self.ObjectPersistenceMapper.DbName);
            query = database.GetQuery();
            sqlText = new StringCollection();
            try {
                SQLQuery.GenerateSQL(sqlText);
                query.AssignSqlText(BoldUtils.StringCollectionToString(sqlText));
                query.Open();
                try {
                    while (!query.Eof) {
                        // The timestamp column follows the key columns; with one key column a row
                        // is [main column, timestamp], so it is read from index 1.
                        timestamp = ((IDataSet)query)[Self.ObjectPersistenceMapper.IdKey.KeyColumnCount].AsInt32;
                        // int.MaxValue marks a version with no stop yet, and such rows produce no
                        // id.
                        if (timestamp != int.MaxValue) {
                            int keyColumnCount = Self.ObjectPersistenceMapper.IdKey.KeyColumnCount;
                            // Resizes keyFields to the key column count, keeping earlier entries,
                            // and treats a negative count as an empty array; the loop below then
                            // overwrites every slot.
                            IField[] resizedFields = new IField[keyColumnCount < 0 ? 0 : keyColumnCount];
                            if (keyColumnCount > 0 && keyFields != null) {
                                int copyCount = keyFields.Length;
                                if (copyCount > keyColumnCount) {
                                    copyCount = keyColumnCount;
                                }
                                if (copyCount > 0) {
                                    Array.Copy(keyFields, resizedFields, copyCount);
                                }
                            }
                            keyFields = resizedFields;
                            for (int column = 0; column < keyColumnCount; column ++) {
                                keyFields[column] = ((IDataSet)query)[column];
                            }
                            relatedId = Self.ObjectPersistenceMapper.IdMapper.IdFromFields(keyFields, Self.OtherEndObjectMapper.IdKey.Attributemappings, Self.OtherEndObjectMapper.TopSortedIndex, timestamp + AddTime);
                            context.ResultList.Add(relatedId);
                            // With subtypes on the other end, each id is exactified alone at its
                            // timestamp, and the resulting translation is applied to the whole
                            // ResultList.
                            if (!Self.OtherEndExact) {
                                inexactIds = new TInexactIdList();
                                inexactIds.Add(new TInexactId(relatedId, Self.OtherEndObjectMapper.IdKey, Self.SystemPersistenceMapper));
                                translationList = new IdTranslationList();
                                Self.SystemPersistenceMapper.Exactify(context.Databases, inexactIds, translationList, timestamp + AddTime);
                                context.ResultList.ApplyTranslationList(translationList);
                            }
                        }
                        query.Next();
                    }
                }
                finally {
                    query.Close();
                }
            }
            finally {
                database.ReleaseQuery(query);
            }
        }

        /// <summary>
        /// Builds a select over this link's alias, with historic rows included, that retrieves the
        /// main column and keeps only rows whose value is in SourceList.
        /// </summary>
        private static TBoldSQLQuery CreateSourceQuery([In] TBoldEmbeddedSingleLinkDefaultMapper Self, [In] ref SqlQueryContext context, ref TBoldSQLAliasReference NewAliasRef, IDatabase Database) {
            TBoldSQLQuery query = new TBoldSQLQuery(TBoldSQLQueryMode.qmSelect, Database.Config, context.NameSpace);
            query.IgnoreHistoricObjects = false;
            NewAliasRef = query.AddAliasReference(Self.Alias);
            TBoldSQLColumnReference mainColumn = NewAliasRef.GetColumnReference(Self.ColumnReferences[0].Column.SqlName);
            query.AddColumnToRetrieve(mainColumn);
            query.AddWCF(TBoldSQLWCFBinaryInfix.CreateWCFForIdCollection(mainColumn, context.SourceList));
            return query;
        }

        /// <summary>
        /// Adds one equality join for each key column pair found between the two alias definitions;
        /// if no pair is found, NotImplementedException is thrown.
        /// </summary>
        private static void AddJoinBetweenAliases(TBoldSQLAliasReference Alias1, TBoldSQLAliasReference Alias2, TBoldSQLQuery Query) {
            TKeyJoinPair joinPair = TKeyJoinPair.FindJoinKey(TKeyJoinPair.KeyJoinPairFactory.Instance, Alias1.AliasDefinition, Alias2.AliasDefinition);
            if (joinPair != null) {
                int keyColumnCount = joinPair.Key1.KeyColumns.Count;
                for (int column = 0; column < keyColumnCount; column ++) {
                    Query.AddJoin(Alias1.GetColumnReference(joinPair.Key1.KeyColumns[column].Column.SqlName), Alias2.GetColumnReference(joinPair.Key2.KeyColumns[column].Column.SqlName));
                }
            }
            else {
                throw new NotImplementedException(BoldUtils.Format(Elrevia.Delphi.Units.System.LoadResString(typeof(BoldPMConsts), "Elrevia.Eco.Internal.BoldPMConsts:sUnableToFindAJoinBetweenAliases"), new object[] { Alias1.AliasName, Alias2.AliasName }));
            }
        }

        /// <summary>
        /// Builds a subquery over a second copy of the alias, matching the same link value and the
        /// same object key as JoinAliasRef, and adds NOT EXISTS of it to Query. The subquery is
        /// returned so callers can add the timestamp condition to it.
        /// </summary>
        private static TBoldSQLQuery CreateNotExistsQuery([In] TBoldEmbeddedSingleLinkDefaultMapper Self, [In] ref SqlQueryContext context, TBoldSQLQuery Query, TBoldSQLAliasReference JoinAliasRef, ref TBoldSQLAliasReference NewAliasRef, IDatabase Database) {
            TBoldSQLQuery subQuery = new TBoldSQLQuery(TBoldSQLQueryMode.qmSelect, Database.Config, context.NameSpace);
            subQuery.IgnoreHistoricObjects = false;
            NewAliasRef = subQuery.AddAliasReference(Self.Alias);
            subQuery.AddJoin(NewAliasRef.GetColumnReference(Self.ColumnReferences[0].Column.SqlName), JoinAliasRef.GetColumnReference(Self.ColumnReferences[0].Column.SqlName));
            AddJoinBetweenAliases(NewAliasRef, JoinAliasRef, subQuery);
            Query.AddWCF(new TBoldSQLWCFUnaryPrefix(new TBoldSQLWCFExists(subQuery, NewAliasRef), "not"));
            return subQuery;
        }

        private static TBoldSQLAliasReference AddTimestampJoinAlias([In] TBoldEmbeddedSingleLinkDefaultMapper Self, TBoldSQLQuery Query, TBoldSQLAliasReference AliasRef) {
            // The root class's main alias, joined by key and by equal start timestamp, supplies
            // the stop timestamp of the same object version.
            TBoldSQLAliasReference rootAlias = Query.AddAliasReference(Self.SystemPersistenceMapper.RootClassObjectPersistenceMapper.MainAlias);
            AddJoinBetweenAliases(rootAlias, AliasRef, Query);
            Query.AddJoin(rootAlias.GetColumnReference(BoldPMDefs.TIMESTAMPSTARTCOLUMNNAME), AliasRef.GetColumnReference(BoldPMDefs.TIMESTAMPSTARTCOLUMNNAME));
            return rootAlias;
        }

        /// <summary>
        /// Adds next.start = first.stop + 1, which marks two versions as adjacent; for example, a
        /// version stopping at 41 matches one starting at 42.
        /// </summary>
        private static void AddTimestampOverlapCondition(TBoldSQLQuery Query, TBoldSQLAliasReference firstAliasRef, TBoldSQLAliasReference nextAliasRef) {
            TBoldSQLColumnReference stopColumn;
            TBoldSQLColumnReference startColumn = nextAliasRef.GetColumnReference(BoldPMDefs.TIMESTAMPSTARTCOLUMNNAME);
            stopColumn = firstAliasRef.GetColumnReference(BoldPMDefs.TIMESTAMPSTOPCOLUMNNAME);
            Query.AddWCF(new TBoldSQLWCFBinaryInfix(new TBoldSQLWCFColumnRef(startColumn), new TBoldSQLWCFBinaryInfix(new TBoldSQLWCFColumnRef(stopColumn), new TBoldSQLWCFInteger(1), "+"), "="));
        }
    }

    [TUnitName("Elrevia.Eco.Internal.BoldPMappers")]
    public partial class TBoldObjectPersistenceMapperList {
        /// <summary>
        /// Backing store; it accepts duplicates and null, and holds no sorting or uniqueness rule.
        /// </summary>
        private ArrayList fList;

        /// <summary>
        /// The as cast yields null for an element of another type; an index out of range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private TBoldObjectPersistenceMapper GetItem(int index) {
            TBoldObjectPersistenceMapper item = this.fList[index] as TBoldObjectPersistenceMapper;
            return item;
        }

        public TBoldObjectPersistenceMapperList() {
            this.fList = new ArrayList();
        }

        public void Add(TBoldObjectPersistenceMapper Value) {
            this.fList.Add(Value);
        }

        /// <summary>
        /// Removes only the first matching entry and does nothing if the value is absent.
        /// </summary>
        public void Remove(TBoldObjectPersistenceMapper Value) {
            this.fList.Remove(Value);
        }

        public int Count() {
            int count = this.fList.Count;
            return count;
        }

        /// <summary>
        /// Returns -1 when the value is absent.
        /// </summary>
        public int IndexOf(TBoldObjectPersistenceMapper Value) {
            int index = this.fList.IndexOf(Value);
            return index;
        }

        [Browsable(false)]
        [IndexerName("Items")]
        public TBoldObjectPersistenceMapper this[int index] {
            get {
                TBoldObjectPersistenceMapper item = this.GetItem(index);
                return item;
            }
        }

        /// <summary>
        /// Forwards to TObjectHelper, as do the other class-level and object-level helpers below.
        /// </summary>
        public void Free() {
            Elrevia.Delphi.TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(DelphiClassRef))]
        public DelphiClassRef ClassType() {
            DelphiClassRef result = Elrevia.Delphi.TObjectHelper.ClassType(this);
            return result;
        }

        [TMethod(4)]
        public static string ClassName(MapperListClassRef Self) {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(MapperListClassRef Self, [In] string Name) {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(DelphiClassRef))]
        public static DelphiClassRef ClassParent(MapperListClassRef Self) {
            DelphiClassRef result = Elrevia.Delphi.TObjectHelper.ClassParent(Self);
            return result;
        }

        [TMethod(4)]
        public static Type ClassInfo(MapperListClassRef Self) {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(MapperListClassRef Self, DelphiClassRef AClass) {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static MemberInfo MethodAddress(MapperListClassRef Self, [In] string AName) {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(MapperListClassRef Self, MemberInfo ACode) {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public Object FieldAddress([In] string AName) {
            Object result = Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
            return result;
        }

        public void Dispatch(ref Object Message) {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Forces the BoldPMappers unit's static initialization to run before this type is used.
        /// </summary>
        static TBoldObjectPersistenceMapperList() {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPMappers).TypeHandle);
        }
    }

    /// <summary>The class reference of TBoldObjectPersistenceMapperList.</summary>
    public class MapperListClassRef : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Binds this class reference to TBoldObjectPersistenceMapperList, so the static helpers
        /// above receive it as Self.
        /// </summary>
        public MapperListClassRef() : base(typeof(TBoldObjectPersistenceMapperList)) { }
    }
}
