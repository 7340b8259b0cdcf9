/*
 * Any call to the empty be triggers this class's static constructor, which forces the System
 * unit's and then EcoFrame's class constructors to run, in that order.
 */
using Elrevia.Data.Common;
using Elrevia.Data.Provider;
using System.Security.Cryptography;
using System.Windows.Forms;
namespace EvsaTo.JaldeNo.Units
{
    public sealed class GraniteDialog {
        static GraniteDialog()
        {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EcoFrame).TypeHandle);
			be();
		}
        
		public static void be() {}

    }
}
