/*
 * Division symbol. It inherits all SQL building from BinaryOperatorSymbol, including the exists
 * wrapping of arguments that carry queries, and only fixes Name to "/". Its factory, kept in bcs,
 * registers under the binary-operator factory bcl and creates new DivideSymbol instances.
 */
namespace Elrevia.Eco.Internal {
    using System;
    
    internal partial class DivideSymbol : BinaryOperatorSymbol {
        /// <summary>
        /// A constant replaces TBSS_Symbol.Name, so the name derived from the type name and cached
        /// in fName is not used for this symbol.
        /// </summary>
        public override string Name { get {
            string _result = "/";
            return _result;
        } } // Name

        static DivideSymbol() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public DivideSymbol() {
        }
        #region Nested type: DivideSymbolFactory

        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public partial class DivideSymbolFactory : BinaryOperatorSymbol.BinaryOperatorSymbolFactory {
            public DivideSymbolFactory() : base() {
                this.FInstanceTypeHandle = typeof(DivideSymbol).TypeHandle;
                this.FClassParent = BinaryOperatorSymbol.BinaryOperatorSymbolFactory.bcl;
            }

            static DivideSymbolFactory() {
                // Stores the one factory instance in bcs, then forces DivideSymbol's class
                // constructor, which in turn runs the BoldSqlSymbols unit's.
                bcs = new DivideSymbol.DivideSymbolFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DivideSymbol).TypeHandle);
            }

            public virtual object Create() {
                object result = new DivideSymbol();
                return result;
            }
        } // DivideSymbolFactory
        #endregion
    } // DivideSymbol
} // Elrevia.Eco.Internal
