namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using System.Windows.Forms;


	/// <remarks>
	/// <para>
	/// This components contains a TEcoDataFrame descendant class and behaves like a TEcoDataFrame
	/// object. For more details see the TPricingPeriods class below
	/// which extends TEcoDataFrame.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.PricingPeriods")]
	public partial class TPricingPeriods : TEcoDataFrame
	{

		#region Instance Class
		/// <summary>
		/// Metaclass used to create the TPricingPeriods frame. It derives from the TEcoDataFrame
		/// metaclass and inherits its behaviour.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTPricingPeriods : TEcoDataFrame.MetaTEcoDataFrame
		{
			/// <summary>
			/// The new modifier hides the base Instance. Code that reads it through the base type
			/// still gets the TEcoDataFrame metaclass.
			/// </summary>
			public static new MetaTPricingPeriods Instance;

			public MetaTPricingPeriods()
			{
				// Replaces the handle set by the base constructor, so creation yields
				// TPricingPeriods.
				FInstanceTypeHandle = typeof(TPricingPeriods).TypeHandle;
				// Reading the base Instance runs the base static constructor first, so the parent
				// is ready here.
				FClassParent = TEcoDataFrame.MetaTEcoDataFrame.Instance;
			}

			static MetaTPricingPeriods()
			{
				// Assigned before the frame's class constructor runs.
				Instance = new TPricingPeriods.MetaTPricingPeriods();
				// Forces TPricingPeriods static initialisation now.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPricingPeriods).TypeHandle);
			}


			public virtual System.Object Create()
			{
				return new TPricingPeriods();
			}

			/// <summary>
			/// Frame tied to the given eco space.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				return new TPricingPeriods(aEcoSpace);
			}
		}

		#endregion Instance Class
	}
}
