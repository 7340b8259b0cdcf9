/*
 * On first use of CreateDatabaseSupport, makes sure seven types' static constructors have run,
 * starting with Elrevia.Delphi.Units.System and including BoldPMConsts. It then calls an empty
 * initializer. The nested private class declares one field of type TBoldCreateDatabaseSupport.
 */
namespace Elrevia.Eco.Internal.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Eco;
    using Elrevia.Eco.Internal;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Persistence;

    public sealed class CreateDatabaseSupport
    {
        static CreateDatabaseSupport()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPSParams).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            // This explicit call is what starts BoldPMConsts' static constructor, since reading
            // its const keys alone would not.
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMConsts).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPortTemp).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            InitializeDatabaseSupport();
        }

        public static void InitializeDatabaseSupport()
        {
        }

        private sealed class CreateDatabaseSupportTypes
        {
            private TBoldCreateDatabaseSupport TBoldCreateDatabaseSupport;
        }
    }
}
