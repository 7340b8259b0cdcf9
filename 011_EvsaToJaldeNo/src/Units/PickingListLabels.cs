/*
 * Readies twelve types, in the listed order, before PickingListLabels is first used, then calls
 * the empty Initialize. PickingList runs this constructor from its own list.
 */
namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;

    #region Units Realizations
    public sealed class PickingListLabels
    {
        static PickingListLabels()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IHireEcoSpace).TypeHandle);
            // Readied before SnowClassesUnit and the dialog types below.
            RuntimeHelpers.RunClassConstructor(typeof(LabelsBase).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::SnowClassesUnit.Units.SnowClassesUnit).TypeHandle);
            // BarcodeStartDialog and GraniteDialog are both readied here. GraniteDialog comes
            // last, so nothing above may rely on this constructor having run it.
            RuntimeHelpers.RunClassConstructor(typeof(BarcodeStartDialog).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(uUtilities).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Country).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GraniteDialog).TypeHandle);
            // Runs once all twelve are ready.
            Initialize();
        }
        public static void Initialize()
        {
        }
        /// <summary>
        /// Holds two fields, typed TPickingListLabels and TTempPickingLabel, reachable only inside
        /// this nested class.
        /// </summary>
        private static class Declarations
        {
            private static TPickingListLabels TPickingListLabels;
            private static TTempPickingLabel TTempPickingLabel;
        }
    }
    #endregion 
}
