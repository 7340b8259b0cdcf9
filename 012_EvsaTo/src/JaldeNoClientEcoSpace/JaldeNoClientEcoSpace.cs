using System;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlCodeAttributes;
using CoreClassesUnit;
using InventoryClassesUnit;
using FinanceClassesUnit;
using System.Runtime.InteropServices;
namespace JaldeNoClientEcoSpace
{
	[global::Elrevia.Delphi.TUnitName("JaldeNoClientEcoSpace")]
	public partial class TJaldeNoClientEcoSpace : global::Elrevia.Eco.Handles.DefaultEcoSpace, global::EvsaTo.JaldeNo.IHireEcoSpace, global::Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider
	{
    /// <summary>
    /// Builds the client object space; the class attributes list the same four model packages as
    /// the server space.
    /// </summary>
    [ComVisibleAttribute(false),
     CLSCompliantAttribute(false)]
    public class MetaTJaldeNoClientEcoSpace : Elrevia.Delphi.TClass
    {
      internal static MetaTJaldeNoClientEcoSpace Instance;
      
      public MetaTJaldeNoClientEcoSpace() 
      {
        // The handle of TJaldeNoClientEcoSpace records the space type this instance creates.
        this.FInstanceTypeHandle = typeof(TJaldeNoClientEcoSpace).TypeHandle;
      }
      
      static MetaTJaldeNoClientEcoSpace() 
      {
        // Instance is set before the client space's static constructor is forced to run, so it is ready
        // when that constructor runs.
        Instance = new TJaldeNoClientEcoSpace.MetaTJaldeNoClientEcoSpace();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TJaldeNoClientEcoSpace).TypeHandle);
        return;
      }

      /// <summary>
      /// Default and only constructor
      /// </summary>
      public virtual object Create()
      {
        // The client space has only this parameterless creator, so unlike the server space it
        // takes no practice flag.
        return new TJaldeNoClientEcoSpace();
      }

    }
	}


}
