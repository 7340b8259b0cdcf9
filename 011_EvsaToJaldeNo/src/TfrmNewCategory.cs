namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using System.Windows.Forms;

	/// <remarks>
	/// <para>
	/// This components contains a TEcoDialog descendant class and behaves like a TEcoDialog
	/// object. For more details see the TfrmNewCategory class below
	/// which extends TEcoDialog.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.frmNewCategory")]
	public partial class TfrmNewCategory : TEcoDialog
	{
		#region Instance Class
		/// <summary>
		/// Metaclass used to create TfrmNewCategory. Its overloads accept nothing, a space, or a
		/// space and the category to open.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTfrmNewCategory : TEcoDialog.MetaTEcoDialog
		{
			/// <summary>
			/// Shared metaclass object, set only in the static constructor.
			/// </summary>
			public static MetaTfrmNewCategory Instance;

			public MetaTfrmNewCategory()
			{
				// Ties creation to TfrmNewCategory.
				FInstanceTypeHandle = typeof(TfrmNewCategory).TypeHandle;
				// Parent metaclass for the base class TEcoDialog. It must match the declared base.
				FClassParent = TEcoDialog.MetaTEcoDialog.Instance;
			}

			static MetaTfrmNewCategory()
			{
				// Set before the form's class constructor runs.
				Instance = new TfrmNewCategory.MetaTfrmNewCategory();
				// Runs the form's static initialisation immediately.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmNewCategory).TypeHandle);
			}

			public virtual System.Object Create()
			{
				return new TfrmNewCategory();
			}

			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				// Form with no category given.
				return new TfrmNewCategory(aEcoSpace);
			}

			/// <summary>
			/// aCategory should belong to aEcoSpace, where the form works on it.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace, CoreClassesUnit.Category aCategory)
			{
				return new TfrmNewCategory(aEcoSpace, aCategory);
			}
		}

		#endregion Instance Class
	}
}
