/*
 * Metaclass nested in TUtility that records TUtility's type handle and keeps one shared Instance,
 * built by its static constructor. Its Create overloads return new TUtility objects typed as
 * object, either unbound or bound to the object space passed in.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Data.Common;
using Elrevia.Data.Provider;
using Elrevia.Data.Schema;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Handles;
using Elrevia.Data;
using Elrevia.Eco.Services;
using Elrevia.Eco.ObjectRepresentation;
using System.Runtime.InteropServices;

namespace EvsaTo.JaldeNo
{
  [Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.uUtilities")]
  public partial class TUtility : System.ComponentModel.Component 
  {
    [ComVisibleAttribute(false),
     CLSCompliantAttribute(false)]
    public class MetaTUtility : Elrevia.Delphi.TClass
    {
      /// <summary>
      /// Assigned only in the static constructor, before the TUtility class constructor is forced.
      /// </summary>
      internal static MetaTUtility Instance;
      
      public MetaTUtility() 
      {
        // Records TUtility as the type this descriptor stands for and creates.
        this.FInstanceTypeHandle = typeof(global::EvsaTo.JaldeNo.TUtility).TypeHandle;
      }
      
      static MetaTUtility() 
      {
        // Instance is assigned first; the TUtility static constructor is forced afterwards and so runs
        // with it already set.
        Instance = new global::EvsaTo.JaldeNo.TUtility.MetaTUtility();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.TUtility).TypeHandle);
        return;
      }
      public virtual object Create()
      {
        return new global::EvsaTo.JaldeNo.TUtility();
      }

      /// <summary>
      /// The object space is passed straight to the TUtility constructor that takes one.
      /// </summary>
      public virtual object Create(global::EvsaTo.JaldeNo.IHireEcoSpace aEcoSpace)
      {
        return new global::EvsaTo.JaldeNo.TUtility(aEcoSpace);
      }

    }
  }

}
