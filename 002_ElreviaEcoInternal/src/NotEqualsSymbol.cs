/*
 * Inequality symbol with Name "<>". As a ComparisonSymbol, it turns a string literal facing a
 * DateTime member into a date WCF before the binary-operator building runs. Its factory is kept in
 * bcp under the comparison factory bco.
 */
namespace Elrevia.Eco.Internal {
    using System;
    
    internal partial class NotEqualsSymbol : ComparisonSymbol {
        public override string Name { get {
            string _result = "<>";
            return _result;
        } } // Name

        static NotEqualsSymbol() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public NotEqualsSymbol() {
        }
        #region Nested type: NotEqualsSymbolFactory

        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class NotEqualsSymbolFactory : ComparisonSymbol.ComparisonSymbolFactory {
            public NotEqualsSymbolFactory() : base() {
                this.FInstanceTypeHandle = typeof(NotEqualsSymbol).TypeHandle;
                // The parent is the comparison factory bco, not bcl, so this factory is grouped
                // with EqualsSymbolFactory.
                this.FClassParent = ComparisonSymbol.ComparisonSymbolFactory.bco;
            }

            static NotEqualsSymbolFactory() {
                bcp = new NotEqualsSymbol.NotEqualsSymbolFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NotEqualsSymbol).TypeHandle);
            }

            public virtual object Create() {
                object result = new NotEqualsSymbol();
                return result;
            }
        } // NotEqualsSymbolFactory
        #endregion
    } // NotEqualsSymbol
} // Elrevia.Eco.Internal
