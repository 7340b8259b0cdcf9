// Stand-in for the VCL runtime unit SysUtils (Elrevia.Vcl.Units.SysUtils): only the routines the
// project calls.
using System;
using System.IO;

namespace Elrevia.Vcl.Units
{
    public static partial class SysUtils
    {
        /// <summary>The short (8.3) form of a path. Only Windows keeps short names: elsewhere the
        /// path is its own short form.</summary>
        public static string ExtractShortPathName(string FileName)
        {
            return Path.GetFullPath(FileName);
        }
    }
}
