/*
 * Metaclass nested in TVersionInfo that holds TVersionInfo's type handle and a single shared
 * Instance, set up by its static constructor. Its one Create method returns a new TVersionInfo,
 * typed as object, built with the parameterless constructor.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Elrevia.Eco.ObjectRepresentation;
namespace EvsaTo.JaldeNo
{
  [Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.VersionInfo")]
  public partial class TVersionInfo 
  {
    [ComVisibleAttribute(false),
     CLSCompliantAttribute(false)]
    public class MetaTVersionInfo : Elrevia.Delphi.TClass
    {
      /// <summary>
      /// Filled in once by the static constructor below.
      /// </summary>
      internal static MetaTVersionInfo Instance;
      
      public MetaTVersionInfo() 
      {
        // Marks TVersionInfo as the type this descriptor describes.
        this.FInstanceTypeHandle = typeof(global::EvsaTo.JaldeNo.TVersionInfo).TypeHandle;
      }
      
      static MetaTVersionInfo() 
      {
        // Instance gets its value before the TVersionInfo static constructor is forced, so that
        // constructor never sees it unset.
        Instance = new global::EvsaTo.JaldeNo.TVersionInfo.MetaTVersionInfo();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.TVersionInfo).TypeHandle);
        return;
      }
      public virtual object Create()
      {
        return new global::EvsaTo.JaldeNo.TVersionInfo();
      }

    }
  }
}
