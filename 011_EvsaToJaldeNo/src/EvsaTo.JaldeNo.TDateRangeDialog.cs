#pragma warning disable 0108 // new keyword hiding

namespace EvsaTo.JaldeNo {

    [global::Elrevia.Delphi.TUnitNameAttribute("EvsaTo.JaldeNo.DateRangeDialog")]
    public partial class TDateRangeDialog : global::EvsaTo.JaldeNo.TGraniteDialog {
        
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [global::System.CLSCompliantAttribute(false)]
        public partial class TDateRangeDialogMeta : global::EvsaTo.JaldeNo.TGraniteDialog.TGraniteDialogMeta {
            /// <summary>
            /// Records the dialog type this metaclass creates. Its parent metaclass is the granite
            /// dialog's, so it depends on that metaclass's static field Instance being set.
            /// </summary>
            public TDateRangeDialogMeta() {
                this.FInstanceTypeHandle = typeof(global::EvsaTo.JaldeNo.TDateRangeDialog).TypeHandle;
                this.FClassParent = global::EvsaTo.JaldeNo.TGraniteDialog.TGraniteDialogMeta.Instance;
            }
            
            /// <summary>
            /// Creates the single shared Instance, then runs the dialog's own static
            /// constructor so the type is ready before any instance is created.
            /// </summary>
            static TDateRangeDialogMeta() {
                global::EvsaTo.JaldeNo.TDateRangeDialog.TDateRangeDialogMeta.Instance = new global::EvsaTo.JaldeNo.TDateRangeDialog.TDateRangeDialogMeta();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.TDateRangeDialog).TypeHandle);
            }
            /// <summary>
            /// This overrides the parameterless factory of the base metaclass, so a call through
            /// a base-typed reference also builds a TDateRangeDialog.
            /// </summary>
            public override object CreateInstance() {
                return new global::EvsaTo.JaldeNo.TDateRangeDialog();
            }
            /// <summary>
            /// Extra overloads mirror the dialog's constructors, one taking a starting date and one
            /// taking a question text.
            /// </summary>
            public virtual object CreateInstance(global::System.DateTime aDate) {
                return new global::EvsaTo.JaldeNo.TDateRangeDialog(aDate);
            }
            public virtual object CreateInstance(string aQuestion) {
                return new global::EvsaTo.JaldeNo.TDateRangeDialog(aQuestion);
            }
        }
    }
}
