namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
    using Configuration;

	/// <remarks>
	/// <para>
	/// This components contains a TLabelsBase descendant class and behaves like a TLabelsBase
	/// object. For more details see the TCustomerLabels class below
	/// which extends TLabelsBase.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.CustomerLabels")]
	public partial class TCustomerLabels : TLabelsBase
	{
		#region Instance Class

		/// <summary>
		/// Metaclass used to create TCustomerLabels. Its parent metaclass is taken from
		/// TLabelsBase, matching the declared base class.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class MetaTCustomerLabels : TLabelsBase.MetaTLabelsBase
		{
			/// <summary>
			/// Shared metaclass object, set only in the static constructor.
			/// </summary>
			public static MetaTCustomerLabels Instance;

			public MetaTCustomerLabels()
			{
				// Creation and type checks resolve to TCustomerLabels through this handle.
				FInstanceTypeHandle = typeof(TCustomerLabels).TypeHandle;
				// Must follow the base class TLabelsBase, or walks up the class parents go wrong.
				FClassParent = TLabelsBase.MetaTLabelsBase.Instance;
			}

			static MetaTCustomerLabels()
			{
				// Assigned before the class constructor below runs, so Instance is readable there.
				Instance = new TCustomerLabels.MetaTCustomerLabels();
				// Triggers TCustomerLabels static initialisation now.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomerLabels).TypeHandle);
			}

			public virtual System.Object Create()
			{
				return new TCustomerLabels();
			}

			/// <summary>
			/// Labels bound to the caller's eco space.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				return new TCustomerLabels(aEcoSpace);
			}

		}

		#endregion Instance Class
	}
}
