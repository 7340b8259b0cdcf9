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
    public class j : Elrevia.Delphi.__na21253d601aa31a4612b438b
    {
      internal static j am;
      
      public j() 
      {
        // Records the TVersionInfo type handle in the base class field.
        this.FInstanceTypeHandle = typeof(global::EvsaTo.JaldeNo.TVersionInfo).TypeHandle;
      }
      
      static j() 
      {
        // am gets its value before the TVersionInfo static constructor is forced, so that
        // constructor never sees it unset.
        am = new global::EvsaTo.JaldeNo.TVersionInfo.j();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.TVersionInfo).TypeHandle);
        return;
      }
      public virtual object __n44d8890f883820620ec58307()
      {
        // Every call creates a fresh TVersionInfo.
        object result = (object) new global::EvsaTo.JaldeNo.TVersionInfo();
        return result;
      }

    }
  }
}
