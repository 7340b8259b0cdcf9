using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace EvsaTo.JaldeNo
{
  /// <summary>
  /// TSingleProgramInstance will prevent multiple instances of a program
  /// to be started at the same time.
  /// </summary>
  [Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.SingleProgramInstance")]
  public partial class TSingleProgramInstance : IDisposable 
  {
    [ComVisibleAttribute(false),
     CLSCompliantAttribute(false)]
    public class MetaTSingleProgramInstance : Elrevia.Delphi.TClass
    {
      internal static MetaTSingleProgramInstance Instance;
      
      public MetaTSingleProgramInstance() 
      {
        // Ties this instance to TSingleProgramInstance through its type handle, kept in the base
        // class field.
        this.FInstanceTypeHandle = typeof(global::EvsaTo.JaldeNo.TSingleProgramInstance).TypeHandle;
      }
      
      static MetaTSingleProgramInstance() 
      {
        // Instance is set first; only then is the outer class's static constructor forced to run, so it
        // can see Instance.
        Instance = new global::EvsaTo.JaldeNo.TSingleProgramInstance.MetaTSingleProgramInstance();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EvsaTo.JaldeNo.TSingleProgramInstance).TypeHandle);
        return;
      }

      /// <summary>
      /// Create and instance of TSingleProgramInstance
      /// </summary>
      public virtual object Create()
      {
        // Builds an instance with no identifier; each call returns a new object typed as object.
        return new global::EvsaTo.JaldeNo.TSingleProgramInstance();
      }

      /// <summary>
      /// Create an instance of this object with an identifier.
      /// </summary>
      public virtual object Create(string identifier)
      {
        // The identifier is passed through unchanged; callers cast the returned object back to
        // TSingleProgramInstance.
        return new global::EvsaTo.JaldeNo.TSingleProgramInstance(identifier);
      }

    }
  }
}
