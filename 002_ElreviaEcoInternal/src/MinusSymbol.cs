/*
 * Subtraction symbol with Name fixed to "-". All SQL building is inherited unchanged from
 * BinaryOperatorSymbol, including the exists wrapping of arguments that hold queries.
 * MinusSymbolFactory, stored in bcq, lists the symbol under the binary-operator factory bcl.
 */
namespace Elrevia.Eco.Internal {
    using System;
    
    internal partial class MinusSymbol : BinaryOperatorSymbol {
        public override string Name { get {
            string _result = "-";
            return _result;
        } } // Name

        static MinusSymbol() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public MinusSymbol() {
        }
        #region Nested type: MinusSymbolFactory

        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class MinusSymbolFactory : BinaryOperatorSymbol.BinaryOperatorSymbolFactory {
            public MinusSymbolFactory() : base() {
                this.FInstanceTypeHandle = typeof(MinusSymbol).TypeHandle;
                this.FClassParent = BinaryOperatorSymbol.BinaryOperatorSymbolFactory.bcl;
            }

            static MinusSymbolFactory() {
                // Creates the factory instance once, then forces MinusSymbol's class constructor,
                // which in turn runs the BoldSqlSymbols unit's.
                bcq = new MinusSymbol.MinusSymbolFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MinusSymbol).TypeHandle);
            }

            public virtual object Create() {
                object result = new MinusSymbol();
                return result;
            }
        } // MinusSymbolFactory
        #endregion
    } // MinusSymbol
} // Elrevia.Eco.Internal
