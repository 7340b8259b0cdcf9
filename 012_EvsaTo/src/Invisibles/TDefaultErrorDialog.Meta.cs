using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Invisibles 
{ 
  /// <summary>
  /// Display an exception. Default error dialog class.
  /// </summary>
  [Elrevia.Delphi.TUnitName("Invisibles.ExceptionHandler")]
  public partial class TDefaultErrorDialog : System.Windows.Forms.Form 
  {
    [ComVisibleAttribute(false),
     CLSCompliantAttribute(false)]
    public class MetaTDefaultErrorDialog : Elrevia.Delphi.TClass
    {
      internal static MetaTDefaultErrorDialog Instance;
      
      public MetaTDefaultErrorDialog() 
      {
        // Records which type this instance builds; the base class keeps the handle in
        // FInstanceTypeHandle.
        this.FInstanceTypeHandle = typeof(global::Invisibles.TDefaultErrorDialog).TypeHandle;
      }
      
      static MetaTDefaultErrorDialog() 
      {
        // Instance is assigned before the outer static constructor runs, so setup that runs there can
        // already read it.
        Instance = new global::Invisibles.TDefaultErrorDialog.MetaTDefaultErrorDialog();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Invisibles.TDefaultErrorDialog).TypeHandle);
        return;
      }

      /// <summary>
      /// Create and instance of TDefaultErrorDialog and set the exception to display.
      /// </summary>
      public virtual object Create(System.Exception E)
      {
        // A new dialog is made on every call, and it holds the exception given.
        return new global::Invisibles.TDefaultErrorDialog(E);
      }
    }
  }


}//eof namespace Invisibles
