namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;

    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;

	/// <remarks>
	/// <para>
	/// This components contains a TComponent descendant class and behaves like a TComponent
	/// object. For more details see the TBarcodePrintGeneration class below
	/// which extends TComponent.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.BarcodePrintGeneration")]
	public partial class TBarcodePrintGeneration : System.ComponentModel.Component
	{
		#region Instance Class

		/// <summary>
		/// Metaclass for TBarcodePrintGeneration. The framework uses it to create the component.
		/// Unlike the form metaclasses, it sets no FClassParent, because the component derives
		/// straight from System.ComponentModel.Component.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class MetaTBarcodePrintGeneration : Elrevia.Delphi.TClass
		{
			/// <summary>
			/// Single shared metaclass object, assigned only by the static constructor.
			/// </summary>
			public static MetaTBarcodePrintGeneration Instance;

			public MetaTBarcodePrintGeneration()
			{
				// Creation and type checks resolve through this handle. It must name
				// TBarcodePrintGeneration itself and not a base type.
				FInstanceTypeHandle = typeof(TBarcodePrintGeneration).TypeHandle;
			}


			static MetaTBarcodePrintGeneration()
			{
				// Assigned before the component's class constructor runs, so that constructor can
				// already read Instance.
				Instance = new TBarcodePrintGeneration.MetaTBarcodePrintGeneration();
				// Runs the component's static initialisation immediately instead of waiting for
				// its first use.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBarcodePrintGeneration).TypeHandle);
			}


			/// <summary>
			/// Creates the component without an eco space.
			/// </summary>
			public virtual System.Object Create()
			{
				return new TBarcodePrintGeneration();
			}


			/// <summary>
			/// Creates the component bound to the caller's eco space, where any objects it reads or
			/// writes will live.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				return new TBarcodePrintGeneration(aEcoSpace);
			}
		}

		#endregion Instance Class
	}
}
