/*
 * Wraps SharpZipLib to write a set of files into one zip archive or to extract an archive beside
 * itself. The path given to the constructor is used by both operations. AddToZipFile recreates the
 * archive from scratch, while UnzipFile reads it entry by entry and records each extracted file
 * entry's name in FZipFileContentsList. ZipContent and NameOfFirstFileInZip expose that list, so
 * they hold data only after UnzipFile has run.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using JalbeRel.Units;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;

namespace JalbeRel
{
	[TUnitName("JalbeRel")]
	public partial class TGraniteZip
	{
		internal ArrayList FZipFileContentsList;
		internal FileStream FZipFile;
		internal string FZipFilename;

		internal string GetFirstFileName()
		{
			// Throws ArgumentOutOfRangeException from the ArrayList indexer when no file entry has
			// been recorded yet.
			string result = FZipFileContentsList[ 0 ] as string;
			return result;
		}

		public TGraniteZip()
		{
		  this.FZipFilename = "";
		  this.FZipFileContentsList = new ArrayList();
		}

        /// <summary>
        /// The constructor for the JaldeNo zip wrapper object.
        /// </summary>
        /// <param name="ZipFileName">The filename of the Zip file to create or open</param>
        public TGraniteZip(string ZipFileName)
        {
          this.FZipFilename = ZipFileName;
          this.FZipFileContentsList = new ArrayList();
        }

        public void UnzipFile()
        {
			ZipEntry theEntry; 
 			ZipInputStream zipStream;
          
			int bytesRead;
			byte[] buffer = new byte[2049];
			FileStream writer;

			string baseDirectory = Path.GetDirectoryName(this.FZipFilename);
			// The extraction root is the archive's folder (or the current folder when the path has
			// none), made absolute and ending in a separator, so that C:\data does not also accept
			// C:\data2 as lying inside it.
			string baseFullPath = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? "." : baseDirectory);
			if (!baseFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
				baseFullPath += Path.DirectorySeparatorChar;

			FZipFile = File.OpenRead(this.FZipFilename);
			zipStream = new ZipInputStream(FZipFile);
			try
			{
				while ((theEntry = zipStream.GetNextEntry()) != null)
				{
					// Entries without a folder go to the archive's folder; entries with one go to
					// that folder beneath it.
					string directoryName = Path.GetDirectoryName(theEntry.Name);
					if (string.IsNullOrEmpty(directoryName))
						directoryName = Path.GetDirectoryName(this.FZipFilename);
					else
						directoryName = Path.Combine(baseDirectory ?? "", directoryName);

					string directoryFullPath = Path.GetFullPath(string.IsNullOrEmpty(directoryName) ? "." : directoryName);
					if (!directoryFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
						directoryFullPath += Path.DirectorySeparatorChar;
					// Every entry's target folder must resolve under the root; for example, an
					// entry named ..\x.bak resolves to the root's parent and stops the extraction
					// with an IOException.
					if (!directoryFullPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
						throw new IOException("Zip entry " + theEntry.Name + " lies outside the extraction folder.");

					string fileName = Path.GetFileName(theEntry.Name);

					// create directory
					if (!string.IsNullOrEmpty(directoryName) && !System.IO.Directory.Exists(directoryName))
					{
						System.IO.Directory.CreateDirectory(directoryName);
					}

					// Entries with no file name only create their folder and are not listed.
					if (!string.IsNullOrEmpty(fileName))
					{
						// The name is listed before the overwrite prompt, so an entry the user
						// declines to overwrite still appears, and the existing file is left as it
						// is.
						FZipFileContentsList.Add(theEntry.Name);
						string outputName = Path.Combine(directoryName, fileName);
						if (File.Exists(outputName)) 
						{
							DialogResult overWrite = MessageBox.Show("File " + theEntry.Name + " Already Exists. Overwrite?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
							if (overWrite == DialogResult.No)
								continue;
						}
						writer = new FileStream(outputName, FileMode.Create);
						try 
						{
							// Read returns 0 at the end of the current entry, so this loop copies
							// one entry at a time.
							while ((bytesRead = zipStream.Read(buffer, 0, 2048)) > 0)
							{
								writer.Write(buffer, 0, bytesRead);
							}
						}
						finally
						{
							writer.Close();
						}
					}
				}
			}
			finally
			{
				zipStream.Close();
			}
        }

        /// <summary>
        /// Adds an Array of files (strings) to the zip file specified in the constructor
        /// </summary>
        /// <param name="Filenames">An array of strings representing fully qualified filenames</param>
        public void AddToZipFile(params string[] Filenames)
        {
          Filenames = (string[])Filenames.Clone();
          ZipEntry entry;
          int length;
          FileStream fil;
          Crc32 crc;
          ZipOutputStream zipFile;
          byte[] byteBuffer = default(byte[]);
          string filename;
		  // The archive's folder is created first, because the FileStream below cannot create
		  // missing folders.
		  string directory = Path.GetDirectoryName(this.FZipFilename);

          if (!string.IsNullOrEmpty(directory))
       		System.IO.Directory.CreateDirectory(directory);

          crc = new Crc32();
          // FileMode.Create truncates any existing archive, so each call replaces its contents
          // instead of appending.
          zipFile = new ZipOutputStream(new FileStream(this.FZipFilename, FileMode.Create));
          zipFile.SetLevel(6);
          try
          {
			for(int i = 0; i < Filenames.Length; i++)
			{
				filename = Filenames[ i ];
				fil = File.OpenRead(filename);
				length = (int)fil.Length;
				// The buffer is resized to exactly the file's length, so the CRC over the whole
				// buffer covers only this file's bytes.
				Array.Resize < byte > (ref byteBuffer, length);
				fil.Read(byteBuffer, 0, length);
				// Only the file name is kept in the entry, so inputs from different folders with
				// the same name produce entries of the same name.
				entry = new ZipEntry(System.IO.Path.GetFileName(filename));
				entry.DateTime = DateTime.Now;
				entry.Size = (long)length;
				fil.Close();
    
				crc.Reset();
				crc.Update(byteBuffer);
    
				entry.Crc = crc.Value;
				// Size and CRC are set before PutNextEntry so that the entry header carries them.
				zipFile.PutNextEntry(entry);
    
				zipFile.Write(byteBuffer, 0, length);
			}
          }
          finally
          {
            // Finish writes the archive's central directory; it runs even when reading an input
            // file fails.
            zipFile.Finish();
            zipFile.Close();
          }
        }

		[Browsable( false )]
		public ArrayList ZipContent
		{
			get
			{
				// Returns the live list, not a copy, so changes made by callers affect it.
				ArrayList result = this.FZipFileContentsList;
				return result;
			}
		}

		[Browsable( false )]
		public string NameOfFirstFileInZip
		{
			get
			{
				string result = GetFirstFileName();
				return result;
			}
		}
	}
}
