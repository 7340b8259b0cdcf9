// The metaclasses (Delphi class references) that the client's classes name and no file held: the
// parent metaclass its dialogs', forms' and reports' metaclasses derive from (with the shared instance
// they read), and the Self type of the classes' TObject class methods.
namespace EvsaTo.JaldeNo
{
	public partial class TEcoDialog
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class l : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public static l lj;
			public l()
			{
				FInstanceTypeHandle = typeof(TEcoDialog).TypeHandle;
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
			public static ah me;
			public ah()
			{
				FInstanceTypeHandle = typeof(TDataForm).TypeHandle;
			}
			static ah()
			{
				me = new ah();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDataForm).TypeHandle);
			}
		}
	}
	public partial class TLabelsBase
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class bh : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public static bh nd;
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
	public partial class TReportBase
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class bk : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public static bk nh;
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
	public partial class TSystemDefaults
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class h : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public h()
			{
				FInstanceTypeHandle = typeof(TSystemDefaults).TypeHandle;
			}
		}
	}
	public partial class TTempPickingLabel
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class dr : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public dr()
			{
				FInstanceTypeHandle = typeof(TTempPickingLabel).TypeHandle;
			}
		}
	}
	public partial class THourSummary
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class du : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public du()
			{
				FInstanceTypeHandle = typeof(THourSummary).TypeHandle;
			}
		}
	}
	public partial class TTempBarcodeLabel
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class bi : Elrevia.Delphi.__na21253d601aa31a4612b438b
		{
			public bi()
			{
				FInstanceTypeHandle = typeof(TTempBarcodeLabel).TypeHandle;
			}
		}
	}
}
