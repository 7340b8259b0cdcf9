namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using Configuration;

	/// <remarks>
	/// <para>
	/// This components contains a TObject descendant class and behaves like a TObject
	/// object. For more details see the THireSummary class below
	/// which extends TObject.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.EndOfSeasonReport")]
	public partial class THireSummary
	{
		#region Instance Class
		/// <summary>
		/// Metaclass for THireSummary. It sets no FClassParent because THireSummary declares no
		/// base class.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTHireSummary : Elrevia.Delphi.TClass
		{
			/// <summary>
			/// Shared metaclass object, set only in the static constructor.
			/// </summary>
			public static MetaTHireSummary Instance;

			public MetaTHireSummary()
			{
				// Ties creation to THireSummary.
				FInstanceTypeHandle = typeof(THireSummary).TypeHandle;
			}

			static MetaTHireSummary()
			{
				// Assigned before THireSummary's class constructor runs.
				Instance = new THireSummary.MetaTHireSummary();
				// Forces THireSummary static initialisation now.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(THireSummary).TypeHandle);
			}

			/// <summary>
			/// The only creation path, which needs no eco space.
			/// </summary>
			public virtual System.Object Create()
			{
				return new THireSummary();
			}
		}

		#endregion Instance Class
	}
}
