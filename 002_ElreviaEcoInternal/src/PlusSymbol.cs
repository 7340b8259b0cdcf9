/*
 * Addition symbol. Name is "+", and everything else, including how arguments that carry queries
 * become exists conditions, is inherited from BinaryOperatorSymbol. PlusSymbolFactory, stored in
 * bck, registers under the binary-operator factory bcl.
 */
namespace Elrevia.Eco.Internal {
    using System;
    
    internal partial class PlusSymbol : BinaryOperatorSymbol {
        /// <summary>
        /// A fixed name overrides TBSS_Symbol.Name, which would otherwise derive the name from the
        /// runtime type name.
        /// </summary>
        public override string Name { get {
            string _result = "+";
            return _result;
        } } // Name

        static PlusSymbol() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public PlusSymbol() {
        }
        #region Nested type: PlusSymbolFactory

        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class PlusSymbolFactory : BinaryOperatorSymbol.BinaryOperatorSymbolFactory {
            public PlusSymbolFactory() : base() {
                this.FInstanceTypeHandle = typeof(PlusSymbol).TypeHandle;
                this.FClassParent = BinaryOperatorSymbol.BinaryOperatorSymbolFactory.bcl;
            }

            static PlusSymbolFactory() {
                // Static construction stores one factory in bck, then runs PlusSymbol's class
                // constructor.
                bck = new PlusSymbol.PlusSymbolFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PlusSymbol).TypeHandle);
            }

            public virtual object Create() {
                object result = new PlusSymbol();
                return result;
            }
        } // PlusSymbolFactory
        #endregion
    } // PlusSymbol
} // Elrevia.Eco.Internal
