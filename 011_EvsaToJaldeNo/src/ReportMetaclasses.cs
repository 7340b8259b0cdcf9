// The metaclasses of the client's report bases (TReportBase.bk, TLabelsBase.bh), which the reports'
// metaclasses derive from: each records the type it creates; the static field holds the one instance.
namespace EvsaTo.JaldeNo
{
	public partial class TReportBase
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class bk : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			internal static bk nh;

			public bk()
			{
				FInstanceTypeHandle = typeof(TReportBase).TypeHandle;
			}

			static bk()
			{
				nh = new bk();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TReportBase).TypeHandle);
			}
		}
	}

	public partial class TLabelsBase
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class bh : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			internal static bh nd;

			public bh()
			{
				FInstanceTypeHandle = typeof(TLabelsBase).TypeHandle;
			}

			static bh()
			{
				nd = new bh();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLabelsBase).TypeHandle);
			}
		}
	}
}
