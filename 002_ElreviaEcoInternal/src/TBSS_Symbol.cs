/*
 * Base symbol whose Name, when unset, is derived from the runtime type name and cached in fName.
 * Subclasses that need a fixed operator text override Name instead. SymbolFactory, kept in bcm, is
 * the class parent that the binary-operator factory names, and the other operator factories hang
 * below that one.
 */
namespace Elrevia.Eco.Internal {
    using System;
    
    /// <summary>Base class for symbols</summary>
    [Elrevia.Delphi.TUnitNameAttribute("Elrevia.Eco.Internal.BoldSqlSymbols")]
    public partial class TBSS_Symbol : TBoldSqlSymbol {
        public override string Name { get {
            string _result = null;

            int MyPos;  
            
            // An empty fName counts as unset, so the name is recomputed on every read until it
            // comes out non-empty. For example, "TBSS_Symbol".Substring(5) is "Symbol", which has
            // no "$", so fName becomes "Symbol". A type name shorter than five characters makes
            // Substring throw.
            if (fName == null || fName.Length == 0) {
                fName = GetType().Name.Substring(5);
                MyPos = fName.IndexOf("$");
                if (MyPos != -1) {
                    fName = fName.Substring(0, MyPos);
                }
            }
            
            _result = fName;
            
            return _result;
        } }

        static TBSS_Symbol() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldSqlSymbols).TypeHandle);
        }

        public TBSS_Symbol() {
        }
        #region Nested type: SymbolFactory

        [System.CLSCompliantAttribute(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class SymbolFactory : TBoldSqlSymbol.SymbolClass {
            public SymbolFactory() : base() {
                this.FInstanceTypeHandle = typeof(TBSS_Symbol).TypeHandle;
                this.FClassParent = TBoldSqlSymbol.SymbolClass.bbv;
            }

            static SymbolFactory() {
                bcm = new TBSS_Symbol.SymbolFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBSS_Symbol).TypeHandle);
            }

            public virtual object Create() {
                object result = new TBSS_Symbol();
                return result;
            }
        } // SymbolFactory
        #endregion
    } // TBSS_Symbol
} // Elrevia.Eco.Internal
