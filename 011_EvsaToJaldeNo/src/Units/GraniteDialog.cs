namespace EvsaTo.JaldeNo.Units
{
    using System.Runtime.CompilerServices;


	public sealed class GraniteDialog
	{
		
		/// <summary>
		/// Initializing EcoFrame also pulls in the units EcoFrame itself depends on.
		/// </summary>
		static GraniteDialog()
		{
			// Force class intialization of all units that define
            // Starter Methods for Class Constructors
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);

			RuntimeHelpers.RunClassConstructor(typeof(EcoFrame).TypeHandle);
            
            Initialize();
        }
		
		public static void Initialize()
		{
		}
		
		private static class Globals
		{
			// ****** Globals ******

			private static TGraniteDialog TGraniteDialog;
		}
	}
}
