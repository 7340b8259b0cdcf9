/*
 * Checks that the files an application needs sit beside its executable, and records a readable
 * message for each problem in a list rather than throwing. The constructor drives everything: it
 * records the executable's location, runs the date-checking FileOK overload over a fixed set of
 * file names, and, unless told to skip, reads three config files through CheckConnection, which
 * passes the connection string it finds to CheckVersionNumber. All checks share FProblemFileList,
 * so callers should read ProblemWithFiles or ProblemList only after construction; an empty list
 * means every check passed.
 */
using System;
using System.Xml;
using System.Xml.Xsl;
using System.Windows;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Delphi;

namespace EvsaTo.JaldeNo
{
    [Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.FileCheck")]
    public class TFileCheck
    {
        /// <summary>
        /// Shared problem list: each check appends strings and nothing here removes them, so
        /// messages accumulate in the order the checks run.
        /// </summary>
        internal System.Collections.ArrayList FProblemFileList;
        /// <summary>
        /// Executable's file info; its DirectoryName is the folder every check looks in, so it must
        /// be set before any FileOK or CheckConnection call, which is why the constructor assigns
        /// it right after the list.
        /// </summary>
        internal System.IO.FileInfo AppInfo;
        /// <summary>
        /// Streams the config file node by node until it finds the first add element whose key
        /// attribute matches the connection-string key, with both names compared
        /// case-insensitively. A file that does not exist adds nothing. A file that cannot be
        /// opened, a missing key, or malformed XML each adds one message. The value is handed to
        /// CheckVersionNumber only when the key is found.
        /// </summary>
        internal void CheckConnection(string FileName, string CorrectVersionNumber)
        {
            string ConnectString = null;
            bool ConnectionExists;
            System.Xml.XmlTextReader xmlTextReader;
            System.IO.StreamReader streamReader;
            // Path.Combine joins folder and name, whereas FileOK builds its paths by concatenating
            // a backslash.
            if (System.IO.File.Exists(System.IO.Path.Combine(AppInfo.DirectoryName, FileName)))
            {
                try
                {
                    streamReader = new System.IO.StreamReader(System.IO.Path.Combine(AppInfo.DirectoryName, FileName));
                }
                catch (System.Exception)
                {
                    // Returning here happens before the XML reader exists, so the try/finally
                    // below never runs for a file that failed to open.
                    this.FProblemFileList.Add((object)("Failed to open " + FileName + " File"));
                    return;
                }
                xmlTextReader = new System.Xml.XmlTextReader((System.IO.TextReader)streamReader);
                try
                {
                    // This flag separates "key found" from the reader simply running out of nodes,
                    // since both leave the loop.
                    ConnectionExists = false;
                    while (xmlTextReader.Read())
                    {
                        if (xmlTextReader.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            if (System.String.Compare(xmlTextReader.Name, "add", System.StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                if (System.String.Compare(xmlTextReader.GetAttribute("key"), "BdpJaldeNoConnection.ConnectionString", System.StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    ConnectString = xmlTextReader.GetAttribute("value");
                                    ConnectionExists = true;
                                    // Stops at the first matching element, so a later duplicate
                                    // key is never read.
                                    break;
                                }
                            }
                        }
                    }
                    if (!ConnectionExists)
                    {
                        this.FProblemFileList.Add((object)("Unable to Access ConnectionString in " + FileName + " File"));
                        return;
                    }
                    this.CheckVersionNumber(FileName, CorrectVersionNumber, ConnectString);
                }
                catch (System.Xml.XmlException)
                {
                    // Only XML parse errors are caught and turned into a message; any other
                    // exception propagates to the caller, here the constructor.
                    this.FProblemFileList.Add((object)("Failed to read " + FileName + " File"));
                }
                finally
                {
                    // Closes the stream and then the XML reader wrapped around it, whether the
                    // read succeeded, failed, or returned early.
                    if (streamReader != null)
                    {
                        streamReader.Close();
                        if (xmlTextReader != null) xmlTextReader.Close();
                    }
                }
            }
        }
        internal void CheckVersionNumber(string FileName, string CorrectVersionNumber, string ConnectionString)
        {
            uint J;
            string[] Tokens;
            string[] StringList;
            string s;
            string S;
            string XVal;
            string test1;
            string[] era;
            string[] b;
            string[] a;
            string[] CS;
            test1 = ConnectionString;
            CS = test1.Split(new char[1] { ';' });
            a = CS;
            for (J = 0; J < (a != null ? a.Length : 0); J++)
            {
                s = a[J];
                string test = s;
                b = test.Split(new char[1] { ',' });
                StringList = b;
                for (int i = 0; i < (StringList != null ? StringList.Length : 0); i++)
                {
                    S = StringList[i];
                    string test0 = S;
                    era = test0.Split(new char[1] { '=' });
                    Tokens = era;
                    // Only the name side is trimmed and lower-cased; Tokens[1] is compared as it
                    // stands, so spaces around the value are kept in the comparison.
                    XVal = Tokens[0].Trim().ToLower();
                    if (String.Compare(XVal, "version", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        if (String.Compare(Tokens[1], CorrectVersionNumber, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            return;
                        }
                        else
                        {
                            // The first message is the heading; the second is indented so it reads
                            // as the expected/found detail beneath it.
                            this.FProblemFileList.Add((object)("Incorrect Database Driver Version in " + FileName + " Connection String."));
                            this.FProblemFileList.Add((object)("    Expecting: " + CorrectVersionNumber + " Found: " + Tokens[1]));
                            return;
                        }
                    }
                }
                StringList = (string[])null;
            }
            a = (string[])null;
        }
        /// <summary>
        /// Passing true limits the checks to file presence and dates, so the config files are never
        /// opened.
        /// </summary>
        public TFileCheck(bool SkipConnectionTest)
        {
            FProblemFileList = new ArrayList();
            AppInfo = new FileInfo(Application.ExecutablePath);
            FileOK("bdpmss25.dll", new System.DateTime(2005, 11, 15));
            FileOK("Elrevia.Data.Common.dll", new System.DateTime(2006, 3, 3));
            FileOK("Elrevia.Data.DataSync.dll", new System.DateTime(2005, 11, 15));
            FileOK("Elrevia.Data.Mssql.dll", new System.DateTime(2005, 11, 15));
            FileOK("Elrevia.Data.Provider.dll", new System.DateTime(2006, 3, 3));
            FileOK("Elrevia.Delphi.dll", new System.DateTime(2005, 11, 15));
            FileOK("Elrevia.Eco.Core.dll", new System.DateTime(2006, 3, 3));
            FileOK("Elrevia.Eco.Handles.dll", new System.DateTime(2006, 3, 3));
            FileOK("Elrevia.Eco.Interfaces.dll", new System.DateTime(2006, 3, 3));
            FileOK("Elrevia.Eco.Ocl.ParserCore.dll", new System.DateTime(2005, 11, 15));
            FileOK("Elrevia.Eco.Persistence.dll", new System.DateTime(2006, 3, 3));
            FileOK("Elrevia.Eco.Persistence.Bdp.dll", new System.DateTime(2005, 11, 15));
            FileOK("Elrevia.Eco.Persistence.Multi.dll", new System.DateTime(2005, 11, 14));
            FileOK("Elrevia.Eco.Persistence.SqlServer.dll", new System.DateTime(2005, 11, 15));
            FileOK("Elrevia.Eco.Vcl.dll", new System.DateTime(2005, 11, 15));
            FileOK("Elrevia.Eco.Windows.Forms.dll", new System.DateTime(2006, 3, 3));
            FileOK("Elrevia.Vcl.dll", new System.DateTime(2006, 3, 3));
            FileOK("Elrevia.VclRtl.dll", new System.DateTime(2006, 3, 3));
            FileOK("Configuration.dll", new System.DateTime(2006, 8, 17));
            FileOK("CSVReader.dll", new System.DateTime(2005, 7, 27));
            FileOK("DevExpress.Data3.dll", new System.DateTime(2006, 3, 5));
            FileOK("DevExpress.Utils3.dll", new System.DateTime(2006, 3, 5));
            FileOK("DevExpress.XtraEditors3.dll", new System.DateTime(2006, 3, 5));
            FileOK("DevExpress.XtraNavBar3.dll", new System.DateTime(2006, 3, 5));
            FileOK("DevExpress.XtraPrinting3.dll", new System.DateTime(2006, 3, 5));
            FileOK("DevExpress.XtraReports3.dll", new System.DateTime(2006, 3, 5));
            FileOK("DocketPrinter.dll", new System.DateTime(2006, 4, 30));
            FileOK("ElementsBDSAbout.dll", new System.DateTime(2003, 8, 21));
            FileOK("ElementsBDSReg.dll", new System.DateTime(2003, 8, 21));
            FileOK("ElementsEx.dll", new System.DateTime(2006, 2, 2));
            FileOK("HealthCheck.exe", new System.DateTime(2006, 7, 1));
            FileOK("HireCommon.dll", new System.DateTime(2006, 12, 20));
            FileOK("ICSharpCode.SharpZipLib.dll", new System.DateTime(2005, 1, 27));
            FileOK("Interop.IWshRuntimeLibrary.dll", new System.DateTime(2005, 5, 27));
            FileOK("Interop.SQLDMO.dll", new System.DateTime(2005, 3, 26));
            FileOK("Interop.WIALib.dll", new System.DateTime(2006, 3, 21));
            FileOK("msdis140.dll", new System.DateTime(2002, 7, 31));
            FileOK("msvcp71.dll", new System.DateTime(2003, 3, 18));
            FileOK("msvcr71.dll", new System.DateTime(2003, 2, 21));
            FileOK("Postcode.csv", new System.DateTime(2005, 10, 6));
            FileOK("RC4Engine.dll", new System.DateTime(2005, 10, 3));
            FileOK("sqldmo.dll", new System.DateTime(2002, 12, 17));
            FileOK("sqlresld.dll", new System.DateTime(2002, 12, 17));
            FileOK("sqlsvc.dll", new System.DateTime(2002, 12, 17));
            FileOK("sqlunirl.dll", new System.DateTime(2004, 8, 3));
            FileOK("w95scm.dll", new System.DateTime(2002, 12, 17));
            // Connection checks run after all file checks, so their messages follow the file
            // messages in the list.
            if ((SkipConnectionTest == false))
            {
                CheckConnection("JaldeNo.exe.config", "2.5.0.0");
                CheckConnection("JaldeNoServer.exe.config", "2.5.0.0");
                CheckConnection("HireBackup.exe.config", "2.5.0.0");
            }
        }
        /// <summary>
        /// Checks presence only. A missing file adds "Missing" and returns false, which the date
        /// overload uses to skip its date test, so a missing file yields one message rather than
        /// two.
        /// </summary>
        public bool FileOK(string FileName)
        {
            bool result;
            if ((File.Exists(AppInfo.DirectoryName + "\\" + FileName) == false))
            {
                result = false;
                FProblemFileList.Add((object)(FileName + ": Missing"));
            }
            else result = true;
            return result;
        }
        /// <summary>
        /// Compares only the date part of the file's last write time, so any time on the required
        /// day passes. A file written the day before adds "Incorrect Date", and one written on the
        /// day itself passes.
        /// </summary>
        public void FileOK(string FileName, System.DateTime FileDate)
        {
            if (FileOK(FileName))
                if ((File.GetLastWriteTime(AppInfo.DirectoryName + "\\" + FileName).Date < FileDate))
                    FProblemFileList.Add((object)(FileName + ": Incorrect Date"));
        }
        /// <summary>
        /// True as soon as any check has added a message.
        /// </summary>
        public bool GetProblemWithFiles()
        {
            return (FProblemFileList.Count > 0);
        }
        [Browsable(false)]
        public bool ProblemWithFiles
        {
            get
            {
                return GetProblemWithFiles();
            }
        }
        [Browsable(false)]
        public System.Collections.ArrayList ProblemList
        {
            get
            {
                return FProblemFileList;
            }
        }
    }
}
