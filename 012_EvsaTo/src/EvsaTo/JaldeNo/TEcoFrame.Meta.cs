using System;
using System.Windows.Forms;
using Elrevia.Eco.Services;
using System.Runtime.InteropServices;
using Elrevia.Eco.ObjectRepresentation;
namespace EvsaTo.JaldeNo
{
  [global::Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.EcoFrame")]
  public partial class TEcoFrame : System.Windows.Forms.UserControl
  {
    /// <summary>
    /// This class records type information used to build the class instance.
    /// </summary>
    [ComVisibleAttribute(false),
     CLSCompliantAttribute(false)]
    public class MetaTEcoFrame : Elrevia.Delphi.TClass
    {
      internal static MetaTEcoFrame Instance;
      
      public MetaTEcoFrame() 
      {
        // Stores the TEcoFrame type handle in the base class field, naming the control type this
        // instance creates.
        this.FInstanceTypeHandle = typeof(global::EvsaTo.JaldeNo.TEcoFrame).TypeHandle;
      }
      
      static MetaTEcoFrame() 
      {
        // Instance is assigned first, then the frame's static constructor is forced, so that constructor
        // runs with Instance set.
        Instance = new global::EvsaTo.JaldeNo.TEcoFrame.MetaTEcoFrame();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.TEcoFrame).TypeHandle);
        return;
      }

      /// <summary>
      /// Creates an instance for the aEcoSpace passed in.
      /// </summary>
      public virtual object Create(global::EvsaTo.JaldeNo.IHireEcoSpace aEcoSpace)
      {
        // The frame is built on the given object space; this method passes a null space on without
        // checking it.
        return new global::EvsaTo.JaldeNo.TEcoFrame(aEcoSpace);
      }

      /// <summary>
      /// Default constructor.
      /// </summary>
      public virtual object Create()
      {
        // The frame is built without an object space.
        return new global::EvsaTo.JaldeNo.TEcoFrame();
      }

    }
  }

}
