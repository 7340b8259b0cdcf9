// Stand-in for the Delphi for .NET runtime unit System (Elrevia.Delphi.Units.System): only the
// routines the project calls. String positions are 1-based, as in Delphi.
using System;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;

namespace Elrevia.Delphi.Units
{
    public static partial class System
    {
        /// <summary>The exception being handled; the compiler sets it in each except block.</summary>
        public static global::System.Exception ExceptObject;

        /// <summary>Argument Index of the command line; 0 is the program's path, past the end is empty.</summary>
        public static string ParamStr(int Index)
        {
            string[] args = Environment.GetCommandLineArgs();
            if (Index == 0) return Assembly.GetEntryAssembly() != null ? Assembly.GetEntryAssembly().Location : args[0];
            return Index > 0 && Index < args.Length ? args[Index] : string.Empty;
        }

        /// <summary>The error code the last failed system call on this thread left.</summary>
        public static int GetLastError() { return Marshal.GetLastWin32Error(); }

        /// <summary>The text a resourcestring key stands for: the assembly's resource for the key where
        /// the assembly that declares the unit holds one, else the key.</summary>
        public static string LoadResString(Type Unit, string Key)
        {
            if (Unit != null && Key != null)
            {
                Assembly assembly = Unit.Assembly;
                foreach (string name in assembly.GetManifestResourceNames())
                {
                    if (!name.EndsWith(".resources", StringComparison.Ordinal)) continue;
                    try
                    {
                        string text = new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly).GetString(Key);
                        if (text != null) return text;
                    }
                    catch (MissingManifestResourceException) { }
                }
            }
            return Key;
        }

        public static string LoadResourceString(Type Unit, string Key) { return LoadResString(Unit, Key); }
        public static string GetResourceString(Type Unit, string Key) { return LoadResString(Unit, Key); }
        public static string LocalString(Type Unit, string Key) { return LoadResString(Unit, Key); }
        public static string GetPMConsts(Type Unit, string Key) { return LoadResString(Unit, Key); }
        public static string _(Type Unit, string Key) { return LoadResString(Unit, Key); }

        /// <summary>Delphi string comparison: ordinal, nil equals the empty string.</summary>
        public static int StringCompare(string S1, string S2) { return string.CompareOrdinal(S1 ?? string.Empty, S2 ?? string.Empty); }

        /// <summary>1-based position of Substr in S, 0 where it is not there.</summary>
        public static int Pos(string Substr, string S)
        {
            if (string.IsNullOrEmpty(Substr) || S == null) return 0;
            return S.IndexOf(Substr, StringComparison.Ordinal) + 1;
        }

        /// <summary>Count characters of S from the 1-based Index, clipped to the string.</summary>
        public static string Copy(string S, int Index, int Count)
        {
            if (S == null) return string.Empty;
            if (Index < 1) Index = 1;
            if (Index > S.Length || Count <= 0) return string.Empty;
            return S.Substring(Index - 1, Math.Min(Count, S.Length - Index + 1));
        }

        /// <summary>Writes S as a short string into Dest: a length byte, then at most MaxLen
        /// characters, one byte each.</summary>
        public static void SetShortString(ref byte[] Dest, int MaxLen, string S)
        {
            int length = S == null ? 0 : Math.Min(Math.Min(S.Length, MaxLen), Math.Min(255, Dest.Length - 1));
            Dest[0] = (byte)length;
            for (int i = 0; i < length; i++) Dest[i + 1] = (byte)S[i];
        }

        /// <summary>Copies the short string Source (length byte and characters) into Dest.</summary>
        public static void CopyShortString(ref byte[] Dest, byte[] Source)
        {
            int length = Math.Min(Source[0], Dest.Length - 1);
            Dest[0] = (byte)length;
            Array.Copy(Source, 1, Dest, 1, length);
        }

        public static string StringOfChar(char Ch, int Count) { return Count > 0 ? new string(Ch, Count) : string.Empty; }
    }
}
