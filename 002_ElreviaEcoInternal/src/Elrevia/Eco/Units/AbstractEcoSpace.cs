/*
 * Makes sure ten unit classes have completed static initialization, in the listed order, before
 * the eco space unit runs its own initializer.
 */
namespace Elrevia.Eco.Units {
  using Elrevia.Delphi;
  using Elrevia.Delphi.Units;
  using System.Runtime.CompilerServices;

  using Elrevia.Eco;
  using Elrevia.Eco.ObjectRepresentation;
  using Elrevia.Eco.Internal.Units;
  
  public sealed class AbstractEcoSpace {
    static AbstractEcoSpace() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOptimisticLockingSupport).TypeHandle);
      // Forcing BoldUndoHandler also forces UndoConst through its own constructor, so the undo key
      // class is initialized at this step too.
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldUndoHandler).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystem).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSystemPersistenceHandler).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldHandlesConst).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldOcl).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldLockRegions).TypeHandle);
      // BoldHandlesConst was forced above, and BoldReflectionReader's constructor requests it
      // again. That second request finds it already run and returns without repeating the work.
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldReflectionReader).TypeHandle);
      InitializeEcoSpace();
    }

    public static void InitializeEcoSpace() {
    }

    private static class EcoSpaceTypes {
      private static TypeSystemServiceImpl TypeSystemServiceImpl;
    }
  }
}
