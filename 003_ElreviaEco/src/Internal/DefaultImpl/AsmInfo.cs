namespace Elrevia.Eco.Internal.DefaultImpl
{
  using System;

  /// <summary>
  /// Holds the full strong name used to load the core assembly.
  /// </summary>
  internal sealed class AsmInfo
  {
    /// <summary>
    /// The core assembly the build makes; it has no strong name, so Assembly.Load binds by its
    /// simple name.
    /// </summary>
    internal static string FullCoreName = "Elrevia.Eco.Core";

    // Never created.
    private AsmInfo() {}
  }
}
