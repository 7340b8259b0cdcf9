using System;
using Elrevia.Eco.AccessControl;
using Elrevia.Eco.AspectProgramming;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Persistence.PersistentStates;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlCodeAttributes;
using Elrevia.Eco.UserControl;
using CoreClassesUnit;
using InventoryClassesUnit;
using FinanceClassesUnit;
using System.Runtime.InteropServices;
namespace JaldeNoClientEcoSpace
{
	[global::Elrevia.Eco.UmlCodeAttributes.EcoSpacePackage(typeof(global::SnowClassesUnit.SnowClasses))]
	[global::Elrevia.Eco.UmlCodeAttributes.EcoSpacePackage(typeof(global::CoreClassesUnit.CoreClasses))]
	[global::Elrevia.Delphi.TUnitName("JaldeNoClientEcoSpace")]
	[global::Elrevia.Eco.UmlCodeAttributes.EcoSpacePackage(typeof(global::FinanceClassesUnit.FinanceClasses))]
	[global::Elrevia.Eco.UmlCodeAttributes.EcoSpaceAttribute]
	[global::Elrevia.Eco.UmlCodeAttributes.EcoSpacePackage(typeof(global::InventoryClassesUnit.InventoryClasses))]
	public partial class TJaldeNoClientEcoSpace : global::Elrevia.Eco.Handles.DefaultEcoSpace, global::EvsaTo.JaldeNo.IHireEcoSpace, global::Elrevia.Eco.ObjectRepresentation.IEcoServiceProvider
	{
    /// <summary>
    /// Builds the client object space; the class attributes list the same four model packages as
    /// the server space.
    /// </summary>
    [ComVisibleAttribute(false),
     CLSCompliantAttribute(false)]
    public class o : Elrevia.Delphi.__na21253d601aa31a4612b438b
    {
      
      public o() 
      {
        // The handle of TJaldeNoClientEcoSpace records the space type this instance creates.
        this.FInstanceTypeHandle = typeof(TJaldeNoClientEcoSpace).TypeHandle;
      }
      
      static o() 
      {
        // aq is set before the client space's static constructor is forced to run, so it is ready
        // when that constructor runs.
        aq = new TJaldeNoClientEcoSpace.o();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TJaldeNoClientEcoSpace).TypeHandle);
        return;
      }

      /// <summary>
      /// Default and only constructor
      /// </summary>
      public virtual object __n44d8890f883820620ec58307()
      {
        // The client space has only this parameterless creator, so unlike the server space it
        // takes no practice flag.
        object result = (object) new TJaldeNoClientEcoSpace();
        return result;
      }

    }
	}


}
