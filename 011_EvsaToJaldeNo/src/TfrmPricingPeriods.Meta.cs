namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using System.Windows.Forms;

    using Configuration;

	/// <remarks>
	/// <para>
	/// This components contains a TEcoWinForm descendant class and behaves like a TEcoWinForm
	/// object. For more details see the TfrmPricingPeriods class below
	/// which extends TEcoWinForm.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.frmPricingPeriods")]
	public partial class TfrmPricingPeriods : TEcoWinForm
	{

		#region Instance Class
		/// <summary>
		/// Metaclass used to create TfrmPricingPeriods. Unlike the dialogs, its parent metaclass
		/// comes from TEcoWinForm.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class MetaTfrmPricingPeriods : TEcoWinForm.MetaTEcoWinForm
		{
			/// <summary>
			/// Shared metaclass object, set only in the static constructor.
			/// </summary>
			public static MetaTfrmPricingPeriods Instance;

			public MetaTfrmPricingPeriods()
			{
				// Ties creation to TfrmPricingPeriods.
				FInstanceTypeHandle = typeof(TfrmPricingPeriods).TypeHandle;
				// Must follow the base class TEcoWinForm, or class-parent walks break.
				FClassParent = TEcoWinForm.MetaTEcoWinForm.Instance;
			}

			static MetaTfrmPricingPeriods()
			{
				// Set before the form's class constructor runs.
				Instance = new TfrmPricingPeriods.MetaTfrmPricingPeriods();
				// Runs the form's static initialisation now.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmPricingPeriods).TypeHandle);
			}

			public virtual System.Object Create()
			{
				return new TfrmPricingPeriods();
			}

			/// <summary>
			/// Form showing the pricing periods of the given eco space.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				return new TfrmPricingPeriods(aEcoSpace);
			}
		}

		#endregion Instance Class
	}
}
