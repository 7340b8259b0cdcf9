/*
 * Creates one class-reference object for TfrmNewPrice, chained to the TEcoDialog meta object, and
 * routes each virtual Create overload to the form constructor with the same parameters.
 */
namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using System.Windows.Forms;
	using FinanceClassesUnit;

	/// <remarks>
	/// <para>
	/// This components contains a TEcoDialog descendant class and behaves like a TEcoDialog
	/// object. For more details see the TfrmNewPrice class below
	/// which extends TEcoDialog.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.frmNewPrice")]
	public partial class TfrmNewPrice : TEcoDialog
	{
		#region Instance Class
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTfrmNewPrice : TEcoDialog.MetaTEcoDialog
		{
			public static MetaTfrmNewPrice Instance;

			public MetaTfrmNewPrice()
			{
				FInstanceTypeHandle = typeof(TfrmNewPrice).TypeHandle;
				FClassParent = TEcoDialog.MetaTEcoDialog.Instance;
			}

			static MetaTfrmNewPrice()
			{
				// Instance is assigned first so that the form's class constructor, forced on the
				// next line, can already read it.
				Instance = new TfrmNewPrice.MetaTfrmNewPrice();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmNewPrice).TypeHandle);
			}

			public virtual System.Object Create()
			{
				return new TfrmNewPrice();
			}

			/// <summary>
			/// With the Pricing, Stock and Category overloads side by side, a null second argument
			/// must be cast to one of those types to choose which constructor runs.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace, CoreClassesUnit.Pricing aPricing)
			{
				return new TfrmNewPrice(aEcoSpace, aPricing);
			}

			public virtual System.Object Create(IHireEcoSpace aEcoSpace, CoreClassesUnit.Stock aStock)
			{
				return new TfrmNewPrice(aEcoSpace, aStock);
			}

			public virtual System.Object Create(IHireEcoSpace aEcoSpace, CoreClassesUnit.Category aCategory)
			{
				return new TfrmNewPrice(aEcoSpace, aCategory);
			}

			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				return new TfrmNewPrice(aEcoSpace);
			}
		}
		#endregion Instance Class
	}
}
