using System.Runtime.CompilerServices;

// The tests drive the internal CalcEngine directly.
[assembly: InternalsVisibleTo("JaldeNo.Tests")]
