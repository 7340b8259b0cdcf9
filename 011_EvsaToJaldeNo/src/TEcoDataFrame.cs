namespace EvsaTo.JaldeNo
{
	using System;
	using Elrevia.Delphi;
	using System.Windows.Forms;

	using Elrevia.Eco.Persistence;

	/// <remarks>
	/// <para>
	/// This components contains a TEcoFrame descendant class and behaves like a TEcoFrame
	/// object. For more details see the TEcoDataFrame class below
	/// which extends TEcoFrame.
	/// </para>
	/// </remarks>
	[TUnitNameAttribute("EvsaTo.JaldeNo.EcoDataFrame")]
	public partial class TEcoDataFrame : TEcoFrame
	{
		#region Instance Class
		/// <summary>
		/// Metaclass used to create TEcoDataFrame. Other frame metaclasses derive from it and use
		/// its Instance as their class parent.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class MetaTEcoDataFrame : TEcoFrame.MetaTEcoFrame
		{
			/// <summary>
			/// Derived metaclasses read this field as their parent. The static constructor assigns
			/// it before any of them need it.
			/// </summary>
			public static MetaTEcoDataFrame Instance;

			public MetaTEcoDataFrame()
			{
				// Base value of the handle. Derived metaclass constructors run after this one and
				// replace it.
				FInstanceTypeHandle = typeof(TEcoDataFrame).TypeHandle;
				// Parent metaclass for the base class TEcoFrame.
				FClassParent = TEcoFrame.MetaTEcoFrame.Instance;
			}

			static MetaTEcoDataFrame()
			{
				// Set before the frame's class constructor runs.
				Instance = new TEcoDataFrame.MetaTEcoDataFrame();
				// Runs TEcoDataFrame static initialisation now.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEcoDataFrame).TypeHandle);
			}

			/// <summary>
			/// Frame bound to the caller's eco space.
			/// </summary>
			public virtual System.Object Create(IHireEcoSpace aEcoSpace)
			{
				return new TEcoDataFrame(aEcoSpace);
			}

			public virtual System.Object Create()
			{
				return new TEcoDataFrame();
			}
		}

		#endregion Instance Class
	}
}
