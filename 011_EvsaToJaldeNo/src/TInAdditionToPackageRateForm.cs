/*
 * Holds the one class-reference object for TInAdditionToPackageRateForm. Its static constructor
 * creates the object and links it to the TEcoDialog parent, and its Create overloads forward to
 * the form's constructors according to the argument types.
 */
namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using System.Windows.Forms;

	/// <remarks>
	/// <para>
	/// This components contains a TEcoDialog descendant class and behaves like a TEcoDialog
	/// object. For more details see the TInAdditionToPackageRateForm class below
	/// which extends TEcoDialog.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.InAdditionToPackageRateForm")]
	public partial class TInAdditionToPackageRateForm : TEcoDialog
	{
		#region Instance Class
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTInAdditionToPackageRateForm : TEcoDialog.MetaTEcoDialog
		{
			public static MetaTInAdditionToPackageRateForm Instance;

			public MetaTInAdditionToPackageRateForm()
			{
				FInstanceTypeHandle = typeof(TInAdditionToPackageRateForm).TypeHandle;
				FClassParent = TEcoDialog.MetaTEcoDialog.Instance;
			}

			static MetaTInAdditionToPackageRateForm()
			{
				Instance = new TInAdditionToPackageRateForm.MetaTInAdditionToPackageRateForm();
				// Runs the form class's own static initialization right after Instance exists,
				// rather than waiting for the first form to be built.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInAdditionToPackageRateForm).TypeHandle);
			}

			public virtual System.Object Create()
			{
				return new TInAdditionToPackageRateForm();
			}

			/// <summary>
			/// The Pricing, Stock and Category overloads differ only in the second parameter's
			/// static type, so a bare null argument matches all three and will not compile; cast it
			/// to pick one.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace, CoreClassesUnit.Pricing aPricing)
			{
				return new TInAdditionToPackageRateForm(aEcoSpace, aPricing);
			}

			public virtual System.Object Create(IHireEcoSpace aEcoSpace, CoreClassesUnit.Stock aStock)
			{
				return new TInAdditionToPackageRateForm(aEcoSpace, aStock);
			}

			public virtual System.Object Create(IHireEcoSpace aEcoSpace, CoreClassesUnit.Category aCategory)
			{
				return new TInAdditionToPackageRateForm(aEcoSpace, aCategory);
			}

			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				return new TInAdditionToPackageRateForm(aEcoSpace);
			}
		}
		#endregion Instance Class
	}
}
