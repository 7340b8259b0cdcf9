using System;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlCodeAttributes;
using CoreClassesUnit;
using InventoryClassesUnit;
using FinanceClassesUnit;
using System.Runtime.InteropServices;

namespace JaldeNoEcoSpace
{
	[global::Elrevia.Delphi.TUnitName("JaldeNoEcoSpace")]
	public partial class TJaldeNoEcoSpace : global::Elrevia.Eco.Handles.DefaultEcoSpace, global::EvsaTo.JaldeNo.IHireEcoSpace, global::Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider
	{
    /// <summary>
    /// Builds TJaldeNoEcoSpace instances; the class attributes list the Finance, Snow, Core
    /// and Inventory packages that make up this space's model.
    /// </summary>
    [ComVisibleAttribute(false),
     CLSCompliantAttribute(false)]
    public class MetaTJaldeNoEcoSpace : Elrevia.Delphi.TClass
    {
      internal static MetaTJaldeNoEcoSpace Instance;
      
      public MetaTJaldeNoEcoSpace() 
      {
        // The handle of TJaldeNoEcoSpace marks which object space type this instance
        // creates.
        this.FInstanceTypeHandle = typeof(TJaldeNoEcoSpace).TypeHandle;
      }
      
      static MetaTJaldeNoEcoSpace() 
      {
        // Instance is set before the object space's static constructor is forced, so it is already
        // available when that constructor runs.
        Instance = new TJaldeNoEcoSpace.MetaTJaldeNoEcoSpace();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TJaldeNoEcoSpace).TypeHandle);
        return;
      }

      public virtual object Create()
      {
        // Every call returns a separate new space, typed as object.
        return new TJaldeNoEcoSpace();
      }

      public virtual object Create(bool PracticeVersion)
      {
        // PracticeVersion is passed straight to the space constructor; how it is used is decided
        // there.
        return new TJaldeNoEcoSpace(PracticeVersion);
      }

    }
	}


}
