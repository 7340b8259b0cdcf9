/*
 * Equality symbol with Name "=". As a ComparisonSymbol it gets the date handling for string
 * literals, and as a BinaryOperatorSymbol it gets the infix WCF and subquery building. Its
 * factory, stored in bcn, takes the comparison factory bco as parent, one level below the
 * arithmetic operators' factories.
 */
namespace Elrevia.Eco.Internal {
    using System;
    
    internal partial class EqualsSymbol : ComparisonSymbol {
        
        public override string Name { get {
            string _result = "=";
            return _result;
        } } // Name

        static EqualsSymbol() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public EqualsSymbol() {
        }
        #region Nested type: EqualsSymbolFactory

        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class EqualsSymbolFactory : ComparisonSymbol.ComparisonSymbolFactory {
            public EqualsSymbolFactory() : base() {
                this.FInstanceTypeHandle = typeof(EqualsSymbol).TypeHandle;
                // bco is filled in by ComparisonSymbolFactory's static constructor, which reading
                // the field triggers if it has not already run.
                this.FClassParent = ComparisonSymbol.ComparisonSymbolFactory.bco;
            }

            static EqualsSymbolFactory() {
                bcn = new EqualsSymbol.EqualsSymbolFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EqualsSymbol).TypeHandle);
            }

            public virtual object Create() {
                object result = new EqualsSymbol();
                return result;
            }
        } // EqualsSymbolFactory
        #endregion
    } // EqualsSymbol
} // Elrevia.Eco.Internal
