/*
 * Multiplication symbol that only supplies "*" as Name. The infix WCF and the subquery handling
 * come from BinaryOperatorSymbol. MultiplySymbolFactory is kept in bcr and has the binary-operator
 * factory bcl as its class parent.
 */
namespace Elrevia.Eco.Internal {
    using System;
    
    internal partial class MultiplySymbol : BinaryOperatorSymbol {
        /// <summary>
        /// A constant name overrides TBSS_Symbol.Name, which would otherwise cut the first five
        /// characters from the type name and cache the rest.
        /// </summary>
        public override string Name { get {
            string _result = "*";
            return _result;
        } } // Name

        static MultiplySymbol() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public MultiplySymbol() {
        }
        #region Nested type: MultiplySymbolFactory

        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class MultiplySymbolFactory : BinaryOperatorSymbol.BinaryOperatorSymbolFactory {
            public MultiplySymbolFactory() : base() {
                this.FInstanceTypeHandle = typeof(MultiplySymbol).TypeHandle;
                this.FClassParent = BinaryOperatorSymbol.BinaryOperatorSymbolFactory.bcl;
            }

            static MultiplySymbolFactory() {
                bcr = new MultiplySymbol.MultiplySymbolFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MultiplySymbol).TypeHandle);
            }

            public virtual object Create() {
                // Each call builds a fresh symbol; the factory keeps no symbol instance.
                object result = new MultiplySymbol();
                return result;
            }
        } // MultiplySymbolFactory
        #endregion
    } // MultiplySymbol
} // Elrevia.Eco.Internal
