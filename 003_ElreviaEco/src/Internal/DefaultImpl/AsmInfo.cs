namespace Elrevia.Eco.Internal.DefaultImpl
{
  using System;

  /// <summary>
  /// Holds the full strong name used to load the core assembly.
  /// </summary>
  internal sealed class AsmInfo
  {
    /// <summary>
    /// Must match the deployed core assembly exactly, because Assembly.Load binds by full strong
    /// name.
    /// </summary>
    internal static string FullCoreName = "Elrevia.Eco.Core, Version=10.0.4143.0, Culture=neutral, PublicKeyToken=91d62ebb5b0d1b1b";

    // Never created.
    private AsmInfo() {}
  }
}
