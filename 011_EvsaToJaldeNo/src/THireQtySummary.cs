namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using Configuration;

	/// <remarks>
	/// <para>
	/// This components contains a TObject descendant class and behaves like a TObject
	/// object. For more details see the THireQtySummary class below
	/// which extends TObject.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.EndOfSeasonReport")]
	public partial class THireQtySummary
	{
		#region Instance Class
		/// <summary>
		/// Metaclass for THireQtySummary. No FClassParent is set because the class declares no base
		/// type.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTHireQtySummary : Elrevia.Delphi.TClass
		{
			/// <summary>
			/// Shared metaclass object, set only in the static constructor.
			/// </summary>
			public static MetaTHireQtySummary Instance;

			public MetaTHireQtySummary()
			{
				// Ties creation to THireQtySummary.
				FInstanceTypeHandle = typeof(THireQtySummary).TypeHandle;
			}

			static MetaTHireQtySummary()
			{
				// Set before the class constructor of THireQtySummary runs.
				Instance = new THireQtySummary.MetaTHireQtySummary();
				// Runs THireQtySummary static initialisation immediately.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(THireQtySummary).TypeHandle);
			}

			/// <summary>
			/// The only way this metaclass builds the object, with no arguments.
			/// </summary>
			public virtual System.Object Create()
			{
				return new THireQtySummary();
			}
		}

		#endregion Instance Class
	}
}
