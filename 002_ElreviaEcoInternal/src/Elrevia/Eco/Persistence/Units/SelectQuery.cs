/*
 * Forces the static constructors of Elrevia.Delphi.Units.System, BoldDefs and BoldPMDefs to run,
 * in that order, on first use of SelectQuery. It then calls InitializeSelectQuery, which has no
 * statements.
 */
namespace Elrevia.Eco.Persistence.Units
{
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Eco;
    using Elrevia.Eco.Internal;
    using Elrevia.Eco.Internal.Units;
    using Elrevia.Eco.Persistence;

    public sealed class SelectQuery
    {
        /// <summary>
        /// The runtime runs each type constructor at most once, so a type that is already
        /// initialized is skipped here.
        /// </summary>
        static SelectQuery()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldPMDefs).TypeHandle);
            InitializeSelectQuery();
        }

        public static void InitializeSelectQuery()
        {
        }

        private sealed class SelectQueryTypes
        {
            private TSelectQuery TSelectQuery;
            private TKeyJoinPair TKeyJoinPair;
        }
    }
}
