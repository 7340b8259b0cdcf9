/*
 * Extracts a zip archive into the current directory and builds a new archive from a list of files,
 * using SharpZipLib streams. Both operations work on the archive path stored by the constructor.
 * UnzipFile records each extracted file's entry name in a list that ZipContent and
 * NameOfFirstFileInZip expose, so those members only have data after an extraction. Before any
 * file is written, each entry name is resolved against the current directory and rejected if it
 * lands outside it. The remaining members forward Delphi-style object operations to a shared
 * helper.
 */
#pragma warning disable 626
namespace JalbeRel
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.IO;

    using ICSharpCode.SharpZipLib.Zip;
    using ICSharpCode.SharpZipLib.Checksum;
    [Elrevia.Delphi.TUnitName("JalbeRel")]
public class TGraniteZip 
{
    
    /// <summary>
    /// Entry names of extracted files, in archive order. UnzipFile appends to it and never clears
    /// it, so repeated extractions accumulate names.
    /// </summary>
    internal ArrayList FZipFileContentsList = null;
    /// <summary>
    /// Input stream of the archive being extracted; UnzipFile sets it.
    /// </summary>
    internal FileStream FZipFile = null;
    internal string FZipFilename = null;
    
    /// <summary>
    /// Throws ArgumentOutOfRangeException when nothing has been extracted yet, because the list
    /// stays empty until UnzipFile adds names.
    /// </summary>
    internal string GetFirstFileName()
    {
        return FZipFileContentsList[0] as string;
    }
    
    /// <summary>
    /// Appends a trailing separator to the base folder before the prefix test. With base C:\out\,
    /// an entry ..\x resolves to C:\x and is rejected. A sibling folder such as C:\outer\x is also
    /// rejected, though a bare C:\out prefix would accept it. The comparison ignores case.
    /// </summary>
    private static void CheckEntryPath(string entryName)
    {
        string baseDir = Path.GetFullPath(Directory.GetCurrentDirectory());
        if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString())) baseDir += Path.DirectorySeparatorChar;
        string fullPath = Path.GetFullPath(Path.Combine(baseDir, entryName));
        if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            throw new IOException("Entry " + entryName + " lies outside the extraction folder.");
    }
    
    /// <summary>
    /// Leaves the archive path empty, so FZipFilename must be set before UnzipFile or AddToZipFile
    /// can open a file.
    /// </summary>
    public TGraniteZip(
    ) : base() {
        FZipFilename = "";
        FZipFileContentsList = new ArrayList();
    }
    
    public TGraniteZip(
        string ZipFileName
    ) : base() {
        FZipFilename = ZipFileName;
        FZipFileContentsList = new ArrayList();
    }

    public void UnzipFile(
    ) {
        ZipEntry fileToCreate;
        int size;
        ZipInputStream s;
        FileStream w;
        string dirname, pfile;
        
        // Chunks of 2048 bytes are read, so the last element of this buffer is never filled.
        byte[] data = new byte[2048 + 1];
        FZipFile = File.OpenRead(FZipFilename);
        s = new ZipInputStream(FZipFile);
        try {
            // Entries are checked one at a time, so a rejected entry stops extraction with the
            // earlier entries already on disk.
            while ((fileToCreate = s.GetNextEntry()) != null) {
                CheckEntryPath(fileToCreate.Name);
                dirname = Path.GetDirectoryName(fileToCreate.Name);
                // An entry with no folder part falls back to the archive's own folder, which is
                // created below if missing. The file itself is still written at the entry name
                // relative to the current directory.
                if (string.IsNullOrEmpty(dirname)) dirname = Path.GetDirectoryName(FZipFilename);
                pfile = Path.GetFileName(fileToCreate.Name);
                if (!string.IsNullOrEmpty(dirname) && !Directory.Exists(dirname)) Directory.CreateDirectory(dirname);
                // Directory entries have no file name part and are neither listed nor written.
                if (!string.IsNullOrEmpty(pfile)) {
                    // The name is recorded before the overwrite prompt, so a file the user
                    // declines to replace still appears in ZipContent.
                    FZipFileContentsList.Add(fileToCreate.Name);
                    if (File.Exists(fileToCreate.Name)) if (MessageBox.Show("File " + fileToCreate.Name + " Already Exists. Overwrite?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No) continue;
                    w = new FileStream(fileToCreate.Name, FileMode.Create);
                    try {
                        while (true) {
                            // Read returns 0 at the end of the current entry's data, which ends
                            // the copy for this entry only.
                            size = s.Read(data, 0, 2048);
                            if (size <= 0) {
                                break;
                            }
                            w.Write(data, 0, size);
                        }
                    }
                    finally {
                        w.Close();
                    }
                }
            }
        }
        finally {
            s.Close();
        }
    }
    
    public void AddToZipFile(
        params string[] Filenames
    ) {
        Filenames = (string[]) Filenames.Clone()
        ;
        int i;
        ZipEntry ZipEntry;
        int size;
        FileStream fs;

        Crc32 crc32 = new Crc32();
        ZipOutputStream s;
        byte[] data = null;
        string ffs;

        string tcDir = Path.GetDirectoryName(FZipFilename);
        if (!string.IsNullOrEmpty(tcDir)) Directory.CreateDirectory(tcDir);
		// FileMode.Create truncates an existing archive, so each call replaces the archive with
		// just the given files instead of appending to it.
		FileStream fssz = new FileStream(FZipFilename, FileMode.Create);
		s = new ZipOutputStream(fssz);
		s.SetLevel(6);
		try {
            for (i = 0; i < (Filenames != null ? Filenames.Length : 0); i++) {
                ffs = Filenames[(int) i];
                fs = File.OpenRead(ffs);
                // The whole file is read into one buffer in memory, with its length cast to int.
                size = (int) fs.Length;
                data = new byte[Math.Max(size, 0)];
                fs.Read(data, 0, size);
                // Only the file name is stored, so two inputs with the same name from different
                // folders produce entries with the same name.
                ZipEntry = new ZipEntry(Path.GetFileName(ffs));
                ZipEntry.DateTime = DateTime.Now;
                ZipEntry.Size = size;
                fs.Close();
                // One CRC object serves all entries, so it is reset here to make each checksum
                // cover only that entry's bytes.
                crc32.Reset();
                crc32.Update(data);
                ZipEntry.Crc = crc32.Value;
                s.PutNextEntry(ZipEntry);
                s.Write(data, 0, size);
            }
        }
        finally {
            // Runs even when a file fails to open, finishing the archive with the entries written
            // so far.
            s.Finish();
            s.Close();
        }
    }
    
    [System.ComponentModel.BrowsableAttribute(false)]
    public ArrayList ZipContent {
        get {
            return FZipFileContentsList;
        }
    }
    
    [System.ComponentModel.BrowsableAttribute(false)]
    public string NameOfFirstFileInZip {
        get {
            return GetFirstFileName();
        }
    }
    
    /// <summary>
    /// This member and those below delegate to Elrevia.Delphi.TObjectHelper, passing this instance
    /// or the given class reference.
    /// </summary>
    public void Free(
    ) {
        Elrevia.Delphi.TObjectHelper.Free(this);
    }
    
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.TClass))]
    public Elrevia.Delphi.TClass ClassType(
    ) {
        return Elrevia.Delphi.TObjectHelper.ClassType(this);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static string ClassName(
        Elrevia.Delphi.TClass Self
    ) {
        return Elrevia.Delphi.TObjectHelper.ClassName(Self);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static bool ClassNameIs(
        Elrevia.Delphi.TClass Self, 
        [System.Runtime.InteropServices.InAttribute()] string Name
    ) {
        return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    [return: Elrevia.Delphi.TAliasType(typeof(Elrevia.Delphi.TClass))]
    public static Elrevia.Delphi.TClass ClassParent(
        Elrevia.Delphi.TClass Self
    ) {
        return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static System.Type ClassInfo(
        Elrevia.Delphi.TClass Self
    ) {
        return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static bool InheritsFrom(
        Elrevia.Delphi.TClass Self, 
        Elrevia.Delphi.TClass AClass
    ) {
        return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static System.Reflection.MemberInfo MethodAddress(
        Elrevia.Delphi.TClass Self, 
        [System.Runtime.InteropServices.InAttribute()] string AName
    ) {
        return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    
    [Elrevia.Delphi.TMethod(4u)]
    public static string MethodName(
        Elrevia.Delphi.TClass Self, 
        System.Reflection.MemberInfo ACode
    ) {
        return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress(
        [System.Runtime.InteropServices.InAttribute()] string AName
    ) {
        return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(
        ref object Message
    ) {
        Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
}
}
#pragma warning restore 626
