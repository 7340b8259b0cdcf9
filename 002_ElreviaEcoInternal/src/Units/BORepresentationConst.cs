/*
 * Sets up a group of static holder classes whose only run-time work is fixing the order in which
 * types initialize. Each static constructor calls RuntimeHelpers.RunClassConstructor on the types
 * it depends on, starting with Elrevia.Delphi.Units.System, and then calls its own public
 * Initialize method, whose body is empty. BORepresentationConst holds message keys, BoldSystem and
 * BoldLockRegions hold byte constants, BoldLinks holds two changeable settings, and
 * BoldRegionDefinitionParser adds two ASCII character tests. Some constructors force each other in
 * loops, such as FrontsidePolicy with MemberPropertyAdapter and BoldSystem with BoldLinks, so the
 * class touched first decides which one finishes first.
 */
using Elrevia.Delphi;

namespace Elrevia.Eco.Internal.Units
{
#region Implementation
#region Initialization

    /// <summary>
    /// Holds message keys, not user text. Every value is the full class name, a colon, then the
    /// constant's own name, so a key leads straight back to the field that declares it. The
    /// TResourceKeyStringAttribute marks each field as such a key.
    /// </summary>
    public sealed class BORepresentationConst
    {
    /* ---------- "const" section ---------- */
    [TResourceKeyStringAttribute()]
    public const string sRoleNotQualified = "Elrevia.Eco.Internal.BORepresentationConst:sRoleNotQualified";
    /// <summary>
    /// These are const fields, so C# copies each value into the code that reads it at build time.
    /// Changing a key string here changes what that code looks up only after it is rebuilt.
    /// </summary>
    [TResourceKeyStringAttribute()]
    public const string sNoCommonSuperClass = "Elrevia.Eco.Internal.BORepresentationConst:sNoCommonSuperClass";
    [TResourceKeyStringAttribute()]
    public const string sNoSuchRoleInClass = "Elrevia.Eco.Internal.BORepresentationConst:sNoSuchRoleInClass";
    [TResourceKeyStringAttribute()]
    public const string sNoPersistenceControllerAvailable = "Elrevia.Eco.Internal.BORepresentationConst:sNoPersistenceControllerAvailable";
    [TResourceKeyStringAttribute()]
    public const string sForeignObjectsInUpdateDatabase = "Elrevia.Eco.Internal.BORepresentationConst:sForeignObjectsInUpdateDatabase";
    [TResourceKeyStringAttribute()]
    public const string sSupportsSyncIsNotEnabled = "Elrevia.Eco.Internal.BORepresentationConst:sSupportsSyncIsNotEnabled";
    [TResourceKeyStringAttribute()]
    public const string sOptimisticLockingConflict = "Elrevia.Eco.Internal.BORepresentationConst:sOptimisticLockingConflict";
    [TResourceKeyStringAttribute()]
    public const string sStateError = "Elrevia.Eco.Internal.BORepresentationConst:sStateError";
    [TResourceKeyStringAttribute()]
    public const string sRegionHasWrongRootClass = "Elrevia.Eco.Internal.BORepresentationConst:sRegionHasWrongRootClass";
    [TResourceKeyStringAttribute()]
    public const string sRegionLogAddedRegions = "Elrevia.Eco.Internal.BORepresentationConst:sRegionLogAddedRegions";
    [TResourceKeyStringAttribute()]
    public const string sRegionLogExpandingParents = "Elrevia.Eco.Internal.BORepresentationConst:sRegionLogExpandingParents";
    [TResourceKeyStringAttribute()]
    public const string sRegionLogExpandingSubregions = "Elrevia.Eco.Internal.BORepresentationConst:sRegionLogExpandingSubregions";
    /// <summary>
    /// The sParse keys, like the rest, are plain strings. BoldRegionDefinitionParser and
    /// BoldLockRegions both force this class's initializer before their own bodies run.
    /// </summary>
    [TResourceKeyStringAttribute()]
    public const string sParseErrorMessage = "Elrevia.Eco.Internal.BORepresentationConst:sParseErrorMessage";
    [TResourceKeyStringAttribute()]
    public const string sParseWrongToken = "Elrevia.Eco.Internal.BORepresentationConst:sParseWrongToken";
    [TResourceKeyStringAttribute()]
    public const string sParseClassNameExpected = "Elrevia.Eco.Internal.BORepresentationConst:sParseClassNameExpected";
    [TResourceKeyStringAttribute()]
    public const string sParseMemberNameExpected = "Elrevia.Eco.Internal.BORepresentationConst:sParseMemberNameExpected";
    [TResourceKeyStringAttribute()]
    public const string sParseRegionNameExpected = "Elrevia.Eco.Internal.BORepresentationConst:sParseRegionNameExpected";
    [TResourceKeyStringAttribute()]
    public const string sParseXNotaMemberOfY = "Elrevia.Eco.Internal.BORepresentationConst:sParseXNotaMemberOfY";
    [TResourceKeyStringAttribute()]
    public const string sParseMemberNotARole = "Elrevia.Eco.Internal.BORepresentationConst:sParseMemberNotARole";
    [TResourceKeyStringAttribute()]
    public const string sParseMultipleDefinitions = "Elrevia.Eco.Internal.BORepresentationConst:sParseMultipleDefinitions";
    [TResourceKeyStringAttribute()]
    public const string sParseUnknownClassName = "Elrevia.Eco.Internal.BORepresentationConst:sParseUnknownClassName";
    [TResourceKeyStringAttribute()]
    public const string sParseUndefinedReference = "Elrevia.Eco.Internal.BORepresentationConst:sParseUndefinedReference";
    [TResourceKeyStringAttribute()]
    public const string sMultiLinksNotModifiableInICache = "Elrevia.Eco.Internal.BORepresentationConst:sMultiLinksNotModifiableInICache";
    [TResourceKeyStringAttribute()]
    public const string sCannotSetLinkObjectReference = "Elrevia.Eco.Internal.BORepresentationConst:sCannotSetLinkObjectReference";
    [TResourceKeyStringAttribute()]
    public const string sCannotLinkLinkedSingleLink = "Elrevia.Eco.Internal.BORepresentationConst:sCannotLinkLinkedSingleLink";
    [TResourceKeyStringAttribute()]
    public const string sCannotLinkAssignedSingleLink = "Elrevia.Eco.Internal.BORepresentationConst:sCannotLinkAssignedSingleLink";
    [TResourceKeyStringAttribute()]
    public const string sCannotSetOrderNumOnUnassignedLink = "Elrevia.Eco.Internal.BORepresentationConst:sCannotSetOrderNumOnUnassignedLink";
    [TResourceKeyStringAttribute()]
    public const string sCannotSetValueOfNonembeddedLinkInCache = "Elrevia.Eco.Internal.BORepresentationConst:sCannotSetValueOfNonembeddedLinkInCache";
    [TResourceKeyStringAttribute()]
    public const string sAllowObjectDestructionMatchingCallMissing = "Elrevia.Eco.Internal.BORepresentationConst:sAllowObjectDestructionMatchingCallMissing";
    [TResourceKeyStringAttribute()]
    public const string sObjectNotDestroyable = "Elrevia.Eco.Internal.BORepresentationConst:sObjectNotDestroyable";
    [TResourceKeyStringAttribute()]
    public const string sCantInstansiateAbstract = "Elrevia.Eco.Internal.BORepresentationConst:sCantInstansiateAbstract";
    [TResourceKeyStringAttribute()]
    public const string sCannotDestroyDirectly = "Elrevia.Eco.Internal.BORepresentationConst:sCannotDestroyDirectly";
    [TResourceKeyStringAttribute()]
    public const string sNoMemberWithName = "Elrevia.Eco.Internal.BORepresentationConst:sNoMemberWithName";
    [TResourceKeyStringAttribute()]
    public const string sCannotMakePersistent = "Elrevia.Eco.Internal.BORepresentationConst:sCannotMakePersistent";
    [TResourceKeyStringAttribute()]
    public const string sCannotMakeLinkPersistent = "Elrevia.Eco.Internal.BORepresentationConst:sCannotMakeLinkPersistent";
    [TResourceKeyStringAttribute()]
    public const string sObjectIDIsInternal = "Elrevia.Eco.Internal.BORepresentationConst:sObjectIDIsInternal";
    [TResourceKeyStringAttribute()]
    public const string sUnknownTypeOfLink = "Elrevia.Eco.Internal.BORepresentationConst:sUnknownTypeOfLink";
    [TResourceKeyStringAttribute()]
    public const string sObjectNotAssigned = "Elrevia.Eco.Internal.BORepresentationConst:sObjectNotAssigned";
    [TResourceKeyStringAttribute()]
    public const string sElementNotObject = "Elrevia.Eco.Internal.BORepresentationConst:sElementNotObject";
    [TResourceKeyStringAttribute()]
    public const string sNoSuitableConstructorFound = "Elrevia.Eco.Internal.BORepresentationConst:sNoSuitableConstructorFound";
    [TResourceKeyStringAttribute()]
    public const string sElementIsReadOnly = "Elrevia.Eco.Internal.BORepresentationConst:sElementIsReadOnly";
    [TResourceKeyStringAttribute()]
    public const string sListIsReadOnly = "Elrevia.Eco.Internal.BORepresentationConst:sListIsReadOnly";
    [TResourceKeyStringAttribute()]
    public const string sPreDeleteFailed = "Elrevia.Eco.Internal.BORepresentationConst:sPreDeleteFailed";
    [TResourceKeyStringAttribute()]
    public const string sParameterNotReferingAnEcoObject = "Elrevia.Eco.Internal.BORepresentationConst:sParameterNotReferingAnEcoObject";
    [TResourceKeyStringAttribute()]
    public const string sCannotDeleteDeletedObject = "Elrevia.Eco.Internal.BORepresentationConst:sCannotDeleteDeletedObject";
    [TResourceKeyStringAttribute()]
    public const string sCannotDeleteObject = "Elrevia.Eco.Internal.BORepresentationConst:sCannotDeleteObject";
    [TResourceKeyStringAttribute()]
    public const string sCannotSetAssociationEndDirectly = "Elrevia.Eco.Internal.BORepresentationConst:sCannotSetAssociationEndDirectly";
    [TResourceKeyStringAttribute()]
    public const string sCannotSetOrderNo_NotAReference = "Elrevia.Eco.Internal.BORepresentationConst:sCannotSetOrderNo_NotAReference";
    [TResourceKeyStringAttribute()]
    public const string sIncompatibleAssignment = "Elrevia.Eco.Internal.BORepresentationConst:sIncompatibleAssignment";
    [TResourceKeyStringAttribute()]
    public const string sNoObjectsInParameter = "Elrevia.Eco.Internal.BORepresentationConst:sNoObjectsInParameter";
    [TResourceKeyStringAttribute()]
    public const string sClassNotVersioned = "Elrevia.Eco.Internal.BORepresentationConst:sClassNotVersioned";
    [TResourceKeyStringAttribute()]
    public const string sListOfLinkObjectsIsReadOnly = "Elrevia.Eco.Internal.BORepresentationConst:sListOfLinkObjectsIsReadOnly";
    [TResourceKeyStringAttribute()]
    public const string sEndOfLinkObjectIsReadOnly = "Elrevia.Eco.Internal.BORepresentationConst:sEndOfLinkObjectIsReadOnly";
    [TResourceKeyStringAttribute()]
    public const string sMemberIsDerived = "Elrevia.Eco.Internal.BORepresentationConst:sMemberIsDerived";
    [TResourceKeyStringAttribute()]
    public const string sDerivedAssociationIsReadOnly = "Elrevia.Eco.Internal.BORepresentationConst:sDerivedAssociationIsReadOnly";
    [TResourceKeyStringAttribute()]
    public const string sEnumeratorIsPositionedBeforeFirstElement = "Elrevia.Eco.Internal.BORepresentationConst:sEnumeratorIsPositionedBeforeFirstElement";
    [TResourceKeyStringAttribute()]
    public const string sEnumeratorIsPositionedAfterLastElement = "Elrevia.Eco.Internal.BORepresentationConst:sEnumeratorIsPositionedAfterLastElement";
    [TResourceKeyStringAttribute()]
    public const string sClassIsNotInModel = "Elrevia.Eco.Internal.BORepresentationConst:sClassIsNotInModel";
    [TResourceKeyStringAttribute()]
    public const string sStringTooLong = "Elrevia.Eco.Internal.BORepresentationConst:sStringTooLong";
    [TResourceKeyStringAttribute()]
    public const string sMemberFailureMessage = "Elrevia.Eco.Internal.BORepresentationConst:sMemberFailureMessage";
    [TResourceKeyStringAttribute()]
    public const string sClassFailureMessage = "Elrevia.Eco.Internal.BORepresentationConst:sClassFailureMessage";
    [TResourceKeyStringAttribute()]
    public const string sObjectsBelongToDifferentEcoSpace = "Elrevia.Eco.Internal.BORepresentationConst:sObjectsBelongToDifferentEcoSpace";
    [TResourceKeyStringAttribute()]
    public const string sEcoTypeLacksNetClass = "Elrevia.Eco.Internal.BORepresentationConst:sEcoTypeLacksNetClass";
    [TResourceKeyStringAttribute()]
    public const string sInvalidCallToInternalConstructor = "Elrevia.Eco.Internal.BORepresentationConst:sInvalidCallToInternalConstructor";
    [TResourceKeyStringAttribute()]
    public const string sUnknownMethodOnClass = "Elrevia.Eco.Internal.BORepresentationConst:sUnknownMethodOnClass";
    [TResourceKeyStringAttribute()]
    public const string sCannotSetStateAttributeDirectly = "Elrevia.Eco.Internal.BORepresentationConst:sCannotSetStateAttributeDirectly";
    [TResourceKeyStringAttribute()]
    public const string sIncompatibleTypesInSetAsObject = "Elrevia.Eco.Internal.BORepresentationConst:sIncompatibleTypesInSetAsObject";
    [TResourceKeyStringAttribute()]
    public const string sWrongParamCount = "Elrevia.Eco.Internal.BORepresentationConst:sWrongParamCount";
    [TResourceKeyStringAttribute()]
    public const string sInvalidParamType = "Elrevia.Eco.Internal.BORepresentationConst:sInvalidParamType";
    [TResourceKeyStringAttribute()]
    public const string sUnknownStateName = "Elrevia.Eco.Internal.BORepresentationConst:sUnknownStateName";
    [TResourceKeyStringAttribute()]
    public const string sUnknownRegionName = "Elrevia.Eco.Internal.BORepresentationConst:sUnknownRegionName";
    [TResourceKeyStringAttribute()]
    public const string sUnknownTriggerName = "Elrevia.Eco.Internal.BORepresentationConst:sUnknownTriggerName";
    [TResourceKeyStringAttribute()]
    public const string sAmbiguousTransitionsForTrigger = "Elrevia.Eco.Internal.BORepresentationConst:sAmbiguousTransitionsForTrigger";
    [TResourceKeyStringAttribute()]
    public const string sNoValidInitialTransition = "Elrevia.Eco.Internal.BORepresentationConst:sNoValidInitialTransition";
        /// <summary>
        /// Reading a const key never triggers this constructor. Only a call such as
        /// InitializeResources, or an explicit RunClassConstructor as the other classes here make,
        /// does, and each of those runs it at most once.
        /// </summary>
        static BORepresentationConst()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            // Runs after System is initialized, so anything InitializeResources later relies on
            // from System is already set up.
            InitializeResources();
        }
        /// <summary>
        /// Empty. Calling it still has an effect the first time, because calling a static method
        /// first runs the static constructor above if it hasn't run yet.
        /// </summary>
        public static void InitializeResources()
        {
        }
    }
        /// <summary>
        /// Carries no members beyond its initializer. FrontsidePolicy forces it first among its own
        /// dependencies, so this chain completes before any property adapter starts.
        /// </summary>
        public sealed class StateMachine
        {
        static StateMachine()
        {
            // Each RunClassConstructor returns at once when that type is already initialized. Only
            // the first touch of StateMachine pays for this chain, in the order written.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StateMachineRT).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BORepresentationConst).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);
            InitializeStateMachine();
        }
        /// <summary>
        /// Empty body. Its only effect when called is to trigger the static constructor above, if
        /// it hasn't run yet.
        /// </summary>
        public static void InitializeStateMachine()
        {
        }
        }
    /// <summary>
    /// Sits in a loop with FrontsidePolicy: each forces the other in its static constructor.
    /// </summary>
    public sealed class MemberPropertyAdapter
    {
        static MemberPropertyAdapter()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            // If MemberPropertyAdapter is touched first, FrontsidePolicy's constructor reaches
            // back here while this one is still running on the same thread. The runtime returns at
            // once instead of blocking, so FrontsidePolicy completes first while this class is
            // only part done.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FrontsidePolicy).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BORepresentationConst).TypeHandle);
            // Reached only after FrontsidePolicy and BORepresentationConst have returned, whether
            // they completed or were skipped because they were already running on this thread.
            InitializeMemberAdapter();
        }
        public static void InitializeMemberAdapter()
        {
        }
    }
    /// <summary>
    /// Forces MemberPropertyAdapter before FrontsidePolicy. When this class is touched first,
    /// MemberPropertyAdapter's constructor starts FrontsidePolicy, and that one finds this class
    /// already running and skips it.
    /// </summary>
    public sealed class AttributePropertyAdapter
    {
        static AttributePropertyAdapter()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BORepresentationConst).TypeHandle);
            // By this point MemberPropertyAdapter has either completed or is still running further
            // up the same thread. In both cases this call returns without running it a second
            // time.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MemberPropertyAdapter).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FrontsidePolicy).TypeHandle);
            // Empty. It runs once all four dependencies above have returned.
            InitializeAttributeAdapter();
        }
        public static void InitializeAttributeAdapter()
        {
        }
    }
    /// <summary>
    /// Forces the same dependencies in the same order as ObjectListPropertyAdapter. Keeping the two
    /// lists matched keeps their initialization the same whichever one is touched first.
    /// </summary>
    public sealed class ObjectReferencePropertyAdapter
    {
        static ObjectReferencePropertyAdapter()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BORepresentationConst).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FrontsidePolicy).TypeHandle);
            // Comes after FrontsidePolicy. If FrontsidePolicy has already completed, it has
            // already forced MemberPropertyAdapter, and this call does nothing.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MemberPropertyAdapter).TypeHandle);
            InitializeObjectReferenceAdapter();
        }
        /// <summary>
        /// Empty body. A caller reaching it is guaranteed the static constructor above has run.
        /// </summary>
        public static void InitializeObjectReferenceAdapter()
        {
        }
    }
    /// <summary>
    /// Its dependency list is identical to ObjectReferencePropertyAdapter's. Both loop back to
    /// FrontsidePolicy, which forces each of them.
    /// </summary>
    public sealed class ObjectListPropertyAdapter
    {
        static ObjectListPropertyAdapter()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BORepresentationConst).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FrontsidePolicy).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MemberPropertyAdapter).TypeHandle);
            InitializeObjectListAdapter();
        }
        /// <summary>
        /// Empty. It is reached only after FrontsidePolicy and MemberPropertyAdapter have returned.
        /// </summary>
        public static void InitializeObjectListAdapter()
        {
        }
        }
    /// <summary>
    /// The widest dependency list here. It forces StateMachine and all four property adapters, and
    /// BoldSystem and DefaultCacheAndFrontsideLocator both force it.
    /// </summary>
    public sealed class FrontsidePolicy
    {
        /// <summary>
        /// Example when FrontsidePolicy is touched first: StateMachine completes;
        /// AttributePropertyAdapter then starts MemberPropertyAdapter, whose call back to
        /// FrontsidePolicy returns at once; MemberPropertyAdapter completes, then
        /// AttributePropertyAdapter completes; the reference and list adapters find FrontsidePolicy
        /// running and MemberPropertyAdapter done, so they also complete. In this order every
        /// adapter finishes before InitializeFrontsidePolicy runs.
        /// </summary>
        static FrontsidePolicy()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            // StateMachine comes first. Its own chain, which includes BORepresentationConst, is
            // complete before any adapter that loops back here starts.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StateMachine).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BORepresentationConst).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RTModelConst).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AttributePropertyAdapter).TypeHandle);
            // Usually already completed by the AttributePropertyAdapter call just above, since
            // that class forces MemberPropertyAdapter itself.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MemberPropertyAdapter).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ObjectReferencePropertyAdapter).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ObjectListPropertyAdapter).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldCommonConst).TypeHandle);
            // Empty body. It runs after every dependency above has returned.
            InitializeFrontsidePolicy();
        }
        public static void InitializeFrontsidePolicy()
        {
        }
        }
    /// <summary>
    /// Holds two public static fields that are not readonly, so any code can change them at run
    /// time after initialization.
    /// </summary>
    public sealed class BoldLinks
    {
    /* ---------- "var" section ---------- */
    public static bool BoldPerformMultilinkConsistencyCheck = true;
    /// <summary>
    /// Starts at 5000. As an int it accepts any value, including zero or a negative number, with no
    /// range check in this class.
    /// </summary>
    public static int BoldPerformMultiLinkConsistenceCheckLimit = 5000;
        /// <summary>
        /// Loops with BoldSystem: each forces the other.
        /// </summary>
        static BoldLinks()
        {
            // Sets both fields again before forcing any dependency. Field initializers already ran
            // just before this body, so the values are the same, and the BoldSystem call below
            // finds them in place.
            BoldPerformMultilinkConsistencyCheck = true;
            BoldPerformMultiLinkConsistenceCheckLimit = 5000;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldPortTemp).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            // BoldSystem forces BoldLinks in return. When BoldLinks is touched first, that call
            // back finds this constructor running on the thread and returns at once, so BoldSystem
            // completes before InitializeLinks runs.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSystem).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BORepresentationConst).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldCommonConst).TypeHandle);
            // Empty. By now both settings hold their starting values.
            InitializeLinks();
        }
        public static void InitializeLinks()
        {
        }
        }
    /// <summary>
    /// Needs only System and FrontsidePolicy. BoldSystem forces it after FrontsidePolicy, so on
    /// that path its FrontsidePolicy call does nothing.
    /// </summary>
    public sealed class DefaultCacheAndFrontsideLocator
    {
        static DefaultCacheAndFrontsideLocator()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FrontsidePolicy).TypeHandle);
            InitializeLocator();
        }
        /// <summary>
        /// Empty body. Calling it first triggers the static constructor above if it hasn't run.
        /// </summary>
        public static void InitializeLocator()
        {
        }
        }
    /// <summary>
    /// bmmPersistenceState is the two-bit mask 3, bits 0 and 1. The bmf values 4, 8 and 16 are
    /// single bits above it, so a masked value and those flags fit in one byte without overlapping.
    /// For example, 3 | 8 = 11, 11 &amp; 3 = 3 recovers the masked part, and 11 &amp; 8 = 8 shows
    /// the flag set.
    /// </summary>
    public sealed class BoldSystem
    {
    /* ---------- "const" section ---------- */
    public const byte bmmPersistenceState = 3;
    public const byte bmfTouched = 4;
    public const byte bmfMayBeOutOfOrder = 8;
    public const byte bmfHasOldValue = 16;
    /// <summary>
    /// The bof values 4, 8, 16, 32 and 64 are each a separate bit, so they can be set and tested
    /// independently. OR-ing all five gives 124, which leaves bits 0, 1 and 7 clear.
    /// </summary>
    public const byte bofPersistent = 4;
    public const byte bofTouched = 8;
    public const byte bofSendCleaner = 16;
    public const byte bofHasModifedMember = 32;
    public const byte bofHasModifedMemberKnown = 64;
        /// <summary>
        /// Forces FrontsidePolicy first, so the whole adapter chain completes before BoldLinks
        /// starts. BoldLinks then loops back here and returns at once.
        /// </summary>
        static BoldSystem()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FrontsidePolicy).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldLinks).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RTModelConst).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldCommonConst).TypeHandle);
            // FrontsidePolicy has already completed by this point. The call therefore only runs
            // the locator's own empty Initialize method.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DefaultCacheAndFrontsideLocator).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BORepresentationConst).TypeHandle);
            InitializeSystem();
        }
        /// <summary>
        /// Empty body. It runs after all nine dependencies above have returned.
        /// </summary>
        public static void InitializeSystem()
        {
        }
        }
    /// <summary>
    /// Has the shortest dependency list, System and BoldUtils. The parser and lock-region classes
    /// both force it.
    /// </summary>
    public sealed class BoldRegionDefinitions
    {
        static BoldRegionDefinitions()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            InitializeRegionDefinitions();
        }
        public static void InitializeRegionDefinitions()
        {
        }
        }
    /// <summary>
    /// Besides its initializer, it holds two internal helpers that classify single characters by
    /// ASCII range.
    /// </summary>
    public sealed class BoldRegionDefinitionParser
    {
        static BoldRegionDefinitionParser()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldRegionDefinitions).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BORepresentationConst).TypeHandle);
            InitializeParser();
        }
        /// <summary>
        /// True only for '0' through '9', UTF-16 code units 48 to 57. Unlike char.IsDigit, it
        /// returns false for digits from other scripts. Example: '7' is 55, so c becomes 1 and the
        /// result is true; '/' is 47, so the result is false.
        /// </summary>
        internal static bool CharIsDigit(char ch)
        {
            int c;
            // The char is widened to int for these comparisons. Any code unit below 48 or above
            // 57, including every non-ASCII character, takes the false branch.
            if ((ch < 48)||(ch > 57)) {
                c = 0;
            } else {
                c = 1;
            }
            // c holds only 0 or 1, so this turns the branch result into the bool that is returned.
            bool a = c != 0;
            return a;
        }
        /// <summary>
        /// True only for ASCII 'A' to 'Z' (65 to 90) and 'a' to 'z' (97 to 122). Digits, '_' (95)
        /// and accented letters such as 'é' return false.
        /// </summary>
        internal static bool CharIsAlfaChar(char ch)
        {
            int c;
            // Uppercase is tested first. Example: 'Q' is 81, so it skips the inner test and c
            // becomes 1; '[' is 91, so it fails this range and then the lowercase range too,
            // giving 0.
            if ((ch < 65)||(ch > 90)) {
                // Reached only when the character is outside the uppercase range. The gap from 91
                // to 96 between the two ranges always ends here with c = 0.
                if ((ch < 97)||(ch > 122)) {
                    c = 0;
                } else {
                    c = 1;
                }
            } else {
                c = 1;
            }
            // c is 1 only when one of the two ranges matched.
            bool a = c != 0;
            return a;
        }
        /// <summary>
        /// Empty. Calling it first runs the static constructor above, including its forced
        /// dependencies, if that hasn't happened yet.
        /// </summary>
        public static void InitializeParser()
        {
        }
        }
    /// <summary>
    /// breNone is 0, and the other two values are separate bits. So 1 | 2 = 3 holds both, and
    /// testing with &amp; 1 or &amp; 2 picks each one out.
    /// </summary>
    public sealed class BoldLockRegions
    {
    /* ---------- "const" section ---------- */
    public const byte breNone = 0;
    public const byte breParentsChanged = 1;
    public const byte breSubregionsChanged = 2;
        /// <summary>
        /// Forces BoldRegionDefinitions before the parser. The parser forces it again, and that
        /// second call returns at once.
        /// </summary>
        static BoldLockRegions()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldRegionDefinitions).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            // The parser's own chain includes BORepresentationConst, so the next call here finds
            // that class already initialized.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldRegionDefinitionParser).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BORepresentationConst).TypeHandle);
            InitializeLockRegions();
        }
        /// <summary>
        /// Empty body. It runs after all six dependencies above have returned.
        /// </summary>
        public static void InitializeLockRegions()
        {
        }
        }
#endregion Initialization
#endregion Implementation
}
