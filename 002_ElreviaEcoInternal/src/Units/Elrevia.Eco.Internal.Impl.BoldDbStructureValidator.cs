/*
 * Forces, in a fixed order, the static initialization of the validator base unit, the mapper units
 * and the shared helpers. It then calls an initializer hook that does no further work.
 */
namespace Elrevia.Eco.Internal.Units {
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi.Units;

    public sealed class BoldDbStructureValidator {
        /// <summary>
        /// Each dependency's static constructor runs before this type's hook, and it never runs
        /// twice.
        /// </summary>
        static BoldDbStructureValidator() {
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldDbValidator).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMappers).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPortTemp).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMConsts).TypeHandle);
            BoldDbStructureValidator.InitializeDbStructureValidator();
        }

        public static void InitializeDbStructureValidator() {
        }

        private class DbStructureValidatorSlots {
            private TBoldDbStructureValidator TBoldDbStructureValidator;
        }
    }
}
