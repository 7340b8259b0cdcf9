using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Elrevia.Delphi;
using System.Runtime.InteropServices;

namespace Invisibles
{
  /// <summary>
  /// TExceptionHandler sets up an exception handler.
  /// </summary>
  [Elrevia.Delphi.TUnitName("Invisibles.ExceptionHandler")]
  public partial class TExceptionHandler : System.ComponentModel.Component 
  {
    [ComVisibleAttribute(false),
     CLSCompliantAttribute(false)]
    public class MetaTExceptionHandler : Elrevia.Delphi.TClass
    {
      internal static MetaTExceptionHandler Instance;
      
      public MetaTExceptionHandler() 
      {
        // The handle stored here marks TExceptionHandler as the type this instance creates.
        this.FInstanceTypeHandle = typeof(global::Invisibles.TExceptionHandler).TypeHandle;
      }
      
      static MetaTExceptionHandler() 
      {
        // Assigns Instance before forcing the TExceptionHandler static constructor, so Instance is never null
        // while that constructor runs.
        Instance = new global::Invisibles.TExceptionHandler.MetaTExceptionHandler();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Invisibles.TExceptionHandler).TypeHandle);
        return;
      }

      /// <summary>
      /// Create an instance of TExceptionHandler.
      /// </summary>
      public virtual object Create()
      {
        // Every call makes a separate component instance; nothing here shares or caches it.
        return new global::Invisibles.TExceptionHandler();
      }
    }
  }


}//eof namespace Invisibles
