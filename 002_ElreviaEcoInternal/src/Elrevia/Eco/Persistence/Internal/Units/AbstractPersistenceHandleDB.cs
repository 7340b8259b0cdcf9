/*
 * Forces a fixed set of unit classes to finish their static initialization before this class is
 * used, then runs its own initializer. The static constructor calls
 * RuntimeHelpers.RunClassConstructor for each listed type, in order. The runtime runs a type's
 * static constructor at most once, so a type that is already initialized is skipped.
 */
namespace Elrevia.Eco.Persistence.Internal.Units {
  using Elrevia.Delphi;
  using Elrevia.Delphi.Units;
  using System.Data.Common;
  using System.Runtime.CompilerServices;
  using Elrevia.Eco;
  using Elrevia.Eco.Internal;
  using Elrevia.Eco.Persistence.Internal;
  using Elrevia.Eco.UmlRt;
  
  public sealed class AbstractPersistenceHandleDB {
    static AbstractPersistenceHandleDB() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldDefs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPMDefs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPersistenceControllerDefault).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPSParams).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldDbStructureValidator).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldDbDataValidator).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPMappers).TypeHandle);
      // BoldDbEvolutor's own constructor forces BoldPMappers, BoldDefs, BoldPMDefs and BoldUtils
      // again, but these were forced earlier in this list. Only BoldDbEvolutorScript,
      // BoldNameExpander and DBEvolutorConst get new work there.
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldDbEvolutor).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldDBConst).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldDbValidator).TypeHandle);
      // Called only after all twelve dependency constructors above have returned, so anything it
      // reads from those types is already initialized.
      InitializePersistenceHandle();
    }

    public static void InitializePersistenceHandle() {
    }

    private static class PersistenceHandleTypes {
      private static Elrevia.Eco.Persistence.Internal.AbstractPersistenceHandleDB AbstractPersistenceHandleDB;
    }
  }
}
