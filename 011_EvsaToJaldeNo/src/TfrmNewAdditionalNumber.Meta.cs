/*
 * Keeps one class-reference object for TfrmNewAdditionalNumber, linked to the TEcoDialog meta
 * object. Its virtual Create overloads construct the dialog with no arguments, with an eco space,
 * or with an eco space and a customer.
 */
namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using System.Windows.Forms;

	/// <remarks>
	/// <para>
	/// This components contains a TEcoDialog descendant class and behaves like a TEcoDialog
	/// object. For more details see the TfrmNewAdditionalNumber class below
	/// which extends TEcoDialog.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.frmNewAdditionalNumber")]
	public partial class TfrmNewAdditionalNumber : TEcoDialog
	{

		#region Instance Class
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTfrmNewAdditionalNumber : TEcoDialog.MetaTEcoDialog
		{
			public static MetaTfrmNewAdditionalNumber Instance;

			/// <summary>
			/// The static constructor calls this to build Instance; it stores this form's type
			/// handle and points to the parent meta object so the chain reaches TEcoDialog.
			/// </summary>
			public MetaTfrmNewAdditionalNumber()
			{
				FInstanceTypeHandle = typeof(TfrmNewAdditionalNumber).TypeHandle;
				FClassParent = TEcoDialog.MetaTEcoDialog.Instance;
			}

			static MetaTfrmNewAdditionalNumber()
			{
				Instance = new TfrmNewAdditionalNumber.MetaTfrmNewAdditionalNumber();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmNewAdditionalNumber).TypeHandle);
			}

			public virtual System.Object Create()
			{
				return new TfrmNewAdditionalNumber();
			}

			/// <summary>
			/// Returns System.Object, so callers cast the result to TfrmNewAdditionalNumber.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace, CoreClassesUnit.Customer aCustomer)
			{
				return new TfrmNewAdditionalNumber(aEcoSpace,aCustomer);
			}

			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				return new TfrmNewAdditionalNumber(aEcoSpace);
			}

		}

		#endregion Instance Class
	}
}
