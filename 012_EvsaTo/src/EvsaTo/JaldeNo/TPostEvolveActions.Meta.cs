/*
 * Nested metaclass for TPostEvolveActions. Its static constructor builds the one shared Instance
 * and forces the outer class's static constructor. Its two Create overloads return new
 * TPostEvolveActions objects typed as object, either with no arguments or with an object space and
 * a TUtility.
 */
using System;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Services;
using CoreClassesUnit;
using Elrevia.Eco.Persistence;
using System.Runtime.InteropServices;
using ecollections = Elrevia.Eco.Collections;
namespace EvsaTo.JaldeNo
{
  [Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.PostEvolveActions")]
  public partial class TPostEvolveActions 
  {
    [ComVisibleAttribute(false),
     CLSCompliantAttribute(false)]
    public class MetaTPostEvolveActions : Elrevia.Delphi.TClass
    {
      /// <summary>
      /// Set once by the static constructor below and shared by every caller of the metaclass.
      /// </summary>
      internal static MetaTPostEvolveActions Instance;
      
      public MetaTPostEvolveActions() 
      {
        // Ties this descriptor to TPostEvolveActions, the type its Create methods build.
        this.FInstanceTypeHandle = typeof(global::EvsaTo.JaldeNo.TPostEvolveActions).TypeHandle;
      }
      
      static MetaTPostEvolveActions() 
      {
        // Instance is set before the TPostEvolveActions static constructor is forced, so that
        // constructor runs with it set.
        Instance = new global::EvsaTo.JaldeNo.TPostEvolveActions.MetaTPostEvolveActions();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.TPostEvolveActions).TypeHandle);
        return;
      }
      public virtual object Create()
      {
        return new global::EvsaTo.JaldeNo.TPostEvolveActions();
      }

      /// <summary>
      /// Both arguments go unchanged to the two-argument TPostEvolveActions constructor.
      /// </summary>
      public virtual object Create(global::EvsaTo.JaldeNo.IHireEcoSpace aEcoSpace, global::EvsaTo.JaldeNo.TUtility aUtility)
      {
        return new global::EvsaTo.JaldeNo.TPostEvolveActions(aEcoSpace, aUtility);
      }

    }
  }

}
