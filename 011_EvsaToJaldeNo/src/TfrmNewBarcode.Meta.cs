namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using System.Windows.Forms;

	/// <remarks>
	/// <para>
	/// This components contains a TEcoDialog descendant class and behaves like a TEcoDialog
	/// object. For more details see the TfrmNewBarcode class below
	/// which extends TEcoDialog.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.frmNewBarcode")]
	public partial class TfrmNewBarcode : TEcoDialog
	{
		#region Instance Class
		/// <summary>
		/// Metaclass used to create TfrmNewBarcode. Its overloads accept nothing, a space, or a
		/// space and the stock item the barcode is for.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTfrmNewBarcode : TEcoDialog.MetaTEcoDialog
		{
			/// <summary>
			/// Shared metaclass object, set only in the static constructor.
			/// </summary>
			public static MetaTfrmNewBarcode Instance;

			public MetaTfrmNewBarcode()
			{
				// Ties creation to TfrmNewBarcode.
				FInstanceTypeHandle = typeof(TfrmNewBarcode).TypeHandle;
				// Parent metaclass for the base class TEcoDialog.
				FClassParent = TEcoDialog.MetaTEcoDialog.Instance;
			}

			static MetaTfrmNewBarcode()
			{
				// Assigned before the form's class constructor runs.
				Instance = new TfrmNewBarcode.MetaTfrmNewBarcode();
				// Forces TfrmNewBarcode static initialisation now.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TfrmNewBarcode).TypeHandle);
			}

			public virtual System.Object Create()
			{
				return new TfrmNewBarcode();
			}

			/// <summary>
			/// aStockItem should belong to aEcoSpace, because the new barcode is created for it
			/// there.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace, CoreClassesUnit.StockItem aStockItem)
			{
				return new TfrmNewBarcode(aEcoSpace,aStockItem);
			}

			/// <summary>
			/// Form with no stock item given.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				return new TfrmNewBarcode(aEcoSpace);
			}

		}
		#endregion Instance Class
	}
}
