// The metaclasses (Delphi class references) that the client's classes name and no file held: the
// parent metaclass its dialogs', forms' and reports' metaclasses derive from (with the shared instance
// they read), and the Self type of the classes' TObject class methods.
namespace EvsaTo.JaldeNo
{
	public partial class TEcoDialog
	{
		/// <summary>
		/// The parent metaclass of the dialogs, with a shared Instance that other code can read.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class MetaTEcoDialog : Elrevia.Delphi.TClass
		{
			/// <summary>
			/// Set by the static constructor, so it is non-null from the first access to any static
			/// member or the first instance created.
			/// </summary>
			public static MetaTEcoDialog Instance;
			public MetaTEcoDialog()
			{
				// FInstanceTypeHandle is the TClass field that ties this metaclass to TEcoDialog.
				// Setting it is all these constructors do.
				FInstanceTypeHandle = typeof(TEcoDialog).TypeHandle;
			}
			static MetaTEcoDialog()
			{
				Instance = new MetaTEcoDialog();
				// RunClassConstructor runs TEcoDialog's type initializer if it has not run yet, so
				// the class's own static setup is done before Instance is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEcoDialog).TypeHandle);
			}
		}
	}
	public partial class TDataForm
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class MetaTDataForm : Elrevia.Delphi.TClass
		{
			/// <summary>
			/// Same scheme as MetaTEcoDialog.Instance, built once by the static constructor.
			/// </summary>
			public static MetaTDataForm Instance;
			public MetaTDataForm()
			{
				FInstanceTypeHandle = typeof(TDataForm).TypeHandle;
			}
			static MetaTDataForm()
			{
				Instance = new MetaTDataForm();
				// Forces TDataForm's static setup when this metaclass is first initialized.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDataForm).TypeHandle);
			}
		}
	}
	public partial class TLabelsBase
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class MetaTLabelsBase : Elrevia.Delphi.TClass
		{
			public static MetaTLabelsBase Instance;
			public MetaTLabelsBase()
			{
				FInstanceTypeHandle = typeof(TLabelsBase).TypeHandle;
			}
			static MetaTLabelsBase()
			{
				Instance = new MetaTLabelsBase();
				// Runs TLabelsBase's type initializer, which the report classes such as
				// TBarcodeLabelReport inherit from.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLabelsBase).TypeHandle);
			}
		}
	}
	public partial class TReportBase
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class MetaTReportBase : Elrevia.Delphi.TClass
		{
			public static MetaTReportBase Instance;
			public MetaTReportBase()
			{
				FInstanceTypeHandle = typeof(TReportBase).TypeHandle;
			}
			static MetaTReportBase()
			{
				Instance = new MetaTReportBase();
				// Runs TReportBase's static setup before MetaTReportBase.Instance is read.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TReportBase).TypeHandle);
			}
		}
	}
	public partial class TSystemDefaults
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class MetaTSystemDefaults : Elrevia.Delphi.TClass
		{
			/// <summary>
			/// Has no static Instance and no static constructor. Each new instance sets only the
			/// type handle, and TSystemDefaults' static setup is not forced from here.
			/// </summary>
			public MetaTSystemDefaults()
			{
				FInstanceTypeHandle = typeof(TSystemDefaults).TypeHandle;
			}
		}
	}
	public partial class TTempPickingLabel
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class MetaTTempPickingLabel : Elrevia.Delphi.TClass
		{
			/// <summary>
			/// Like MetaTSystemDefaults, it carries only the type handle of TTempPickingLabel.
			/// </summary>
			public MetaTTempPickingLabel()
			{
				FInstanceTypeHandle = typeof(TTempPickingLabel).TypeHandle;
			}
		}
	}
	public partial class THourSummary
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class MetaTHourSummary : Elrevia.Delphi.TClass
		{
			public MetaTHourSummary()
			{
				// Ties the metaclass to THourSummary through its type handle, with no shared
				// instance.
				FInstanceTypeHandle = typeof(THourSummary).TypeHandle;
			}
		}
	}
	public partial class TTempBarcodeLabel
	{
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class MetaTTempBarcodeLabel : Elrevia.Delphi.TClass
		{
			public MetaTTempBarcodeLabel()
			{
				// Sets the handle of TTempBarcodeLabel, the label type TBarcodeLabelReport fills
				// its list with.
				FInstanceTypeHandle = typeof(TTempBarcodeLabel).TypeHandle;
			}
		}
	}
}
