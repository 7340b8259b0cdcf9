/*
 * Provides a single class-reference object for TDINChartRowForm, derived from the TEcoDialog one,
 * which records the form's type and builds new forms through Create overloads that return
 * System.Object.
 */
namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using System.Windows.Forms;
    using Configuration;

	[TUnitName("EvsaTo.JaldeNo.DINChartRowForm")]
	public partial class TDINChartRowForm : TEcoDialog
	{
		#region Instance Class

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTDINChartRowForm : TEcoDialog.MetaTEcoDialog
		{
			public static MetaTDINChartRowForm Instance;

			public MetaTDINChartRowForm()
			{
				FInstanceTypeHandle = typeof(TDINChartRowForm).TypeHandle;
				FClassParent = TEcoDialog.MetaTEcoDialog.Instance;
			}

			static MetaTDINChartRowForm()
			{
				// Instance is set before the form's class constructor is forced to run, so code in
				// that constructor that reads Instance finds it already assigned.
				Instance = new TDINChartRowForm.MetaTDINChartRowForm();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDINChartRowForm).TypeHandle);
			}

			public virtual System.Object Create()
			{
				return new TDINChartRowForm();
			}

			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				return new TDINChartRowForm(aEcoSpace);
			}

			public virtual System.Object Create(IHireEcoSpace aEcoSpace, SnowClassesUnit.DINChartRow aDINChartRow)
			{
				return new TDINChartRowForm(aEcoSpace, aDINChartRow);
			}
		}

		#endregion Instance Class
	}
}
