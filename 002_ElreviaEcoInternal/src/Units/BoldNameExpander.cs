/*
 * Builds SQL identifiers from templates that may contain the table-prefix tag. BoldExpandPrefix
 * puts the caller's prefix into a PrefixInfo value and ExpandPrefixTag swaps every tag for that
 * prefix. BoldExpandSqlName then sends the text through a fresh SqlNameExpander in three steps:
 * ExpandName with the replacement name, MapCharacters, then TruncateName to the length limit. The
 * static constructor initializes the System and BoldPMDefs units before the empty
 * InitializeExpander runs.
 */
using System;
using System.Runtime.InteropServices;
using System.Globalization;
using Elrevia.Delphi;
using Elrevia.Eco;
using Elrevia.Eco.Interfaces;
using Elrevia.Eco.Collections;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Logging;

namespace Elrevia.Eco.Internal.Units
{
    public sealed class BoldNameExpander
    {
        /// <summary>
        /// Process-wide mutable switch, false by default; assigning it affects every caller in the
        /// app domain.
        /// </summary>
        public static bool BoldNameExpanderMapAnsiCharacters = false;
        public static bool BoldSQLNameExpanderUpperCaseNames = false;

        /// <summary>Unit static initialization.</summary>
        static BoldNameExpander ()
        {
            ///Unit initializer arrays
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            // BoldPMDefs is initialized here so its static readonly names exist before any
            // expansion.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldPMDefs).TypeHandle);
            ///Unit initializer
            InitializeExpander();        
        }

        internal static string BoldExpandSqlName(string Name, string ReplacementName, int MaxIdentifierLength)
        {
            SqlNameExpander expander;
            expander = new SqlNameExpander();
            // Truncation comes last, so the length limit applies to the text after expansion and
            // character mapping.
            string result = expander.TruncateName(expander.MapCharacters(expander.ExpandName(Name, ReplacementName)), MaxIdentifierLength);
            return result;
        }

        /// <summary>
        /// Purpose: 
        ///   Replaces the tag &lt;Prefix&gt; in the string &lt;s&gt; with the string &lt;prefix&gt;.
        /// Arguments:
        ///   value: Original string
        ///   ReplacementName: A name to be able send to BoldExpandSqlName
        ///   Prefix: the prefix string
        ///   MaxIdentifierLength: 
        /// Result: New string with the &lt;Prefix&gt; replaced.
        /// </summary>
        public static string BoldExpandPrefix(string value, [In] string ReplacementName, [In] string Prefix, int MaxIdentifierLength)
        {
            // PrefixInfo must be a struct, since it is used without construction once Prefix is
            // set; it goes by ref so each recursive step reads the same value.
            PrefixInfo info;
            info.Prefix = Prefix;
            string result = BoldExpandSqlName(ExpandPrefixTag(ref info, value), ReplacementName, MaxIdentifierLength);
            return result;
        }

        internal static string ExpandPrefixTag([In] ref PrefixInfo info, [In] string S)
        {
            int Position;
            string result;
            // A string shorter than the 8-character tag cannot hold one, so it returns unchanged;
            // null also returns null here.
            if ((S?.Length ?? 0) < 8) {
                result = S;
            } else {
                // Pos is 1-based and returns 0 when the tag is absent. The exact-case search runs
                // first, and the uppercase search catches mixed forms such as "<prefix>".
                Position = Elrevia.Delphi.Units.System.Pos(BoldPMDefs.TABLEPREFIXTAG, S);
                if (Position == 0) {
                    Position = Elrevia.Delphi.Units.System.Pos(BoldPMDefs.TABLEPREFIXTAG_UPPERCASE, S.ToUpper(CultureInfo.InvariantCulture));
                }
                if (Position != 0) {
                    // Example with S = "<Prefix>_TABLES" and prefix "Bold": Position is 1, the
                    // head is empty, and the tail "_TABLES" is under 8 characters, so the result
                    // is "Bold_TABLES". Only the remaining tail is searched again, so a prefix
                    // that itself contains the tag is never expanded.
                    result = Elrevia.Delphi.Units.System.Copy(S, 1, Position - 1) + info.Prefix + ExpandPrefixTag(ref info, Elrevia.Delphi.Units.System.Copy(S, Position + 8, int.MaxValue));
                } else {
                    result = S;
                }
            }

            return result;
        }

        /// <summary>Unit initializer.</summary>
        public static void InitializeExpander()
        {
        }
    }
}
