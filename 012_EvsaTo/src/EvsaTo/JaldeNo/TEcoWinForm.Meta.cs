using System;
using System.Windows.Forms;
using Elrevia.Eco.Services;
using System.Runtime.InteropServices;
using Elrevia.Eco.ObjectRepresentation;
namespace EvsaTo.JaldeNo
{
  [global::Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.EcoWinForm")]
  public partial class TEcoWinForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// This class records type information used to build the class instance.
    /// </summary>
    [ComVisibleAttribute(false),
     CLSCompliantAttribute(false)]
    public class MetaTEcoWinForm : Elrevia.Delphi.TClass
    {
      internal static MetaTEcoWinForm Instance;
      
      public MetaTEcoWinForm() 
      {
        // Stores the TEcoWinForm type handle so the base class knows which form type this instance
        // creates.
        this.FInstanceTypeHandle = typeof(global::EvsaTo.JaldeNo.TEcoWinForm).TypeHandle;
      }
      
      static MetaTEcoWinForm() 
      {
        // Instance must hold an instance before the form's static constructor is forced, since that
        // constructor runs right after.
        Instance = new global::EvsaTo.JaldeNo.TEcoWinForm.MetaTEcoWinForm();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.TEcoWinForm).TypeHandle);
        return;
      }

      /// <summary>
      /// Default constructor.
      /// </summary>
      public virtual object Create()
      {
        // Parameterless overload; the form is built without an object space.
        return new global::EvsaTo.JaldeNo.TEcoWinForm();
      }

      /// <summary>
      /// Creates an instance for the aEcoSpace passed in.
      /// </summary>
      public virtual object Create(global::EvsaTo.JaldeNo.IHireEcoSpace aEcoSpace)
      {
        // The given space is handed to the form constructor as is; this method itself neither
        // checks nor replaces a null.
        return new global::EvsaTo.JaldeNo.TEcoWinForm(aEcoSpace);
      }

    }
  }
}
