using System.Reflection;

// The program finds its settings under its product name (Application.ProductName + ".exe.config")
// and knows itself as the server by it (TUtility).
[assembly: AssemblyProduct("JaldeNoServer")]
// The version it stores in the database and its clients must match (TVersionInfo): the client's.
[assembly: AssemblyVersion("2.0.3070.0")]
