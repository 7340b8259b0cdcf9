/*
 * Initializes the schema evolution unit by forcing the static constructors of the script, mapper,
 * definition, utility, name expander and message-key classes in the listed order, then calling its
 * own initializer.
 */
namespace Elrevia.Eco.Internal.Units {
  using Elrevia.Delphi;
  using Elrevia.Delphi.Units;
  using System.Data.Common;
  using System.Runtime.CompilerServices;

  public sealed class BoldDbEvolutor {
    static BoldDbEvolutor() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      // BoldDbEvolutorScript's constructor forces BoldPMDefs, BoldDefs, BoldUtils and
      // DBEvolutorConst itself. By the time this call returns those four are done, and the later
      // requests for them here are no-ops.
      RuntimeHelpers.RunClassConstructor(typeof(BoldDbEvolutorScript).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BoldPMappers).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BoldPMDefs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BoldNameExpander).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DBEvolutorConst).TypeHandle);
      InitializeEvolutor();
    }

    public static void InitializeEvolutor() {
    }

    private static class EvolutorTypes {
      private static TBoldMemberMappingPairAction TBoldMemberMappingPairAction;
      private static string[] TStringArray;
      private static TBoldDataBaseEvolutor TBoldDataBaseEvolutor;
    }
  }
}
