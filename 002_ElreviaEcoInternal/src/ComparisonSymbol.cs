/*
 * Comparison operators reuse the binary-operator SQL building. First, though, a string literal
 * that faces a DateTime member is turned into a date WCF, so the database compares dates rather
 * than text. The factory sits under the binary-operator factory bcl and is itself the parent, bco,
 * for the equality and inequality factories.
 */
namespace Elrevia.Eco.Internal {
    using System;
    using System.Globalization;
    
    internal partial class ComparisonSymbol : BinaryOperatorSymbol {
        /// <summary>
        /// Comparison operators share the binary-operator behaviour and are grouped under their own
        /// factory parent.
        /// </summary>
        /// <summary>
        /// A string literal compared with a date attribute is compared as the date it spells,
        /// read as the database's DateTimeFormat writes dates or, failing that, month first
        /// ('07/09/2026 00:00'), and passed as a date parameter.
        /// </summary>
        public override void BuildWCFOrQuery(TBoldSqlOperation OperationNode, TBoldSQLNameSpace NameSpace) {
            // Both orders are tried. i = 0 covers a literal on the left with a member on the
            // right, and i = 1 the reverse. A literal facing anything other than a member whose
            // mapper's ContentType is DateTime is left unchanged.
            for (int i = 0; i < 2; i++) {
                TBoldSqlStrLiteral literal = OperationNode.Args[i] as TBoldSqlStrLiteral;
                TBoldSqlMember member = OperationNode.Args[1 - i] as TBoldSqlMember;
                if (literal != null && member != null && member.MemberMapper != null && member.MemberMapper.ContentType == typeof(DateTime)) {
                    DateTime value;
                    string format = NameSpace.Database.Config.DateTimeFormat;
                    // The first attempt wraps the text in single quotes, which matches a format
                    // that expects them around the value. The second tries the bare text with the
                    // same format. DateTime.Parse is the last resort; it throws FormatException on
                    // text that is not a date, and then no WCF is built.
                    if (!DateTime.TryParseExact("'" + literal.StrValue + "'", format, CultureInfo.InvariantCulture, DateTimeStyles.None, out value)
                        && !DateTime.TryParseExact(literal.StrValue, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out value)) {
                        value = DateTime.Parse(literal.StrValue, CultureInfo.InvariantCulture);
                    }
                    literal.WCF = new TBoldSQLWCFDate(value);
                }
            }
            // This call comes after the literal's WCF has been replaced, so the infix WCF is built
            // from the date WCF and not from the string.
            base.BuildWCFOrQuery(OperationNode, NameSpace);
        }

        static ComparisonSymbol() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public ComparisonSymbol() {
        }
        #region Nested type: ComparisonSymbolFactory

        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class ComparisonSymbolFactory : BinaryOperatorSymbol.BinaryOperatorSymbolFactory {
            public ComparisonSymbolFactory() : base() {
                this.FInstanceTypeHandle = typeof(ComparisonSymbol).TypeHandle;
                // bcl is set by BinaryOperatorSymbolFactory's static constructor, which reading
                // the field runs first if it has not run yet.
                this.FClassParent = BinaryOperatorSymbol.BinaryOperatorSymbolFactory.bcl;
            }

            static ComparisonSymbolFactory() {
                bco = new ComparisonSymbol.ComparisonSymbolFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ComparisonSymbol).TypeHandle);
            }

            public virtual object Create() {
                object result = new ComparisonSymbol();
                return result;
            }
        } // ComparisonSymbolFactory
        #endregion
    } // ComparisonSymbol
} // Elrevia.Eco.Internal
