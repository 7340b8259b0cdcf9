/*
 * Registers handlers for unhandled exceptions when constructed. For each exception it can append a
 * report to a text log next to the executable, then show either a plain message box, a default
 * error dialog, or hand the exception to a caller-supplied handler. The three flags and the
 * handler are read each time an exception is handled, so changes apply to the next exception.
 * GetLogFileName supplies the one log path used by LogError, LogFileMessage and PurgeOldLogs.
 * PurgeOldLogs depends on each entry starting with a date and ending with the dashed separator
 * line that both writers emit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using Elrevia.Delphi;

namespace Invisibles
{
  [ToolboxBitmap(typeof(TExceptionHandler), "TExceptionHandler.bmp")]
  public class TExceptionHandler : System.ComponentModel.Component
  {
    /// <summary>
    /// The constructor sets these defaults: message box on, exit off, file logging off.
    /// </summary>
    internal bool FSimpleMessageBox;
    internal bool FExitOnError;
    internal bool FLogToFile;
    internal UnhandledExceptionEventHandler FOnError;

    /// <summary>
    /// Handles exceptions raised through Application.ThreadException. It logs first, so a report is
    /// written even if displaying the error fails.
    /// </summary>
    internal void ThreadExceptionHandler(Object sender, ThreadExceptionEventArgs e)
    {
      if (FLogToFile)
        LogError(e.Exception);
      if (FSimpleMessageBox)
        MessageBox.Show(e.Exception.ToString(), Application.ProductName);
      else
        if (FOnError == null)
        {
          using (TDefaultErrorDialog dialog = new TDefaultErrorDialog(e.Exception))
          {
            // With ExitOnError set, the user cannot continue and can only close the dialog.
            dialog.ContinueBtn.Enabled = !FExitOnError;
            dialog.ShowDialog();
            // This return skips the Application.Exit call below, so on the default-dialog path the
            // application does not exit here.
            return;
          };
        }
        else
          FOnError(sender, new UnhandledExceptionEventArgs(e.Exception, false));
      if (FExitOnError)
        Application.Exit();
    }

    /// <summary>
    /// Handles AppDomain.UnhandledException. ExceptionObject is cast to Exception, and that cast
    /// throws if any other kind of object was thrown.
    /// </summary>
    internal void UnhandledExceptionHandler(Object sender, UnhandledExceptionEventArgs e)
    {
      if (FLogToFile)
        LogError((Exception) e.ExceptionObject);
      if (FSimpleMessageBox)
        MessageBox.Show(e.ExceptionObject.ToString(), Application.ProductName);
      else
        if (FOnError == null)
          using (TDefaultErrorDialog dialog = new TDefaultErrorDialog((Exception) e.ExceptionObject))
            {
              // Continuing is blocked when the runtime reports it is terminating, or when
              // ExitOnError is set.
              dialog.ContinueBtn.Enabled = !(e.IsTerminating || FExitOnError);
              dialog.ShowDialog();
              return;
            }
        else
          FOnError(sender, e);
      if (FExitOnError)
        Application.Exit();
    }

    /// <summary>
    /// Writes one entry: a date-and-time line, then version, type, message and stack trace, then
    /// the separator. PurgeOldLogs reads the date from the first word of the first line.
    /// </summary>
    internal void LogError(Exception e)
    {
      string fname = GetLogFileName();

      StreamWriter sw = File.AppendText(fname);
      try
      {
        sw.WriteLine("{0} {1}", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString());
        sw.WriteLine("Product version  : {0}", Application.ProductVersion);
        sw.WriteLine("Exception class  : {0}", e.GetType().ToString());
        sw.WriteLine("Exception message: {0}", e.Message);
        sw.WriteLine(e.StackTrace);
        sw.WriteLine("--------------------------------------------------------------------------");
        sw.Flush();
      }
      finally
      {
        sw.Close();
      }
    }

    internal string GetLogFileName()
    {
      // For example, an executable named Foo.exe in folder bin gives the log file bin\FooLog.txt.
      return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Path.GetFileNameWithoutExtension(Application.ExecutablePath) + "Log.txt");
    }

    public TExceptionHandler()
    {
      FSimpleMessageBox = true;
      FExitOnError = false;
      FLogToFile = false;
      // Each instance subscribes to both events. No unsubscription is shown, so every constructed
      // instance keeps handling exceptions.
      AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledExceptionHandler);
      Application.ThreadException += new ThreadExceptionEventHandler(ThreadExceptionHandler);
    }

    /// <summary>Purge the log file data older than 60 days.</summary>
    public void PurgeOldLogs()
    {
      String fname;
      bool goodLogs = false;
      string line;
      string logDateText;
      DateTime logDate;
      bool logNeedsRewriting = false;
      bool completed = false;
      bool tempFileOpened = false;
      StreamWriter tempFile = null;


      fname = GetLogFileName();
      if (File.Exists(fname))
      {
        try
        {
          StreamReader sr = File.OpenText(fname);
          try
          {
            // The first line is read before the loop. The loop runs only while another line
            // remains, so the last line is handled inside the copy step.
            line = sr.ReadLine();
            while (sr.Peek() >= 0)
            {
              // Skip over empty seperator lines.
              // --------------------------------------------------------------------------
              if (line.Equals("--------------------------------------------------------------------------")
                  || (line.Length == 0)
                 )
              {
                line = sr.ReadLine();
              }
              else if (!goodLogs)
              {
                // searching for good log data...
                // The first part of datetimepart of the log entry
                logDateText = line.Substring(0, line.IndexOf(' '));
                // A date that cannot be parsed falls back to 2000-01-01, so that entry counts as
                // old and is dropped.
                try
                {
                  logDate = Convert.ToDateTime(logDateText);
                }
                catch (Exception ex)
                {
                  logDate = new DateTime(2000, 1, 1);
                }

                // For example, an entry dated 61 days before today gives date+61 equal to today,
                // which is not less, so it is kept. An entry 62 days old is dropped.
                if (logDate.AddDays(61) < DateTime.Today)
                {
                  logNeedsRewriting = true;
                  // This log is more than 60 days old, throw it away.
                  // and look at the next entry
                  while ((!line.Equals("--------------------------------------------------------------------------")) && (sr.Peek() != -1))
                    line = sr.ReadLine();
                  // leave it to the next loop to read the next line.
                }
                else
                  // Less than 60 days old.  We know there is at least one entry that doesn't need to be rewritten
                  goodLogs = true;
              }
              else
              {
                // Found a good log, has the old log data been found and
                // tossed?  If so, those logs older than 60 days need to
                // be rewritten to a new log file or tossed away.
                if (!logNeedsRewriting)
                  return;
                // make sure there is a temp file
                if (!tempFileOpened)
                {
                  // The temp file sits beside the log with ".tmp" appended to its name, and is
                  // created only when old entries were skipped.
                  tempFile = File.CreateText(fname + ".tmp");
                  tempFileOpened = true;
                }
                // Copies everything from the first kept entry to the end of the file, skipping
                // empty lines. Later entries are not date-checked, and the outer loop then ends.
                do
                {
                  // write out all string lines to a new temp file
                  if (line.Length > 0)
                    tempFile.WriteLine(line);
                  line = sr.ReadLine();
                } while (sr.Peek() != -1);
                // The last line was read when Peek already returned -1, so it is written here
                // after the loop.
                if (line.Length > 0)
                  tempFile.WriteLine(line);
                tempFile.Flush();
              }
            }
            // This is reached only if reading finished without an exception. The file swap below
            // depends on it.
            completed = true;
          }
          finally
          {
            sr.Close();
            if (tempFile != null)
              tempFile.Close();

            // If old entries were dropped but no recent entry was found, no temp file exists, and
            // the log is simply deleted.
            if (completed && logNeedsRewriting && File.Exists(fname))
            {
              File.Delete(fname);
            }

            if (completed && tempFile != null)
            {
              // The temp file replaces the original, which was deleted just above. File.Delete
              // does not throw on a missing file, so the delete that follows has no effect after a
              // successful move.
              File.Move(fname + ".tmp", fname);
              File.Delete(fname + ".tmp");
            }
          }
        }
        catch (Exception ex)
        {
          // Don't handle this exception or the exception trace will overwrite
          // this log.  Just ignore any errors when purging logs.
        }
      }
    }
    /// <summary>Generate a Log File Message</summary>
    public void LogFileMessage(string LogDetails, string RegisterNumber)
    {
      // Writes the same header and separator format as LogError, so PurgeOldLogs can still date
      // and split these entries.
      string fname = GetLogFileName();

      StreamWriter sw = File.AppendText(fname);
      try
      {
        sw.WriteLine("{0} {1}", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString());
        sw.WriteLine("Product version  : {0}  Register Number : {1}", Application.ProductVersion, RegisterNumber);
        sw.WriteLine("Log Details      : {0}", LogDetails);
        sw.WriteLine("--------------------------------------------------------------------------");
        sw.Flush();
      }
      finally
      {
        sw.Close();
        TObjectHelper.Free(sw);
      }
    }
    [Category("Behavior")]
    [BrowsableAttribute(true)]
    [Description("Determines if a simple message box is sufficient.")]
    public bool SimpleMessageBox
    {
      get
      {
        return FSimpleMessageBox;
      }
      set
      {
        // Takes effect for the next exception handled.
        FSimpleMessageBox = value;
      }
    }

    [Category("Behavior")]
    [BrowsableAttribute(true)]
    [Description("Exit application on error.")]
    public bool ExitOnError
    {
      get
      {
        return FExitOnError;
      }
      set
      {
        FExitOnError = value;
      }
    }

    [Category("Behavior")]
    [BrowsableAttribute(true)]
    [Description("Log Exception Data to a Text File.")]
    public bool LogToFile
    {
      get
      {
        return FLogToFile;
      }
      set
      {
        FLogToFile = value;
      }
    }

    [Category("Behavior")]
    [Description("Define a customized handler for exceptions.")]
    public event UnhandledExceptionEventHandler OnError
    {
      add
      {
        // Handlers accumulate. While any handler is attached, it replaces the default dialog, and
        // all attached handlers are invoked.
        FOnError = (UnhandledExceptionEventHandler) System.Delegate.Combine(FOnError, value);
      }
      remove
      {
        // Removing the last handler leaves the field null, which brings back the default dialog
        // unless SimpleMessageBox is set.
        FOnError = (UnhandledExceptionEventHandler) System.Delegate.Remove(FOnError, value);
      }
    }
  }
}
