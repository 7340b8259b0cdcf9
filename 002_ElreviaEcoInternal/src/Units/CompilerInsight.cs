/*
 * Ensures the System unit and then BoldUtils have finished static initialization before the
 * compiler-insight unit runs its own initializer.
 */
namespace Elrevia.Eco.Internal.Units {
  using Elrevia.Delphi;
  using Elrevia.Delphi.Units;
  using System.Runtime.CompilerServices;
  using Elrevia.Eco;

  public sealed class CompilerInsight {
    static CompilerInsight() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
      InitializeCompilerInsight();
    }

    public static void InitializeCompilerInsight() {
    }

    private static class CompilerInsightTypes {
      private static CompilerSettings CompilerSettings;
    }
  }
}
