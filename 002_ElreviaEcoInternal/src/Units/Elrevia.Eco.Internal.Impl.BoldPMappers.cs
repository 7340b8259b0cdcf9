/*
 * Provides logging helpers for the persistence mappers along with flag constants and two shared
 * index fields. The static constructor initializes the SQL, node, query and link-mapper units
 * before the empty hook runs. The log helpers trim their text and hand it to
 * BoldUtils.TimedLogConditional, together with the LogPMapper switch and the "Eco.PMapper"
 * category.
 */
namespace Elrevia.Eco.Internal.Units {
    using System;
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi.Units;
    using Elrevia.Eco.Logging;
    using Elrevia.Eco.Persistence;

    public sealed class BoldPMappers {
        /// <summary>
        /// The values 0, 2 and 4 are distinct, and 2 and 4 use separate bits. As constants they are
        /// compiled into their callers.
        /// </summary>
        public const byte fmNormal = 0;

        public const byte fmCompare = 2;

        public const byte fmTimestampCompare = 4;

        /// <summary>
        /// These fields are internal and not readonly, so code in the same assembly can replace the
        /// initial -1. Nothing in this class assigns them.
        /// </summary>
        internal static int IX_MemberMapper = -1;

        internal static int IX_ObjectMapper = -1;

        /// <summary>
        /// BoldPMappersLinkDefault and BoldSqlNodes both trigger this constructor from their own.
        /// If this constructor is already running on the current thread, that nested call returns
        /// at once, and the CLR does not run it again.
        /// </summary>
        static BoldPMappers() {
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CreateDatabaseSupport).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPSParams).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPortTemp).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldSQLQuery).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Persistence.Units.SelectQuery).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldCommonConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldNameExpander).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldOclLightWeightNodes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMConsts).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldPMappersLinkDefault).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldSqlNodeMaker).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldSqlNodes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldSqlNodesResolver).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldSqlQueryGenerator).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            BoldPMappers.InitializePMappers();
        }

        /// <summary>
        /// A null s throws from Trim before anything is logged. Whitespace at both ends is removed,
        /// so "  saved  " is logged as "saved".
        /// </summary>
        public static void BoldPMLog(string s) {
            BoldUtils.TimedLogConditional(EcoLogSwitches.LogPMapper, s.Trim(), "Eco.PMapper");
        }

        /// <summary>
        /// The format string is trimmed before formatting, and BoldPMLog trims the result again.
        /// Any whitespace that argument values place at either end of the text is therefore also
        /// removed.
        /// </summary>
        public static void BoldPMLogFmt(string s, params object[] Args) {
            BoldPMappers.BoldPMLog(BoldUtils.Format(s.Trim(), Args));
        }

        public static void InitializePMappers() {
        }

        /// <summary>
        /// Private nested class with one private field per mapper, list and member type; nothing
        /// outside this class can reach the fields.
        /// </summary>
        private class PMappersSlots {
            private TBoldPreInitializeBoldDbType TBoldPreInitializeBoldDbType;

            private TDatabaseRT TDatabaseRT;

            private TDatabaseCollection TDatabaseCollection;

            private TBoldObjectPersistenceMapper[] TBoldObjectPersistenceMapperArray;

            private TBoldSystemPersistenceMapper TBoldSystemPersistenceMapper;

            private TBoldObjectPersistenceMapper TBoldObjectPersistenceMapper;

            private TBoldMemberPersistenceMapper TBoldMemberPersistenceMapper;

            private TBoldObjectPersistenceMapperList TBoldObjectPersistenceMapperList;

            private TBoldMemberPersistenceMapperList TBoldMemberPersistenceMapperList;

            private TBoldAbstractGenericAttributeMapper TBoldAbstractGenericAttributeMapper;

            private TBoldGenericAttributeMapper TBoldGenericAttributeMapper;

            private TBoldGenericSingleColumnAttributeMapper TBoldGenericSingleColumnAttributeMapper;

            private TBoldSingleColumnMember TBoldSingleColumnMember;

            private TBoldRootTableMembers TBoldRootTableMembers;

            private TBoldTimeStampMember TBoldTimeStampMember;

            private TInexactId TInexactId;

            private TInexactIdList TInexactIdList;

            private StaticDependencyEquivalenceGroup StaticDependencyEquivalenceGroup;
        }
    }
}
