/*
 * Gives TStockMovements one class-reference object chained to the TDataForm meta object. Its
 * Create overloads build the form blank, for an eco space, or for an eco space together with a
 * stock item or a barcode.
 */
namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using System.Windows.Forms;

	/// <remarks>
	/// <para>
	/// This components contains a TDataForm descendant class and behaves like a TDataForm
	/// object. For more details see the TStockMovements class below
	/// which extends TDataForm.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.StockMovements")]
	public partial class TStockMovements : TDataForm
	{
		#region Instance Class
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTStockMovements : TDataForm.MetaTDataForm
		{
			/// <summary>
			/// Set by the static constructor below, before the form class's own static constructor
			/// is run.
			/// </summary>
			public static MetaTStockMovements Instance;

			public MetaTStockMovements()
			{
				FInstanceTypeHandle = typeof(TStockMovements).TypeHandle;
				FClassParent = TDataForm.MetaTDataForm.Instance;
			}

			static MetaTStockMovements()
			{
				Instance = new TStockMovements.MetaTStockMovements();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStockMovements).TypeHandle);
			}

			public virtual System.Object Create()
			{
				return new TStockMovements();
			}

			/// <summary>
			/// The StockItem and Barcode overloads are told apart only by the second argument's
			/// static type; a plain null there is ambiguous, so cast it.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace, CoreClassesUnit.StockItem aStockItem)
			{
				return new TStockMovements(aEcoSpace,aStockItem);
			}

			public virtual System.Object Create(IHireEcoSpace aEcoSpace, CoreClassesUnit.Barcode aBarcode)
			{
				return new TStockMovements(aEcoSpace,aBarcode);
			}

			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				return new TStockMovements(aEcoSpace);
			}

		}

		#endregion Instance Class
	}
}
