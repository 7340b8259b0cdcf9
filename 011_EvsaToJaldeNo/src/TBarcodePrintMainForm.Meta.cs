namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using Configuration;
    using System.Windows.Forms;

	/// <remarks>
	/// <para>
	/// This components contains a TDataForm descendant class and behaves like a TDataForm
	/// object. For more details see the TBarcodePrintMainForm class below
	/// which extends TDataForm.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.BarcodePrintMainForm")]
	public partial class TBarcodePrintMainForm : TDataForm
	{

		#region Instance Class
		/// <summary>
		/// Metaclass for TBarcodePrintMainForm, which the framework uses to create the form. The
		/// framework calls one of the Create overloads instead of a constructor.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class MetaTBarcodePrintMainForm : TDataForm.MetaTDataForm
		{
			/// <summary>
			/// Set once by the static constructor below. Every caller shares this one metaclass
			/// object.
			/// </summary>
			public static MetaTBarcodePrintMainForm Instance;

			public MetaTBarcodePrintMainForm()
			{
				// Links this metaclass to the form type so that type checks and creation resolve
				// to TBarcodePrintMainForm.
				FInstanceTypeHandle = typeof(TBarcodePrintMainForm).TypeHandle;
				// The parent metaclass must match the real base class TDataForm, or class-parent
				// walks will skip a level.
				FClassParent = TDataForm.MetaTDataForm.Instance;
			}
			static MetaTBarcodePrintMainForm()
			{
				// The instance is assigned before the form's class constructor runs. Code in that
				// constructor that reads Instance therefore sees a value rather than null.
				Instance = new TBarcodePrintMainForm.MetaTBarcodePrintMainForm();
				// Forces the form's static initialisation to run now, not on first use, so
				// registration happens as soon as the metaclass is touched.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBarcodePrintMainForm).TypeHandle);
			}
			/// <summary>
			/// Parameterless creation with no eco space, as used by design-time and default paths.
			/// </summary>
			public virtual System.Object Create()
			{
				return new TBarcodePrintMainForm();
			}
			/// <summary>
			/// The form is built against the given eco space. Callers pass the space whose objects
			/// the form must edit.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				return new TBarcodePrintMainForm(aEcoSpace);
			}
		}

		#endregion Instance Class
	}
}
