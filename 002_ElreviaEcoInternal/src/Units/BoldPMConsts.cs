/*
 * Holds resource key strings as public constants, each tagged with TResourceKeyString. Each value
 * follows one pattern: the text Elrevia.Eco.Internal.BoldPMConsts, a colon, then the constant's
 * own name. The key therefore names the class without the Units segment of its namespace. Because
 * these are const fields, reading one copies the value at compile time and does not start the
 * static constructor. That constructor only makes sure Elrevia.Delphi.Units.System is initialized,
 * then calls InitializeConstants, whose body is empty.
 */
namespace Elrevia.Eco.Internal.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Eco;
    using Elrevia.Eco.Internal;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Persistence;

    /// <summary>
    /// Sealed and declaring only constants plus static initialization, so instances carry no state
    /// and the class works purely as a container for the keys.
    /// </summary>
    public sealed class BoldPMConsts
    {
        /// <summary>
        /// Worked example of the pattern: this key is Elrevia.Eco.Internal.BoldPMConsts followed by
        /// a colon and sAliasHasNoIdKey. Renaming the constant does not touch the string, so both
        /// must be edited together to keep name and key in step.
        /// </summary>
        [TResourceKeyString]
        public const string sAliasHasNoIdKey = "Elrevia.Eco.Internal.BoldPMConsts:sAliasHasNoIdKey";
        /// <summary>
        /// Being public const strings, these values are embedded in every assembly that reads them,
        /// so changing a key's text only reaches other assemblies after they are recompiled. The
        /// attribute is metadata and does not alter the value.
        /// </summary>
        [TResourceKeyString]
        public const string sAliasHasCompositeKey = "Elrevia.Eco.Internal.BoldPMConsts:sAliasHasCompositeKey";
        [TResourceKeyString]
        public const string sUnknownTypeOfExternalVarValue = "Elrevia.Eco.Internal.BoldPMConsts:sUnknownTypeOfExternalVarValue";
        [TResourceKeyString]
        public const string sCallToAbstractMethodOnCustomMapper = "Elrevia.Eco.Internal.BoldPMConsts:sCallToAbstractMethodOnCustomMapper";
        [TResourceKeyString]
        public const string sConditionWrongType = "Elrevia.Eco.Internal.BoldPMConsts:sConditionWrongType";
        [TResourceKeyString]
        public const string sSuperClassNotVersioned = "Elrevia.Eco.Internal.BoldPMConsts:sSuperClassNotVersioned";
        [TResourceKeyString]
        public const string sSuperClassNotPersistent = "Elrevia.Eco.Internal.BoldPMConsts:sSuperClassNotPersistent";
        [TResourceKeyString]
        public const string sDuplicateMemberMappersInClass = "Elrevia.Eco.Internal.BoldPMConsts:sDuplicateMemberMappersInClass";
        [TResourceKeyString]
        public const string sObjectListIsEmpty = "Elrevia.Eco.Internal.BoldPMConsts:sObjectListIsEmpty";
        /// <summary>
        /// From here most names and their keys carry the sInvalidMapping_ prefix. The run is broken
        /// by sAttributeIsPartiallyMappedToAnId and the two sKeyHas entries, which still follow the
        /// same name-to-key pattern.
        /// </summary>
        [TResourceKeyString]
        public const string sInvalidMapping_TypeInformationAbsent = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_TypeInformationAbsent";
        [TResourceKeyString]
        public const string sInvalidMapping_TypeForAbstractIndeterminable = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_TypeForAbstractIndeterminable";
        [TResourceKeyString]
        public const string sInvalidMapping_UnableToDetermineTypeForSecondaryKey = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_UnableToDetermineTypeForSecondaryKey";
        [TResourceKeyString]
        public const string sInvalidMapping_DiscriminatorHasNoDefinedValueForClass = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_DiscriminatorHasNoDefinedValueForClass";
        /// <summary>
        /// Sits inside the sInvalidMapping_ run without that prefix, and its key likewise lacks it,
        /// since each key copies its constant's name exactly.
        /// </summary>
        [TResourceKeyString]
        public const string sAttributeIsPartiallyMappedToAnId = "Elrevia.Eco.Internal.BoldPMConsts:sAttributeIsPartiallyMappedToAnId";
        [TResourceKeyString]
        public const string sKeyHasMultipleImplementationsMappedToAttributes = "Elrevia.Eco.Internal.BoldPMConsts:sKeyHasMultipleImplementationsMappedToAttributes";
        [TResourceKeyString]
        public const string sInvalidMapping_MappingMissingForConcreteMember = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_MappingMissingForConcreteMember";
        [TResourceKeyString]
        public const string sInvalidMapping_MissingClassDef = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_MissingClassDef";
        [TResourceKeyString]
        public const string sInvalidMapping_MultiColumnAttributesNotSupportedForIdColumns = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_MultiColumnAttributesNotSupportedForIdColumns";
        [TResourceKeyString]
        public const string sInvalidMapping_IncompatibleAttributeMappingsForKey = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_IncompatibleAttributeMappingsForKey";
        /// <summary>
        /// Pairs with sKeyHasMultipleImplementationsMappedToAttributes above by stem. The keys stay
        /// distinct because each ends in its own full name.
        /// </summary>
        [TResourceKeyString]
        public const string sKeyHasNoImplementationMappedToAttributes = "Elrevia.Eco.Internal.BoldPMConsts:sKeyHasNoImplementationMappedToAttributes";
        [TResourceKeyString]
        public const string sInvalidMapping_UnsupportedComplexityInSecondaryKey = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_UnsupportedComplexityInSecondaryKey";
        [TResourceKeyString]
        public const string sInvalidMapping_UnableToFindJoinToMainAlias = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_UnableToFindJoinToMainAlias";
        [TResourceKeyString]
        public const string sInvalidMapping_TwoMembersStoredInSameColumn = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_TwoMembersStoredInSameColumn";
        [TResourceKeyString]
        public const string sInvalidMapping_NoMappingForAttribute = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_NoMappingForAttribute";
        [TResourceKeyString]
        public const string sInvalidMapping_NoMappingForSingleLink = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_NoMappingForSingleLink";
        [TResourceKeyString]
        public const string sInvalidMapping_NoMappingForLinkObjectLink = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_NoMappingForLinkObjectLink";
        [TResourceKeyString]
        public const string sInvalidMapping_UnknownAliasForMember = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_UnknownAliasForMember";
        [TResourceKeyString]
        public const string sInvalidMapping_NoKeysForConcreteClass = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_NoKeysForConcreteClass";
        [TResourceKeyString]
        public const string sInvalidMapping_NoIdKeyForConcreteClass = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_NoIdKeyForConcreteClass";
        [TResourceKeyString]
        public const string sInvalidMapping_InvalidSingleLinkKeyDef = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_InvalidSingleLinkKeyDef";
        [TResourceKeyString]
        public const string sInvalidMapping_InvalidSingleLinkKeyDefClass = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_InvalidSingleLinkKeyDefClass";
        [TResourceKeyString]
        public const string sInvalidMapping_NonStoredMemberHasMapping = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_NonStoredMemberHasMapping";
        [TResourceKeyString]
        public const string sInvalidMapping_AttributesUsedAsKeysCanNotAllowNull = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_AttributesUsedAsKeysCanNotAllowNull";
        [TResourceKeyString]
        public const string sInvalidMapping_DuplicateAutoIncImplForKeyDef = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_DuplicateAutoIncImplForKeyDef";
        [TResourceKeyString]
        public const string sInvalidMapping_TemporalDbWithSecondaryKeyIndices = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_TemporalDbWithSecondaryKeyIndices";
        [TResourceKeyString]
        public const string sInvalidMapping_ClassWithAutoIncMapperButNoAutoIncKeyImpl = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_ClassWithAutoIncMapperButNoAutoIncKeyImpl";
        /// <summary>
        /// Name and key both use a lowercase "and" here. Changing the casing in only one of them
        /// breaks the rule that the key ends with the constant's exact name.
        /// </summary>
        [TResourceKeyString]
        public const string sInvalidMapping_ClassWithAutoIncMapperandMultipleAutoIncKeyImpls = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_ClassWithAutoIncMapperandMultipleAutoIncKeyImpls";
        [TResourceKeyString]
        public const string sInvalidMapping_ClassWithAutoIncKeyImplsButNoAutoIncKeyMapper = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_ClassWithAutoIncKeyImplsButNoAutoIncKeyMapper";
        [TResourceKeyString]
        public const string sInvalidMapping_AutoIncMappedMemberIsNotMarkedAsDbAssignedInModel = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_AutoIncMappedMemberIsNotMarkedAsDbAssignedInModel";
        [TResourceKeyString]
        public const string sInvalidMapping_AttributeThatIsIdIsNotMarkedAsFreezeInModel = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_AttributeThatIsIdIsNotMarkedAsFreezeInModel";
        [TResourceKeyString]
        public const string sInvalidMapping_DuplicateAliasName = "Elrevia.Eco.Internal.BoldPMConsts:sInvalidMapping_DuplicateAliasName";
        /// <summary>
        /// The sInvalidMapping_ run ends above. The remaining entries use shorter stems such as
        /// sNo, sLog, sRemedy, sPMLog and sError, still under the same class-prefix-colon-name key
        /// pattern.
        /// </summary>
        [TResourceKeyString]
        public const string sNoKeyMapperFound = "Elrevia.Eco.Internal.BoldPMConsts:sNoKeyMapperFound";
        [TResourceKeyString]
        public const string sIdMapperHasInvalidType = "Elrevia.Eco.Internal.BoldPMConsts:sIdMapperHasInvalidType";
        /// <summary>
        /// sModelErrors and sMappingErrors differ only in their middle word, and their keys differ
        /// in the same place.
        /// </summary>
        [TResourceKeyString]
        public const string sModelErrors = "Elrevia.Eco.Internal.BoldPMConsts:sModelErrors";
        [TResourceKeyString]
        public const string sMappingErrors = "Elrevia.Eco.Internal.BoldPMConsts:sMappingErrors";
        [TResourceKeyString]
        public const string sSQLConfigEmpty = "Elrevia.Eco.Internal.BoldPMConsts:sSQLConfigEmpty";
        [TResourceKeyString]
        public const string sMappingIsNotResolved = "Elrevia.Eco.Internal.BoldPMConsts:sMappingIsNotResolved";
        [TResourceKeyString]
        public const string sMappingIsNotValidated = "Elrevia.Eco.Internal.BoldPMConsts:sMappingIsNotValidated";
        /// <summary>
        /// Declaration order has no effect on any value, because every key is spelled out in full
        /// rather than computed from its position or from a neighbour.
        /// </summary>
        [TResourceKeyString]
        public const string sTriedUpdateColumnMappedAsKey = "Elrevia.Eco.Internal.BoldPMConsts:sTriedUpdateColumnMappedAsKey";
        [TResourceKeyString]
        public const string sSomeColumnsNotFoundInTable = "Elrevia.Eco.Internal.BoldPMConsts:sSomeColumnsNotFoundInTable";
        [TResourceKeyString]
        public const string sCyclicReferencesInUpdateBlock = "Elrevia.Eco.Internal.BoldPMConsts:sCyclicReferencesInUpdateBlock";
        [TResourceKeyString]
        public const string sUnknownMember = "Elrevia.Eco.Internal.BoldPMConsts:sUnknownMember";
        [TResourceKeyString]
        public const string sCannotCompareNonStoredLink = "Elrevia.Eco.Internal.BoldPMConsts:sCannotCompareNonStoredLink";
        /// <summary>
        /// Shares the sOptimisticLocking stem with three later entries but orders its words
        /// differently. Its key keeps this wording, so it does not share their longer
        /// sOptimisticLockingFailedOn prefix.
        /// </summary>
        [TResourceKeyString]
        public const string sOptimisticLockingOnLinkFailed = "Elrevia.Eco.Internal.BoldPMConsts:sOptimisticLockingOnLinkFailed";
        [TResourceKeyString]
        public const string sObjectListNotHomogenous = "Elrevia.Eco.Internal.BoldPMConsts:sObjectListNotHomogenous";
        [TResourceKeyString]
        public const string sObjectListContainsMultipleTimeStamps = "Elrevia.Eco.Internal.BoldPMConsts:sObjectListContainsMultipleTimeStamps";
        /// <summary>
        /// The first constant with the sLog stem. Later sLog entries appear in several separate
        /// runs rather than one block.
        /// </summary>
        [TResourceKeyString]
        public const string sLogFetchedIDsForNonEmbeddedLinks = "Elrevia.Eco.Internal.BoldPMConsts:sLogFetchedIDsForNonEmbeddedLinks";
        [TResourceKeyString]
        public const string sUnableToFindAJoinBetweenAliases = "Elrevia.Eco.Internal.BoldPMConsts:sUnableToFindAJoinBetweenAliases";
        /// <summary>
        /// This key and the next differ only by the trailing 2, so they are separate strings
        /// despite sharing a stem.
        /// </summary>
        [TResourceKeyString]
        public const string sInternalIdInSingleLink = "Elrevia.Eco.Internal.BoldPMConsts:sInternalIdInSingleLink";
        [TResourceKeyString]
        public const string sInternalIdInSingleLink2 = "Elrevia.Eco.Internal.BoldPMConsts:sInternalIdInSingleLink2";
        /// <summary>
        /// sInnerLinkWriteNull and sInnerLinkReadNull differ in one word and so yield two separate
        /// keys.
        /// </summary>
        [TResourceKeyString]
        public const string sInnerLinkWriteNull = "Elrevia.Eco.Internal.BoldPMConsts:sInnerLinkWriteNull";
        [TResourceKeyString]
        public const string sInnerLinkReadNull = "Elrevia.Eco.Internal.BoldPMConsts:sInnerLinkReadNull";
        /// <summary>
        /// Starts a run of eleven sLog entries that ends at sLogRollBackMetaDataChanges. Each key
        /// is the class prefix plus the exact name.
        /// </summary>
        [TResourceKeyString]
        public const string sLogWritingTableNames = "Elrevia.Eco.Internal.BoldPMConsts:sLogWritingTableNames";
        [TResourceKeyString]
        public const string sLogInitializingDefaultPS = "Elrevia.Eco.Internal.BoldPMConsts:sLogInitializingDefaultPS";
        [TResourceKeyString]
        public const string sLogCommittingInitialData = "Elrevia.Eco.Internal.BoldPMConsts:sLogCommittingInitialData";
        [TResourceKeyString]
        public const string sLogCreatingTables = "Elrevia.Eco.Internal.BoldPMConsts:sLogCreatingTables";
        [TResourceKeyString]
        public const string sLogCleaningPS = "Elrevia.Eco.Internal.BoldPMConsts:sLogCleaningPS";
        [TResourceKeyString]
        public const string sLogDeletingTable = "Elrevia.Eco.Internal.BoldPMConsts:sLogDeletingTable";
        [TResourceKeyString]
        public const string sLogKeepingTable = "Elrevia.Eco.Internal.BoldPMConsts:sLogKeepingTable";
        [TResourceKeyString]
        public const string sLogErrorDeletingTable = "Elrevia.Eco.Internal.BoldPMConsts:sLogErrorDeletingTable";
        [TResourceKeyString]
        public const string sLogCreatingTable = "Elrevia.Eco.Internal.BoldPMConsts:sLogCreatingTable";
        [TResourceKeyString]
        public const string sLogCommitingMetaDataChanges = "Elrevia.Eco.Internal.BoldPMConsts:sLogCommitingMetaDataChanges";
        [TResourceKeyString]
        public const string sLogRollBackMetaDataChanges = "Elrevia.Eco.Internal.BoldPMConsts:sLogRollBackMetaDataChanges";
        /// <summary>
        /// sNoAttributeMapperFound and sNoSingleColumnMappingFound share the sNo stem with
        /// sNoKeyMapperFound and sNoTablesDefined, but each key stays unique through its full name.
        /// </summary>
        [TResourceKeyString]
        public const string sNoAttributeMapperFound = "Elrevia.Eco.Internal.BoldPMConsts:sNoAttributeMapperFound";
        [TResourceKeyString]
        public const string sNoSingleColumnMappingFound = "Elrevia.Eco.Internal.BoldPMConsts:sNoSingleColumnMappingFound";
        [TResourceKeyString]
        public const string sNoTablesDefined = "Elrevia.Eco.Internal.BoldPMConsts:sNoTablesDefined";
        [TResourceKeyString]
        public const string sColumnHasNoType = "Elrevia.Eco.Internal.BoldPMConsts:sColumnHasNoType";
        [TResourceKeyString]
        public const string sChildMappedClassesNotSupported = "Elrevia.Eco.Internal.BoldPMConsts:sChildMappedClassesNotSupported";
        [TResourceKeyString]
        public const string sUnableToJoinAliases = "Elrevia.Eco.Internal.BoldPMConsts:sUnableToJoinAliases";
        [TResourceKeyString]
        public const string sCannotFindSQLSymbol = "Elrevia.Eco.Internal.BoldPMConsts:sCannotFindSQLSymbol";
        [TResourceKeyString]
        public const string sOrderByArgumentMustBeMember = "Elrevia.Eco.Internal.BoldPMConsts:sOrderByArgumentMustBeMember";
        [TResourceKeyString]
        public const string sOrderByArgumentMustHaveOneColumn = "Elrevia.Eco.Internal.BoldPMConsts:sOrderByArgumentMustHaveOneColumn";
        [TResourceKeyString]
        public const string sUnknownSortDirection = "Elrevia.Eco.Internal.BoldPMConsts:sUnknownSortDirection";
        [TResourceKeyString]
        public const string sAliasesDoesNotShareIdKey = "Elrevia.Eco.Internal.BoldPMConsts:sAliasesDoesNotShareIdKey";
        /// <summary>
        /// sDBMustBeOpened and sDBNotOpened are separate keys even though both mention an opened
        /// database, since their names differ after the stem.
        /// </summary>
        [TResourceKeyString]
        public const string sDBMustBeOpened = "Elrevia.Eco.Internal.BoldPMConsts:sDBMustBeOpened";
        [TResourceKeyString]
        public const string sDBNotOpened = "Elrevia.Eco.Internal.BoldPMConsts:sDBNotOpened";
        [TResourceKeyString]
        public const string sLogProcessingClass = "Elrevia.Eco.Internal.BoldPMConsts:sLogProcessingClass";
        /// <summary>
        /// sRemedy entries are interleaved with the sLog entries rather than grouped. This has no
        /// effect on the values, since each key is written out in full.
        /// </summary>
        [TResourceKeyString]
        public const string sRemedyUnsupportedTypes = "Elrevia.Eco.Internal.BoldPMConsts:sRemedyUnsupportedTypes";
        [TResourceKeyString]
        public const string sRemedyAddMissingEntries = "Elrevia.Eco.Internal.BoldPMConsts:sRemedyAddMissingEntries";
        [TResourceKeyString]
        public const string sLogNotFoundInParentTable = "Elrevia.Eco.Internal.BoldPMConsts:sLogNotFoundInParentTable";
        [TResourceKeyString]
        public const string sLogTypeMismatch = "Elrevia.Eco.Internal.BoldPMConsts:sLogTypeMismatch";
        [TResourceKeyString]
        public const string sLogNotFoundInChildTable = "Elrevia.Eco.Internal.BoldPMConsts:sLogNotFoundInChildTable";
        [TResourceKeyString]
        public const string sLogLinkObjectDuplicates = "Elrevia.Eco.Internal.BoldPMConsts:sLogLinkObjectDuplicates";
        [TResourceKeyString]
        public const string sLogDanglingLinkObjects = "Elrevia.Eco.Internal.BoldPMConsts:sLogDanglingLinkObjects";
        [TResourceKeyString]
        public const string sRemedyDeleteLinkObjects = "Elrevia.Eco.Internal.BoldPMConsts:sRemedyDeleteLinkObjects";
        [TResourceKeyString]
        public const string sLogHalfDanglingLinkObjects = "Elrevia.Eco.Internal.BoldPMConsts:sLogHalfDanglingLinkObjects";
        [TResourceKeyString]
        public const string sLogObjectsHaveInvalidLinks = "Elrevia.Eco.Internal.BoldPMConsts:sLogObjectsHaveInvalidLinks";
        [TResourceKeyString]
        public const string sRemedyCleanRelation = "Elrevia.Eco.Internal.BoldPMConsts:sRemedyCleanRelation";
        [TResourceKeyString]
        public const string sLogLinkDirectionMissing = "Elrevia.Eco.Internal.BoldPMConsts:sLogLinkDirectionMissing";
        [TResourceKeyString]
        public const string sLogTypeIsWrong = "Elrevia.Eco.Internal.BoldPMConsts:sLogTypeIsWrong";
        [TResourceKeyString]
        public const string sRemedyDeleteWronglyTypedObjects = "Elrevia.Eco.Internal.BoldPMConsts:sRemedyDeleteWronglyTypedObjects";
        /// <summary>
        /// Another run of sLog entries starts here and continues through sLogValidationFailed. All
        /// follow the same pattern.
        /// </summary>
        [TResourceKeyString]
        public const string sLogCheckingTable = "Elrevia.Eco.Internal.BoldPMConsts:sLogCheckingTable";
        [TResourceKeyString]
        public const string sLogColumnMissing = "Elrevia.Eco.Internal.BoldPMConsts:sLogColumnMissing";
        [TResourceKeyString]
        public const string sLogIndexMissing = "Elrevia.Eco.Internal.BoldPMConsts:sLogIndexMissing";
        [TResourceKeyString]
        public const string sLogNullValuesFound = "Elrevia.Eco.Internal.BoldPMConsts:sLogNullValuesFound";
        [TResourceKeyString]
        public const string sLogTableDoesNotExist = "Elrevia.Eco.Internal.BoldPMConsts:sLogTableDoesNotExist";
        [TResourceKeyString]
        public const string sLogDatabaseValidation = "Elrevia.Eco.Internal.BoldPMConsts:sLogDatabaseValidation";
        [TResourceKeyString]
        public const string sLogInconsistenciesFound = "Elrevia.Eco.Internal.BoldPMConsts:sLogInconsistenciesFound";
        [TResourceKeyString]
        public const string sLogValidationFailed = "Elrevia.Eco.Internal.BoldPMConsts:sLogValidationFailed";
        /// <summary>
        /// The three sOptimisticLockingFailedOn entries differ only in their last word, and their
        /// keys differ only there too.
        /// </summary>
        [TResourceKeyString]
        public const string sOptimisticLockingFailedOnTimeStamp = "Elrevia.Eco.Internal.BoldPMConsts:sOptimisticLockingFailedOnTimeStamp";
        [TResourceKeyString]
        public const string sOptimisticLockingFailedOnMissing = "Elrevia.Eco.Internal.BoldPMConsts:sOptimisticLockingFailedOnMissing";
        [TResourceKeyString]
        public const string sOptimisticLockingFailedOnColumn = "Elrevia.Eco.Internal.BoldPMConsts:sOptimisticLockingFailedOnColumn";
        /// <summary>
        /// sFailureIDs and sShortFailingIDs use different stems, so their keys share nothing after
        /// the colon but the IDs ending.
        /// </summary>
        [TResourceKeyString]
        public const string sFailureIDs = "Elrevia.Eco.Internal.BoldPMConsts:sFailureIDs";
        [TResourceKeyString]
        public const string sShortFailingIDs = "Elrevia.Eco.Internal.BoldPMConsts:sShortFailingIDs";
        /// <summary>
        /// These three use an sPMLog stem instead of sLog. Their keys keep that stem, so they do
        /// not share a prefix with the sLog entries.
        /// </summary>
        [TResourceKeyString]
        public const string sPMLogFetch = "Elrevia.Eco.Internal.BoldPMConsts:sPMLogFetch";
        [TResourceKeyString]
        public const string sPMLogFetchIDs = "Elrevia.Eco.Internal.BoldPMConsts:sPMLogFetchIDs";
        [TResourceKeyString]
        public const string sPMLogFetchMissing = "Elrevia.Eco.Internal.BoldPMConsts:sPMLogFetchMissing";
        [TResourceKeyString]
        public const string sUnknownConditionType = "Elrevia.Eco.Internal.BoldPMConsts:sUnknownConditionType";
        [TResourceKeyString]
        public const string sCantFindDBID = "Elrevia.Eco.Internal.BoldPMConsts:sCantFindDBID";
        [TResourceKeyString]
        public const string sGetChangePointsNotSupported = "Elrevia.Eco.Internal.BoldPMConsts:sGetChangePointsNotSupported";
        [TResourceKeyString]
        public const string sLinkInAliasWithoutIDKeyNotSupported = "Elrevia.Eco.Internal.BoldPMConsts:sLinkInAliasWithoutIDKeyNotSupported";
        /// <summary>
        /// Singular and plural forms are separate keys. sErrorReadingQueryField and
        /// sErrorReadingQueryFields differ by one trailing s, as do the two sErrorSettingQueryParam
        /// entries.
        /// </summary>
        [TResourceKeyString]
        public const string sErrorReadingQueryField = "Elrevia.Eco.Internal.BoldPMConsts:sErrorReadingQueryField";
        [TResourceKeyString]
        public const string sErrorSettingQueryParam = "Elrevia.Eco.Internal.BoldPMConsts:sErrorSettingQueryParam";
        [TResourceKeyString]
        public const string sErrorReadingQueryFields = "Elrevia.Eco.Internal.BoldPMConsts:sErrorReadingQueryFields";
        [TResourceKeyString]
        public const string sErrorSettingQueryParams = "Elrevia.Eco.Internal.BoldPMConsts:sErrorSettingQueryParams";
        /// <summary>
        /// sErrorString and sMessageString close the list. Like every entry above, each key is the
        /// class prefix, a colon and the name.
        /// </summary>
        [TResourceKeyString]
        public const string sErrorString = "Elrevia.Eco.Internal.BoldPMConsts:sErrorString";
        [TResourceKeyString]
        public const string sMessageString = "Elrevia.Eco.Internal.BoldPMConsts:sMessageString";

        /// <summary>
        /// Reading a const field never starts this constructor, because the value is substituted
        /// where it is used. It runs on first use of InitializeConstants, or when
        /// RunClassConstructor is called on this type, as CreateDatabaseSupport does.
        /// </summary>
        static BoldPMConsts()
        {
            // Makes sure Elrevia.Delphi.Units.System has finished its static initialization before
            // InitializeConstants runs. If that type is already initialized, this call does
            // nothing more.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            InitializeConstants();
        }

        /// <summary>
        /// The body is empty, so calling this from outside has only one effect: on first use, it
        /// starts the static constructor.
        /// </summary>
        public static void InitializeConstants()
        {
        }
    }
}
