namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;


	/// <remarks>
	/// <para>
	/// This components contains a TReportBase descendant class and behaves like a TReportBase
	/// object. For more details see the TReportDatesBase class below
	/// which extends TReportBase.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.ReportDatesBase")]
	public partial class TReportDatesBase : TReportBase
	{
		#region Instance Class

		/// <summary>
		/// Metaclass used to create TReportDatesBase. Other report metaclasses derive from it and
		/// use its Instance as their class parent.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class MetaTReportDatesBase : TReportBase.MetaTReportBase
		{
			/// <summary>
			/// Derived metaclasses read this field as their parent. It must be assigned before they
			/// are constructed, which the static constructor ensures.
			/// </summary>
			public static MetaTReportDatesBase Instance;

			public MetaTReportDatesBase()
			{
				// Base value of the handle. Derived metaclass constructors run after this one and
				// replace it.
				FInstanceTypeHandle = typeof(TReportDatesBase).TypeHandle;
				// Parent metaclass for the base class TReportBase.
				FClassParent = TReportBase.MetaTReportBase.Instance;
			}

			static MetaTReportDatesBase()
			{
				// Set before the report's class constructor runs.
				Instance = new TReportDatesBase.MetaTReportDatesBase();
				// Forces TReportDatesBase static initialisation now.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TReportDatesBase).TypeHandle);
			}

			public virtual System.Object Create()
			{
				return new TReportDatesBase();
			}

			/// <summary>
			/// Report tied to the given eco space.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				return new TReportDatesBase(aEcoSpace);
			}
		}

		#endregion Instance Class
	}
}
