namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using System.Windows.Forms;

	using Elrevia.Eco.Persistence;

	/// <remarks>
	/// <para>
	/// This components contains a TEcoDialog descendant class and behaves like a TEcoDialog
	/// object. For more details see the TBondTypeAddEdit class below
	/// which extends TEcoDialog.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.BondTypeAddEdit")]
	public partial class TBondTypeAddEdit : TEcoDialog
	{

		#region Instance Class
		/// <summary>
		/// Metaclass used to create TBondTypeAddEdit. The framework chooses an overload by the
		/// arguments it holds: none, a space, or a space and a bond type.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class MetaTBondTypeAddEdit : TEcoDialog.MetaTEcoDialog
		{
			/// <summary>
			/// Shared metaclass object, set only in the static constructor.
			/// </summary>
			public static MetaTBondTypeAddEdit Instance;

			public MetaTBondTypeAddEdit()
			{
				// Ties this metaclass to the dialog type, so objects it creates report
				// TBondTypeAddEdit.
				FInstanceTypeHandle = typeof(TBondTypeAddEdit).TypeHandle;
				// The parent metaclass reflects the real base class TEcoDialog. It must change if
				// the base class changes.
				FClassParent = TEcoDialog.MetaTEcoDialog.Instance;
			}

			static MetaTBondTypeAddEdit()
			{
				// Assigned before the dialog's class constructor runs, so Instance is available
				// inside it.
				Instance = new TBondTypeAddEdit.MetaTBondTypeAddEdit();
				// Forces the dialog's static initialisation to run now.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBondTypeAddEdit).TypeHandle);
			}

			public virtual System.Object Create()
			{
				return new TBondTypeAddEdit();
			}

			/// <summary>
			/// Dialog with no bond type given.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				return new TBondTypeAddEdit(aEcoSpace);
			}

			/// <summary>
			/// The given bond type must belong to aEcoSpace, because the dialog edits it inside
			/// that space.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace, FinanceClassesUnit.BondType aBondType)
			{
				return new TBondTypeAddEdit(aEcoSpace, aBondType);
			}

		}

		#endregion Instance Class
	}
}
