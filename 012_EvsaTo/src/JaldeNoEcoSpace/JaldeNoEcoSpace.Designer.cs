using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using System.Windows.Forms;
using System.Drawing.Design;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Multi;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Handles;
using CoreClassesUnit;
using Elrevia.Data.Schema;
using Elrevia.Data.Common;

namespace JaldeNoEcoSpace
{
	namespace Units
	{
		public sealed class JaldeNoEcoSpace
		{	
			static JaldeNoEcoSpace()
			{
				RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(SnowClassesUnit.Units.SnowClassesUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(InventoryClassesUnit.Units.InventoryClassesUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.IHireEcoSpace).TypeHandle);
				Dummy();
			}
			public static void Dummy()
			{
			}
		}
	}
}
