namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using System.Windows.Forms;

	/// <remarks>
	/// <para>
	/// This components contains a TEcoDialog descendant class and behaves like a TEcoDialog
	/// object. For more details see the TFindZkey class below
	/// which extends TEcoDialog.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.FindZkey")]
	public partial class TFindZkey : TEcoDialog
	{
		#region Instance Class
		/// <summary>
		/// Metaclass used to create TFindZkey. It offers parameterless creation and creation with
		/// an eco space.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTFindZkey : TEcoDialog.MetaTEcoDialog
		{
			/// <summary>
			/// Shared metaclass object, set only in the static constructor.
			/// </summary>
			public static MetaTFindZkey Instance;

			public MetaTFindZkey()
			{
				// Ties creation and type checks to TFindZkey.
				FInstanceTypeHandle = typeof(TFindZkey).TypeHandle;
				// Parent metaclass for the base class TEcoDialog.
				FClassParent = TEcoDialog.MetaTEcoDialog.Instance;
			}

			static MetaTFindZkey()
			{
				// Assigned before the dialog's class constructor runs.
				Instance = new TFindZkey.MetaTFindZkey();
				// Runs TFindZkey static initialisation now.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFindZkey).TypeHandle);
			}

			public virtual System.Object Create()
			{
				return new TFindZkey();
			}

			/// <summary>
			/// Dialog that searches within the given eco space.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				return new TFindZkey(aEcoSpace);
			}
		}
		#endregion Instance Class
	}
}
