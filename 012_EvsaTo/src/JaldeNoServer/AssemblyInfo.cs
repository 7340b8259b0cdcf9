using System.Reflection;

// The program finds its settings under its product name (Application.ProductName + ".exe.config")
// and knows itself as the server by it (TUtility).
[assembly: AssemblyProduct("JaldeNoServer")]
