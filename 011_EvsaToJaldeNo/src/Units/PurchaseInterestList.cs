/*
 * Runs eleven class constructors in order, then the empty Initialize, before PurchaseInterestList
 * is used. The list is headed by EcoFrame rather than IHireEcoSpace.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;

    #region Units Realizations
    public sealed class PurchaseInterestList
    {
        static PurchaseInterestList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            // A type already initialized by another unit returns at once, so the listed order
            // matters only for types not yet readied.
            RuntimeHelpers.RunClassConstructor(typeof(EcoFrame).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustomerLabels).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RichTextDialog).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Country).TypeHandle);
            // GraniteDialog and SystemDefaults come last. Any failure among them surfaces as
            // TypeInitializationException from this constructor.
            RuntimeHelpers.RunClassConstructor(typeof(GraniteDialog).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
            // Runs once all eleven types are ready.
            Initialize();
        }
        public static void Initialize()
        {
        }
        private static class Declarations
        {
            /// <summary>
            /// Typed TPurchaseInterestList and private to the nested class.
            /// </summary>
            private static TPurchaseInterestList TPurchaseInterestList;
        }
    }
    #endregion 
}
