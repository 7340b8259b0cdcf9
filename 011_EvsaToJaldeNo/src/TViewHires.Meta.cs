namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using System.Windows.Forms;

	/// <remarks>
	/// <para>
	/// This components contains a TDataForm descendant class and behaves like a TDataForm
	/// object. For more details see the TViewHires class below
	/// which extends TDataForm.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.ViewHires")]
	public partial class TViewHires : TDataForm
	{
		#region Instance Class

		/// <summary>
		/// Metaclass used to create TViewHires. The history can be opened for a stock item, for a
		/// barcode, or with only a space.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTViewHires : TDataForm.MetaTDataForm
		{
			/// <summary>
			/// Shared metaclass object, set only in the static constructor.
			/// </summary>
			public static MetaTViewHires Instance;

			public MetaTViewHires()
			{
				// Ties creation to TViewHires.
				FInstanceTypeHandle = typeof(TViewHires).TypeHandle;
				// Parent metaclass for the base class TDataForm.
				FClassParent = TDataForm.MetaTDataForm.Instance;
			}

			static MetaTViewHires()
			{
				// Assigned before the form's class constructor runs.
				Instance = new TViewHires.MetaTViewHires();
				// Forces TViewHires static initialisation now.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TViewHires).TypeHandle);
			}

			public virtual System.Object Create()
			{
				return new TViewHires();
			}

			/// <summary>
			/// Hires for one stock item from aEcoSpace. A literal null here is ambiguous with the
			/// Barcode overload.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace, CoreClassesUnit.StockItem aStockItem)
			{
				return new TViewHires(aEcoSpace,aStockItem);
			}

			/// <summary>
			/// Hires looked up by barcode. The barcode should belong to aEcoSpace.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace, CoreClassesUnit.Barcode aBarcode)
			{
				return new TViewHires(aEcoSpace,aBarcode);
			}

			/// <summary>
			/// Form with only an eco space and no item or barcode.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				return new TViewHires(aEcoSpace);
			}

		}
		#endregion Instance Class
	}
}
