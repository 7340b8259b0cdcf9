/*
 * Initializes the evolution script unit by forcing four unit classes after the System unit, then
 * calling its own initializer. The order here puts BoldPMDefs before BoldDefs, the reverse of
 * BoldDbEvolutor's list. Since each constructor runs once, whichever unit reaches a type first is
 * the one that triggers it.
 */
namespace Elrevia.Eco.Internal.Units {
  using Elrevia.Delphi;
  using Elrevia.Delphi.Units;
  using System.Runtime.CompilerServices;
  using Elrevia.Eco;
  
  public sealed class BoldDbEvolutorScript {
    static BoldDbEvolutorScript() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BoldPMDefs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
      // DBEvolutorConst's constructor forces only System and runs its initializer, so this step
      // pulls in no further dependencies.
      RuntimeHelpers.RunClassConstructor(typeof(DBEvolutorConst).TypeHandle);
      InitializeScript();
    }

    public static void InitializeScript() {
    }

    private static class ScriptOperationTypes {
      private static TBoldScriptOperation TBoldScriptOperation;
      private static TBoldTableOperation TBoldTableOperation;
      private static TBoldAddTable TBoldAddTable;
      private static TBoldDropTable TBoldDropTable;
      private static TBoldDeleteInstances TBoldDeleteInstances;
      private static TBoldAddColumn TBoldAddColumn;
      private static TBoldDropColumn TBoldDropColumn;
      private static TBoldDropIndex TBoldDropIndex;
      private static TBoldTwoTableOperation TBoldTwoTableOperation;
      private static TBoldCopyInstances TBoldCopyInstances;
      private static TBoldTwoColumnOperation TBoldTwoColumnOperation;
      private static TBoldMoveData TBoldMoveData;
      private static TBoldDataBaseEvolutorScript TBoldDataBaseEvolutorScript;
    }
  }
}
