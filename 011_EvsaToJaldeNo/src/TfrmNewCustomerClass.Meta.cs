namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using System.Windows.Forms;

	/// <remarks>
	/// <para>
	/// This components contains a TEcoDialog descendant class and behaves like a TEcoDialog
	/// object. For more details see the TfrmNewCustomerClass class below
	/// which extends TEcoDialog.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.frmNewCustomerClass")]
	public partial class TfrmNewCustomerClass : TEcoDialog
	{
		#region Instance Class
		/// <summary>
		/// Metaclass used to create TfrmNewCustomerClass. Its overloads accept nothing, a space, or
		/// a space plus the customer class to open.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTfrmNewCustomerClass : TEcoDialog.MetaTEcoDialog
		{
			/// <summary>
			/// Shared metaclass object, assigned only by the static constructor.
			/// </summary>
			public static MetaTfrmNewCustomerClass Instance;

			public MetaTfrmNewCustomerClass()
			{
				// Ties created objects and type checks to TfrmNewCustomerClass.
				FInstanceTypeHandle = typeof(TfrmNewCustomerClass).TypeHandle;
				// Parent metaclass for the base class TEcoDialog. Keep it in step with the
				// declared base.
				FClassParent = TEcoDialog.MetaTEcoDialog.Instance;
			}

			static MetaTfrmNewCustomerClass()
			{
				// Set before the form's class constructor runs, so that constructor sees a
				// non-null Instance.
				Instance = new TfrmNewCustomerClass.MetaTfrmNewCustomerClass();
				// Runs the form's static initialisation now instead of lazily.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmNewCustomerClass).TypeHandle);
			}

			public virtual System.Object Create()
			{
				return new TfrmNewCustomerClass();
			}

			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				// Form with no customer class supplied.
				return new TfrmNewCustomerClass(aEcoSpace);
			}

			/// <summary>
			/// aCustomerClass is expected to live in aEcoSpace, where the form will work on it.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace, CoreClassesUnit.CustomerClass aCustomerClass)
			{
				return new TfrmNewCustomerClass(aEcoSpace, aCustomerClass);
			}
		}

		#endregion Instance Class
	}
}
