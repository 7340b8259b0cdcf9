/*
 * Runs the class constructors of six types in order, then the empty Initialize. Unlike most
 * sibling units, it lists no form or report base types.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;
    using Elrevia.Eco.Services;

    #region Units Realizations
    public sealed class PostEvolveActions
    {
        static PostEvolveActions()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            // uUtilities is readied second here, before IHireEcoSpace and the three class units.
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
            // The global:: prefix makes the name resolve from the root namespace.
            RuntimeHelpers.RunClassConstructor(typeof(global::InventoryClassesUnit.Units.InventoryClassesUnit).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        private static class Declarations
        {
            /// <summary>
            /// Typed TPostEvolveActions and private to the nested class.
            /// </summary>
            private static TPostEvolveActions TPostEvolveActions;
        }
    }
    #endregion 
}
