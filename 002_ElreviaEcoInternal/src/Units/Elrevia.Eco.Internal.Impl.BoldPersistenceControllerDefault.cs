/*
 * Forces the static initialization of the mapper, definition and message-constant units in order,
 * and then calls an initializer hook that does no further work.
 */
namespace Elrevia.Eco.Internal.Units {
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi.Units;

    public sealed class BoldPersistenceControllerDefault {
        /// <summary>
        /// BoldDBConst is initialized here as well, even though reading its const keys alone would
        /// not trigger its constructor.
        /// </summary>
        static BoldPersistenceControllerDefault() {
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMappers).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldDBConst).TypeHandle);
            BoldPersistenceControllerDefault.InitializePersistenceController();
        }

        public static void InitializePersistenceController() {
        }

        private class PersistenceControllerSlots {
            private TBoldPersistenceControllerDefault TBoldPersistenceControllerDefault;
        }
    }
}
