/*
 * Declares resource keys for runtime model messages, each marked with TResourceKeyStringAttribute.
 * Each key's value is the namespace-qualified unit name, a colon, and the constant's own name,
 * which the declarations below follow one by one. The static constructor initializes only the
 * System unit and then calls the empty InitializeConstants.
 */
using Elrevia.Delphi;
using Elrevia.Eco;
using Elrevia.Eco.Interfaces;
using Elrevia.Eco.Collections;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Logging;

namespace Elrevia.Eco.Internal.Units
{
    public sealed class RTModelConst
    {
        /// <summary>
        /// Being const, these keys are copied into calling code when it is compiled, so changing a
        /// value only reaches callers that are rebuilt.
        /// </summary>
        [TResourceKeyStringAttribute()] public const string sInvalidAssociation = "Elrevia.Eco.Internal.RTModelConst:sInvalidAssociation";
        /// <summary>
        /// The keys from here through sAtLeast share the multiplicity and mandatory constraint
        /// wording, going by their names.
        /// </summary>
        [TResourceKeyStringAttribute()] public const string sAutoMultiplicityConstraintModelName = "Elrevia.Eco.Internal.RTModelConst:sAutoMultiplicityConstraintModelName";
        [TResourceKeyStringAttribute()] public const string sAutoMultiplicityConstraintDesc = "Elrevia.Eco.Internal.RTModelConst:sAutoMultiplicityConstraintDesc";
        [TResourceKeyStringAttribute()] public const string sAutoMandatoryConstraintDesc = "Elrevia.Eco.Internal.RTModelConst:sAutoMandatoryConstraintDesc";
        [TResourceKeyStringAttribute()] public const string sAtMost = "Elrevia.Eco.Internal.RTModelConst:sAtMost";
        [TResourceKeyStringAttribute()] public const string sAtLeast = "Elrevia.Eco.Internal.RTModelConst:sAtLeast";
        /// <summary>
        /// The two loopback-index keys: one for a single bad index and one for indexes that
        /// conflict with each other.
        /// </summary>
        [TResourceKeyStringAttribute()] public const string sInvalidLoopbackIndex = "Elrevia.Eco.Internal.RTModelConst:sInvalidLoopbackIndex";
        [TResourceKeyStringAttribute()] public const string sConflictingLoopBackIndexes = "Elrevia.Eco.Internal.RTModelConst:sConflictingLoopBackIndexes";
        [TResourceKeyStringAttribute()] public const string sTypeNotFound = "Elrevia.Eco.Internal.RTModelConst:sTypeNotFound";
        [TResourceKeyStringAttribute()] public const string sAssociationEndNotAssociation = "Elrevia.Eco.Internal.RTModelConst:sAssociationEndNotAssociation";
        /// <summary>
        /// Association-shape keys follow, covering an association without two ends, a link that
        /// inherits, and end type mismatches.
        /// </summary>
        [TResourceKeyStringAttribute()] public const string sNot2Ends = "Elrevia.Eco.Internal.RTModelConst:sNot2Ends";
        [TResourceKeyStringAttribute()] public const string sLinkInherits = "Elrevia.Eco.Internal.RTModelConst:sLinkInherits";
        [TResourceKeyStringAttribute()] public const string sMemberNameCollision = "Elrevia.Eco.Internal.RTModelConst:sMemberNameCollision";
        [TResourceKeyStringAttribute()] public const string sAssociationEndAlreadySet = "Elrevia.Eco.Internal.RTModelConst:sAssociationEndAlreadySet";
        [TResourceKeyStringAttribute()] public const string sAssociationEndTypeMismatch = "Elrevia.Eco.Internal.RTModelConst:sAssociationEndTypeMismatch";
        [TResourceKeyStringAttribute()] public const string sModelNotEcoified = "Elrevia.Eco.Internal.RTModelConst:sModelNotEcoified";
        [TResourceKeyStringAttribute()] public const string sArgumentNotICollection = "Elrevia.Eco.Internal.RTModelConst:sArgumentNotICollection";
        [TResourceKeyStringAttribute()] public const string sListContainsName = "Elrevia.Eco.Internal.RTModelConst:sListContainsName";
        /// <summary>
        /// The three ownership keys follow the same pattern for a class, a package and an
        /// association that already belong to a package.
        /// </summary>
        [TResourceKeyStringAttribute()] public const string sClassAlreadyBelongsToPackage = "Elrevia.Eco.Internal.RTModelConst:sClassAlreadyBelongsToPackage";
        [TResourceKeyStringAttribute()] public const string sPackageAlreadyBelongsToPackage = "Elrevia.Eco.Internal.RTModelConst:sPackageAlreadyBelongsToPackage";
        [TResourceKeyStringAttribute()] public const string sAssociationAlreadyBelongsToPackage = "Elrevia.Eco.Internal.RTModelConst:sAssociationAlreadyBelongsToPackage";
        [TResourceKeyStringAttribute()] public const string sInvalidInitialValue = "Elrevia.Eco.Internal.RTModelConst:sInvalidInitialValue";
        [TResourceKeyStringAttribute()] public const string sInheritedStateMachinesCanNotBeModifiedYet = "Elrevia.Eco.Internal.RTModelConst:sInheritedStateMachinesCanNotBeModifiedYet";
        [TResourceKeyStringAttribute()] public const string sNotValidOclDerivationOverride = "Elrevia.Eco.Internal.RTModelConst:sNotValidOclDerivationOverride";
        /// <summary>
        /// The keys from here through sMultipleClassFeaturesSameName cover duplicate names in
        /// different model scopes.
        /// </summary>
        [TResourceKeyStringAttribute()] public const string sMultipleAssociationsSameName = "Elrevia.Eco.Internal.RTModelConst:sMultipleAssociationsSameName";
        [TResourceKeyStringAttribute()] public const string sMultipleClassesSameName = "Elrevia.Eco.Internal.RTModelConst:sMultipleClassesSameName";
        /// <summary>
        /// The key text repeats the constant's spelling letter for letter, so the matching resource
        /// entry must use the same spelling.
        /// </summary>
        [TResourceKeyStringAttribute()] public const string sMultiplePacakgesSameName = "Elrevia.Eco.Internal.RTModelConst:sMultiplePacakgesSameName";
        [TResourceKeyStringAttribute()] public const string sMultipleParametersSameName = "Elrevia.Eco.Internal.RTModelConst:sMultipleParametersSameName";
        [TResourceKeyStringAttribute()] public const string sMultiplePackageElementsSameName = "Elrevia.Eco.Internal.RTModelConst:sMultiplePackageElementsSameName";
        [TResourceKeyStringAttribute()] public const string sMultipleClassFeaturesSameName = "Elrevia.Eco.Internal.RTModelConst:sMultipleClassFeaturesSameName";
        [TResourceKeyStringAttribute()] public const string sCannotSetElementToValue = "Elrevia.Eco.Internal.RTModelConst:sCannotSetElementToValue";
        /// <summary>
        /// The keys from here to the end of the list are named after state-machine checks: state
        /// attributes, triggers, regions, initial and final states, and transitions.
        /// </summary>
        [TResourceKeyStringAttribute()] public const string sIsStateAttributeNotSet = "Elrevia.Eco.Internal.RTModelConst:sIsStateAttributeNotSet";
        [TResourceKeyStringAttribute()] public const string sStateAttributeNotAnAttributeOnClass = "Elrevia.Eco.Internal.RTModelConst:sStateAttributeNotAnAttributeOnClass";
        [TResourceKeyStringAttribute()] public const string sTriggerIsNotAMethodOnClass = "Elrevia.Eco.Internal.RTModelConst:sTriggerIsNotAMethodOnClass";
        [TResourceKeyStringAttribute()] public const string sIsTriggerNotSet = "Elrevia.Eco.Internal.RTModelConst:sIsTriggerNotSet";
        [TResourceKeyStringAttribute()] public const string sErrorInitializingStateMachine = "Elrevia.Eco.Internal.RTModelConst:sErrorInitializingStateMachine";
        /// <summary>
        /// These two keys separate a region with more than one initial state from a region with
        /// none.
        /// </summary>
        [TResourceKeyStringAttribute()] public const string sRegionHasMultipleInitialStates = "Elrevia.Eco.Internal.RTModelConst:sRegionHasMultipleInitialStates";
        [TResourceKeyStringAttribute()] public const string sRegionHasNoInitialState = "Elrevia.Eco.Internal.RTModelConst:sRegionHasNoInitialState";
        [TResourceKeyStringAttribute()] public const string sNoUnguardedExitStateFromRegionToFinal = "Elrevia.Eco.Internal.RTModelConst:sNoUnguardedExitStateFromRegionToFinal";
        [TResourceKeyStringAttribute()] public const string sTransitionCrossesRegionBoundary = "Elrevia.Eco.Internal.RTModelConst:sTransitionCrossesRegionBoundary";
        [TResourceKeyStringAttribute()] public const string sMultipleUnguardedTransitionsForTrigger = "Elrevia.Eco.Internal.RTModelConst:sMultipleUnguardedTransitionsForTrigger";
        [TResourceKeyStringAttribute()] public const string sTransitionsWithAndWithoutTriggers = "Elrevia.Eco.Internal.RTModelConst:sTransitionsWithAndWithoutTriggers";
        [TResourceKeyStringAttribute()] public const string sInvalidValueForStateVariable = "Elrevia.Eco.Internal.RTModelConst:sInvalidValueForStateVariable";
        [TResourceKeyStringAttribute()] public const string sNoStateAttributeForRegionContainingState = "Elrevia.Eco.Internal.RTModelConst:sNoStateAttributeForRegionContainingState";
        [TResourceKeyStringAttribute()] public const string sTriggersNotAllowedFromInitialState = "Elrevia.Eco.Internal.RTModelConst:sTriggersNotAllowedFromInitialState";
        /// <summary>
        /// The duplicate-name checks for state machines come as three keys, for regions under a
        /// state machine, regions under a state, and vertexes.
        /// </summary>
        [TResourceKeyStringAttribute()] public const string sStatemachineMultipleRegionsSameName = "Elrevia.Eco.Internal.RTModelConst:sStatemachineMultipleRegionsSameName";
        [TResourceKeyStringAttribute()] public const string sStateMultipleRegionsSameName = "Elrevia.Eco.Internal.RTModelConst:sStateMultipleRegionsSameName";
        [TResourceKeyStringAttribute()] public const string sMultipleVertextesSameName = "Elrevia.Eco.Internal.RTModelConst:sMultipleVertextesSameName";

        /// <summary>Unit static initialization.</summary>
        static RTModelConst ()
        {
            ///Unit initializer arrays
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            ///Unit initializer
            InitializeConstants();        
        }

        /// <summary>Unit initializer.</summary>
        public static void InitializeConstants()
        {
        }
    }
}
