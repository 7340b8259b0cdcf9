/*
 * Declares string constants used as resource keys: a first group whose names start with "s", a
 * long run whose names start with "OclHelp", and a second "s" group after it. Apart from the
 * constants, the class has only a static constructor. It forces the Elrevia.Delphi.Units.System
 * type initializer to run and then calls InitializeOclConstants, whose body is empty. No member of
 * the class reads any of its own constants, so their order and grouping have no effect at run
 * time.
 */
namespace Elrevia.Eco.Internal.Units {
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using System.Runtime.CompilerServices;
    using Elrevia.Eco.Ocl.Support;
/// <summary>
/// Holds the resource keys for this unit's localized error and help messages. Each value is the
/// class-qualified prefix "Elrevia.Eco.Internal.BoldOclConst:" followed by the field's own name. A
/// lookup only succeeds when a resource entry has exactly that key, so a value must change together
/// with its resource entry. Because these are C# constants, their values are compiled into every
/// caller, and callers built against an older value keep using it until they are recompiled.
/// </summary>
public sealed class BoldOclConst
{
    /// <summary>
    /// The prefix "Elrevia.Eco.Internal.BoldOclConst:" is 34 characters long and sMissingOCLType is
    /// 15, so this key is 49 characters. The text after its only colon is exactly sMissingOCLType.
    /// </summary>
    [TResourceKeyString]
    public const string sMissingOCLType = "Elrevia.Eco.Internal.BoldOclConst:sMissingOCLType";
    /// <summary>
    /// The prefix names Elrevia.Eco.Internal.BoldOclConst, while the declaring type's full name is
    /// Elrevia.Eco.Internal.Units.BoldOclConst. A key therefore cannot be rebuilt from
    /// typeof(BoldOclConst).FullName. Only the part after the colon matches nameof of the field.
    /// </summary>
    [TResourceKeyString]
    public const string sAssignNotSupported = "Elrevia.Eco.Internal.BoldOclConst:sAssignNotSupported";
    [TResourceKeyString]
    public const string sSetAsObjectNotSupported = "Elrevia.Eco.Internal.BoldOclConst:sSetAsObjectNotSupported";
    /// <summary>
    /// Being const, these values are implicitly static and can be used where the language requires
    /// a compile-time constant, such as attribute arguments or switch case labels.
    /// </summary>
    [TResourceKeyString]
    public const string sIComparableNotImplemented = "Elrevia.Eco.Internal.BoldOclConst:sIComparableNotImplemented";
    /// <summary>
    /// The key of sUnknownTypeOfMember is a leading part of the key of sUnknownTypeOfMemberOf. The
    /// two are told apart only when whole keys are compared.
    /// </summary>
    [TResourceKeyString]
    public const string sUnknownTypeOfMemberOf = "Elrevia.Eco.Internal.BoldOclConst:sUnknownTypeOfMemberOf";
    [TResourceKeyString]
    public const string sUnknownTypeOfMember = "Elrevia.Eco.Internal.BoldOclConst:sUnknownTypeOfMember";
    [TResourceKeyString]
    public const string sTypesDoNotConform = "Elrevia.Eco.Internal.BoldOclConst:sTypesDoNotConform";
    /// <summary>
    /// The OclHelp run starts here. Its keys follow the same rule, so this one is 34 + 10 = 44
    /// characters.
    /// </summary>
    [TResourceKeyString]
    public const string OclHelpAbs = "Elrevia.Eco.Internal.BoldOclConst:OclHelpAbs";
    [TResourceKeyString]
    public const string OclHelpAllInstances = "Elrevia.Eco.Internal.BoldOclConst:OclHelpAllInstances";
    [TResourceKeyString]
    public const string OclHelpAllInstancesAtTime = "Elrevia.Eco.Internal.BoldOclConst:OclHelpAllInstancesAtTime";
    [TResourceKeyString]
    public const string OclHelpAllLoadedObjects = "Elrevia.Eco.Internal.BoldOclConst:OclHelpAllLoadedObjects";
    [TResourceKeyString]
    public const string OclHelpAllSubClasses = "Elrevia.Eco.Internal.BoldOclConst:OclHelpAllSubClasses";
    [TResourceKeyString]
    public const string OclHelpAllSuperTypes = "Elrevia.Eco.Internal.BoldOclConst:OclHelpAllSuperTypes";
    /// <summary>
    /// OclHelpAppend and OclHelpPrepend, and the As… keys that follow, each embed their own field
    /// name. No two fields in one class can share a name, so every key in the class is distinct.
    /// </summary>
    [TResourceKeyString]
    public const string OclHelpAppend = "Elrevia.Eco.Internal.BoldOclConst:OclHelpAppend";
    [TResourceKeyString]
    public const string OclHelpAsBag = "Elrevia.Eco.Internal.BoldOclConst:OclHelpAsBag";
    [TResourceKeyString]
    public const string OclHelpAsOrderedSet = "Elrevia.Eco.Internal.BoldOclConst:OclHelpAsOrderedSet";
    [TResourceKeyString]
    public const string OclHelpAsSequence = "Elrevia.Eco.Internal.BoldOclConst:OclHelpAsSequence";
    [TResourceKeyString]
    public const string OclHelpAsSet = "Elrevia.Eco.Internal.BoldOclConst:OclHelpAsSet";
    [TResourceKeyString]
    public const string OclHelpAssociationEnds = "Elrevia.Eco.Internal.BoldOclConst:OclHelpAssociationEnds";
    /// <summary>
    /// The lower-case "as" of this field name is kept in the key, while the neighbouring
    /// OclHelpAsBag keeps an upper-case "As". The resource entry name has to copy the casing of its
    /// field name.
    /// </summary>
    [TResourceKeyString]
    public const string OclHelpasString = "Elrevia.Eco.Internal.BoldOclConst:OclHelpasString";
    /// <summary>
    /// At 34 + 9 = 43 characters, OclHelpat gives the shortest key in the class.
    /// </summary>
    [TResourceKeyString]
    public const string OclHelpat = "Elrevia.Eco.Internal.BoldOclConst:OclHelpat";
    [TResourceKeyString]
    public const string OclHelpAtTime = "Elrevia.Eco.Internal.BoldOclConst:OclHelpAtTime";
    [TResourceKeyString]
    public const string OclHelpAttributes = "Elrevia.Eco.Internal.BoldOclConst:OclHelpAttributes";
    [TResourceKeyString]
    public const string OclHelpAverage = "Elrevia.Eco.Internal.BoldOclConst:OclHelpAverage";
    [TResourceKeyString]
    public const string OclHelpcollect = "Elrevia.Eco.Internal.BoldOclConst:OclHelpcollect";
    [TResourceKeyString]
    public const string OclHelpconcat = "Elrevia.Eco.Internal.BoldOclConst:OclHelpconcat";
    [TResourceKeyString]
    public const string OclHelpCount = "Elrevia.Eco.Internal.BoldOclConst:OclHelpCount";
    [TResourceKeyString]
    public const string OclHelpCreate = "Elrevia.Eco.Internal.BoldOclConst:OclHelpCreate";
    [TResourceKeyString]
    public const string OclHelpDelete = "Elrevia.Eco.Internal.BoldOclConst:OclHelpDelete";
    [TResourceKeyString]
    public const string OclHelpdifference = "Elrevia.Eco.Internal.BoldOclConst:OclHelpdifference";
    [TResourceKeyString]
    public const string OclHelpEmptyList = "Elrevia.Eco.Internal.BoldOclConst:OclHelpEmptyList";
    [TResourceKeyString]
    public const string OclHelpexcluding = "Elrevia.Eco.Internal.BoldOclConst:OclHelpexcluding";
    [TResourceKeyString]
    public const string OclHelpExisting = "Elrevia.Eco.Internal.BoldOclConst:OclHelpExisting";
    [TResourceKeyString]
    public const string OclHelpExists = "Elrevia.Eco.Internal.BoldOclConst:OclHelpExists";
    [TResourceKeyString]
    public const string OclHelpExternalId = "Elrevia.Eco.Internal.BoldOclConst:OclHelpExternalId";
    [TResourceKeyString]
    public const string OclHelpFilterOnType = "Elrevia.Eco.Internal.BoldOclConst:OclHelpFilterOnType";
    [TResourceKeyString]
    public const string OclHelpfirst = "Elrevia.Eco.Internal.BoldOclConst:OclHelpfirst";
    [TResourceKeyString]
    public const string OclHelpFloor = "Elrevia.Eco.Internal.BoldOclConst:OclHelpFloor";
    [TResourceKeyString]
    public const string OclHelpForAll = "Elrevia.Eco.Internal.BoldOclConst:OclHelpForAll";
    [TResourceKeyString]
    public const string OclHelpFormatDateTime = "Elrevia.Eco.Internal.BoldOclConst:OclHelpFormatDateTime";
    [TResourceKeyString]
    public const string OclHelpFormatNumeric = "Elrevia.Eco.Internal.BoldOclConst:OclHelpFormatNumeric";
    [TResourceKeyString]
    public const string OclHelpimplies = "Elrevia.Eco.Internal.BoldOclConst:OclHelpimplies";
    [TResourceKeyString]
    public const string OclHelpincludes = "Elrevia.Eco.Internal.BoldOclConst:OclHelpincludes";
    /// <summary>
    /// OclHelpindexOf sits between OclHelpincludes and OclHelpIncludesAll, so the run is not
    /// strictly alphabetical. Since each constant is reached by name, a new key can be added
    /// anywhere in the list, as long as its field name and resource entry agree.
    /// </summary>
    [TResourceKeyString]
    public const string OclHelpindexOf = "Elrevia.Eco.Internal.BoldOclConst:OclHelpindexOf";
    [TResourceKeyString]
    public const string OclHelpIncludesAll = "Elrevia.Eco.Internal.BoldOclConst:OclHelpIncludesAll";
    [TResourceKeyString]
    public const string OclHelpIncluding = "Elrevia.Eco.Internal.BoldOclConst:OclHelpIncluding";
    [TResourceKeyString]
    public const string OclHelpInDateRange = "Elrevia.Eco.Internal.BoldOclConst:OclHelpInDateRange";
    [TResourceKeyString]
    public const string OclHelpIntersection = "Elrevia.Eco.Internal.BoldOclConst:OclHelpIntersection";
    [TResourceKeyString]
    public const string OclHelpInTimeRange = "Elrevia.Eco.Internal.BoldOclConst:OclHelpInTimeRange";
    [TResourceKeyString]
    public const string OclHelpisEmpty = "Elrevia.Eco.Internal.BoldOclConst:OclHelpisEmpty";
    [TResourceKeyString]
    public const string OclHelpisNull = "Elrevia.Eco.Internal.BoldOclConst:OclHelpisNull";
    [TResourceKeyString]
    public const string OclHelplast = "Elrevia.Eco.Internal.BoldOclConst:OclHelplast";
    [TResourceKeyString]
    public const string OclHelpLength = "Elrevia.Eco.Internal.BoldOclConst:OclHelpLength";
    [TResourceKeyString]
    public const string OclHelpLet = "Elrevia.Eco.Internal.BoldOclConst:OclHelpLet";
    [TResourceKeyString]
    public const string OclHelpListAdd = "Elrevia.Eco.Internal.BoldOclConst:OclHelpListAdd";
    [TResourceKeyString]
    public const string OclHelpListClear = "Elrevia.Eco.Internal.BoldOclConst:OclHelpListClear";
    [TResourceKeyString]
    public const string OclHelpListRemove = "Elrevia.Eco.Internal.BoldOclConst:OclHelpListRemove";
    [TResourceKeyString]
    public const string OclHelpListRemoveAt = "Elrevia.Eco.Internal.BoldOclConst:OclHelpListRemoveAt";
    /// <summary>
    /// OclHelpMaxvalue uses a lower-case "v", while OclHelpMinValue below uses an upper-case "V".
    /// Each key keeps its own field's spelling, so the two resource entries differ in casing too.
    /// </summary>
    [TResourceKeyString]
    public const string OclHelpMax = "Elrevia.Eco.Internal.BoldOclConst:OclHelpMax";
    [TResourceKeyString]
    public const string OclHelpMaxLength = "Elrevia.Eco.Internal.BoldOclConst:OclHelpMaxLength";
    [TResourceKeyString]
    public const string OclHelpMaxvalue = "Elrevia.Eco.Internal.BoldOclConst:OclHelpMaxvalue";
    [TResourceKeyString]
    public const string OclHelpMin = "Elrevia.Eco.Internal.BoldOclConst:OclHelpMin";
    [TResourceKeyString]
    public const string OclHelpMinValue = "Elrevia.Eco.Internal.BoldOclConst:OclHelpMinValue";
    [TResourceKeyString]
    public const string OclHelpNotEmpty = "Elrevia.Eco.Internal.BoldOclConst:OclHelpNotEmpty";
    [TResourceKeyString]
    public const string OclHelpObjectTimeStamp = "Elrevia.Eco.Internal.BoldOclConst:OclHelpObjectTimeStamp";
    [TResourceKeyString]
    public const string OclHelpOclAsType = "Elrevia.Eco.Internal.BoldOclConst:OclHelpOclAsType";
    [TResourceKeyString]
    public const string OclHelpoclGetStates = "Elrevia.Eco.Internal.BoldOclConst:OclHelpoclGetStates";
    [TResourceKeyString]
    public const string OclHelpoclGetTriggers = "Elrevia.Eco.Internal.BoldOclConst:OclHelpoclGetTriggers";
    [TResourceKeyString]
    public const string OclHelpoclIsInState = "Elrevia.Eco.Internal.BoldOclConst:OclHelpoclIsInState";
    [TResourceKeyString]
    public const string OclHelpoclIsKindOf = "Elrevia.Eco.Internal.BoldOclConst:OclHelpoclIsKindOf";
    [TResourceKeyString]
    public const string OclHelpOclIsTypeOf = "Elrevia.Eco.Internal.BoldOclConst:OclHelpOclIsTypeOf";
    [TResourceKeyString]
    public const string OclHelpoclType = "Elrevia.Eco.Internal.BoldOclConst:OclHelpoclType";
    /// <summary>
    /// The three order… keys begin with a lower-case "o" after the OclHelp prefix, and their
    /// resource entries must match that.
    /// </summary>
    [TResourceKeyString]
    public const string OclHelporderby = "Elrevia.Eco.Internal.BoldOclConst:OclHelporderby";
    [TResourceKeyString]
    public const string OclHelporderDescending = "Elrevia.Eco.Internal.BoldOclConst:OclHelporderDescending";
    [TResourceKeyString]
    public const string OclHelporderGeneric = "Elrevia.Eco.Internal.BoldOclConst:OclHelporderGeneric";
    [TResourceKeyString]
    public const string OclHelpPad = "Elrevia.Eco.Internal.BoldOclConst:OclHelpPad";
    [TResourceKeyString]
    public const string OclHelpPostPad = "Elrevia.Eco.Internal.BoldOclConst:OclHelpPostPad";
    [TResourceKeyString]
    public const string OclHelpPrepend = "Elrevia.Eco.Internal.BoldOclConst:OclHelpPrepend";
    [TResourceKeyString]
    public const string OclHelpRegExpMatch = "Elrevia.Eco.Internal.BoldOclConst:OclHelpRegExpMatch";
    [TResourceKeyString]
    public const string OclHelpreject = "Elrevia.Eco.Internal.BoldOclConst:OclHelpreject";
    [TResourceKeyString]
    public const string OclHelpRound = "Elrevia.Eco.Internal.BoldOclConst:OclHelpRound";
    [TResourceKeyString]
    public const string OclHelpsafeCast = "Elrevia.Eco.Internal.BoldOclConst:OclHelpsafeCast";
    [TResourceKeyString]
    public const string OclHelpSelect = "Elrevia.Eco.Internal.BoldOclConst:OclHelpSelect";
    [TResourceKeyString]
    public const string OclHelpSize = "Elrevia.Eco.Internal.BoldOclConst:OclHelpSize";
    [TResourceKeyString]
    public const string OclHelpSQLLike = "Elrevia.Eco.Internal.BoldOclConst:OclHelpSQLLike";
    /// <summary>
    /// This key is 34 + 29 = 63 characters. Renaming the field alters the key only once the value
    /// string is edited to match, because the value is a literal, not derived from the name.
    /// </summary>
    [TResourceKeyString]
    public const string OclHelpSQLLikeCaseInsensitive = "Elrevia.Eco.Internal.BoldOclConst:OclHelpSQLLikeCaseInsensitive";
    [TResourceKeyString]
    public const string OclHelpStrToDate = "Elrevia.Eco.Internal.BoldOclConst:OclHelpStrToDate";
    [TResourceKeyString]
    public const string OclHelpStrToDateTime = "Elrevia.Eco.Internal.BoldOclConst:OclHelpStrToDateTime";
    [TResourceKeyString]
    public const string OclHelpstrToInt = "Elrevia.Eco.Internal.BoldOclConst:OclHelpstrToInt";
    [TResourceKeyString]
    public const string OclHelpStrToTime = "Elrevia.Eco.Internal.BoldOclConst:OclHelpStrToTime";
    [TResourceKeyString]
    public const string OclHelpSubSequence = "Elrevia.Eco.Internal.BoldOclConst:OclHelpSubSequence";
    [TResourceKeyString]
    public const string OclHelpSubString = "Elrevia.Eco.Internal.BoldOclConst:OclHelpSubString";
    [TResourceKeyString]
    public const string OclHelpSum = "Elrevia.Eco.Internal.BoldOclConst:OclHelpSum";
    [TResourceKeyString]
    public const string OclHelpSumDecimal = "Elrevia.Eco.Internal.BoldOclConst:OclHelpSumDecimal";
    [TResourceKeyString]
    public const string OclHelpsumTime = "Elrevia.Eco.Internal.BoldOclConst:OclHelpsumTime";
    [TResourceKeyString]
    public const string OclHelpSuperTypes = "Elrevia.Eco.Internal.BoldOclConst:OclHelpSuperTypes";
    [TResourceKeyString]
    public const string OclHelpSymmetricDifference = "Elrevia.Eco.Internal.BoldOclConst:OclHelpSymmetricDifference";
    [TResourceKeyString]
    public const string OclHelpTaggedValue = "Elrevia.Eco.Internal.BoldOclConst:OclHelpTaggedValue";
    [TResourceKeyString]
    public const string OclHelpTimeStampToTime = "Elrevia.Eco.Internal.BoldOclConst:OclHelpTimeStampToTime";
    [TResourceKeyString]
    public const string OclHelpTimeToTimeStamp = "Elrevia.Eco.Internal.BoldOclConst:OclHelpTimeToTimeStamp";
    [TResourceKeyString]
    public const string OclHelptoLower = "Elrevia.Eco.Internal.BoldOclConst:OclHelptoLower";
    [TResourceKeyString]
    public const string OclHelpToUpper = "Elrevia.Eco.Internal.BoldOclConst:OclHelpToUpper";
    [TResourceKeyString]
    public const string OclHelpTypeName = "Elrevia.Eco.Internal.BoldOclConst:OclHelpTypeName";
    /// <summary>
    /// OclHelpunion ends the OclHelp run; the keys after it return to the "s" naming.
    /// </summary>
    [TResourceKeyString]
    public const string OclHelpunion = "Elrevia.Eco.Internal.BoldOclConst:OclHelpunion";
    [TResourceKeyString]
    public const string sClassHasNoStateMachine = "Elrevia.Eco.Internal.BoldOclConst:sClassHasNoStateMachine";
    [TResourceKeyString]
    public const string sUnknownState = "Elrevia.Eco.Internal.BoldOclConst:sUnknownState";
    [TResourceKeyString]
    public const string sResultMustBeObjectList = "Elrevia.Eco.Internal.BoldOclConst:sResultMustBeObjectList";
    /// <summary>
    /// This key is 34 + 33 = 67 characters, the longest here. Any code that copies keys into
    /// fixed-size storage must allow at least this length.
    /// </summary>
    [TResourceKeyString]
    public const string sCannotPerformPSEvalWithoutSystem = "Elrevia.Eco.Internal.BoldOclConst:sCannotPerformPSEvalWithoutSystem";
    [TResourceKeyString]
    public const string sCollectionLiteralsNotSupported = "Elrevia.Eco.Internal.BoldOclConst:sCollectionLiteralsNotSupported";
    [TResourceKeyString]
    public const string sPersistentMembersRequired = "Elrevia.Eco.Internal.BoldOclConst:sPersistentMembersRequired";
    [TResourceKeyString]
    public const string sBooleanOperatorRequired = "Elrevia.Eco.Internal.BoldOclConst:sBooleanOperatorRequired";
    [TResourceKeyString]
    public const string sCannotCompareBooleanToLiteral = "Elrevia.Eco.Internal.BoldOclConst:sCannotCompareBooleanToLiteral";
    [TResourceKeyString]
    public const string sEnumNameNotValid = "Elrevia.Eco.Internal.BoldOclConst:sEnumNameNotValid";
    [TResourceKeyString]
    public const string sTypeNotSupportedOnOLW = "Elrevia.Eco.Internal.BoldOclConst:sTypeNotSupportedOnOLW";
    [TResourceKeyString]
    public const string sIllegalTypeForLoopVar = "Elrevia.Eco.Internal.BoldOclConst:sIllegalTypeForLoopVar";
    [TResourceKeyString]
    public const string sOnlyRolesMayBeQualified = "Elrevia.Eco.Internal.BoldOclConst:sOnlyRolesMayBeQualified";
    [TResourceKeyString]
    public const string sRoleNotQualified = "Elrevia.Eco.Internal.BoldOclConst:sRoleNotQualified";
    [TResourceKeyString]
    public const string sNoDeduceMethod = "Elrevia.Eco.Internal.BoldOclConst:sNoDeduceMethod";
    /// <summary>
    /// The sSameTypeAs…, sLeastCommonSuperType…, sTypeIs…, sArg1Asa… and sListWithTypeOfArg2 keys
    /// differ only in an argument number or collection word. Each variant still needs its own
    /// resource entry, because no two share a key.
    /// </summary>
    [TResourceKeyString]
    public const string sSameTypeAsLoopVar = "Elrevia.Eco.Internal.BoldOclConst:sSameTypeAsLoopVar";
    [TResourceKeyString]
    public const string sSameTypeAsArg1 = "Elrevia.Eco.Internal.BoldOclConst:sSameTypeAsArg1";
    [TResourceKeyString]
    public const string sSameTypeAsListElemOfArg1 = "Elrevia.Eco.Internal.BoldOclConst:sSameTypeAsListElemOfArg1";
    [TResourceKeyString]
    public const string sSameTypeAsArg2 = "Elrevia.Eco.Internal.BoldOclConst:sSameTypeAsArg2";
    [TResourceKeyString]
    public const string sSameTypeAsArg3 = "Elrevia.Eco.Internal.BoldOclConst:sSameTypeAsArg3";
    [TResourceKeyString]
    public const string sLeastCommonSuperTypeArg1Arg2 = "Elrevia.Eco.Internal.BoldOclConst:sLeastCommonSuperTypeArg1Arg2";
    [TResourceKeyString]
    public const string sLeastCommonSuperTypeArg2Arg3 = "Elrevia.Eco.Internal.BoldOclConst:sLeastCommonSuperTypeArg2Arg3";
    [TResourceKeyString]
    public const string sSameTypeAsListElemOfArg2 = "Elrevia.Eco.Internal.BoldOclConst:sSameTypeAsListElemOfArg2";
    [TResourceKeyString]
    public const string sTypeIsObjectList = "Elrevia.Eco.Internal.BoldOclConst:sTypeIsObjectList";
    [TResourceKeyString]
    public const string sTypeIsObject = "Elrevia.Eco.Internal.BoldOclConst:sTypeIsObject";
    [TResourceKeyString]
    public const string sTypeIsMetaType = "Elrevia.Eco.Internal.BoldOclConst:sTypeIsMetaType";
    [TResourceKeyString]
    public const string sTypeIsArg2 = "Elrevia.Eco.Internal.BoldOclConst:sTypeIsArg2";
    /// <summary>
    /// The "Asa" spelling in these four field names is carried into their keys unchanged.
    /// </summary>
    [TResourceKeyString]
    public const string sArg1AsaOrderedSet = "Elrevia.Eco.Internal.BoldOclConst:sArg1AsaOrderedSet";
    [TResourceKeyString]
    public const string sArg1AsaBag = "Elrevia.Eco.Internal.BoldOclConst:sArg1AsaBag";
    [TResourceKeyString]
    public const string sArg1AsaSequence = "Elrevia.Eco.Internal.BoldOclConst:sArg1AsaSequence";
    [TResourceKeyString]
    public const string sArg1AsaSet = "Elrevia.Eco.Internal.BoldOclConst:sArg1AsaSet";
    [TResourceKeyString]
    public const string sListWithTypeOfArg2 = "Elrevia.Eco.Internal.BoldOclConst:sListWithTypeOfArg2";
    /// <summary>
    /// The underscore in this field name is part of the key, so the resource entry name must
    /// contain it as well.
    /// </summary>
    [TResourceKeyString]
    public const string sBoolean_TypesMustShareDomain = "Elrevia.Eco.Internal.BoldOclConst:sBoolean_TypesMustShareDomain";
    [TResourceKeyString]
    public const string sNotAllowedForSQLEvaluation = "Elrevia.Eco.Internal.BoldOclConst:sNotAllowedForSQLEvaluation";
    [TResourceKeyString]
    public const string sExpressionNotComplete = "Elrevia.Eco.Internal.BoldOclConst:sExpressionNotComplete";
    [TResourceKeyString]
    public const string sOclSyntaxError = "Elrevia.Eco.Internal.BoldOclConst:sOclSyntaxError";
    [TResourceKeyString]
    public const string sEvaluatorUnfitForEvaluation = "Elrevia.Eco.Internal.BoldOclConst:sEvaluatorUnfitForEvaluation";
    [TResourceKeyString]
    public const string sVariablelacksType = "Elrevia.Eco.Internal.BoldOclConst:sVariablelacksType";
    [TResourceKeyString]
    public const string sArgumentsDoNotConform = "Elrevia.Eco.Internal.BoldOclConst:sArgumentsDoNotConform";
    [TResourceKeyString]
    public const string sOperationsCannotHaveQualifiers = "Elrevia.Eco.Internal.BoldOclConst:sOperationsCannotHaveQualifiers";
    /// <summary>
    /// This is the last key; the static initializer follows.
    /// </summary>
    [TResourceKeyString]
    public const string sInvalidConstraint = "Elrevia.Eco.Internal.BoldOclConst:sInvalidConstraint";
    /// <summary>
    /// Reading any constant here never runs this constructor, because const values are compiled
    /// into the caller. It runs only on the first call to InitializeOclConstants or on the first
    /// construction of an instance through the implicit public constructor.
    /// </summary>
    static BoldOclConst()
    {
        // The System type initializer runs at most once, so this call does nothing when it has
        // already run. It runs before InitializeOclConstants is called.
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
        BoldOclConst.InitializeOclConstants();
    }

    /// <summary>
    /// The static constructor calls this method, so the first call from outside the class runs its
    /// body twice: once inside the constructor that the call triggers, and once for the call
    /// itself.
    /// </summary>
    public static void InitializeOclConstants()
    {
    }

}

} // namespace Elrevia.Eco.Internal.Units
