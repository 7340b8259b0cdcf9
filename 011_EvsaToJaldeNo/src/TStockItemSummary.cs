namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using Configuration;

	/// <remarks>
	/// <para>
	/// This components contains a TObject descendant class and behaves like a TObject
	/// object. For more details see the TStockItemSummary class below
	/// which extends TObject.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.EndOfSeasonReport")]
	public partial class TStockItemSummary : System.IComparable
	{
		#region Instance Class
		/// <summary>
		/// Metaclass for TStockItemSummary, which implements IComparable. No FClassParent is set
		/// because no base class is declared.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTStockItemSummary : Elrevia.Delphi.TClass
		{
			/// <summary>
			/// Shared metaclass object, set only in the static constructor.
			/// </summary>
			public static MetaTStockItemSummary Instance;

			public MetaTStockItemSummary()
			{
				// Ties creation to TStockItemSummary.
				FInstanceTypeHandle = typeof(TStockItemSummary).TypeHandle;
			}

			static MetaTStockItemSummary()
			{
				// Assigned before the class constructor of TStockItemSummary runs.
				Instance = new TStockItemSummary.MetaTStockItemSummary();
				// Forces TStockItemSummary static initialisation now.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStockItemSummary).TypeHandle);
			}

			/// <summary>
			/// Parameterless creation, the only form offered.
			/// </summary>
			public virtual System.Object Create()
			{
				return new TStockItemSummary();
			}
		}

		#endregion Instance Class
	}
}
