#pragma warning disable 0108 // new keyword hiding

namespace EvsaTo.JaldeNo {

    [global::Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.GraniteDialog")]
    public partial class TGraniteDialog : global::System.Windows.Forms.Form {
        
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [global::System.CLSCompliantAttribute(false)]
        public partial class TGraniteDialogMeta : global::Elrevia.Delphi.TClass {
            /// <summary>
            /// Records the form type this metaclass creates. It sets no class parent.
            /// </summary>
            public TGraniteDialogMeta() {
                this.FInstanceTypeHandle = typeof(global::EvsaTo.JaldeNo.TGraniteDialog).TypeHandle;
            }
            
            /// <summary>
            /// Fills the shared field Instance with the one instance that derived metaclasses use as
            /// their parent.
            /// </summary>
            static TGraniteDialogMeta() {
                global::EvsaTo.JaldeNo.TGraniteDialog.TGraniteDialogMeta.Instance = new global::EvsaTo.JaldeNo.TGraniteDialog.TGraniteDialogMeta();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.TGraniteDialog).TypeHandle);
            }
            /// <summary>
            /// Factory for a plain TGraniteDialog. Derived metaclasses override it with their own.
            /// </summary>
            public virtual object CreateInstance() {
                return new global::EvsaTo.JaldeNo.TGraniteDialog();
            }
        }
    }
}
#pragma warning restore 0108
