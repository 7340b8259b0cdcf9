/*
 * Builds a fixed multi-line text on first use and exposes it with a release flag and a bad-flags
 * string. Each line of the text holds a compiler switch letter, a + or - sign, a name and ON or
 * OFF. Options, IsOK and BadFlags each call DetectFlags before they read their field, so the text
 * exists before any caller sees it. The static constructor first forces the CompilerInsight unit's
 * class constructor to run and then sets the release flag. The remaining members forward to
 * TObjectHelper for Delphi TObject-style behaviour, and the static ones take a
 * CompilerSettingsFactory class reference as Self.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using System.Reflection;
    using Elrevia.Delphi;


    [TUnitName("Elrevia.Eco.Internal.CompilerInsight")]
    public partial class CompilerSettings
    {
        /// <summary>
        /// Set to true by the static constructor; IsOK returns it after DetectFlags has run.
        /// </summary>
        private static bool ReleaseVersion;
        /// <summary>
        /// Guard that makes DetectFlags build fOptions only once; later calls leave the text as it
        /// is.
        /// </summary>
        private static bool Detected;
        /// <summary>
        /// Accumulated switch listing, one switch per line, returned by Options.
        /// </summary>
        private static string fOptions;
        /// <summary>
        /// Returned as-is by BadFlags after DetectFlags has run.
        /// </summary>
        private static string BadreleaseFlags;

        /// <summary>
        /// Lines are joined with "\n\r" (line feed then carriage return), not the "\r\n" of
        /// BoldDefs.BOLDCRLF, and no separator follows the last line. Each line passes the same
        /// literal flag to PlusMinus and OnOff, so the sign and the word agree and the text is the
        /// same on every run.
        /// </summary>
        private static void DetectFlags()
        {
            if (!Detected)
            {
                Detected = true;
                // Through BoldUtils.Format each %s becomes a "{0:}" format item, so this line
                // yields "A- Alignment OFF", while the ImportedData line, with true flags, yields
                // "G+ ImportedData ON".
                fOptions = Units.BoldUtils.Format("A%s Alignment %s", PlusMinus(false), OnOff(false));
                fOptions = fOptions + "\n\r" + Units.BoldUtils.Format("B%s Complete boolean evaluation %s", PlusMinus(false), OnOff(false));
                fOptions = fOptions + "\n\r" + Units.BoldUtils.Format("C%s Assertions %s", PlusMinus(false), OnOff(false));
                fOptions = fOptions + "\n\r" + Units.BoldUtils.Format("D%s DebugInfo %s", PlusMinus(false), OnOff(false));
                fOptions = fOptions + "\n\r" + Units.BoldUtils.Format("G%s ImportedData %s", PlusMinus(true), OnOff(true));
                fOptions = fOptions + "\n\r" + Units.BoldUtils.Format("H%s LongStrings %s", PlusMinus(true), OnOff(true));
                fOptions = fOptions + "\n\r" + Units.BoldUtils.Format("J%s WriteableConsts %s", PlusMinus(false), OnOff(false));
                fOptions = fOptions + "\n\r" + Units.BoldUtils.Format("L%s LocalSymbols %s", PlusMinus(false), OnOff(false));
                fOptions = fOptions + "\n\r" + Units.BoldUtils.Format("M%s RTTI %s", PlusMinus(false), OnOff(false));
                fOptions = fOptions + "\n\r" + Units.BoldUtils.Format("O%s Optimization %s", PlusMinus(true), OnOff(true));
                fOptions = fOptions + "\n\r" + Units.BoldUtils.Format("P%s OpenStrings %s", PlusMinus(true), OnOff(true));
                fOptions = fOptions + "\n\r" + Units.BoldUtils.Format("Q%s OverflowChecks %s", PlusMinus(false), OnOff(false));
                fOptions = fOptions + "\n\r" + Units.BoldUtils.Format("R%s RangeChecking %s", PlusMinus(false), OnOff(false));
                fOptions = fOptions + "\n\r" + Units.BoldUtils.Format("T%s TypedAddress %s", PlusMinus(false), OnOff(false));
                fOptions = fOptions + "\n\r" + Units.BoldUtils.Format("U%s SafeDivide %s", PlusMinus(false), OnOff(false));
                fOptions = fOptions + "\n\r" + Units.BoldUtils.Format("V%s VarStringsCheck %s", PlusMinus(true), OnOff(true));
                fOptions = fOptions + "\n\r" + Units.BoldUtils.Format("W%s StackFrames %s", PlusMinus(false), OnOff(false));
                fOptions = fOptions + "\n\r" + Units.BoldUtils.Format("X%s ExtendedSyntax %s", PlusMinus(true), OnOff(true));
                fOptions = fOptions + "\n\r" + Units.BoldUtils.Format("Y%s ReferenceInfo %s", PlusMinus(false), OnOff(false));
            }
        }

        /// <summary>
        /// Maps a switch state to the sign shown after its letter: true gives "+", false gives "-".
        /// </summary>
        private static string PlusMinus(bool state)
        {
            string result;
            if (state)
                result = "+";
            else
                result = "-";
            return result;
        }

        /// <summary>
        /// Maps a switch state to the word that ends its line: true gives "ON", false gives "OFF".
        /// </summary>
        private static string OnOff(bool state)
        {
            string result;
            if (state)
                result = "ON";
            else
                result = "OFF";
            return result;
        }

        /// <summary>
        /// Runs the CompilerInsight unit's class constructor before setting ReleaseVersion; the
        /// runtime runs a class constructor at most once, so repeating this call elsewhere has no
        /// further effect.
        /// </summary>
        static CompilerSettings()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.CompilerInsight).TypeHandle);
            ReleaseVersion = true;
        }

        /// <summary>
        /// Returns the switch listing and builds it on the first call.
        /// </summary>
        public static string Options()
        {
            DetectFlags();
            string result = fOptions;
            return result;
        }

        public static bool IsOK()
        {
            DetectFlags();
            bool result = ReleaseVersion;
            return result;
        }

        public static string BadFlags()
        {
            DetectFlags();
            string result = BadreleaseFlags;
            return result;
        }

        /// <summary>
        /// Forwards to TObjectHelper, as the other TObject-style members below do, adding no logic
        /// of its own.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof (DelphiClassRef))]
        public DelphiClassRef ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Class-level query: Self is a class reference, not an instance.
        /// </summary>
        [TMethodAttribute(4)]
        public static string ClassName(CompilerSettingsFactory Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4)]
        public static bool ClassNameIs(CompilerSettingsFactory Self, [System.Runtime.InteropServices.In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4)]
        [return: TAliasType(typeof (DelphiClassRef))]
        public static DelphiClassRef ClassParent(CompilerSettingsFactory Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4)]
        public static Type ClassInfo(CompilerSettingsFactory Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4)]
        public static bool InheritsFrom(CompilerSettingsFactory Self, DelphiClassRef AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4)]
        public static MemberInfo MethodAddress(CompilerSettingsFactory Self, [System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4)]
        public static string MethodName(CompilerSettingsFactory Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }

    /// <summary>The class reference of CompilerSettings.</summary>
    public class CompilerSettingsFactory : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Binds this class reference to the CompilerSettings type so it can be passed as Self to
        /// the static class methods above.
        /// </summary>
        public CompilerSettingsFactory() : base(typeof(CompilerSettings)) { }
    }
}
