/*
 * Runs the static initialization of the mapper, definition and utility units in a fixed order. It
 * then calls its own initializer hook, which does nothing further.
 */
namespace Elrevia.Eco.Internal.Units {
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi.Units;

    public sealed class BoldDbValidator {
        /// <summary>
        /// BoldDbStructureValidator and BoldDbDataValidator both trigger this constructor first, so
        /// these dependencies are ready before theirs.
        /// </summary>
        static BoldDbValidator() {
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMappers).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPortTemp).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMConsts).TypeHandle);
            BoldDbValidator.InitializeDbValidator();
        }

        public static void InitializeDbValidator() {
        }

        private class DbValidatorSlots {
            private TBoldDbValidator TBoldDbValidator;
        }
    }
}
