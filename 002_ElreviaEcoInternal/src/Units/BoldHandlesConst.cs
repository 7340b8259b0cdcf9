/*
 * Defines const resource keys for model-building errors, each tagged with
 * TResourceKeyStringAttribute. A static constructor forces the System unit before running this
 * class's own initializer. Because the keys are const, the compiler copies their text into every
 * caller at build time, so a changed value reaches other assemblies only after they are rebuilt.
 */
namespace Elrevia.Eco.Internal.Units {
  using Elrevia.Delphi;
  using Elrevia.Delphi.Units;
  using System.Runtime.CompilerServices;
  
  /// <summary>
  /// Holds the resource keys for errors raised while building a model from attributes and from the
  /// state machine transport format. Each string must stay "Elrevia.Eco.Internal.BoldHandlesConst:"
  /// followed by the field name.
  /// </summary>
  public sealed class BoldHandlesConst {
    /// <summary>
    /// The key prefix ends in Internal.BoldHandlesConst, while the class sits in the Internal.Units
    /// namespace. The prefix therefore cannot be built from the type's full name. For this field,
    /// the part after the colon is exactly sInitializationError.
    /// </summary>
    [TResourceKeyStringAttribute()]
    public const string sInitializationError = "Elrevia.Eco.Internal.BoldHandlesConst:sInitializationError";
    [TResourceKeyStringAttribute()]
    public const string sIOclOperationNotImplemented = "Elrevia.Eco.Internal.BoldHandlesConst:sIOclOperationNotImplemented";
    [TResourceKeyStringAttribute()]
    public const string sAssociationNotMarkedWithAttribute = "Elrevia.Eco.Internal.BoldHandlesConst:sAssociationNotMarkedWithAttribute";
    [TResourceKeyStringAttribute()]
    public const string sDuplicateAssociationName = "Elrevia.Eco.Internal.BoldHandlesConst:sDuplicateAssociationName";
    /// <summary>
    /// The key copies the field name with its exact casing, including the lowercase n in Typenot,
    /// unlike sTypeNotAnEcoClass below. A case-sensitive lookup must use this spelling.
    /// </summary>
    [TResourceKeyStringAttribute()]
    public const string sTypenotAnEcoAssociation = "Elrevia.Eco.Internal.BoldHandlesConst:sTypenotAnEcoAssociation";
    [TResourceKeyStringAttribute()]
    public const string sInvalidOwnedElementAttribute = "Elrevia.Eco.Internal.BoldHandlesConst:sInvalidOwnedElementAttribute";
    [TResourceKeyStringAttribute()]
    public const string sTypeNotAnEcoClass = "Elrevia.Eco.Internal.BoldHandlesConst:sTypeNotAnEcoClass";
    [TResourceKeyStringAttribute()]
    public const string sDuplicateClassName = "Elrevia.Eco.Internal.BoldHandlesConst:sDuplicateClassName";
    [TResourceKeyStringAttribute()]
    public const string sDuplicateUmlElementAttribute = "Elrevia.Eco.Internal.BoldHandlesConst:sDuplicateUmlElementAttribute";
    [TResourceKeyStringAttribute()]
    public const string sAssociationEndRefersToUnknownAssociation = "Elrevia.Eco.Internal.BoldHandlesConst:sAssociationEndRefersToUnknownAssociation";
    [TResourceKeyStringAttribute()]
    public const string sClassRefersToUnknownAssociation = "Elrevia.Eco.Internal.BoldHandlesConst:sClassRefersToUnknownAssociation";
    [TResourceKeyStringAttribute()]
    public const string sAssociationHasNoEnds = "Elrevia.Eco.Internal.BoldHandlesConst:sAssociationHasNoEnds";
    [TResourceKeyStringAttribute()]
    public const string sClassNotInIncludedPackage = "Elrevia.Eco.Internal.BoldHandlesConst:sClassNotInIncludedPackage";
    [TResourceKeyStringAttribute()]
    public const string sAssociationNotInIncludedPackage = "Elrevia.Eco.Internal.BoldHandlesConst:sAssociationNotInIncludedPackage";
    [TResourceKeyStringAttribute()]
    public const string sSourceIsNotAVertex = "Elrevia.Eco.Internal.BoldHandlesConst:sSourceIsNotAVertex";
    [TResourceKeyStringAttribute()]
    public const string sTargetIsNotAVertex = "Elrevia.Eco.Internal.BoldHandlesConst:sTargetIsNotAVertex";
    [TResourceKeyStringAttribute()]
    public const string sErrorBuildingStateMachineFromTransportFormat = "Elrevia.Eco.Internal.BoldHandlesConst:sErrorBuildingStateMachineFromTransportFormat";

    /// <summary>
    /// Runs once per application domain. StateMachineReader and BoldReflectionReader both force
    /// this constructor, and only the first request does any work.
    /// </summary>
    static BoldHandlesConst() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      InitializeHandlesConstants();
    }

    public static void InitializeHandlesConstants() {
    }
  }
}
