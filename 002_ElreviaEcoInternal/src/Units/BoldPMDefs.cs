/*
 * Holds the shared table names, column names and field-type aliases for the persistence metadata,
 * plus one logging helper for SQL metadata messages. The table names start with the literal prefix
 * tag, which BoldNameExpander later replaces with the configured prefix. The static constructor
 * initializes the System and BoldUtils units before the empty OnTypeInitialized runs.
 */
using System;
using System.Data;
using Elrevia.Delphi;
using Elrevia.Eco;
using Elrevia.Eco.Interfaces;
using Elrevia.Eco.Collections;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Logging;
using System.Reflection.Emit;

namespace Elrevia.Eco.Internal.Units
{
    public sealed class BoldPMDefs
    {
        public const string TYPECOLUMN_NAME = "BOLD_TYPE";
        /// <summary>
        /// ExpandPrefixTag matches this exact-case form and the uppercase form below.
        /// </summary>
        public const string TABLEPREFIXTAG = "<Prefix>";
        public const string TABLEPREFIXTAG_UPPERCASE = "<PREFIX>";
        /// <summary>
        /// Equals the character count of both tag forms; ExpandPrefixTag uses a literal 8 with the
        /// same meaning, so a tag of another length would need changes in both places.
        /// </summary>
        public const byte TABLEPREFIXTAG_Length = 8;
        public static readonly string DEFAULTTABLEPREFIX = "Bold";
        /// <summary>
        /// Stays a template until expansion; with the default prefix "Bold" it becomes
        /// "Bold_TABLES".
        /// </summary>
        public static readonly string TABLETABLE_NAME = TABLEPREFIXTAG + "_TABLES";
        public static readonly string TIMESTAMPTABLE_NAME = TABLEPREFIXTAG + "_TIMESTAMP";
        public static readonly string CLOCKLOGTABLE_NAME = TABLEPREFIXTAG + "_CLOCKLOG";
        public static readonly string LASTCLOCKTABLE_NAME = TABLEPREFIXTAG + "_LASTCLOCK";
        public static readonly string CLASSNAMECOLUMN_NAME = "CLASSNAME";
        public static readonly string TABLENAMECOLUMN_NAME = "TABLENAME";
        public static readonly string TIMESTAMPCOLUMN_NAME = "ECO_TIMESTAMP";
        public static readonly string TIMESTAMPSTARTCOLUMNNAME = "TIMESTAMPSTART";
        public static readonly string TIMESTAMPSTOPCOLUMNNAME = "TIMESTAMPSTOP";
        public static readonly string LASTTIMESTAMPCOLUMN_NAME = "LASTTIMESTAMP";
        public static readonly string THISTIMESTAMPCOLUMN_NAME = "THISTIMESTAMP";
        public static readonly string LASTCLOCKCOLUMN_NAME = "LASTCLOCKTIME";
        public static readonly string THISCLOCKCOLUMN_NAME = "THISCLOCKTIME";
        /// <summary>
        /// These constants alias field-type names to DbType. ftDate and ftDateTime both map to
        /// DbType.DateTime, so the two cannot be told apart once converted.
        /// </summary>
        public const DbType ftInteger = DbType.Int32;
        public const DbType ftFloat = DbType.Double;
        public const DbType ftDate = DbType.DateTime;
        public const DbType ftTime = DbType.Time;
        public const DbType ftDateTime = DbType.DateTime;
        public const DbType ftString = DbType.String;
        /// <summary>Unit static initialization.</summary>
        static BoldPMDefs ()
        {
            ///Unit initializer arrays
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            // BoldUtils must be ready because SqlMetaLog calls into it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            ///Unit initializer
            OnTypeInitialized();        
        }

        /// <summary>
        /// Passes the message, the LogSqlMeta switch and the category "Eco.SqlMeta" to
        /// BoldUtils.TraceLogConditional.
        /// </summary>
        public static void SqlMetaLog(string message) {
            BoldUtils.TraceLogConditional(EcoLogSwitches.LogSqlMeta, message, "Eco.SqlMeta");                        
        }


        /// <summary>Unit initializer.</summary>
        public static void OnTypeInitialized()
        {
        }
    }
}
