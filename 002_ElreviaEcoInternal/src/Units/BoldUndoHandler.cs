/*
 * Declares the undo unit's resource keys, the undo handler unit's initialization chain, and a
 * snapshot struct holding locators with redo and undo value spaces. BoldUndoHandler's static
 * constructor forces System, BoldFreeStandingValues, BoldDefs and UndoConst in that order, so the
 * key class is ready before the undo unit's own initializer runs. The keys follow the class-name,
 * colon, field-name pattern. Their prefix ends in Internal.UndoConst, while the class sits in the
 * Internal.Units namespace.
 */
namespace Elrevia.Eco.Internal.Units {
  using Elrevia.Delphi;
  using Elrevia.Delphi.Units;
  using System.Runtime.CompilerServices;
  using Elrevia.Eco.Cache;
  
  /// <summary>
  /// Holds the resource keys for undo block errors and unmatched transaction calls. Each string
  /// must stay "Elrevia.Eco.Internal.UndoConst:" followed by the field name.
  /// </summary>
  public sealed class UndoConst {
    /// <summary>
    /// Being const, each key's text is compiled into its callers, so editing a value takes effect
    /// elsewhere only after those assemblies are rebuilt.
    /// </summary>
    [TResourceKeyStringAttribute()]
    public const string sNameInUse = "Elrevia.Eco.Internal.UndoConst:sNameInUse";
    [TResourceKeyStringAttribute()]
    public const string sInvalidBlockName = "Elrevia.Eco.Internal.UndoConst:sInvalidBlockName";
    [TResourceKeyStringAttribute()]
    public const string sCannotMoveToTop = "Elrevia.Eco.Internal.UndoConst:sCannotMoveToTop";
    [TResourceKeyStringAttribute()]
    public const string sCannotMoveBlock = "Elrevia.Eco.Internal.UndoConst:sCannotMoveBlock";
    [TResourceKeyStringAttribute()]
    public const string sCannotRenameBlock = "Elrevia.Eco.Internal.UndoConst:sCannotRenameBlock";
    [TResourceKeyStringAttribute()]
    public const string sCannotMergeBlock = "Elrevia.Eco.Internal.UndoConst:sCannotMergeBlock";
    [TResourceKeyStringAttribute()]
    public const string sUnnamedBlockName = "Elrevia.Eco.Internal.UndoConst:sUnnamedBlockName";
    [TResourceKeyStringAttribute()]
    public const string sNoSuchBlock = "Elrevia.Eco.Internal.UndoConst:sNoSuchBlock";
    [TResourceKeyStringAttribute()]
    public const string sNoBlockWithIndex = "Elrevia.Eco.Internal.UndoConst:sNoBlockWithIndex";
    [TResourceKeyStringAttribute()]
    public const string sNotACallableOperation = "Elrevia.Eco.Internal.UndoConst:sNotACallableOperation";
    [TResourceKeyStringAttribute()]
    public const string sUnmatchedCallToCommitTransaction = "Elrevia.Eco.Internal.UndoConst:sUnmatchedCallToCommitTransaction";
    /// <summary>
    /// The key keeps the underscore from the field name, ending in
    /// :sCannotCommit_SubtransactionRolledBack.
    /// </summary>
    [TResourceKeyStringAttribute()]
    public const string sCannotCommit_SubtransactionRolledBack = "Elrevia.Eco.Internal.UndoConst:sCannotCommit_SubtransactionRolledBack";
    [TResourceKeyStringAttribute()]
    public const string sUnmatchedCallToRollbackTransaction = "Elrevia.Eco.Internal.UndoConst:sUnmatchedCallToRollbackTransaction";

    static UndoConst() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      InitializeUndoConstants();
    }

    public static void InitializeUndoConstants() {
    }
  }

  public sealed class BoldUndoHandler {
    static BoldUndoHandler() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BoldFreeStandingValues).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
      // UndoConst's constructor forces only System, which the first call above has already
      // initialized, so this step adds just UndoConst's own initializer.
      RuntimeHelpers.RunClassConstructor(typeof(UndoConst).TypeHandle);
      InitializeUndoHandler();
    }

    public static void InitializeUndoHandler() {
    }

    private static class UndoHandlerTypes {
      private static UndoImpl UndoImpl;
      private static IUndohandler IUndohandler;
      private static TBoldUndoState TBoldUndoState;
      private static Locator[] TLocatorArray;
      private static TBoldUndoBlock TBoldUndoBlock;
      private static TBoldUndoBlockList TBoldUndoBlockList;
      private static TBoldUndoHandler TBoldUndoHandler;
      private static UndoCacheWrapper UndoCacheWrapper;
    }
  }
}

namespace Elrevia.Eco.Internal {
  using System.Runtime.InteropServices;
  using Elrevia.Eco.Cache;

  [StructLayout(LayoutKind.Auto)]
  internal struct ValueSpaceSnapshot {
    /// <summary>
    /// This is an array, so copies of the snapshot share the same ObjectIds array, and a change
    /// made through one copy shows in all of them.
    /// </summary>
    public Locator[] ObjectIds;
    public TBoldFreeStandingValueSpace RedoValueSpace;
    public TBoldFreeStandingValueSpace UnDoValueSpace;
  }
}
