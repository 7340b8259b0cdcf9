/*
 * Maps a whole object model onto relational storage: one object persistence mapper is held per
 * type-system class, and the work for each class is handed to that mapper. The constructor checks
 * the type system, the database configs and the mapping. It then creates the class mappers and
 * declares the system tables (table table, timestamp, last-clock, clock log). Next it ties member
 * mappers to columns, checks every key, and sorts classes into dependency generations. PMUpdate
 * prepares a write by fetching secondary-key targets, reserving ids and taking a timestamp per
 * database. It then runs PerformUpdate, which checks optimistic locks, creates new objects
 * generation by generation, updates modified ones, deletes in reverse generation order and submits
 * the result to a sync sink. Fetches, condition queries, exactify calls and clock lookups split id
 * lists by class and delegate, all reading the shared ObjectPersistenceMappers array.
 */
namespace Elrevia.Eco.Internal {
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Data;
    using System.Globalization;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;
    using Elrevia.Eco.DataRepresentation;
    using Elrevia.Eco.Exceptions;
    using Elrevia.Eco.Internal.DefaultImpl;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Persistence;
    using Elrevia.Eco.Persistence.Configuration;
    using Elrevia.Eco.Persistence.Connection;
    using Elrevia.Eco.Persistence.ORMapping;
    using Elrevia.Eco.Services;
    using Elrevia.Eco.Support;
    using Elrevia.Eco.UmlRt;


    [TUnitName("Elrevia.Eco.Internal.BoldPMappers")]
    public partial class TBoldSystemPersistenceMapper : ITransactionable {
        /// <summary>
        /// Minimum span that must pass since the stored last clock before GetNewTimeStamp writes a
        /// new clock-log row. The comparison is strictly greater, so with one minute, 10:00:00 to
        /// 10:00:30 logs nothing and 10:00:00 to 10:01:01 logs a row.
        /// </summary>
        private TimeSpan fClockLogGranularity;

        /// <summary>
        /// The clock-log and last-clock column definitions below are set by
        /// InitializePSDescriptions only when the database config has UseClockLog on. Otherwise
        /// they stay null, and GetNewTimeStamp, PMTimeForTimestamp and PMTimestampForTime rely on
        /// them.
        /// </summary>
        private ColumnDefinition fClockLogTableLastClockColumn;

        private ColumnDefinition fClockLogTableLastTimeStampColumn;

        private ColumnDefinition fClockLogTableThisClockColumn;

        private ColumnDefinition fClockLogTableThisTimeStampColumn;

        /// <summary>
        /// Columns of the single-row last-clock table, which records the latest logged timestamp
        /// and the clock time it was logged at.
        /// </summary>
        private ColumnDefinition fLastClockTableLastClockColumn;

        private ColumnDefinition fLastClockTableLastTimeStampColumn;

        /// <summary>
        /// Indexed by the class's position in TypeSystem.AllClasses, and every other method looks
        /// entries up by ObjectId.ClassId. Entries for non-persistent classes are null, so loops
        /// over the array skip nulls.
        /// </summary>
        private TBoldObjectPersistenceMapper[] fObjectPersistenceMappers;

        /// <summary>
        /// Optional clock source for GetCorrectTime. Only one delegate is held: adding a handler to
        /// OnGetCurrentTime replaces the previous one instead of combining with it.
        /// </summary>
        private GetDateTimeDelegate fOnGetCurrentTime;

        /// <summary>
        /// Held through the OnPreInitializeBoldDbType accessors below with the same single-handler
        /// rule. Nothing else in this class reads it.
        /// </summary>
        private TBoldPreInitializeBoldDbType fOnPreInitializeBoldDbType;

        /// <summary>
        /// Set to the mapper at array position 0. PMFetch and the timestamp check in
        /// EnsureOptimisticLocking use it as the polymorphic entry point.
        /// </summary>
        private TBoldObjectPersistenceMapper fRootClassObjectPMapper;

        /// <summary>
        /// Counter column of the timestamp table. It is set only for databases whose config has
        /// UseTimestampTable on.
        /// </summary>
        private ColumnDefinition fTimeStampTableTimeStampColumn;

            /// <summary>
            /// Held by the constructor only after the mapping reports itself validated and free of
            /// errors.
            /// </summary>
            private ORMappingDefinition fMapping;

            /// <summary>
            /// Created empty by the constructor and exposed through Aliases.
            /// </summary>
            private AliasCollection fAliases;

            /// <summary>
            /// Largest equivalence-group generation over all class mappers, computed last in the
            /// constructor. PerformUpdate walks generations 0 through this value inclusive, upward
            /// for creates and downward for deletes.
            /// </summary>
            private int fHighestGeneration;

            /// <summary>
            /// Read by PMUpdate. When true, link targets reached through non-id keys are fetched
            /// before the write so their key values can be turned into ids.
            /// </summary>
            private bool fHasSecondaryKeyLinks;

            /// <summary>
            /// Collects mapping problems that BuildMappingStructs reports without throwing at once.
            /// The constructor then throws a single InvalidMappingException that joins them all
            /// with line breaks.
            /// </summary>
            private StringCollection fMappingErrors;

            private IEcoTypeSystem fTypeSystem;

            /// <summary>
            /// The system table fields are overwritten for each database definition in
            /// InitializePSDescriptions, so with several databases they hold the definitions made
            /// for the last one enumerated.
            /// </summary>
            private TableDefinition fTableTable;

            private TableDefinition fTimeStampTable;

            private TableDefinition fLastClockTable;

            private TableDefinition fClockLogTable;

             /// <summary>
             /// Records a problem without stopping the checks, so one construction can report every
             /// such problem together.
             /// </summary>
             private void AddMappingError (string msg) => fMappingErrors.Add(msg);

                 /// <summary>
                 /// Splits the ids by class mapper and calls PMCreate once per class. Each pass
                 /// takes the class of one remaining id, sends all ids with that mapper, and loops
                 /// on the remainder. Ids of classes A, B, A give a pass for the two A ids, then
                 /// one for B. The chosen id always matches its own mapper, so every pass shrinks
                 /// the list; an empty list makes no calls.
                 /// </summary>
                 private void fPMCreate (TDatabaseCollection Databases, ObjectIdCollection IdList, Datablock ValueSpace, IdTranslationList TranslationList) {
                ObjectIdCollection ProcessNow, ProcessLater;
                for (;!IdList.IsEmpty;IdList = ProcessLater) {
                    ProcessNow = new ObjectIdCollection();
                    ProcessLater = new ObjectIdCollection();
                    TBoldObjectPersistenceMapper Map = SplitOnClassId(IdList, ProcessNow, ProcessLater);
                    Map.PMCreate(Databases, ProcessNow, ValueSpace, TranslationList);
                }
            }

            /// <summary>
            /// Same class-by-class split as fPMCreate, passing the old-values block through to each
            /// class mapper's PMDelete.
            /// </summary>
            private void fPMDelete (TDatabaseCollection Databases, ObjectIdCollection IdList, Datablock ValueSpace, Datablock Old_Values, IdTranslationList TranslationList) {
                ObjectIdCollection ProcessNow, ProcessLater;
                for (;!IdList.IsEmpty;IdList = ProcessLater) {
                    ProcessNow = new ObjectIdCollection();
                    ProcessLater = new ObjectIdCollection();
                    TBoldObjectPersistenceMapper Map = SplitOnClassId(IdList, ProcessNow, ProcessLater);
                    Map.PMDelete(Databases, ProcessNow, ValueSpace, Old_Values, TranslationList);
                }
            }

            /// <summary>
            /// Same class-by-class split as fPMCreate, for updates of already stored objects.
            /// </summary>
            private void fPMUpdate (TDatabaseCollection Databases, ObjectIdCollection IdList, Datablock ValueSpace, Datablock Old_Values, IdTranslationList TranslationLIst) {
                ObjectIdCollection ProcessNow, ProcessLater;
                for (;!IdList.IsEmpty;IdList = ProcessLater) {
                    ProcessNow = new ObjectIdCollection();
                    ProcessLater = new ObjectIdCollection();
                    TBoldObjectPersistenceMapper Map = SplitOnClassId(IdList, ProcessNow, ProcessLater);
                    Map.PMUpdate(Databases, ProcessNow, ValueSpace, Old_Values, TranslationLIst);
                }
            }

            /// <summary>
            /// Checks the whole mapping in four passes that must stay in this order. First each
            /// class mapper builds its own structures. Then member mappers are matched to columns
            /// and checked for clashes. Then key columns are assigned to owning members and key
            /// rules are checked. Finally id mappers are checked against auto-increment key
            /// implementations. Hard errors throw InvalidMappingException; the frozen-key rule only
            /// adds to fMappingErrors.
            /// </summary>
            private void BuildMappingStructs (IDatabaseCollection Databases) {
                int k, l, i, m;
                TBoldMemberPersistenceMapper MemberMapper;	
                TBoldMemberPersistenceMapper EndMapper;	
                KeyImplementation KeyImplementation;
                ClassDefinition claz;
                StructuralFeatureDefinition sf;
                TBoldEmbeddedSingleLinkDefaultMapper EmbeddedSingleLinkDefaultMapper;
                AliasDefinition ald;
                ArrayList List;
                Hashtable mapper_usedcolumns, tmp;
                int idIndex, columnIndex;
                bool isOrderColumn;
                ColumnDefinition columndef;
                
                // Pass one gives each class mapper its class definition, found by expression name,
                // and the database named by its DbName.
                for (k = 0; k <= this.ObjectPersistenceMappers.Length - 1; k ++) {
                    if (this.ObjectPersistenceMappers[k] != null) {
                        (this.ObjectPersistenceMappers[k]).BuildMappingStructs(this.fMapping.Classes[(this.ObjectPersistenceMappers[k]).ExpressionName], Databases.GetDatabase((this.ObjectPersistenceMappers[k]).DbName));
                    }
                }
                
                for (l = 0; l <= this.ObjectPersistenceMappers.Length - 1; l ++) {
                    if (this.ObjectPersistenceMappers[l] != null) {
                        claz = this.fMapping.Classes[(this.ObjectPersistenceMappers[l]).ExpressionName];
                        // Throws when the class has no definition of its own, has a superclass,
                        // and that superclass does have a definition.
                        if ((claz == null) & (this.ObjectPersistenceMappers[l].SuperClass != null) && this.fMapping.Classes[this.ObjectPersistenceMappers[l].SuperClass.ExpressionName] != null){
                            throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sInvalidMapping_MissingClassDef, new object[] {this.ObjectPersistenceMappers[l].ExpressionName}));
                        }
                        // The temporary table collects every column used by any key implementation
                        // of this class's aliases. The duplicate-column check below skips those
                        // columns, so several members may reference a key column.
                        mapper_usedcolumns = new Hashtable();
                        tmp = new Hashtable();
                        IEnumerator TempEnum = (this.ObjectPersistenceMappers[l].Aliases as IEnumerable).GetEnumerator();
                        try {
                            while (TempEnum.MoveNext()) {
                                ald = TempEnum.Current as AliasDefinition;
                                foreach (KeyImplementation KeyImpl in ald.Keys as IEnumerable) {
                                    for (m = 0; m <= KeyImpl.KeyColumns.Count - 1; m ++) {
                                        if (! tmp.ContainsKey(KeyImpl.KeyColumns[m].Column)) {
                                            tmp.Add(KeyImpl.KeyColumns[m].Column, KeyImpl.KeyColumns[m].Column);
                                        }
                                    }
                                }
                            }
                        }
                        finally {
                            (TempEnum as IDisposable)?.Dispose();
                        }
                        if (claz != null) {
                            foreach (object feature in claz.AllFeatures as IEnumerable) {
                                sf = feature as StructuralFeatureDefinition;
                                // Pseudo features are looked up by name among the pseudo members.
                                // Real features are resolved through the runtime class and then
                                // through the mapper's indexer, which turns a feature index into a
                                // member mapper index, with -1 meaning no mapper.
                                if (sf.Pseudo) {
                                    MemberMapper = this.ObjectPersistenceMappers[l].MemberPersistenceMappers.GetPseudoMember(sf.Name);
                                }
                                else {
                                    IStructuralFeature st = this.ObjectPersistenceMappers[l].UmlClass.EcoClass.AllStructuralFeatures.GetItemByName(sf.Name); if (st == null) {
                                        throw new InvalidMappingException(string.Format(CultureInfo.CurrentCulture, BoldPMConsts.sUnknownMember, this.ObjectPersistenceMappers[l].UmlClass.Name, sf.Name));
                                    }
                                    idIndex = this.ObjectPersistenceMappers[l][st.EcoStructuralFeature.IndexInAllStructuralFeatures];
	
                                    if (idIndex != -1) {
                                        MemberMapper = this.ObjectPersistenceMappers[l].MemberPersistenceMappers[idIndex];
                                    }
                                    else {
                                        MemberMapper = null;
                                    }
                                }
	
                                // After the member builds its structures, each non-key column
                                // reference it uses is recorded against it. A second member that
                                // reaches an already recorded reference throws, and the message
                                // names both members, the class and the column.
                                if (MemberMapper != null) {
                                    MemberMapper.BuildMappingStructs(sf, Databases);
                                    for (idIndex = 0; idIndex <= MemberMapper.ColumnReferences.Count-1; idIndex ++) {
                                        if (! tmp.ContainsKey(MemberMapper.ColumnReferences[idIndex].Column)) {
                                            if (mapper_usedcolumns.ContainsKey(MemberMapper.ColumnReferences[idIndex])) {
                                                throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sInvalidMapping_TwoMembersStoredInSameColumn, new object[] {MemberMapper.ExpressionName, ((TBoldMemberPersistenceMapper)(mapper_usedcolumns[MemberMapper.ColumnReferences[idIndex]])).ExpressionName, this.ObjectPersistenceMappers[l].ExpressionName, MemberMapper.ColumnReferences[idIndex].Column.SqlName}));
                                            }
                                            else {
                                                mapper_usedcolumns.Add(MemberMapper.ColumnReferences[idIndex], MemberMapper);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Any member mapper that is not custom-fetched and still has no mapping
                        // structure is an error on a concrete class. On an abstract class it only
                        // sets fHasAbstractMembers. A null member mapper is skipped because the
                        // null-conditional comparison yields false.
                        for (m = 0; m <= this.ObjectPersistenceMappers[l].MemberPersistenceMappers.Count()-1; m ++) {
                            MemberMapper = this.ObjectPersistenceMappers[l].MemberPersistenceMappers[m];
                            if ((MemberMapper?.CustomFetch == false) && ! MemberMapper.HasMappingStruct) {
                                if (!this.ObjectPersistenceMappers[l].IsAbstract) {
                                    throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sInvalidMapping_MappingMissingForConcreteMember, new object[] {this.ObjectPersistenceMappers[l].ExpressionName, MemberMapper.ExpressionName}));
                                }
                                this.ObjectPersistenceMappers[l].fHasAbstractMembers = true;
                            }
                        }
                    }
                }
                // Pass three builds a fresh member index list per class and picks one owning
                // member mapper per column. The first member to reach a column owns it. A later
                // member takes over when the current owner is db-assigned, or when neither is
                // db-assigned and the later one is a generic attribute mapper. Example: a
                // db-assigned member then a link member on column X leaves the link member as
                // owner.
                for (l = 0; l <= this.ObjectPersistenceMappers.Length - 1; l ++) {
                    if (this.ObjectPersistenceMappers[l] != null) {
                        this.ObjectPersistenceMappers[l].fMemberIndexListForKeyDefinition = new Hashtable();
                        tmp = new Hashtable();
                        for (m = 0; m <= this.ObjectPersistenceMappers[l].MemberPersistenceMappers.Count()-1; m ++) {
                            MemberMapper = this.ObjectPersistenceMappers[l].MemberPersistenceMappers[m];
                            if (MemberMapper.ColumnReferences != null) {
                                for (idIndex = 0; idIndex <= MemberMapper.ColumnReferences.Count-1; idIndex ++) {
                                    columndef = MemberMapper.ColumnReferences[idIndex].Column;
                                    EndMapper = tmp[columndef] as TBoldMemberPersistenceMapper;
                                    if (EndMapper == null) {
                                        tmp[columndef] = MemberMapper;
                                    }
                                    else {
                                        if (EndMapper.IsDbAssigned) {
                                            tmp[columndef] = MemberMapper;
                                        }
                                        else {
                                            if (MemberMapper.IsDbAssigned) {
                                                tmp[columndef] = EndMapper;
                                            }
                                            else {
                                                if (MemberMapper is TBoldAbstractGenericAttributeMapper) {
                                                    tmp[columndef] = MemberMapper;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // For each key implementation of each alias, only columns that have an
                        // owning member add an entry, so a key with no such column leaves List
                        // null and records nothing.
                        IEnumerator TempEnum = this.ObjectPersistenceMappers[l].Aliases.GetEnumerator();
                        try {
                            while (TempEnum.MoveNext()) {
                                ald = TempEnum.Current as AliasDefinition;
                                IEnumerator TempEnum2 = ald.Keys.GetEnumerator();
                                try {
                                    while (TempEnum2.MoveNext()) {
                                        KeyImplementation = TempEnum2.Current as KeyImplementation;
                                        List = null;
                                        for (idIndex = 0; idIndex <= KeyImplementation.KeyColumns.Count-1; idIndex ++) {
                                            MemberMapper = tmp[KeyImplementation.KeyColumns[idIndex].Column] as TBoldMemberPersistenceMapper;
                                            if (MemberMapper != null) {
                                                // A single-column attribute owning a key column must
                                                // use a mapping compatible with the key's attribute
                                                // mapping at the same position. Any other owner must
                                                // be an embedded single link, because other
                                                // multi-column attributes are rejected for id
                                                // columns.
                                                if (MemberMapper is TBoldGenericSingleColumnAttributeMapper) {
                                                    if (! ((TBoldGenericSingleColumnAttributeMapper)MemberMapper).UsesCompatibleMapping((ISingleColumnAttributemapping)(KeyImplementation.Key.Attributemappings[idIndex]))) {	
                                                        throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sInvalidMapping_IncompatibleAttributeMappingsForKey, new object[] {this.ObjectPersistenceMappers[l].ExpressionName, MemberMapper.ExpressionName, KeyImplementation.Key.Name}));
                                                    }
                                                }
                                                else {
                                                    if (! (MemberMapper is TBoldEmbeddedSingleLinkDefaultMapper)) {
                                                        throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sInvalidMapping_MultiColumnAttributesNotSupportedForIdColumns, new object[] {this.ObjectPersistenceMappers[l].ExpressionName, MemberMapper.ExpressionName, KeyImplementation.Key.Name}));
                                                    }
                                                }
                                                if ((MemberMapper is TBoldAbstractGenericAttributeMapper) && MemberMapper.AllowNull) {
                                                    throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sInvalidMapping_AttributesUsedAsKeysCanNotAllowNull, new object[] {this.ObjectPersistenceMappers[l].ExpressionName, MemberMapper.ExpressionName, KeyImplementation.Key.Name}));
                                                }
                                                // Copies this column's SQL type to the same position
                                                // in every implementation of the key, so all
                                                // implementations of one key end up with matching
                                                // column types.
                                                foreach (KeyImplementation impl in KeyImplementation.Key.KeyImplementations as IEnumerable) {
                                                    impl.KeyColumns[idIndex].Column.SqlType = KeyImplementation.KeyColumns[idIndex].Column.SqlType;
                                                }
                                                MemberMapper.fColumnsCoveredByKey = true;
                                                // Unless the key is auto-increment, a member
                                                // covering a key column must be frozen, db-assigned
                                                // or an embedded link. Otherwise the problem is
                                                // collected rather than thrown.
                                                if (! (KeyImplementation.Key.IsAutoInc || MemberMapper.IsFrozen || MemberMapper.IsDbAssigned || MemberMapper is TBoldEmbeddedSingleLinkDefaultMapper)) {
                                                    AddMappingError(BoldUtils.Format(BoldPMConsts.sInvalidMapping_AttributeThatIsIdIsNotMarkedAsFreezeInModel, new object[] {this.ObjectPersistenceMappers[l].ExpressionName, MemberMapper.ExpressionName, KeyImplementation.Key.Name}));
                                                }
                                                // The coverage kind is set once per covered column,
                                                // so on a key covered by several members the last
                                                // column processed decides it.
                                                if (MemberMapper.IsDbAssigned) {
                                                    KeyImplementation.ColumnsCoveredByMember = KeyCoverage.CoveredByDbAssigned;
                                                }
                                                else {
                                                    KeyImplementation.ColumnsCoveredByMember = KeyCoverage.CoveredByFrozen;
                                                }
	
                                                if (List == null) {
                                                    List = new ArrayList();
                                                }
                                                // Position of the key column among the member's own
                                                // column references. The loop keeps the last match,
                                                // and the value stays -1 when none matches.
                                                columnIndex = -1;
                                                for (i = 0; i <= MemberMapper.ColumnReferences.Count-1; i ++) {
                                                    if (object.Equals(MemberMapper.ColumnReferences[i].Column, KeyImplementation.KeyColumns[idIndex].Column)) {
                                                        columnIndex = i;
                                                    }
                                                }
                                                isOrderColumn = false;
                                                if (MemberMapper is TBoldEmbeddedSingleLinkDefaultMapper) {
                                                    EmbeddedSingleLinkDefaultMapper = ((TBoldEmbeddedSingleLinkDefaultMapper)MemberMapper);
                                                    isOrderColumn = EmbeddedSingleLinkDefaultMapper.OrderColumn != null && object.Equals(KeyImplementation.KeyColumns[idIndex].Column, EmbeddedSingleLinkDefaultMapper.OrderColumn.Column);
                                                }
                                                List.Add(new MemberIndexColumnIndex(MemberMapper.MemberIndex, columnIndex, isOrderColumn));
                                            }
                                        }
                                        // Within one class a key may have only one implementation
                                        // whose columns are owned by members. A second
                                        // implementation that produces a list throws.
                                        if (List != null) {
                                            if (this.ObjectPersistenceMappers[l].fMemberIndexListForKeyDefinition.ContainsKey(KeyImplementation.Key)) {	
                                                throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sKeyHasMultipleImplementationsMappedToAttributes, new object[] {this.ObjectPersistenceMappers[l].ExpressionName, KeyImplementation.Key.Name}));
                                            }
                                            else {
                                                this.ObjectPersistenceMappers[l].fMemberIndexListForKeyDefinition.Add(KeyImplementation.Key, List);
                                            }
                                        }
                                    }
                                }
                                finally {
                                    (TempEnum2 as IDisposable)?.Dispose();
                                }
                            }
                        }
                        finally {
                            (TempEnum as IDisposable)?.Dispose();
                        }
                        // Every key that is neither the id nor auto-increment must have a member
                        // index list. So must the id key when ids are allocated from attributes,
                        // because GenerateNewIds builds ids from those lists.
                        foreach (KeyDefinition Keydef in this.ObjectPersistenceMappers[l].KeyDefinitions as IEnumerable) {
                            if (((! Keydef.IsId) && (! Keydef.IsAutoInc)) ||  
                                    (Keydef.IsId && (this.ObjectPersistenceMappers[l].IdMapper.GetIdAllocationMode() == IdAllocationMode.FromAttributes)) ) {
                                if (!this.ObjectPersistenceMappers[l].fMemberIndexListForKeyDefinition.ContainsKey(Keydef)) {
                                    throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sKeyHasNoImplementationMappedToAttributes, new object[] {Keydef.Name, this.ObjectPersistenceMappers[l].ExpressionName}));
                                }
                            }
                        }
                    }
                }
                // Pass four runs only for classes that introduce their own id mapper, counting the
                // id key's auto-increment implementations in m. An auto-increment id mapper needs
                // an auto-increment key and at most one such implementation, while any other
                // mapper must have none. Example: an auto-increment mapper with m = 2 throws.
                for (l = 0; l <= this.ObjectPersistenceMappers.Length-1; l ++) {
                    if (this.ObjectPersistenceMappers[l]?.IntroducesIdMapper == true) {
                        m = 0;
                        for (idIndex = 0; idIndex <= this.ObjectPersistenceMappers[l].IdKey.KeyImplementations.Count-1; idIndex ++) {
                            if (this.ObjectPersistenceMappers[l].IdKey.KeyImplementations[idIndex].AutoInc) {
                                m ++;
                            }
                        }
                        if ((this.ObjectPersistenceMappers[l].IdMapper is IAutoIncIdMapper) & ! this.ObjectPersistenceMappers[l].IdKey.IsAutoInc) {
                            throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sInvalidMapping_ClassWithAutoIncMapperButNoAutoIncKeyImpl, new object[] {this.ObjectPersistenceMappers[l].ExpressionName}));
                        }
                        if ((this.ObjectPersistenceMappers[l].IdMapper is IAutoIncIdMapper) & (m > 1)) {
                            throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sInvalidMapping_ClassWithAutoIncMapperandMultipleAutoIncKeyImpls, new object[] {this.ObjectPersistenceMappers[l].ExpressionName}));
                        }
                        if (! (this.ObjectPersistenceMappers[l].IdMapper is IAutoIncIdMapper) & (m > 0)) {
                            throw new InvalidMappingException(BoldUtils.Format(BoldPMConsts.sInvalidMapping_ClassWithAutoIncKeyImplsButNoAutoIncKeyMapper, new object[] {this.ObjectPersistenceMappers[l].IdKey.Name, this.ObjectPersistenceMappers[l].ExpressionName}));
                        }
                    }

                }

            }

            /// <summary>
            /// Answers a change-point condition. Storable ids are queried class by class: one query
            /// in the class's database lists the ids, then the class mapper adds further change
            /// points. The combined list is deduplicated and sorted once at the end.
            /// </summary>
            private void HandleChangePointsCondition (IDatabaseCollection Databases, ChangePointCondition aCPCond, ObjectIdList ResultList, int MaxResults, int Offset) {
                TBoldObjectPersistenceMapper Map;
                ObjectIdCollection Pending = new ObjectIdCollection();
                ObjectIdCollection ProcessNow, ProcessLater;
                TBoldSQLNameSpace NameSpace;
                IQuery q;
                IDatabase d;
                foreach (ObjectId obj in aCPCond.ObjectIds as IEnumerable) {
                    // Only ids already in storage are queried; the rest of the condition's ids are
                    // dropped.
                    if (obj.IsStorable) {
                        Pending.Add(obj);
                    }
                }
                for (;!Pending.IsEmpty;) {
                    ProcessNow = new ObjectIdCollection();
                    ProcessLater = new ObjectIdCollection();
                    Map = SplitOnClassId(Pending, ProcessNow, ProcessLater);
                    d = Databases.GetDatabase(Map.DbName);
                    NameSpace = new TBoldSQLNameSpace(d);
                    q = d.GetQuery();
                    try {
                        Map.GetChangePointsQuery(q, ProcessNow, aCPCond.StartVersion, aCPCond.EndVersion, NameSpace);
                        Map.GetListUsingQuery(Databases, ResultList, q, -1, MaxResults, Offset, null);
                        Map.GetChangePoints(Databases, ProcessNow, ResultList, aCPCond, NameSpace);
                        Pending = ProcessLater;
                    }
                    finally {
                        // The query is released per class even when a step throws, and the
                        // exception then leaves the remaining classes unprocessed.
                        d.ReleaseQuery(q);
                    }
                }
                SortAndFilterChangePointsList(ResultList);
            }

            /// <summary>
            /// Deduplicates and sorts in place. Ids are put into a Hashtable keyed by themselves,
            /// so equal ids collapse to one. The survivors are sorted with InstanceComparer and
            /// written back, so the input order is lost. Example: ids x, y, x come back as x and y
            /// in comparer order.
            /// </summary>
            private void SortAndFilterChangePointsList (ObjectIdList IdList) {
                ObjectId objId;
                ArrayList List;
                Hashtable HT = new Hashtable (IdList.Count);
                foreach (ObjectId obj in IdList) {
                    objId = obj as ObjectId;
                    HT [objId] = objId;
                }
                List = new ArrayList();
                foreach (ObjectId id in HT.Values) {
                    objId = id as ObjectId;
                    List.Add(objId);
                }
                List.Sort (new InstanceComparer());
                IdList.Clear();
                foreach (ObjectId id in List) {
                    objId = id as ObjectId;
                    IdList.Add(objId);
                }
            }

            /// <summary>
            /// Runs the optimistic-locking checks and gathers conflicting objects into
            /// Result.Conflicts. Objects are grouped by class mapper plus assigned member indices,
            /// and each group is checked with one exact-id retrieval. Objects carrying a timestamp
            /// are also checked together through the root mapper. Every conflict is then re-read
            /// member by member into the conflicts block.
            /// </summary>
            private OptimisticLockingResult EnsureOptimisticLocking (IDatabaseCollection Databases, OptimisticLockingPrecondition Precondition, IdTranslationList TranslationList) {
                OptimisticLockingResult Result = new OptimisticLockingResult();
                int[] newmembers = null;
                ObjectContents obj;
                ArrayList MembersToCheck;
                int i, j;
                ObjectIdCollection IdList;
                ObjectIdCollection NewObjectIdList = new ObjectIdCollection();
                Hashtable MemberMappings = new Hashtable();
                TBoldObjectPersistenceMapper OPMapper;
                MemberListMapper MPC;
                foreach (object contents in Precondition.Datablock as IEnumerable) {
                    obj = contents as ObjectContents;
                    if (obj != null) {
                        MembersToCheck = new ArrayList();
                        // Contents whose timestamp differs from -1 go to the timestamp check
                        // below. Contents with timestamp -1 are grouped even when no member is
                        // assigned.
                        if (obj.Timestamp != -1) {
                            NewObjectIdList.Add(obj.ObjectId);
                        }
                        for (i = 0; i <= obj.MemberCount-1; i ++) {
                            if (obj.IsMemberAssigned(i)) {
                                MembersToCheck.Add(i);
                            }
                        }
                        if ((MembersToCheck.Count > 0) || (obj.Timestamp == -1)) {
                            OPMapper = this.ObjectPersistenceMappers[obj.ObjectId.ClassId];
                            MPC = new MemberListMapper(OPMapper, MembersToCheck);
                            // MemberListMapper is the Hashtable key, so objects reach the same
                            // group only when that type treats their mapper and member lists as
                            // equal.
                            IdList = (ObjectIdCollection)MemberMappings [MPC];
                            if (IdList == null) {
                                IdList = new ObjectIdCollection();
                                MemberMappings [MPC] = IdList;
                            }
                            IdList.Add(obj.ObjectId);
                        }
                    }
                }
                foreach (object key in MemberMappings.Keys as IEnumerable) {
                    MPC = key as MemberListMapper;
                    // These arrayresizings could probably be done in a better way,
                    // but since this seldom gets lengthy (two or three members probably)
                    // I dont really think it is worth the effort.
                    int[] TmpMembers = newmembers ;
                    int[] tmp = (new int[( MPC.MemberList.Count < 0 ? 0 : MPC.MemberList.Count )]);
                    int[] tempback = tmp;
                    if ((MPC.MemberList.Count > 0) && (TmpMembers != null)) {
                        int moveLength = TmpMembers.Length;
                        if (moveLength > MPC.MemberList.Count) {
                            moveLength = MPC.MemberList.Count;
                        }
                        if (moveLength > 0) {
                            Array.Copy(TmpMembers, tmp, moveLength);
                        }
                    }
	
                    // The prefix copied from the previous array is fully overwritten by CopyTo, so
                    // newmembers ends up holding exactly this group's member indices: a list of 1
                    // and 4 gives {1, 4}.
                    newmembers = tempback;
                    MPC.MemberList.CopyTo(newmembers);
                    IdList = (ObjectIdCollection)MemberMappings [MPC];
                    MPC.Mapper.PMMultiPurposeRetrieveExactIdList(Databases,
                        IdList,
                        Precondition.Datablock,
                        newmembers,
                        2,
                        TranslationList,
                        Result.Conflicts,
                        int.MaxValue);
                }
                // All timestamped objects are checked in one polymorphic retrieval from the root
                // mapper, with a single member index of -2 and the numeric mode shown.
                if (!NewObjectIdList.IsEmpty) {
                    MembersToCheck = new ArrayList();
                    j = -2;
                    MembersToCheck.Add(j);
                    // These arrayresizings could probably be done in a better way,
                    // but since this seldom gets lengthy (two or three members probably)
                    // I dont really think it is worth the effort.
                    int[] TmpMembers = newmembers ;
                    int[] tmp = (new int[( MembersToCheck.Count < 0 ? 0 : MembersToCheck.Count )]);
                    int[] tempback = tmp;
                    if ((MembersToCheck.Count > 0) && (TmpMembers != null)) {
                        int moveLength = TmpMembers.Length;
                        if (moveLength > MembersToCheck.Count) {
                            moveLength = MembersToCheck.Count;
                        }
                        if (moveLength > 0) {
                            Array.Copy(TmpMembers, tmp, moveLength);
                        }
                    }
	
                    newmembers = tempback;
                    MembersToCheck.CopyTo(newmembers);
                    RootClassObjectPersistenceMapper.PMMultiPurposeRetrievePolymorphIdList(Databases,
                        NewObjectIdList,
                        Precondition.Datablock,
                        newmembers,
                        4,
                        TranslationList,
                        Result.Conflicts,
                        int.MaxValue);
                }
                // Each conflict found above is re-read for its assigned members, one object at a
                // time, with Result.Conflicts as both the source and the destination block.
                foreach (object contents in Result.Conflicts as IEnumerable) {
                    obj = contents as ObjectContents;
                    if (obj != null) {
                        MembersToCheck = new ArrayList();
                        for (i = 0; i <= obj.MemberCount-1; i ++) {
                            if (obj.IsMemberAssigned(i)) {
                                MembersToCheck.Add(i);
                            }
                        }
                        IdList = new ObjectIdCollection();
                        IdList.Add(obj.ObjectId);
                        OPMapper = this.ObjectPersistenceMappers[obj.ObjectId.ClassId];
                        // These arrayresizings could probably be done in a better way,
                        // but since this seldom gets lengthy (two or three members probably)
                        // I dont really think it is worth the effort.
                        int[] TmpMembers = newmembers ;
                        int[] tmp = (new int[( MembersToCheck.Count < 0 ? 0 : MembersToCheck.Count )]);
                        int[] tempback = tmp;
                        if ((MembersToCheck.Count > 0) && (TmpMembers != null)) {
                            int moveLength = TmpMembers.Length;
                            if (moveLength > MembersToCheck.Count) {
                                moveLength = MembersToCheck.Count;
                            }
                            if (moveLength > 0) {
                                Array.Copy(TmpMembers, tmp, moveLength);
                            }
                        }
	
                        newmembers = tempback;
                        MembersToCheck.CopyTo(newmembers);
                        OPMapper.PMMultiPurposeRetrieveExactIdList(Databases,
                            IdList,
                            Result.Conflicts,
                            newmembers,
                            0,
                            TranslationList,
                            Result.Conflicts,
                            int.MaxValue);
                    }
                }
                return Result;
            }

            /// <summary>
            /// Only optimistic-locking preconditions are checked. Any other precondition, including
            /// null because the type test fails on null, yields an OkResult.
            /// </summary>
            private UpdateResult EnsurePrecondition (IDatabaseCollection Databases, UpdatePrecondition Precondition, IdTranslationList TranslationList) {
                if (Precondition is OptimisticLockingPrecondition) {
                    return EnsureOptimisticLocking(Databases, (OptimisticLockingPrecondition)Precondition, TranslationList);
                }
                else {
                    return new OkResult();
                }
            }

            /// <summary>
            /// Claims the next value of the database's timestamp counter and, when the clock log is
            /// on, records when it was claimed. If no transaction is open, the method opens one and
            /// commits or rolls back only that one. Example: a stored 41 is updated to 42, read
            /// back, and 42 is returned.
            /// </summary>
            private int GetNewTimeStamp (IDatabase Database) {
                bool InTransaction = Database.InTransaction;
                if (! InTransaction) {
                    Database.StartTransaction();
                }
                int result;
                try {
                    DateTime Time, LastClock;
                    int LastStamp;
                    IQuery q = Database.GetQuery();
                    IExecQuery ex = Database.GetExecQuery();
                    try {
                        // The counter is incremented before it is read, so the value read is the
                        // one this transaction just wrote.
                        ex.AssignSqlText(BoldUtils.Format("UPDATE %s SET %s = %s + 1", new object[] {this.TimeStampTable.SqlName, this.TimeStampTableTimeStampColumn.SqlName, this.TimeStampTableTimeStampColumn.SqlName}));
                        ex.ExecSql();

                        q.AssignSqlText(BoldUtils.Format("SELECT %s FROM %s", new object[] {this.TimeStampTableTimeStampColumn.SqlName, this.TimeStampTable.SqlName}));
                        q.Open();
                        try {
							// On an empty timestamp table the UPDATE above changed nothing, so a
							// row with 0 is inserted and 0 is returned.
							if (q.Eof) {
                            ex.AssignSqlText(BoldUtils.Format("INSERT INTO %s (%s) VALUES (0)", new object[] {this.TimeStampTable.SqlName, this.TimeStampTableTimeStampColumn.SqlName}));
                            ex.ExecSql();
                            result = 0;
                        }
                        else {
                            result = q[0].AsInt32;
                        }
                    }
                        finally {
                            q.Close();
                        }
                        if (Database.Config.UseClockLog) {
		q.AssignSqlText(BoldUtils.Format("SELECT %s, %s FROM %s", new object[] {this.LastClockTableLastTimeStampColumn.SqlName, this.LastClockTableLastClockColumn.SqlName, this.LastClockTable.SqlName}));
		q.Open();
		try {
			// On first use the last-clock row is seeded with stamp 0 and the minimum SQL datetime.
			// The in-memory LastClock is the same minimum SQL datetime, so the first comparison
			// always exceeds any granularity.
			if (q.Eof) {
				ex.AssignSqlText(BoldUtils.Format("INSERT INTO %s (%s, %s) VALUES (0, :FIRSTCLOCK)", new object[] {this.LastClockTable.SqlName, BoldPMDefs.LASTTIMESTAMPCOLUMN_NAME, BoldPMDefs.LASTCLOCKCOLUMN_NAME}));
				ex.ParamByName("FIRSTCLOCK").DbType = DbType.DateTime;
				ex.ParamByName("FIRSTCLOCK").Value = (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue;
				LastStamp = 0;
				LastClock = (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue;
				ex.ExecSql();
			}
			else {
				LastStamp = q[0].AsInt32;
				LastClock = (DateTime)TBoxedDateTime.UnBox(q[1].Value);
			}
		}
		finally {
			q.Close();
		}
		// When more than ClockLogGranularity has passed since the stored clock, the last-clock row
		// moves to this stamp and time, and a clock-log row is added spanning both. Example:
		// stored stamp 40 at 10:00, new stamp 42 at 10:05, one-minute granularity, gives a log row
		// (40, 42, 10:00, 10:05).
		Time = this.GetCorrectTime();
		if (Time.Subtract(LastClock) > this.ClockLogGranularity) {
			ex.AssignSqlText(BoldUtils.Format("UPDATE %s SET %s = :NEWTIMESTAMP, %s = :NEWCLOCK", new object[] {this.LastClockTable.SqlName, this.LastClockTableLastTimeStampColumn.SqlName, this.LastClockTableLastClockColumn.SqlName}));
			ex.ParamByName("NEWTIMESTAMP").DbType = DbType.Int32;
			ex.ParamByName("NEWTIMESTAMP").Value = TBoxedInteger.Box(result);
			ex.ParamByName("NEWCLOCK").DbType = DbType.DateTime;
			ex.ParamByName("NEWCLOCK").Value = TBoxedDateTime.Box(Time);
			ex.ExecSql();
			ex.AssignSqlText(BoldUtils.Format("INSERT INTO %s (%s, %s, %s, %s) VALUES (:LASTTIMESTAMP, :THISTIMESTAMP, :LASTCLOCK, :THISCLOCK)", new object[] {this.ClockLogTable.SqlName, this.ClockLogTableLastTimeStampColumn.SqlName, this.ClockLogTableThisTimeStampColumn.SqlName, this.ClockLogTableLastClockColumn.SqlName, this.ClockLogTableThisClockColumn.SqlName}));
			ex.ParamByName("LASTTIMESTAMP").DbType = DbType.Int32;
			ex.ParamByName("LASTTIMESTAMP").Value = TBoxedInteger.Box(LastStamp);
			ex.ParamByName("THISTIMESTAMP").DbType = DbType.Int32;
			ex.ParamByName("THISTIMESTAMP").Value = TBoxedInteger.Box(result);
			ex.ParamByName("LASTCLOCK").DbType = DbType.DateTime;
			ex.ParamByName("LASTCLOCK").Value = TBoxedDateTime.Box(LastClock);
			ex.ParamByName("THISCLOCK").DbType = DbType.DateTime;
			ex.ParamByName("THISCLOCK").Value = TBoxedDateTime.Box(Time);
			ex.ExecSql();
		}
	}
                    }
                    
                    finally {
                        // Both query objects are released before the commit, whether or not the
                        // SQL steps succeeded.
                        Database.ReleaseQuery(q);
                        Database.ReleaseExecQuery(ex);
                    }
                    if (! InTransaction) {
                        Database.Commit();
                    }
                }
                catch (Exception) {
                    // Only a transaction opened here is rolled back; the exception is rethrown
                    // either way.
                    if (!InTransaction) {
                        Database.RollBack();
                    }
                    throw;
                }
                return result;
            }

            /// <summary>
            /// Declares the system tables and columns in every database definition of the mapping.
            /// Column types come from that database's mapper dictionary for DateTime, int and
            /// string; the string type uses the config's default string length and the others pass
            /// -1. The table table is always ensured, the timestamp table only with
            /// UseTimestampTable, and the last-clock and clock-log tables only with UseClockLog.
            /// </summary>
            private void InitializePSDescriptions (IDatabaseCollection Databases) {
                DatabaseDefinition database;
                IDatabase DB;
                ISingleColumnAttributemapping AttrTimeStamp, AttrClockLog, AttrString;
                string TimeStampClTy, ClockLogClTy, StrClTy;
                foreach (DatabaseDefinition db in this.Mapping.Databases as IEnumerable) {
                    database = db as DatabaseDefinition;
                    DB = Databases.GetDatabase(database.Name);
                    AttrTimeStamp = DB.Config.PersistenceMappers.GetMapperDictionary().FindSingleColumnMappingByName(typeof(DateTime).ToString());
                    AttrClockLog = DB.Config.PersistenceMappers.GetMapperDictionary().FindSingleColumnMappingByName(typeof(int).ToString());
                    AttrString = DB.Config.PersistenceMappers.GetMapperDictionary().FindSingleColumnMappingByName(typeof(string).ToString());
                    TimeStampClTy = AttrTimeStamp.ColumnType(-1);
                    ClockLogClTy = AttrClockLog.ColumnType(-1);
                    StrClTy = AttrString.ColumnType(DB.Config.DefaultStringLength);
                    this.fTableTable = EnsureSystemTable(database, BoldPMDefs.TABLETABLE_NAME, DB);
                    EnsureColumn(this.TableTable, BoldPMDefs.TABLENAMECOLUMN_NAME, StrClTy, false, "");
                    if (DB.Config.UseTimestampTable) {
                        this.fTimeStampTable = EnsureSystemTable(database, BoldPMDefs.TIMESTAMPTABLE_NAME, DB);
                        this.fTimeStampTableTimeStampColumn = EnsureColumn(this.TimeStampTable, BoldPMDefs.TIMESTAMPCOLUMN_NAME, ClockLogClTy, false, "");
                    }
                    if (DB.Config.UseClockLog) {
                        this.fLastClockTable = EnsureSystemTable(database, BoldPMDefs.LASTCLOCKTABLE_NAME, DB);
                        this.fLastClockTableLastTimeStampColumn = EnsureColumn(this.LastClockTable, BoldPMDefs.LASTTIMESTAMPCOLUMN_NAME, ClockLogClTy, false, "");
                        this.fLastClockTableLastClockColumn = EnsureColumn(this.LastClockTable, BoldPMDefs.LASTCLOCKCOLUMN_NAME, TimeStampClTy, false, "");
                        this.fClockLogTable = EnsureSystemTable(database, BoldPMDefs.CLOCKLOGTABLE_NAME, DB);
                        this.fClockLogTableLastTimeStampColumn = EnsureColumn(this.ClockLogTable, BoldPMDefs.LASTTIMESTAMPCOLUMN_NAME, ClockLogClTy, false, "");
                        this.fClockLogTableThisTimeStampColumn = EnsureColumn(this.ClockLogTable, BoldPMDefs.THISTIMESTAMPCOLUMN_NAME, ClockLogClTy, false, "");
                        this.fClockLogTableLastClockColumn = EnsureColumn(this.ClockLogTable, BoldPMDefs.LASTCLOCKCOLUMN_NAME, TimeStampClTy, false, "");
                        this.fClockLogTableThisClockColumn = EnsureColumn(this.ClockLogTable, BoldPMDefs.THISCLOCKCOLUMN_NAME, TimeStampClTy, false, "");
                    }
                }
            }

			/// <summary>
			/// Gives every persistent class mapper an equivalence group by depth-first search from
			/// each mapper, starting with a stack that holds only that mapper. Mappers already
			/// grouped by an earlier search return at once. The highest generation is recorded for
			/// PerformUpdate.
			/// </summary>
			private void CalculateStaticConstraintOrder () {
			TBoldObjectPersistenceMapperList Stack;
			int i;
				for (i = 0; i <= this.ObjectPersistenceMappers.Length-1; i ++) {
					if (this.ObjectPersistenceMappers[i] != null) {
						Stack = new TBoldObjectPersistenceMapperList();
						Stack.Add(this.ObjectPersistenceMappers[i]);
						CalculateEquivalenceGroup(this, this.ObjectPersistenceMappers[i], Stack);
					}
					}
				this.fHighestGeneration = 0;
				for (i = 0; i <= this.ObjectPersistenceMappers.Length-1; i ++) {
					if (this.ObjectPersistenceMappers[i] != null) {
						if (this.ObjectPersistenceMappers[i].EquivalenceGroup.Generation > this.fHighestGeneration) {
							this.fHighestGeneration = this.ObjectPersistenceMappers[i].EquivalenceGroup.Generation;
						}
					}
				}
			}

		/// <summary>
		/// Sorts a batch of new objects from cyclic groups into those that must wait and those that
		/// can be created now. An object waits when any assigned link member with a constrained
		/// mapper points, after id translation, to an object whose value-space state is New.
		/// Example: A links to B and B is New, so A waits; if B is already stored, A goes now.
		/// </summary>
		private void FindNonDependent (ObjectIdCollection TempList, ObjectIdCollection DependentObjects, ObjectIdCollection NonDependentObjects, Datablock ValueSpace, IdTranslationList TranslationList) {
			int j;
			ObjectContents ValueSpaceObjectContents;
			object target;
			ObjectId Target;
			ObjectContents Target5;
			TBoldObjectPersistenceMapper Target2;
			TBoldEmbeddedSingleLinkDefaultMapper Target3;
			bool dependsOn;
			ObjectId Target4;
			SingleAssociationEnd ASE;
			foreach (ObjectId obj0 in TempList) {
				Target4 = obj0 as ObjectId;
				ValueSpaceObjectContents = ValueSpace.GetObjectContents(Target4);
				Target2 = this.ObjectPersistenceMappers[Target4.ClassId];
				dependsOn = false;
				for (j = 0; j <= ValueSpaceObjectContents.MemberCount-1; j ++) {
					if (ValueSpaceObjectContents.IsMemberAssigned(j)) {
						target = ValueSpaceObjectContents.GetMember(j);
						if (target is SingleAssociationEnd) {
							ASE = (SingleAssociationEnd)target;
							// The indexer maps member index j to the member mapper index. A member
							// holding a SingleAssociationEnd is cast to the embedded link mapper.
							Target3 = ((TBoldEmbeddedSingleLinkDefaultMapper)(Target2.MemberPersistenceMappers[Target2[j]]));
							if ((ASE.Id != null) && Target3.IsConstrained) {
								Target = TranslationList.TranslateToNewId(ASE.Id);
								if (Target != null) {
									Target5 = ValueSpace.GetObjectContents(Target);
									if (Target5 != null) {
										if (Target5.ExistenceState == ExistenceState.New) {
											dependsOn = true;
										}
									}
								}
							}
						}
					}
				}
				if (dependsOn) {
					DependentObjects.Add(Target4);
				}
				else {
					NonDependentObjects.Add(Target4);
				}
			}
		}

		/// <summary>
		/// Every caller here passes a non-empty list. The mapper of one arbitrary id is chosen, ids
		/// with an equal mapper go to ProcessNow and the rest to ProcessLater. Each class position
		/// gets its own mapper in the constructor, so this groups ids by class.
		/// </summary>
		internal TBoldObjectPersistenceMapper SplitOnClassId (ObjectIdCollection SourceList, ObjectIdCollection ProcessNow, ObjectIdCollection ProcessLater) {
			ObjectId objectId;
			TBoldObjectPersistenceMapper result = this.ObjectPersistenceMappers[SourceList.Any.ClassId];
			foreach (ObjectId obj in SourceList) {
				objectId = obj as ObjectId;
				if (object.Equals(this.ObjectPersistenceMappers[objectId.ClassId], result)) {
					ProcessNow.Add(objectId);
				}
				else {
					ProcessLater.Add(objectId);
				}
			}
			return result;
		}

			/// <summary>
			/// Splits by the timestamp of one arbitrary id and returns that stamp. Example: stamps
			/// 5, 7, 5 with 5 chosen give ProcessNow {5, 5} and ProcessLater {7}.
			/// </summary>
			internal int SplitOnTimeStamp (ObjectIdCollection SourceList, ObjectIdCollection ProcessNow, ObjectIdCollection ProcessLater) {
				ObjectId objectId;
				int result = SourceList.Any.Timestamp;
				foreach (ObjectId obj in SourceList) {
					objectId = obj as ObjectId;
					if (objectId.Timestamp == result) {
						ProcessNow.Add(objectId);
					}
					else {
						ProcessLater.Add(objectId);
					}
				}
				return result;
			}

			/// <summary>
			/// Collects the distinct target ids of assigned links that go through a non-id key, in
			/// objects of classes with secondary key links. The ids pass through a Hashtable for
			/// deduplication, so the result order is not the input order. PMUpdate fetches these
			/// targets before writing.
			/// </summary>
			internal ObjectIdList FindModifiedSecondaryKeyLinks (ObjectIdList IdList, Datablock ValueSpace) {
			TBoldMemberPersistenceMapper mapper;
			int j;
			Hashtable tmp;
			TBoldObjectPersistenceMapper AMapper;
			int i;
			ObjectIdList Result = new ObjectIdList();
			ObjectContents ObjContents;
			object tg;
			TBoldEmbeddedSingleLinkDefaultMapper esl;
			SingleAssociationEnd ASE;
			ObjectId objId;
			tmp = new Hashtable();
			for (i = 0; i <= IdList.Count-1; i ++) {
				AMapper = this.ObjectPersistenceMappers[IdList[i].ClassId];
				if (AMapper.HasSecondaryKeyLinks) {
					ObjContents = ValueSpace.GetObjectContents(IdList[i]);
					for (j = 0; j <= AMapper.MemberPersistenceMappers.Count()-1; j ++) {
						mapper = AMapper.MemberPersistenceMappers[j];
						if (mapper is TBoldEmbeddedSingleLinkDefaultMapper) {
							esl = (TBoldEmbeddedSingleLinkDefaultMapper)mapper;
							if (! esl.Key.IsId && ObjContents.IsMemberAssigned(mapper.MemberIndex)) {
								tg = ObjContents.GetMember(mapper.MemberIndex);
								if (tg is SingleAssociationEnd) {
									ASE = (SingleAssociationEnd)tg;
									if (ASE.Id != null) {
										tmp [ASE.Id] = ASE.Id;
									}
								}
							}
						}
					}
				}
			}
			foreach (ObjectId obj in tmp.Keys as IEnumerable) {
				objId = obj as ObjectId;
				Result.Add(objId);
			}
			return Result;
		}

			/// <summary>
			/// Rewrites each link that goes through a non-id key so that it points at the id
			/// derived from the target's key values. The target's contents come from the value
			/// space, unless they are absent there or marked modified; then the block PMUpdate
			/// fetched before the write is used. A link whose target is found in neither place
			/// stays unchanged.
			/// </summary>
			internal void ReplaceSecondaryKeyReferences (ObjectIdCollection IdList, Datablock Valuespace, Datablock SecKeyDatablock, IdTranslationList TranslationList) {
				int m;
				TBoldMemberPersistenceMapper mapper;
				TBoldObjectPersistenceMapper AMapper;
				ObjectContents ObjContents, secKeyContents;
				object tg;
				TBoldEmbeddedSingleLinkDefaultMapper esl;
				SingleAssociationEnd ASE;
				IKeyMapper keymap;
				ObjectId newId, objId;
				IdTranslationList newTranslationList;
				foreach (ObjectId obj in IdList) {
					objId = obj as ObjectId;
					AMapper = this.ObjectPersistenceMappers[objId.ClassId];
					if (AMapper.HasSecondaryKeyLinks) {
						ObjContents = Valuespace.GetObjectContents(objId);
						for (m = 0; m <= AMapper.MemberPersistenceMappers.Count()-1; m ++) {
							mapper = AMapper.MemberPersistenceMappers[m];
							if (mapper is TBoldEmbeddedSingleLinkDefaultMapper) {
								esl = (TBoldEmbeddedSingleLinkDefaultMapper)mapper;
								if (! esl.Key.IsId && ObjContents.IsMemberAssigned(mapper.MemberIndex)) {
									tg = ObjContents.GetMember(mapper.MemberIndex);
									if (tg is SingleAssociationEnd) {
										ASE = (SingleAssociationEnd)tg;
										if (ASE.Id != null) {
											keymap = esl.Key.KeyMapper;
											secKeyContents = Valuespace.GetObjectContents(ASE.Id);
											if ((secKeyContents == null) ||
												(secKeyContents.ExistenceState == ExistenceState.esModified)) {
												secKeyContents = SecKeyDatablock.GetObjectContents(ASE.Id);
											}
											if (secKeyContents != null) {
												newTranslationList = new IdTranslationList();
												// The other end's member index list for the key
												// tells the key mapper which members of the target
												// hold the key values.
												newId = keymap.NewIdFromAttributes(secKeyContents, esl.OtherEndObjectMapper.MemberIndexListForKeyDefinition(esl.Key), TranslationList);
												newTranslationList.AddTranslation(ASE.Id, newId);
												ObjContents.SetMember(mapper.MemberIndex, ASE.ApplyTranslationList(newTranslationList));
											}
										}
									}
								}
							}
						}
					}
				}
			}

				/// <summary>
				/// Checks the inputs in this order: runnable type system, a valid config for every
				/// database, a validated mapping, no mapping errors. It then creates a mapper for
				/// each persistent class and declares the system tables before building the mapping
				/// structures. Collected mapping errors throw, and only after that is the
				/// constraint order computed.
				/// </summary>
				public TBoldSystemPersistenceMapper(ITypeSystemService TypeSystemService, ORMappingDefinition Mapping, IDatabaseCollection Databases) : base() {
					this.fTypeSystem = TypeSystemService.TypeSystem;
					if (!this.TypeSystem.IsRunnable) {
						throw new EcoException(BoldPMConsts.sModelErrors + "\r\n" + this.TypeSystem.NonRunnableReason);
					}
					int i;
					ClassDefinition Temp;
					IClass Curr;
					foreach (IDatabase db in Databases as IEnumerable) {
						if (! db.Config.ConfigValid) {
							throw new ArgumentException(BoldPMConsts.sSQLConfigEmpty, "SqlConfig");
						}
					}
					this.fMapping = Mapping;
					if (! Mapping.IsValidated) {
						throw new EcoException(BoldPMConsts.sMappingIsNotValidated);
					}
					if (Mapping.HasErrors) {
						throw new InvalidMappingException(BoldPMConsts.sMappingErrors + "\r\n" + EcoSupport.SeparateStringCollection(Mapping.Messages, "\r\n", "", ""));
					}
					this.fMappingErrors = new StringCollection();
					TBoldSystemPersistenceMapper this1 = this;
					// At this point the field is still null, so the copy loop runs zero times and
					// the array starts with every entry null.
					TBoldObjectPersistenceMapper[] Copy_of_0 = this.fObjectPersistenceMappers;
					TBoldObjectPersistenceMapper[] tmp_array = new TBoldObjectPersistenceMapper[( this.TypeSystem.AllClasses.Count < 0 ? 0 : this.TypeSystem.AllClasses.Count )];
					this.fObjectPersistenceMappers = tmp_array;
					for (int _i = 0, copyLen = Math.Min(Copy_of_0?.Length ?? 0, this.TypeSystem.AllClasses.Count); _i < copyLen; _i ++) {
						this.fObjectPersistenceMappers[_i] = Copy_of_0[_i];
					}
					this1.fObjectPersistenceMappers = this.fObjectPersistenceMappers;
					this.fAliases = new AliasCollection();
					for (i = 0; i <= this.TypeSystem.AllClasses.Count-1; i ++) {
						Curr = this.TypeSystem.AllClasses[i];
						Temp = Mapping.Classes[Curr.Name];
						if (Curr.EcoClass.Persistent) {
							this.ObjectPersistenceMappers[i] = new TBoldObjectPersistenceMapper(Curr, Temp, this, Databases);
						}
						else {
							this.ObjectPersistenceMappers[i] = null;
						}
					}
					// The root mapper is whatever sits at position 0 of the class list, and it is
					// null when that class is not persistent.
					this.fRootClassObjectPMapper = this.ObjectPersistenceMappers[0];
					this.InitializePSDescriptions(Databases);
					this.BuildMappingStructs(Databases);
					if (this.fMappingErrors.Count > 0) {
						throw new InvalidMappingException(EcoSupport.SeparateStringCollection(this.fMappingErrors, "\r\n", "", ""));
					}
					this.CalculateStaticConstraintOrder();
				}

				/// <summary>
				/// Leaves every field null, and none of the checks or mapper setup of the other
				/// constructor run.
				/// </summary>
				public TBoldSystemPersistenceMapper() {
				}

				/// <summary>
				/// Throws InvalidOperationException naming the mapping when the dictionary has none
				/// by that name, so callers never get null.
				/// </summary>
				public IAttributemapping AttributeMapperForName (string Name, PersistenceMapperDictionary Dictionary) {
					IAttributemapping result = Dictionary.FindMappingByName(Name);
					if (null == result) {
						throw new InvalidOperationException(String.Format(CultureInfo.CurrentCulture, BoldPMConsts.sNoAttributeMapperFound, Name));
					}
					return result;
				}

			/// <summary>
			/// Throws on an empty list. It starts from the first id's mapper and folds the rest in
			/// with LeastCommonSuperClassMapper, so a single id gives its own class mapper.
			/// </summary>
			public TBoldObjectPersistenceMapper CommonSuperClassObjectMapper (ObjectIdList IdList) {
				int i;
				if (IdList.Count == 0) {
					throw new ArgumentException(BoldPMConsts.sObjectListIsEmpty);
				}
				TBoldObjectPersistenceMapper result = this.ObjectPersistenceMappers[IdList [0].ClassId];
				for (i = 1; i <= IdList.Count-1; i ++) {
					result = result.LeastCommonSuperClassMapper(this.ObjectPersistenceMappers[IdList [i].ClassId]);
				}
				return result;
			}

				/// <summary>
				/// Uses the OnGetCurrentTime delegate when one is set; otherwise it returns local
				/// DateTime.Now.
				/// </summary>
				public DateTime GetCorrectTime () {
					DateTime result;
					if (this.get_OnGetCurrentTime() != null) {
						result = this.get_OnGetCurrentTime()();
					}
					else {
						result = DateTime.Now;
					}
					return result;
				}

				/// <summary>
				/// Returns null when nothing matches and Mandatory is false; with Mandatory true it
				/// throws instead.
				/// </summary>
				public ISingleColumnAttributemapping SingleColumnAttributeMapperForName (string Name, bool Mandatory, PersistenceMapperDictionary Dictionary) {
					ISingleColumnAttributemapping result = Dictionary.FindSingleColumnMappingByName(Name);
					if ((null == result) & Mandatory) {
						throw new InvalidOperationException(String.Format(CultureInfo.CurrentCulture, BoldPMConsts.sNoSingleColumnMappingFound, Name));
					}
					return result;
				}

				/// <summary>
				/// The system tables, including the table table, are created first, then each
				/// persistent class creates its own storage in array order.
				/// </summary>
				public void CreatePersistentStorage (IDatabase Database, IConfigureCleanPS configureCleanPS) {
					int i;
					TBoldCreateDatabaseSupport.CreatePersistentStorage(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory.Instance, Database, configureCleanPS, this.Mapping.DefaultDatabase, Database.Config, this.TableTable);
					for (i = 0; i <= this.ObjectPersistenceMappers.Length-1; i ++) {
						if (this.ObjectPersistenceMappers[i] != null) {
							this.ObjectPersistenceMappers[i].CreatePersistentStorage(Database);
						}
					}
				}

				/// <summary>
				/// Writes the system tables' script first, then appends each persistent class
				/// mapper's script in array order.
				/// </summary>
				public virtual void GenerateDatabaseScript (StringCollection Script, IDatabase Database) {
					int i;
					TBoldCreateDatabaseSupport.GenerateDatabaseScript(TBoldCreateDatabaseSupport.CreateDatabaseSupportFactory.Instance, this.Mapping.DefaultDatabase, Database.Config, Script, this.TableTable);
					for (i = 0; i <= this.ObjectPersistenceMappers.Length-1; i ++) {
						if (this.ObjectPersistenceMappers[i] != null) {
							(this.ObjectPersistenceMappers[i]).GenerateDatabaseScript(Script);
						}
					}
				}

			/// <summary>
			/// Fetches the ids polymorphically through the root mapper. The member index array is
			/// cloned (null stays null) and the id list copied, so the caller's arguments are not
			/// changed. Databases outside a transaction beforehand are noted, and afterwards any of
			/// them now inside one is committed, so only transactions the fetch opened are closed.
			/// </summary>
			public void PMFetch (IDatabaseCollection Databases, ObjectIdList IdList, Datablock ValueSpace, int[] MemberIdList, IdTranslationList TranslationList) {
				ObjectIdCollection ProcessNow;
				ArrayList IDatabases;
				MemberIdList = (int[])((ICloneable)MemberIdList)?.Clone();
				ProcessNow = new ObjectIdCollection(IdList);
				IDatabases = new ArrayList();
				foreach (IDatabase db in Databases as IEnumerable) {
					if (!db.InTransaction) {
						IDatabases.Add(db);
					}
				}
				try {
					this.RootClassObjectPersistenceMapper.PMFetchPolymorphIdList(Databases, ProcessNow, ValueSpace, MemberIdList, 0, TranslationList);
				}
				finally {
					foreach (IDatabase db in IDatabases as IEnumerable) {
						if (db.InTransaction) {
							db.Commit();
						}
					}
				}
			}

				/// <summary>
				/// ResultList is created before the condition type is examined, so an exception
				/// leaves it empty or partly filled. OCL conditions are compiled to SQL and run in
				/// the database of the condition's class. Change-point conditions use
				/// HandleChangePointsCondition and all-instances conditions go to the class mapper.
				/// Any other condition type throws, naming this class and the condition type.
				/// </summary>
				public virtual void PMFetchClassWithCondition (IDatabaseCollection Databases, out ObjectIdList ResultList, AbstractCondition BoldCondition, int MaxResults, int Offset) {
					ResultList = new ObjectIdList();
					OclConditionHolder next;
					TBoldSqlNodeMaker NodeMaker;
					int i;
					IQuery q = default(IQuery);
					IParameterized ipq;
					StringCollection SqlQueryStringCollection;
					TBoldObjectPersistenceMapper Mapper;
					TBoldSqlNodeResolver NodeResolver;
					TBoldSqlQueryGenerator Generator;
					ChangePointCondition CPCond;
					TBoldSQLNameSpace NameSpace;
					IDatabase d = default(IDatabase);
					if (BoldCondition is TBoldOclCondition) {
						Generator = null;
						NodeResolver = null;
						NameSpace = null;
						NodeMaker = null;
						SqlQueryStringCollection = new StringCollection();
						next.OclCondition = ((TBoldOclCondition)BoldCondition);
						try {
							NodeMaker = new TBoldSqlNodeMaker(next.OclCondition);
							NodeMaker.Execute();
							NodeResolver = new TBoldSqlNodeResolver(this, NodeMaker.RootNode, NodeMaker.SQLVarBindings);
							NodeResolver.Execute();
							Mapper = this.ObjectPersistenceMappers[next.OclCondition.ClassId];
							d = Databases.GetDatabase(Mapper.DbName);
							NameSpace = new TBoldSQLNameSpace(d);
							Generator = new TBoldSqlQueryGenerator(NameSpace, d.Config);
							// Each variable binding is visited by the generator and may receive an
							// id-list restriction before the root node is visited and the SQL text
							// produced.
							for (i = 0; i <= NodeMaker.SQLVarBindings.Count-1; i ++) {
								NodeMaker.SQLVarBindings[i].AcceptVisitor(Generator);
								AddExternalVariableCondition(ref next, (TBoldSqlVariableBinding)(NodeMaker.SQLVarBindings[i]), next.OclCondition.Context, NameSpace);
							}
							NodeMaker.RootNode.AcceptVisitor(Generator);
							NodeMaker.RootNode.Query.GenerateSQL(SqlQueryStringCollection);
							q = d.GetQuery();
							q.AssignSqlText(BoldUtils.StringCollectionToString(SqlQueryStringCollection));
							ipq = q;
							NodeMaker.RootNode.Query.Params.TransferParams(ipq);
							ipq = null;
							this.ObjectPersistenceMappers[next.OclCondition.ClassId].GetListUsingQuery(Databases, ResultList, q, int.MaxValue, MaxResults, Offset, null);
						}
						finally {
							// Releases the query only when both the database and the query were
							// obtained, since a failure in an earlier step leaves them at their
							// defaults.
							if (null != (object)d && null != (object)q) {
								d.ReleaseQuery(q);
							}
						}
					}
					else {
						if (BoldCondition is ChangePointCondition) {
							CPCond = (ChangePointCondition)BoldCondition;
							this.HandleChangePointsCondition(Databases, CPCond, ResultList, MaxResults, Offset);
						}
                        else if (BoldCondition is AllInstancesCondition) {
                            this.ObjectPersistenceMappers[BoldCondition.ClassId].PMFetchWithCondition(Databases, ResultList, BoldCondition, MaxResults, Offset);
                        }
                        else {
							throw new EcoException(string.Format(CultureInfo.CurrentCulture, BoldPMConsts.sConditionWrongType, new object[] {this.GetType().Name,BoldCondition.GetType().Name}));
						}
					}
				}

				/// <summary>
				/// Finds the clock-log row whose stamp range holds Timestamp, from the last stamp
				/// inclusive to this stamp exclusive, and returns that row's last clock. Example: a
				/// row (40, 42, 10:00, 10:05) gives 10:00 for 40 and 41 but not 42. With no match
				/// it returns GetCorrectTime.
				/// </summary>
				public void PMTimeForTimestamp (IDatabase Database, int Timestamp, out DateTime ClockTime) {
					IQuery q = Database.GetQuery();
					try {
						q.AssignSqlText(BoldUtils.Format("SELECT %s FROM %s WHERE :TIME1 >= %s and :TIME2 < %s", new object[] {this.ClockLogTableLastClockColumn.SqlName, this.ClockLogTable.SqlName, this.ClockLogTableLastTimeStampColumn.SqlName, this.ClockLogTableThisTimeStampColumn.SqlName}));
						q.ParamByName("TIME1").DbType = DbType.Int32;
						q.ParamByName("TIME1").Value = TBoxedInteger.Box(Timestamp);
						q.ParamByName("TIME2").DbType = DbType.Int32;
						q.ParamByName("TIME2").Value = TBoxedInteger.Box(Timestamp);
						q.Open();
						try {
						if (!q.Eof) {
							ClockTime = (DateTime)TBoxedDateTime.UnBox(q[0].Value);
						}
                        else {
							ClockTime = this.GetCorrectTime();
						}
					}
					finally {
						q.Close();
					}
				}
				finally {
					Database.ReleaseQuery(q);
				}
			}

				/// <summary>
				/// Finds the clock-log row whose clock range holds ClockTime, after the last clock
				/// and up to this clock inclusive, and returns that row's this-stamp. Example: a
				/// row (40, 42, 10:00, 10:05) gives 42 for 10:03 or 10:05 and no match for 10:00.
				/// With no match it returns int.MaxValue.
				/// </summary>
				public void PMTimestampForTime (IDatabase Database, DateTime ClockTime, out int Timestamp) {
					IQuery q = Database.GetQuery();
					try {
						q.AssignSqlText(BoldUtils.Format("SELECT %s FROM %s WHERE :TIME1 > %s and :TIME2 <= %s", new object[] {this.ClockLogTableThisTimeStampColumn.SqlName, this.ClockLogTable.SqlName, this.ClockLogTableLastClockColumn.SqlName, this.ClockLogTableThisClockColumn.SqlName}));
						q.ParamByName("TIME1").DbType = DbType.DateTime;
						q.ParamByName("TIME1").Value = TBoxedDateTime.Box(ClockTime);
						q.ParamByName("TIME2").DbType = DbType.DateTime;
						q.ParamByName("TIME2").Value = TBoxedDateTime.Box(ClockTime);
						q.Open();
						try {
						if (!q.Eof) {
							Timestamp = q[0].AsInt32;
						}
                        else {
							Timestamp = int.MaxValue;
						}
					}
					finally {
						q.Close();
					}
				}
				finally {
					Database.ReleaseQuery(q);
				}
			}

			/// <summary>
			/// Runs one update from the params object and returns false only when the precondition
			/// fails. Ids are sorted into deleted, new and modified by value-space state. New
			/// objects are created generation by generation, modified objects are updated, and
			/// deleted ones go last. When a sync sink exists, the old values gathered in ObjVal are
			/// submitted with the value space.
			/// </summary>
			public bool PerformUpdate (object OperationParams) {
				ObjectChangeSet O = default(ObjectChangeSet);
				ObjectIdCollection ProcessLater;
				Datablock ObjVal;
				O.Owner = (UpdateOperationParams)(OperationParams);
				O.Owner.aResult = this.EnsurePrecondition(O.Owner.Databases, O.Owner.Precondition, O.Owner.TranslationList);
				if (O.Owner.aResult.Failed) {
					return false;
				}
				ObjectId objId;
				if (O.Owner.SyncSink != null) {
					ObjVal = new Datablock();
				}
				else {
					ObjVal = null;
				}
				O.DeletedObjectIDList = new ObjectIdCollection();
				O.NewObjectIDList = new ObjectIdCollection();
				O.ModifiedObjectIDList = new ObjectIdCollection();
				foreach (ObjectId obj in O.Owner.IdList as IEnumerable) {
					objId = obj as ObjectId;
					ObjectContents valueSpaceObjectContents = O.Owner.ValueSpace.GetObjectContents(objId);
					if (valueSpaceObjectContents.ExistenceState == ExistenceState.Deleted) {
						O.DeletedObjectIDList.Add(objId);
					}
					else if (valueSpaceObjectContents.ExistenceState == ExistenceState.New) {
						O.NewObjectIDList.Add(objId);
					}
					else {
						O.ModifiedObjectIDList.Add(objId);
					}
				}
				int i;
				StaticDependencyEquivalenceGroup EqGroup;
				ObjectIdCollection Temp1, Temp2;
				// Creation walks generations upward from 0 and deletion walks them downward, so
				// the order the generations give inserts is reversed for deletes. Acyclic groups
				// of a generation are created in one batch, and cyclic groups in rounds.
				for (i = 0; i <= this.fHighestGeneration; i ++) {
					Temp1 = new ObjectIdCollection();
					Temp2 = new ObjectIdCollection();
					foreach (ObjectId id in O.NewObjectIDList as IEnumerable) {
						objId = id as ObjectId;
						EqGroup = ObjectPersistenceMappers[objId.ClassId].EquivalenceGroup;
						if (EqGroup.Generation == i) {
							if (EqGroup.ContainsCycles) {
								Temp2.Add(objId);
							}
							else {
								Temp1.Add(objId);
							}
						}
					}
					// Secondary key references are replaced before ids are generated, because ids
					// built from attributes may read link members that are part of the key.
					this.ReplaceSecondaryKeyReferences(Temp1, O.Owner.ValueSpace, O.Owner.SecKeyDatablock, O.Owner.TranslationList);
					this.GenerateNewIds(O.Owner.Databases, O.Owner.ValueSpace, Temp1, O.Owner.TranslationList);
					// Runs after GenerateNewIds because it compares translated ids with the
					// deletions. A new object whose derived id equals a deleted object's id
					// becomes an update of that row and leaves the create batch.
					AdjustDeletedAndNewObjectList(ref O, Temp1);
					this.fPMCreate(O.Owner.DatabasesRT, Temp1, O.Owner.ValueSpace, O.Owner.TranslationList);

					while (!Temp2.IsEmpty) {
						Temp1 = new ObjectIdCollection();
						ProcessLater = new ObjectIdCollection();
						// Each round creates the objects that do not depend on a New object. A
						// round in which every remaining object depends on one throws the
						// cyclic-reference error.
						this.FindNonDependent(Temp2, ProcessLater, Temp1, O.Owner.ValueSpace, O.Owner.TranslationList);
						if (Temp1.IsEmpty) {
							throw new InvalidOperationException(BoldPMConsts.sCyclicReferencesInUpdateBlock);
						}
						this.ReplaceSecondaryKeyReferences(Temp1, O.Owner.ValueSpace, O.Owner.SecKeyDatablock, O.Owner.TranslationList);
						this.GenerateNewIds(O.Owner.Databases, O.Owner.ValueSpace, Temp1, O.Owner.TranslationList);
						AdjustDeletedAndNewObjectList(ref O, Temp1);
						this.fPMCreate(O.Owner.DatabasesRT, Temp1, O.Owner.ValueSpace, O.Owner.TranslationList);
						Temp2 = ProcessLater;
					}
				}
				if (!O.ModifiedObjectIDList.IsEmpty) {
					// Updates run after all creates, so links in modified objects can already be
					// translated to the ids assigned above.
					this.ReplaceSecondaryKeyReferences(O.ModifiedObjectIDList, O.Owner.ValueSpace, O.Owner.SecKeyDatablock, O.Owner.TranslationList);
					this.fPMUpdate(O.Owner.DatabasesRT, O.ModifiedObjectIDList, O.Owner.ValueSpace, ObjVal, O.Owner.TranslationList);
				}
				for (i = this.fHighestGeneration; i >= 0; i --) {
					ObjectIdCollection Temp = new ObjectIdCollection();
					foreach (ObjectId obj in O.DeletedObjectIDList as IEnumerable) {
						objId = obj as ObjectId;
						if (this.ObjectPersistenceMappers[objId.ClassId].EquivalenceGroup.Generation == i) {
							Temp.Add(objId);
						}
					}
					if (!Temp.IsEmpty) {
						this.fPMDelete(O.Owner.DatabasesRT, Temp, O.Owner.ValueSpace, ObjVal, O.Owner.TranslationList);
					}
				}
				// Translation and submission happen under the sink's SyncRoot lock, so the
				// translated value space and its old values go to the sink as one commit block.
				if (O.Owner.SyncSink != null) {
					lock (O.Owner.SyncSink.SyncRoot) {
						O.Owner.ValueSpace.ApplyTranslationList(O.Owner.TranslationList);
						O.Owner.aSyncVersion = O.Owner.SyncSink.submit(new Elrevia.Eco.Internal.DefaultImpl.CommitBlock(O.Owner.ValueSpace, ObjVal));
					}
				}
				else {
					O.Owner.aSyncVersion = SyncVersion.None;
				}
				return true;
			}

			/// <summary>
			/// Prepares an update and runs it. An empty id list does nothing and returns a null
			/// result. Secondary-key targets are fetched before ids are reserved, and each database
			/// then claims a new timestamp (or -1 without a timestamp table). TimeStamp comes back
			/// as the stamp of the last database with a timestamp table, or unchanged when none has
			/// one.
			/// </summary>
			public void PMUpdate (IDatabaseCollection Databases, ObjectIdList IdList, Datablock ValueSpace, UpdatePrecondition Precondition, IdTranslationList TranslationList, ref int TimeStamp, out UpdateResult aResult, out SyncVersion aSyncVersion, ISyncSink SyncSink) {
				TDatabaseRT db2;
				UpdateOperationParams O;
				if (IdList.Count != 0) {
					TDatabaseCollection TmpDatabases = new TDatabaseCollection(Databases);
					ObjectIdList InexactifiedIdList;
					Datablock Parameter_return_values = null;
					if (this.HasSecondaryKeyLinks) {
						InexactifiedIdList = this.FindModifiedSecondaryKeyLinks(IdList, ValueSpace);
						if (InexactifiedIdList.Count > 0) {
							Parameter_return_values = new Datablock();
							this.PMFetch(Databases, InexactifiedIdList, Parameter_return_values, new int[] {}, TranslationList);
						}
					}
					this.ReserveNewIds(Databases, ValueSpace, IdList, TranslationList);
					foreach (TDatabaseRT db in TmpDatabases as IEnumerable) {
						db2 = db as TDatabaseRT;
						if (db2.Database.Config.UseTimestampTable) {
							// Each stamp is taken here, before the update runs. GetNewTimeStamp
							// commits on its own when no transaction is open at that moment.
							db2.CurrentTimeStamp = this.GetNewTimeStamp(db2.Database);
							TimeStamp = db2.CurrentTimeStamp;
						}
						else {
							db2.CurrentTimeStamp = -1;
						}
					}
					O = new UpdateOperationParams();
					O.Databases = Databases;
					O.IdList = IdList;
					O.ValueSpace = ValueSpace;
					O.Precondition = Precondition;
					O.TranslationList = TranslationList;
					O.TimeStamp = TimeStamp;
					O.SyncSink = SyncSink;
					O.SecKeyDatablock = Parameter_return_values;
					O.DatabasesRT = TmpDatabases;
					// With a transaction manager the same params object is passed on together with
					// this object; otherwise PerformUpdate runs directly. Either way, the results
					// are read back from the params object afterwards.
					if (Databases.TransactionManager != null) {
						Databases.TransactionManager.PerformOperationInTransaction(O, this, Databases);
					}
					else {
						this.PerformUpdate(O);
					}
					TimeStamp = O.TimeStamp;
					aResult = O.aResult;
					aSyncVersion = O.aSyncVersion;
				}
				else {
					aResult = null;
					aSyncVersion = default(SyncVersion);
				}
			}

				/// <summary>
				/// Only ids not yet in storage whose id mapper allocates before the update take
				/// part. Example: two such objects cause two ReserveId calls, then two
				/// NewIdPreUpdate calls, each result added to the translation list.
				/// </summary>
				public void ReserveNewIds (IDatabaseCollection Databases, Datablock ValueSpace, ObjectIdList IdList, IdTranslationList TranslationList) {
						ObjectId objId, idGenNewID;
						TBoldObjectPersistenceMapper OPMapper;
						IKeyMapper keyMapper;
					foreach (ObjectId obj in IdList as IEnumerable) {
						objId = obj as ObjectId;
						if (!objId.IsStorable) {
							keyMapper = ObjectPersistenceMappers[objId.ClassId].IdMapper;
							// Call ReserveId so it can reserve ids
							// done in a separate pass so it is guaranteed not to
							// collide with later calls to NewIdPreUpdate
							if (keyMapper.GetIdAllocationMode() == IdAllocationMode.PreUpdate) {
								keyMapper.ReserveId();
							}
						}
					}
					foreach (ObjectId obj in IdList as IEnumerable) {
						objId = obj as ObjectId;
						if (!objId.IsStorable) {
							OPMapper = ObjectPersistenceMappers[objId.ClassId];
							keyMapper = OPMapper.IdMapper;
							if (keyMapper.GetIdAllocationMode() == IdAllocationMode.PreUpdate) {
								idGenNewID = keyMapper.NewIdPreUpdate(Databases.GetDatabase(OPMapper.DbName), objId);
								TranslationList.AddTranslation(objId, idGenNewID);
							}
						}
					}
				}

				/// <summary>
				/// For new objects whose id mapper allocates from attributes, the id is built from
				/// the object's own key members through the class's member index list for the id
				/// key. The new id is then recorded as a translation from the temporary id.
				/// </summary>
				public void GenerateNewIds (IDatabaseCollection Databases, Datablock ValueSpace, ObjectIdCollection IdList, IdTranslationList TranslationList) {
						ObjectId objId, idGenNewID;
						TBoldObjectPersistenceMapper OPMapper;
						ObjectContents sourceContents;
						IKeyMapper keyMapper;
					foreach (ObjectId obj in IdList as IEnumerable) {
						objId = obj as ObjectId;
						if (!objId.IsStorable) {
							OPMapper = ObjectPersistenceMappers[objId.ClassId];
							keyMapper = OPMapper.IdMapper;
							if (keyMapper.GetIdAllocationMode() == IdAllocationMode.FromAttributes) {
								sourceContents = ValueSpace.GetObjectContents(objId);
								idGenNewID = keyMapper.NewIdFromAttributes(sourceContents, OPMapper.MemberIndexListForKeyDefinition(OPMapper.IdKey), TranslationList);
								TranslationList.AddTranslation(objId, idGenNewID);
							}
						}
					}
				}

				/// <summary>
				/// Looks up the discriminator value by the field's string form and only ever raises
				/// ClassId. When a value is found, Exact becomes true unless it was already false,
				/// the value is final and the class has subclasses; in that case it stays false. A
				/// missing value or a lower class id changes nothing.
				/// </summary>
				public void DetermineClassId (DiscriminatorDef TypeDiscriminator, IField Field, ref int ClassId, ref bool Exact) {
					DiscriminatorValue temp = TypeDiscriminator.Values.FindByValue(Field.Value.ToString());
					if ((temp != null) && (temp.Class_.ClassId >= ClassId)) {
						ClassId = temp.Class_.ClassId;
						Exact = !(!Exact && temp.IsFinal && this.ObjectPersistenceMappers[ClassId].HasSubClasses);
					}
				}

				/// <summary>
				/// Groups inexact ids that translate to the same class and share the same key
				/// definition, then hands each group to that class mapper. The id taken to choose
				/// the group always matches itself, so every pass shrinks the list.
				/// </summary>
				public void Exactify (IDatabaseCollection Databases, TInexactIdList IdList, IdTranslationList TranslationList, int TimeStamp) {
					TInexactId inexactId;
					int classId;
					ObjectId objectId;
					KeyDefinition keyDef;
					TInexactIdList ProcessNow, ProcessLater;
					for (;!IdList.IsEmpty;IdList = ProcessLater) {
						inexactId = IdList.Any();
						classId = TranslationList.TranslateToNewId(inexactId.InnerId).ClassId;
						keyDef = inexactId.KeyDef;
						ProcessNow = new TInexactIdList();
						ProcessLater = new TInexactIdList();
						foreach (TInexactId id in IdList.Values as IEnumerable) {
							inexactId = id as TInexactId;
							objectId = TranslationList.TranslateToNewId(inexactId.InnerId);
							if (objectId.ClassId == classId && object.Equals(keyDef, inexactId.KeyDef)) {
								ProcessNow.Add(inexactId);
							}
							else {
								ProcessLater.Add(inexactId);
							}
						}
						this.ObjectPersistenceMappers[classId].Exactify(Databases, ProcessNow, TranslationList, TimeStamp);
					}
				}

				/// <summary>
				/// Same grouping as Exactify but by class alone, with the class taken from the
				/// first id enumerated in each pass.
				/// </summary>
				public void ExactifyByExtent (IDatabaseCollection Databases, TInexactIdList IdList, IdTranslationList TranslationList, int TimeStamp) {
					TInexactId inexactId;
					int classId;
					ObjectId objectId;
					TInexactIdList ProcessNow, ProcessLater;
					for (;!IdList.IsEmpty;IdList = ProcessLater) {
						classId = -1;
						ProcessNow = new TInexactIdList();
						ProcessLater = new TInexactIdList();
						foreach (TInexactId id in IdList.Values as IEnumerable) {
							inexactId = id as TInexactId;
							if (classId == -1) {
								classId = TranslationList.TranslateToNewId(inexactId.InnerId).ClassId;
							}
							objectId = TranslationList.TranslateToNewId(inexactId.InnerId);
							if (objectId.ClassId == classId) {
								ProcessNow.Add(inexactId);
							}
							else {
								ProcessLater.Add(inexactId);
							}
						}
						this.ObjectPersistenceMappers[classId].ExactifyByExtent(Databases, ProcessNow, TranslationList, TimeStamp);
					}
				}


                /// <summary>
                /// Has no range check; a negative or zero span makes every later clock newer than
                /// the stored one by more than the granularity.
                /// </summary>
                [System.ComponentModel.Browsable(false)]public TimeSpan ClockLogGranularity {
                    get {
                        TimeSpan result = this.fClockLogGranularity;
                        return result;
                    }
                    set => this.fClockLogGranularity = value;
                }

                [System.ComponentModel.Browsable(false)]public ColumnDefinition ClockLogTableLastClockColumn => this.fClockLogTableLastClockColumn;

		[System.ComponentModel.Browsable(false)]public ColumnDefinition ClockLogTableLastTimeStampColumn => this.fClockLogTableLastTimeStampColumn;

		[System.ComponentModel.Browsable(false)]public ColumnDefinition ClockLogTableThisClockColumn => this.fClockLogTableThisClockColumn;

		[System.ComponentModel.Browsable(false)]public ColumnDefinition ClockLogTableThisTimeStampColumn => this.fClockLogTableThisTimeStampColumn;

		[System.ComponentModel.Browsable(false)]public ColumnDefinition LastClockTableLastClockColumn => this.fLastClockTableLastClockColumn;

		[System.ComponentModel.Browsable(false)]public ColumnDefinition LastClockTableLastTimeStampColumn => this.fLastClockTableLastTimeStampColumn;

                /// <summary>
                /// Returns the array itself, so callers share and can change the entries the whole
                /// class relies on.
                /// </summary>
                [System.ComponentModel.Browsable(false)]public TBoldObjectPersistenceMapper[] ObjectPersistenceMappers => this.fObjectPersistenceMappers;

                /// <summary>
                /// Synchronized instance methods lock on this object, so reads and writes of the
                /// delegate field are serialized.
                /// </summary>
                [MethodImpl(MethodImplOptions.Synchronized)]public GetDateTimeDelegate get_OnGetCurrentTime() {
                    GetDateTimeDelegate result = this.fOnGetCurrentTime;
                    return result;
                }

                [MethodImpl(MethodImplOptions.Synchronized)]public void set_OnGetCurrentTime(GetDateTimeDelegate Value) => this.fOnGetCurrentTime = Value;

                /// <summary>
                /// Holds a single handler: add replaces whatever was set. Remove clears the field
                /// only when the given delegate is the same instance, because the comparison is by
                /// reference.
                /// </summary>
                [System.ComponentModel.Browsable(false)]public  event GetDateTimeDelegate OnGetCurrentTime {
                    [MethodImpl(MethodImplOptions.Synchronized)]add => set_OnGetCurrentTime(value);
                    [MethodImpl(MethodImplOptions.Synchronized)]remove {
                        if ((object)get_OnGetCurrentTime() == (object)value) {
                            set_OnGetCurrentTime(null);
                        }
                    }
                }

                [MethodImpl(MethodImplOptions.Synchronized)]public TBoldPreInitializeBoldDbType get_OnPreInitializeBoldDbType() {
                    TBoldPreInitializeBoldDbType result = this.fOnPreInitializeBoldDbType;
                    return result;
                }

                [MethodImpl(MethodImplOptions.Synchronized)]public void set_OnPreInitializeBoldDbType(TBoldPreInitializeBoldDbType Value) => this.fOnPreInitializeBoldDbType = Value;

                /// <summary>
                /// Same single-handler add and reference-equality remove as OnGetCurrentTime.
                /// </summary>
                [System.ComponentModel.Browsable(false)]public  event TBoldPreInitializeBoldDbType OnPreInitializeBoldDbType {
                    [MethodImpl(MethodImplOptions.Synchronized)]add => set_OnPreInitializeBoldDbType(value);
                    [MethodImpl(MethodImplOptions.Synchronized)]remove {
                        if ((object)get_OnPreInitializeBoldDbType() == (object)value) {
                            set_OnPreInitializeBoldDbType(null);
                        }
                    }
                }

                [System.ComponentModel.Browsable(false)]public TBoldObjectPersistenceMapper RootClassObjectPersistenceMapper {
                    get {
                        TBoldObjectPersistenceMapper result = this.fRootClassObjectPMapper;
                        return result;
                    }
                }

                [System.ComponentModel.Browsable(false)]public ColumnDefinition TimeStampTableTimeStampColumn => this.fTimeStampTableTimeStampColumn;

            [System.ComponentModel.Browsable(false)]public AliasCollection Aliases => this.fAliases;

            /// <summary>
            /// Settable from outside; PMUpdate reads it to decide whether secondary-key targets
            /// must be fetched.
            /// </summary>
            [System.ComponentModel.Browsable(false)]public bool HasSecondaryKeyLinks {
                    get {
                        bool result = this.fHasSecondaryKeyLinks;
                        return result;
                    }
                    set => this.fHasSecondaryKeyLinks = value;
                }

            [System.ComponentModel.Browsable(false)]public ORMappingDefinition Mapping => this.fMapping;

            /// <summary>
            /// These table definitions are filled by InitializePSDescriptions; the timestamp,
            /// last-clock and clock-log tables stay null when their config switch is off.
            /// </summary>
            [System.ComponentModel.Browsable(false)]public TableDefinition TableTable => this.fTableTable;

            [System.ComponentModel.Browsable(false)]public TableDefinition TimeStampTable => this.fTimeStampTable;

            [System.ComponentModel.Browsable(false)]public TableDefinition LastClockTable => this.fLastClockTable;

            [System.ComponentModel.Browsable(false)]public TableDefinition ClockLogTable => this.fClockLogTable;

            [System.ComponentModel.Browsable(false)]public IEcoTypeSystem TypeSystem => this.fTypeSystem;

            /// <summary>
            /// Free, ClassType, FieldAddress and Dispatch forward to TObjectHelper with this
            /// instance.
            /// </summary>
            public void Free () => TObjectHelper.Free(this);

            [return: TAliasType(typeof(DelphiClassRef))]public DelphiClassRef ClassType () => TObjectHelper.ClassType(this);

            /// <summary>
            /// The static methods below cast the SelfHandle class reference to DelphiClassRef and
            /// forward to the matching TObjectHelper call.
            /// </summary>
            [TMethod(4u)]public static string ClassName (SelfHandle Self) => TObjectHelper.ClassName((DelphiClassRef)Self);

            [TMethod(4u)]public static bool ClassNameIs (SelfHandle Self, [In]string Name) => TObjectHelper.ClassNameIs((DelphiClassRef)Self, Name);

            [TMethod(4u)][return: TAliasType(typeof(DelphiClassRef))]public static DelphiClassRef ClassParent (SelfHandle Self) => TObjectHelper.ClassParent((DelphiClassRef)Self);

            [TMethod(4u)]public static System.Type ClassInfo (SelfHandle Self) => TObjectHelper.ClassInfo((DelphiClassRef)Self);

            [TMethod(4u)]public static bool InheritsFrom (SelfHandle Self, DelphiClassRef AClass) => TObjectHelper.InheritsFrom((DelphiClassRef)Self, AClass);

            [TMethod(4u)]public static MemberInfo MethodAddress (SelfHandle Self, [In]string AName) => TObjectHelper.MethodAddress((DelphiClassRef)Self, AName);

            [TMethod(4u)]public static string MethodName (SelfHandle Self, MemberInfo ACode) => TObjectHelper.MethodName((DelphiClassRef)Self, ACode);

            public object FieldAddress ([In]string AName) => TObjectHelper.FieldAddress(this, AName);

            public void Dispatch (ref object Message) => TObjectHelper.Dispatch(this, ref Message);

        /// <summary>
        /// Forces the BoldPMappers class constructor to run before this type is first used.
        /// </summary>
        static TBoldSystemPersistenceMapper () => RuntimeHelpers.RunClassConstructor(typeof(BoldPMappers).TypeHandle);

        /// <summary>
        /// Depth-first search that gives ObjectMapper an equivalence group and links it to the
        /// groups its constrained embedded links reach. A link also counts as constrained when its
        /// key mapper allocates ids from attributes or after the update. A target already on the
        /// stack closes a cycle: every stack entry from that position up is merged into this group,
        /// which is marked cyclic. Example: A to B to A merges both into one cyclic group; a
        /// self-link A to A only marks the cycle.
        /// </summary>
        private static void CalculateEquivalenceGroup ([In]TBoldSystemPersistenceMapper Self, TBoldObjectPersistenceMapper ObjectMapper, TBoldObjectPersistenceMapperList Stack) {
            TBoldObjectPersistenceMapper mapper;
            if (ObjectMapper.EquivalenceGroup == null) {
                ObjectMapper.EquivalenceGroup = new StaticDependencyEquivalenceGroup(ObjectMapper.ExpressionName);
                if (ObjectMapper.HasEmbeddedSingleLinks) {
                    int i;
                    int ii;
                    for (ii = 0; ii <= ObjectMapper.MemberPersistenceMappers.Count() - 1; ii++) {
                        if (ObjectMapper.MemberPersistenceMappers[ii] is TBoldEmbeddedSingleLinkDefaultMapper) {
                            TBoldEmbeddedSingleLinkDefaultMapper Mapper = (TBoldEmbeddedSingleLinkDefaultMapper)ObjectMapper.MemberPersistenceMappers[ii];
                            bool constrained = Mapper.IsConstrained;
                            if (Mapper.Key != null) {
                                IdAllocationMode mode = Mapper.Key.KeyMapper.GetIdAllocationMode();
                                constrained = constrained || (mode == IdAllocationMode.FromAttributes) || (mode == IdAllocationMode.PostUpdate);
                            }
                            if (constrained) {
                                int ix;
                                mapper = Self.ObjectPersistenceMappers[Mapper.OtherEndObjectPMIndex];
                                ix = Stack.IndexOf(mapper);
                                if (ix != -1) {
                                    for (i = ix; i <= Stack.Count() - 1; i++) {
                                        if (!object.Equals(Stack[i].EquivalenceGroup, ObjectMapper.EquivalenceGroup)) {
                                            ObjectMapper.EquivalenceGroup.Merge(Stack[i].EquivalenceGroup);
                                            Stack[i].EquivalenceGroup = ObjectMapper.EquivalenceGroup;
                                        }
                                    }
                                    ObjectMapper.EquivalenceGroup.fContainsCycles = true;
                                }
                                else {
                                    // The target is pushed only for the recursive call.
                                    // Afterwards, a separate group becomes a dependency, while a
                                    // shared group means the call merged them through a cycle.
                                    Stack.Add(mapper);
                                    CalculateEquivalenceGroup(Self, mapper, Stack);
                                    Stack.Remove(mapper);
                                    if (!object.Equals(ObjectMapper.EquivalenceGroup, mapper.EquivalenceGroup)) {
                                        ObjectMapper.EquivalenceGroup.AddDependency(mapper.EquivalenceGroup);
                                    }
                                    else {
                                        ObjectMapper.EquivalenceGroup.fContainsCycles = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

            /// <summary>
            /// Restricts an external variable's query to the ids bound to it, and only for external
            /// bindings that have a sorted index. The main alias must have an id key of exactly one
            /// column. A variable named SELF, in any letter case, uses the condition's context;
            /// null gives an empty list, one ObjectId a list of one, and an ObjectIdList is used as
            /// is. Any other value throws.
            /// </summary>
            private static void AddExternalVariableCondition ([In] ref OclConditionHolder State, TBoldSqlVariableBinding VarBinding, ObjectIdList Context, TBoldSQLNameSpace NameSpace) {
                if (VarBinding.IsExternal && VarBinding.TopSortedIndex != -1) {
                    VarBinding.NewQuery(NameSpace);
                    TBoldSQLAliasReference AliasReference;
                    AliasReference = VarBinding.AliasReferenceForAlias(VarBinding.ObjectMapper.MainAlias, VarBinding.Query, true);
                    if (! AliasReference.AliasDefinition.HasIdKey) {
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, BoldPMConsts.sAliasHasNoIdKey, AliasReference.AliasName));
                    }
                    else if (AliasReference.AliasDefinition.IdKey.KeyColumns.Count > 1) {
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, BoldPMConsts.sAliasHasCompositeKey, AliasReference.AliasName));
                    }
                    object externalValue;
                    ObjectIdList wcfList;
                    externalValue = VarBinding.ExternalVarvalue;
                    if (string.Compare(VarBinding.VariableName, "SELF", true, CultureInfo.InvariantCulture) == 0) {
                        wcfList = State.OclCondition.Context;
                    }
                    else if (externalValue == null) {
                        wcfList = new ObjectIdList();
                    }
                    else if (externalValue is ObjectId) {
                        wcfList = new ObjectIdList();
                        wcfList.Add((ObjectId)externalValue);
                    }
                    else if (externalValue is ObjectIdList) {
                        wcfList = (ObjectIdList)externalValue;
                    }
                    else {
                        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, BoldPMConsts.sUnknownTypeOfExternalVarValue, externalValue.GetType().ToString()));
                    }
                    // add condition for id is in ObjectIdlist
                    VarBinding.Query.AddWCF(TBoldSQLWCFBinaryInfix.CreateWCFForIdList(AliasReference.GetColumnReference(AliasReference.AliasDefinition.IdKey.KeyColumns[0].Column.SqlName), wcfList));
                }
            }

                /// <summary>
                /// For each new id in the batch whose translated id is in the deleted list, drops
                /// that deletion and moves the new id to the modified list. Example: temporary id T
                /// translates to stored 17 and 17 was deleted, so T is updated instead of 17 being
                /// deleted and T created. Batch removals happen after the loop so the collection is
                /// not changed while it is enumerated.
                /// </summary>
                private static void AdjustDeletedAndNewObjectList ([In] ref ObjectChangeSet Changes, ObjectIdCollection NewObjectIds) {
                    ObjectId newId, result;
                    ArrayList moved = new ArrayList();
                    foreach (ObjectId id in NewObjectIds as IEnumerable) {
                        newId = id as ObjectId;
                        result = Changes.Owner.TranslationList.TranslateToNewId(newId);
                        if (Changes.DeletedObjectIDList.Contains(result)) {
                            Changes.DeletedObjectIDList.Remove(result);
                            Changes.ModifiedObjectIDList.Add(newId);
                            Changes.NewObjectIDList.Remove(newId);
                            moved.Add(newId);
                        }
                    }
                    foreach (ObjectId id in moved) {
                        NewObjectIds.Remove(id);
                    }
                }

				/// <summary>
				/// The table name is expanded with the config's system table prefix and cut to fit
				/// its maximum identifier length before EnsureTable is called.
				/// </summary>
				private static TableDefinition EnsureSystemTable(DatabaseDefinition db, string TableName, IDatabase Database) {
					TableDefinition result = db.EnsureTable(BoldNameExpander.BoldExpandPrefix(TableName, "", Database.Config.SystemTablePrefix, Database.Config.MaxDbIdentifierLength));
					return result;
				}

				/// <summary>
				/// Sets type, null rule and default on the column returned, replacing any values a
				/// previous call gave the same column.
				/// </summary>
				private static ColumnDefinition EnsureColumn(TableDefinition Table, string ColumnName, string ColumnType, bool AllowNull, string DefaultDbValue) {
					ColumnDefinition result = Table.EnsureColumn(ColumnName);
					result.SqlType = ColumnType;
					result.AllowNull = AllowNull;
					result.DefaultValue = DefaultDbValue;
					return result;
				}

    }

	/// <summary>The class reference of TBoldSystemPersistenceMapper.</summary>
	public class SelfHandle : Elrevia.Delphi.DelphiClassRef
	{
		/// <summary>
		/// Binds the class reference to TBoldSystemPersistenceMapper's type, which the static
		/// ClassName-style methods cast SelfHandle back to.
		/// </summary>
		public SelfHandle() : base(typeof(TBoldSystemPersistenceMapper)) { }
	}
}
