namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using Configuration;

	/// <remarks>
	/// <para>
	/// This components contains a TReportDatesBase descendant class and behaves like a TReportDatesBase
	/// object. For more details see the TEndOfSeasonReport class below
	/// which extends TReportDatesBase.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.EndOfSeasonReport")]
	public partial class TEndOfSeasonReport : TReportDatesBase
	{
		#region Instance Class
		/// <summary>
		/// Metaclass used to create TEndOfSeasonReport. It derives from the TReportDatesBase
		/// metaclass, so it inherits that metaclass's behaviour.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTEndOfSeasonReport : TReportDatesBase.MetaTReportDatesBase
		{
			/// <summary>
			/// The new modifier hides the inherited Instance.
			/// TReportDatesBase.MetaTReportDatesBase.Instance still refers to the base metaclass,
			/// not this one.
			/// </summary>
			public static new MetaTEndOfSeasonReport Instance;

			public MetaTEndOfSeasonReport()
			{
				// Overrides the handle the base constructor set, so creation yields
				// TEndOfSeasonReport.
				FInstanceTypeHandle = typeof(TEndOfSeasonReport).TypeHandle;
				// Reading the base Instance runs the base metaclass's static constructor first, so
				// the parent is already set here.
				FClassParent = TReportDatesBase.MetaTReportDatesBase.Instance;
			}

			static MetaTEndOfSeasonReport()
			{
				// Set before the report's class constructor runs.
				Instance = new TEndOfSeasonReport.MetaTEndOfSeasonReport();
				// Runs the report's static initialisation now.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEndOfSeasonReport).TypeHandle);
			}

			public virtual System.Object Create()
			{
				return new TEndOfSeasonReport();
			}

			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				// Report whose data comes from the given eco space.
				return new TEndOfSeasonReport(aEcoSpace);
			}
		}

		#endregion Instance Class
	}
}
