/*
 * Runs nine class constructors in order, then the empty Initialize. PickingList runs this
 * constructor as part of its own list.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;

    #region Units Realizations
    public sealed class PickingListCards
    {
        static PickingListCards()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            // LabelsBase is readied here, so when PickingList later lists LabelsBase, that call
            // finds it already initialized.
            RuntimeHelpers.RunClassConstructor(typeof(LabelsBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Country).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
            // Called only after all nine types are ready.
            Initialize();
        }
        public static void Initialize()
        {
        }
        private static class Declarations
        {
            /// <summary>
            /// Typed TPickingListCards and private to the nested class.
            /// </summary>
            private static TPickingListCards TPickingListCards;
        }
    }
    #endregion 
}
