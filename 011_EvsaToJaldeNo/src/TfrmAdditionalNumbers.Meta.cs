namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using System.Windows.Forms;

	/// <remarks>
	/// <para>
	/// This components contains a TDataForm descendant class and behaves like a TDataForm
	/// object. For more details see the TfrmAdditionalNumbers class below
	/// which extends TDataForm.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.frmAdditionalNumbers")]
	public partial class TfrmAdditionalNumbers : TDataForm
	{

		#region Instance Class
		/// <summary>
		/// Metaclass used to create TfrmAdditionalNumbers, a TDataForm. Its overloads accept
		/// nothing, a space, or a space and the customer whose numbers are shown.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTfrmAdditionalNumbers : TDataForm.MetaTDataForm
		{
			/// <summary>
			/// Shared metaclass object, set only in the static constructor.
			/// </summary>
			public static MetaTfrmAdditionalNumbers Instance;

			public MetaTfrmAdditionalNumbers()
			{
				// Ties creation to TfrmAdditionalNumbers.
				FInstanceTypeHandle = typeof(TfrmAdditionalNumbers).TypeHandle;
				// Parent metaclass for the base class TDataForm. It must match the declared base.
				FClassParent = TDataForm.MetaTDataForm.Instance;
			}

			static MetaTfrmAdditionalNumbers()
			{
				// Assigned before the form's class constructor runs.
				Instance = new TfrmAdditionalNumbers.MetaTfrmAdditionalNumbers();
				// Forces the form's static initialisation now.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmAdditionalNumbers).TypeHandle);
			}

			public virtual System.Object Create()
			{
				return new TfrmAdditionalNumbers();
			}

			/// <summary>
			/// aCustomer should live in aEcoSpace, where its numbers are listed.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace, CoreClassesUnit.Customer aCustomer)
			{
				return new TfrmAdditionalNumbers(aEcoSpace,aCustomer);
			}

			/// <summary>
			/// Form with no customer supplied.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				return new TfrmAdditionalNumbers(aEcoSpace);
			}

		}
		#endregion Instance Class
	}
}
