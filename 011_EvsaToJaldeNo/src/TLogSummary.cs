/*
 * Reads the exception log beside the executable, groups repeated exceptions, and writes a summary
 * text file that is then added to a zip archive. Execute drives the sequence: SummariseLogs fills
 * LogFileList from the log, and WriteSummaryLog sorts that list, writes it out and sets
 * LogSummaryName, which Execute then passes to the zip step. The methods must run in that order,
 * because each depends on state left by the one before. Any exception along the way makes Execute
 * return false.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Elrevia.Delphi;
using EvsaTo.JaldeNo.Units;
using JalbeRel;

namespace EvsaTo.JaldeNo
{
    [TUnitName("EvsaTo.JaldeNo.LogSummary")]
    public class TLogSummary
    {
        /// <summary>
        /// Free, FieldAddress and Dispatch each pass this instance on to TObjectHelper.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public object FieldAddress(string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        internal string LogFilename = "";

        /// <summary>
        /// Set by WriteSummaryLog and read by Execute when naming and filling the zip.
        /// </summary>
        internal string LogSummaryName = "";

        /// <summary>
        /// Holds one TLogEntry per distinct exception; it is created in the constructor and never
        /// cleared, so it keeps growing with each summary run on the same instance.
        /// </summary>
        internal ArrayList LogFileList;
        internal void SummariseLogs()
        {
            //Open the Log File
            LogFilename = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "JaldeNoLog.txt");
            // OpenText throws if the log is missing, and Execute catches that and returns false.
            System.IO.StreamReader LogFile = System.IO.File.OpenText(LogFilename);

            //Read it and consolidate the entries into a local collection
            try
            {
                // Build Log Start Details
                TLogEntry Entry;
                String CurrentLine = LogFile.ReadLine();
                // Reading stops at end of file or at the first blank line met at the start of an
                // entry.
                while (!string.IsNullOrEmpty(CurrentLine))
                {
                    // Build Log Text
                    String LogText = CurrentLine;
                    CurrentLine = LogFile.ReadLine();
                    // A Product version line that follows the entry's first line is joined to it,
                    // so both appear together among the instance lines.
                    if (CurrentLine.IndexOf("Product version") > -1)
                    {
                        LogText = "" + LogText + " " + CurrentLine + "";
                        CurrentLine = LogFile.ReadLine();
                    }

                    // Skip Further Start Details
                    if (CurrentLine.IndexOf("Log Details") > -1)
                        while ((CurrentLine != "--------------------------------------------------------------------------") && !string.IsNullOrEmpty(CurrentLine))
                            CurrentLine = LogFile.ReadLine();
                    else
                    {

                        // Build Log Exception Details
                        Entry = new TLogEntry();
                        // The class and message lines are optional and are checked in this order;
                        // an entry that has neither still gets counted.
                        if (CurrentLine.IndexOf("Exception class") > -1)
                        {
                            Entry.ExceptionClass = CurrentLine;
                            CurrentLine = LogFile.ReadLine();
                        }
                        if (CurrentLine.IndexOf("Exception message") > -1)
                        {
                            Entry.ExceptionMessage = CurrentLine;
                            CurrentLine = LogFile.ReadLine();
                            // The message runs on over later lines, joined with CRLF, until a
                            // separator line, a blank line or end of file.
                            while ((CurrentLine != "--------------------------------------------------------------------------") && !string.IsNullOrEmpty(CurrentLine))
                            {
                                Entry.ExceptionMessage = Entry.ExceptionMessage + "\r\n" + CurrentLine;
                                CurrentLine = LogFile.ReadLine();
                            }
                        }

                        //Have an Exception Summary: check for log entry, add a new one if not found, else add date time
                        int I = LogFileList.IndexOf(Entry);
                        // ArrayList.IndexOf matches by TLogEntry equality, so an entry repeated
                        // three times ends with InstanceCount 3 and three recorded opening lines.
                        if (I < 0)
                        {
                            Entry.InstanceCount = 1;
                            Entry.InstanceDateTimes.Add(LogText);
                            LogFileList.Add(Entry);
                        }
                        else
                        {
                            TLogEntry FoundEntry = (TLogEntry)LogFileList[I];
                            FoundEntry.InstanceCount++;
                            FoundEntry.InstanceDateTimes.Add(LogText);
                        }
                    }

                    // Skip Junk at End of Log Entry (a start entry's separator too)
                    while (((CurrentLine == "--------------------------------------------------------------------------") || (CurrentLine.Length == 0)))
                    {
                        CurrentLine = LogFile.ReadLine();
                        // At end of file this stops the loop before Length is read on null, and
                        // the outer loop then ends.
                        if (CurrentLine == null)
                            break;
                    }
                }
            }
            finally
            {
                LogFile.Close();
            }
        }

        internal void WriteSummaryLog()
        {
            //Write Summary Log
            LogSummaryName =
                System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath),
                                       "LogSummary" +
                                       frmMain.SystemDefaults.RegisterNumber.ToString() +
                                       ".txt");
            // CreateText replaces any earlier summary that has the same name.
            System.IO.StreamWriter SumFile = System.IO.File.CreateText(LogSummaryName);
            // Sorting goes by TLogEntry's own comparison.
            LogFileList.Sort();
            try
            {
                foreach (Object obj in LogFileList)
                {
                    TLogEntry Entry = (TLogEntry)obj;
                    SumFile.WriteLine(Entry.ExceptionClass);
                    SumFile.WriteLine(Entry.ExceptionMessage);
                    // For example, "Log Occurred: 3 Times", followed by one indented line per
                    // occurrence.
                    SumFile.WriteLine("Log Occurred: " + Entry.InstanceCount.ToString() + " Times");
                    foreach (Object obj2 in (IEnumerable)(Entry.InstanceDateTimes))
                    {
                        string subname = obj2 as string;
                        SumFile.WriteLine("   " + subname);
                    }
                    // This is the same separator the reader treats as the end of an entry.
                    SumFile.WriteLine("--------------------------------------------------------------------------");
                }
                SumFile.Flush();
            }
            finally
            {
                if (SumFile != null) SumFile.Close();
            }
        }

        public TLogSummary()
        {
            LogFileList = new ArrayList();
        }

        public Boolean Execute()
        {
            Boolean result = false;
            try
            {
                SummariseLogs();
                WriteSummaryLog();
                // Only the file name is used, with no directory, so LogSummary5.txt becomes
                // LogSummary5.zip.
                TGraniteZip Zip = new TGraniteZip("" + Path.GetFileNameWithoutExtension(LogSummaryName) + ".zip");
                Zip.AddToZipFile(new String[] { LogSummaryName });
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }
    }
}
