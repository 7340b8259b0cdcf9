// The metaclasses of the client's base dialogs and data forms (TEcoDialog.l, TDataForm.ah), which
// their descendants' metaclasses derive from: each records the type it creates and its parent's
// metaclass (TEcoWinForm's); the static field holds the one instance.
namespace EvsaTo.JaldeNo
{
	public partial class TEcoDialog
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class l : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			internal static l lj;

			public l()
			{
				FInstanceTypeHandle = typeof(TEcoDialog).TypeHandle;
				FClassParent = TEcoWinForm.f.ai;
			}

			static l()
			{
				lj = new l();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEcoDialog).TypeHandle);
			}
		}
	}

	public partial class TDataForm
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class ah : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			internal static ah me;

			public ah()
			{
				FInstanceTypeHandle = typeof(TDataForm).TypeHandle;
				FClassParent = TEcoWinForm.f.ai;
			}

			static ah()
			{
				me = new ah();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDataForm).TypeHandle);
			}
		}
	}
}
