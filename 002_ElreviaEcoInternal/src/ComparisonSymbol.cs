namespace Elrevia.Eco.Internal {
    using System;
    
    internal partial class ComparisonSymbol : BinaryOperatorSymbol {
        /// <summary>
        /// Comparison operators share the binary-operator behaviour and are grouped under their own
        /// factory parent.
        /// </summary>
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
                // The parent is the binary-operator factory in bcl, so comparisons sit below
                // binary operators.
                this.FClassParent = BinaryOperatorSymbol.BinaryOperatorSymbolFactory.bcl;
            }

            static ComparisonSymbolFactory() {
                // Static construction publishes the factory in bco, which Equals and NotEquals use
                // as their parent.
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
