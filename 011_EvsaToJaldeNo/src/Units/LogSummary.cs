namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;
    using JalbeRel.Units;

    #region Units Realizations
    /// <summary>
    /// Start-up unit for the activity log summary. It readies the JalbeRel unit because the summary
    /// depends on that zip helper.
    /// </summary>
    public sealed class LogSummary
    {
        static LogSummary()
        {
            // Dependencies are readied in the order listed, each at most once.
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(frmMain).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::JalbeRel.Units.JalbeRel).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SystemDefaults).TypeHandle);
            // Runs after JalbeRel and SystemDefaults are ready.
            Initialize();
        }
        public static void Initialize()
        {
        }
        private static class Declarations
        {
            private static TLogEntry TLogEntry;
            private static TLogSummary TLogSummary;
        }
    }
    #endregion 
}
