namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using System.Windows.Forms;

	/// <remarks>
	/// <para>
	/// This components contains a TEcoDialog descendant class and behaves like a TEcoDialog
	/// object. For more details see the TfrmNewStaff class below
	/// which extends TEcoDialog.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.frmNewStaff")]
	public partial class TfrmNewStaff : TEcoDialog
	{
		#region Instance Class

		/// <summary>
		/// Metaclass used to create TfrmNewStaff. Its overloads accept nothing, a space, or a space
		/// and the staff member to open.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTfrmNewStaff : TEcoDialog.MetaTEcoDialog
		{
			/// <summary>
			/// Shared metaclass object, set only in the static constructor.
			/// </summary>
			public static MetaTfrmNewStaff Instance;

			public MetaTfrmNewStaff()
			{
				// Ties creation and type checks to TfrmNewStaff.
				FInstanceTypeHandle = typeof(TfrmNewStaff).TypeHandle;
				// Parent metaclass for the base class TEcoDialog.
				FClassParent = TEcoDialog.MetaTEcoDialog.Instance;
			}

			static MetaTfrmNewStaff()
			{
				// Set before the form's class constructor runs.
				Instance = new TfrmNewStaff.MetaTfrmNewStaff();
				// Runs TfrmNewStaff static initialisation now.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmNewStaff).TypeHandle);
			}

			public virtual System.Object Create()
			{
				return new TfrmNewStaff();
			}

			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				// Form with no staff member given.
				return new TfrmNewStaff(aEcoSpace);
			}

			/// <summary>
			/// aStaff should belong to aEcoSpace, where the form works on it.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace, CoreClassesUnit.Staff aStaff)
			{
				return new TfrmNewStaff(aEcoSpace, aStaff);
			}

		}

		#endregion Instance Class
	}
}
