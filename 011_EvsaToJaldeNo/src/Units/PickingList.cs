/*
 * Before PickingList is used, readies eleven types in order, among them the PickingListCards,
 * PickingListLabels and PickingListReport units shown alongside, then calls the empty Initialize.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;
    using System.Windows.Forms;

    #region Units Realizations
    public sealed class PickingList
    {
        static PickingList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(EcoFrame).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            // Each of the three picking-list units runs its own list of class constructors first,
            // so this line and the next two pull in most of the types they depend on.
            RuntimeHelpers.RunClassConstructor(typeof(PickingListCards).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PickingListLabels).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PickingListReport).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            // PickingListCards has already run LabelsBase's constructor, and PickingListReport
            // that of ReportDatesBase, so these last two calls return at once.
            RuntimeHelpers.RunClassConstructor(typeof(LabelsBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportDatesBase).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
        private static class Declarations
        {
            /// <summary>
            /// Typed TPickingList and private to the nested class.
            /// </summary>
            private static TPickingList TPickingList;
        }
    }
    #endregion 
}
