/*
 * Provides small helpers: Delphi-style format strings translated into .NET composite formatting,
 * conditional trace logging with time stamps, case-insensitive comparison, integer parsing with a
 * fallback, joining a string collection, and reflection lookup of a method by name and parameter
 * types. The first four classes carry unit-level constants and empty Init methods. Their static
 * constructors force the class constructors of the units they depend on before calling Init, which
 * fixes the order of unit initialization. Format is the formatting entry point: it sizes a buffer
 * and hands the work to FormatBuf, which walks the pattern one character at a time and emits one
 * composite format item per specifier.
 */
namespace Elrevia.Eco.Internal.Units
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Text;
    using System.Reflection;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.Collections.Specialized;
    using Elrevia.Eco.Cache;
    using Elrevia.Delphi;


    public sealed class BoldDefs
    {
        /// <summary>
        /// Carriage return then line feed; StringCollectionToString appends it after each entry.
        /// </summary>
        public const string BOLDCRLF = "\r\n";

        /// <summary>
        /// Initializes the System and BoldUtils units before this one.
        /// </summary>
        static BoldDefs()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            BoldDefs.InitBoldDefs();
        }

        public static void InitBoldDefs()
        {
        }
    }


    public sealed class BoldCommonConst
    {
        [Elrevia.Delphi.TResourceKeyString()]
        public const string sAbstractError = "Elrevia.Eco.Internal.BoldCommonConst:sAbstractError";
        [Elrevia.Delphi.TResourceKeyString()]
        public const string sNotImplemented = "Elrevia.Eco.Internal.BoldCommonConst:sNotImplemented";

        /// <summary>
        /// Only the System unit is initialized before this one.
        /// </summary>
        static BoldCommonConst()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            BoldCommonConst.InitBoldCommonConst();
        }

        public static void InitBoldCommonConst()
        {
        }
    }


    public sealed class BoldPortTemp
    {
        /// <summary>
        /// Runs the System, BoldDefs and BoldCommonConst class constructors before
        /// InitBoldPortTemp.
        /// </summary>
        static BoldPortTemp()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldCommonConst).TypeHandle);
            BoldPortTemp.InitBoldPortTemp();
        }

        public static void InitBoldPortTemp()
        {
        }
    }


    public sealed class BoldFreeStandingValues
    {
        /// <summary>
        /// Depends on BoldDefs and BoldPortTemp, which in turn bring in BoldUtils and
        /// BoldCommonConst.
        /// </summary>
        static BoldFreeStandingValues()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldPortTemp).TypeHandle);
            BoldFreeStandingValues.InitBoldFreeStandingValues();
        }

        public static void InitBoldFreeStandingValues()
        {
        }
    }


    public sealed class BoldUtils
    {
        /// <summary>
        /// Depends only on the System unit, so BoldDefs can initialize it first without either
        /// waiting on the other.
        /// </summary>
        static BoldUtils()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            BoldUtils.InitBoldUtils();
        }

        /// <summary>
        /// Compares identity only and ignores any Equals override; two nulls compare equal.
        /// </summary>
        public static bool ReferenceEquals(object o1, object o2)
        {
            bool result = System.Object.ReferenceEquals(o1, o2);
            return result;
        }

        /// <summary>
        /// Writes through System.Diagnostics.Trace, so the message reaches whatever trace listeners
        /// are configured, tagged with category.
        /// </summary>
        public static void TraceLogConditional(bool Condition, string logMessage, string category)
        {
            if (Condition)
            {
                Trace.WriteLine(logMessage, category);
            }
        }

        /// <summary>
        /// The time stamp and message are joined before the condition is checked, so this work is
        /// done even when nothing is logged.
        /// </summary>
        public static void TimedLogConditional(bool Condition, string logMessage, string category)
        {
            BoldUtils.TraceLogConditional(Condition, BoldUtils.LongLoggableTimeStamp() + ": " + logMessage, category);
        }

        /// <summary>
        /// Raises FormatException with the System unit's localized invalid-format message;
        /// FormatBuf calls it for a truncated specifier or an unknown conversion letter.
        /// </summary>
        internal static void ThrowInvalidFormat()
        {
            throw new FormatException(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Delphi.Units.System), "Elrevia.Delphi.System:SInvalidFormatString"));
        }

        internal static uint FormatBuf(ref StringBuilder Buffer, [System.Runtime.InteropServices.In] string Format, uint FmtLen, [System.Runtime.InteropServices.In] object[] Args, IFormatProvider Provider)
        {
            uint result;
            uint I;
            uint ArgI;
            uint EndFormat;
            uint Prec;
            int Len;

            I = 1;
            EndFormat = Format == null ? (uint) 0 : (uint) Format.Length;
            ArgI = 0;
            StringBuilder tempbuf = new StringBuilder();
            if (I <= EndFormat)
            {
                do
                {
                    if (Format[(int)(I - 1)] == '%')
                    {
                        I = I + 1;
                        // A lone % at the end of the pattern ends the loop without writing
                        // anything.
                        if (I > EndFormat)
                        {
                            break;
                        }
                        // "%%" writes a single % and uses up no argument.
                        if (Format[(int)(I - 1)] == '%')
                        {
                            Buffer.Append(Format[(int)(I - 1)]);
                            I = I + 1;
                            continue;
                        }
                        tempbuf.Length = 0;
                        // The item starts as "{0,"; what follows the comma is the alignment until
                        // a ':' is appended for the .NET format part.
                        tempbuf.Append("{0,");
                        // A leading - becomes a negative alignment, which .NET reads as
                        // left-justified.
                        if (Format[(int)(I - 1)] == '-')
                        {
                            tempbuf.Append('-');
                            I = I + 1;
                        };
                        // * takes the width from the next argument and writes it as text into the
                        // alignment.
                        if (Format[(int)(I - 1)] == '*')
                        {
                            tempbuf.Append(Args[(int)ArgI]);
                            ArgI++;
                            I++;
                        }
                        else
                        {
                            // Stopping before the final character leaves that character to be read
                            // as the conversion letter.
                            while (I < EndFormat && Char.IsDigit(Format[(int)(I - 1)]))
                            {
                                tempbuf.Append(Format[(int)(I - 1)]);
                                I++;
                            };
                        };
                        if (I > EndFormat)
                        {
                            BoldUtils.ThrowInvalidFormat();
                        }
                        // Delphi index form: the digits read so far were an argument index, not a
                        // width. They are parsed out of tempbuf, ArgI jumps to that index, and
                        // tempbuf goes back to "{0," so the width can be read again. For "%1:s"
                        // ArgI becomes 1; for "%:s" it becomes 0.
                        if (Format[(int)(I - 1)] == ':')
                        {
                            I++;
                            if (tempbuf.Length > 3)
                            {
                                string foo = tempbuf.ToString(3, tempbuf.Length-3);
                                ArgI = (uint) Int32.Parse(foo,CultureInfo.InvariantCulture);
                                tempbuf.Length = 3;
                            }
                            else
                            {
                                ArgI = 0;
                            };
                            if(Format[(int)(I - 1)] == '-')
                            {
                                tempbuf.Append('-');
                                I++;
                            };
                            if (Format[(int)(I - 1)] == '*')
                            {
                                tempbuf.Append(Args[(int)ArgI]);
                                ArgI++;
                                I++;
                            }
                            else
                            {
                                while (I < EndFormat && Char.IsDigit(Format[(int)(I - 1)]))
                                {
                                    tempbuf.Append(Format[(int)(I - 1)]);
                                    I++;
                                };
                            };
                        };
                        // No alignment was written, so the trailing comma is dropped: "{0,"
                        // becomes "{0".
                        if (tempbuf.Length == 3)
                        {
                            tempbuf.Length = 2;
                        };
                        if (I > EndFormat)
                        {
                            BoldUtils.ThrowInvalidFormat();
                        }
                        // Precision: with *, the value comes from the next argument, which must be
                        // a boxed int, and Len is -1 so the number is appended. Otherwise Prec
                        // holds the 0-based start of the digits and Len their count, and the
                        // digits are later copied straight from Format.
                        if (Format[(int)(I - 1)] == '.')
                        {
                            I++;
                            if (Format[(int)(I - 1)] == '*')
                            {
                                Prec = (uint)(int)Args[(int)ArgI];
                                Len = -1;
                                ArgI++;
                                I++;
                            }
                            else
                            {
                                Prec = I-1;
                                while (I < EndFormat && Char.IsDigit(Format[(int)(I - 1)]))
                                {
                                    I++;
                                };
                                Len = (int) (I - Prec) - 1;
                            }
                        }
                        else
                        {
                            Prec = 0;
                            Len = 0;
                        };
                        tempbuf.Append(':');
                        // Maps the Delphi conversion letter to a .NET standard format. d and u
                        // become d; e, f, g, n and x keep their letter and case; m becomes c for
                        // currency; p becomes x for hexadecimal. s adds no letter, so the
                        // argument's default string form is used, and any other letter throws
                        // FormatException.
                        switch (Format[(int)(I - 1)])
                        {
                            case 'D':
                            case 'U':
                            case 'd':
                            case 'u':
                                tempbuf.Append('d');
                                break;
                            case 'E':
                            case 'F':
                            case 'G':
                            case 'N':
                            case 'X':
                            case 'e':
                            case 'f':
                            case 'g':
                            case 'n':
                            case 'x':
                                tempbuf.Append(Format[(int)(I - 1)]);
                                break;
                            case 'M':
                            case 'm':
                                tempbuf.Append('c');
                                break;
                            case 'P':
                            case 'p':
                                tempbuf.Append('x');
                                break;
                            case 'S':
                            case 's':
                                break;
                            default:
                                BoldUtils.ThrowInvalidFormat();
                                break;
                        };
                        // Appends the precision after the format letter, so "%.2f" ends as
                        // "{0:f2}" and "%5d" as "{0,5:d}".
                        if (Len > 0)
                        {
                            tempbuf.Append(Format, (int) Prec, Len);
                        }
                        else if (Len < 0)
                        {
                            tempbuf.Append(Prec);
                        };
                        tempbuf.Append('}');
                        // The argument is picked by ArgI, not by the item's fixed index 0; an ArgI
                        // past the end of Args throws IndexOutOfRangeException.
                        Buffer.AppendFormat(Provider, tempbuf.ToString(), new object[]{Args[(int) ArgI]});
                        ArgI++;
                    }
                    else
                    {
                        Buffer.Append(Format[(int) (I - 1)]);
                    };
                    // Steps past the conversion letter or the plain character just copied.
                    I = I + 1;
                } while (I <= EndFormat);
            };
            result = (uint) Buffer.Length;
            return result;
        }

        public static CultureInfo CurrentCultureInfo()
        {
            // The calling thread's culture; Format passes its NumberFormat to FormatBuf as the
            // provider.
            CultureInfo result = Thread.CurrentThread.CurrentCulture;
            return result;
        }

        /// <summary>
        /// A null or empty Message gives an empty string, and Format("%d items", 3) gives "3
        /// items". The buffer's starting capacity is twice the message length, and Args is cloned
        /// before FormatBuf receives it.
        /// </summary>
        public static string Format(string Message, params object [] Args)
        {
            Args = (object[]) Args.Clone();
            string result;
            StringBuilder Buffer = new StringBuilder((Message == null ? 0 : Message.Length) << 1);
            BoldUtils.FormatBuf(ref Buffer, Message, Message == null ? (uint) 0 : (uint) Message.Length, Args, BoldUtils.CurrentCultureInfo().NumberFormat);
            result = Buffer.ToString();
            return result;
        }

        public static string LongLoggableTimeStamp()
        {
            string result;

            // Current-culture short date, a space, then current-culture long time.
            result = System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToLongTimeString();
            return result;
        }

        public static bool AnsiSameText(string S1, string S2)
        {
            // Case-insensitive comparison under the invariant culture; two nulls count as equal,
            // while a null and a non-null do not.
            bool result = String.Compare(S1, S2, true, CultureInfo.InvariantCulture) == 0;
            return result;
        }

        public static int StrToIntDef(string s, int @default)
        {
            int result;

            try
            {
                result = Int32.Parse(s, CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                // A thrown object that is not an Exception arrives wrapped and is unwrapped here.
                // The exception is exposed through ExceptObject while the fallback is assigned and
                // is cleared afterwards.
                object __unhandled_exception = e is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException) e).WrappedException : e;
                Elrevia.Delphi.Units.System.ExceptObject = __unhandled_exception as Exception;
                result = @default;
                Elrevia.Delphi.Units.System.ExceptObject = null;
            };
            return result;
        }

        /// <summary>
        /// Each entry is followed by BOLDCRLF, the last one included, so entries "a" and "b" give
        /// "a\r\nb\r\n"; an empty collection gives an empty string.
        /// </summary>
        public static string StringCollectionToString(StringCollection strCol)
        {
            string result;
            int I;
            StringBuilder result1 = new StringBuilder();
            for (I = 0; I <= strCol.Count - 1; I++)
            {
                result1.Append(strCol[I]);
                result1.Append(BoldDefs.BOLDCRLF);
            };
            result = result1.ToString();
            return result;
        }

        /// <summary>
        /// Compares only as many leading parameters as signature has, by exact Type equality. A
        /// null or empty signature matches any method, and extra parameters on mi are ignored: a
        /// method taking (int, string) matches [int] but not [int, string, bool].
        /// </summary>
        internal static bool MatchSignature(MethodInfo mi, Type[] signature)
        {
            bool MatchSignature = false;
            int I;
            int Layer1_To;

            ParameterInfo[] parameterInfos = mi.GetParameters();
            MatchSignature = true;
            Layer1_To = (signature == null ? (int) 0 : (int) signature.Length) - 1;
            I = 0;
            if (I <= Layer1_To)
            {
                do
                {
                    if (I >= parameterInfos.Length || !Object.Equals(parameterInfos[I].ParameterType, signature[I]))
                    {
                        MatchSignature = false;
                        break;
                    };
                    I++;
                } while (I != Layer1_To + 1);
            };
            return MatchSignature;
        }

        public static MethodInfo GetMethod(Type type_, string name, Type[] signature)
        {
            MethodInfo result = null;
            uint I;
            MethodInfo mi;
            // Public and non-public, instance and static methods are all candidates.
            MethodInfo[] methods = type_.GetMethods(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static);
            for (I = 0; I < (methods == null ? (uint) 0 : (uint) methods.Length); I++)
            {
                mi = methods[I];
                // Takes the first method, in the order GetMethods returns them, whose name matches
                // ordinally (case-sensitively) and whose parameters begin with signature; the
                // result stays null if none does. Since matching is by prefix, an overload with
                // more parameters is picked if it comes first.
                if (String.CompareOrdinal(mi.Name, name) == 0 && BoldUtils.MatchSignature(mi, signature))
                {
                    result = mi;
                    break;
                }
            }
            ;methods = null;
            return result;
        }

        public static void InitBoldUtils()
        {
        }
    }
}
