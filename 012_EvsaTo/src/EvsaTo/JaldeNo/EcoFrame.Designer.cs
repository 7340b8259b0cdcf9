using System.Runtime.CompilerServices;
using Elrevia.Eco.Services;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco.UmlCodeAttributes;
using System.Windows.Forms;
using System.Net.Sockets;
using Elrevia.Eco.Handles;

namespace EvsaTo.JaldeNo
{
	namespace Units
	{
		public sealed class EcoFrame
		{	
			static EcoFrame()
			{
				RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.IHireEcoSpace).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(JaldeNoEcoSpace.Units.JaldeNoEcoSpace).TypeHandle);
				Dummy();
			}
			public static void Dummy()
			{
			}
		}
	}
}
