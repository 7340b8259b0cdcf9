namespace Elrevia.Eco.Internal.DefaultImpl
{
  using System;
  using System.Reflection;
  using Elrevia.Eco.ObjectRepresentation;

  /// <summary>
  /// Gateway to the implementation classes of the Eco backstage part.
  /// </summary>
  public abstract class CoreGate
  {
    /// <summary>
    /// Loaded lazily on first access and then shared by all callers.
    /// </summary>
    private static Assembly m_CoreAssembly = null;

    // Visibility is internal, because this module (handles) too accesses Elrevia.Eco.Core,
    // so the instantiations of the implementation classes must be visible here.
    internal static Assembly CoreAssembly
    {
      get
      {
        if (m_CoreAssembly == null)
        {
          // The second null check inside the lock keeps two threads from both calling
          // Assembly.Load.
          lock (typeof(CoreGate))
          {
            if (m_CoreAssembly == null)
              m_CoreAssembly = Assembly.Load(AsmInfo.FullCoreName);
          }
        }
        return m_CoreAssembly;
      }
    }

    /// <summary>
    /// The type is named as a string, so a rename in the core assembly fails only at run time.
    /// </summary>
    public static IPersistenceHandleDbImpl CreatePersistenceHandleDbImpl()
    {
      return 
        (IPersistenceHandleDbImpl)Activator.CreateInstance(
          CoreAssembly.GetType("Elrevia.Eco.Persistence.Internal.AbstractPersistenceHandleDB")
        );
    }
  }
}
