/*
 * Catches exceptions that reach the Windows Forms thread-exception event or the application
 * domain's unhandled-exception event. It can append them to a text log beside the executable. It
 * reports them by a plain message box, a subscribed OnError handler or the default error dialog,
 * in that order of priority. Both events are hooked in the constructor, so the component acts as
 * soon as it is created. LogError and LogFileMessage append dated entries that end in a dashed
 * separator, and PurgeOldLogs relies on that layout to drop entries older than 61 days.
 */
namespace Invisibles
{
	using Elrevia.Delphi;
	using System;
	using System.Drawing;
	using System.IO;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.CompilerServices;

	[Elrevia.Delphi.TUnitName("Invisibles.ExceptionHandler")]
	[ToolboxBitmap(typeof(TExceptionHandler), "TExceptionHandler.bmp")]
	public partial class TExceptionHandler : System.ComponentModel.Component
	{
		internal bool FSimpleMessageBox;
		internal bool FExitOnError;
		internal bool FLogToFile;
		internal System.UnhandledExceptionEventHandler FOnError;

		/// <summary>
		/// On the dialog path this returns early, so ExitOnError only disables Continue, and
		/// exiting depends on the user pressing Close. OnError handlers receive IsTerminating as
		/// false.
		/// </summary>
		internal void ThreadExceptionHandler(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			if (this.FLogToFile)
			{
				this.LogError(e.Exception);
			}
			if (this.FSimpleMessageBox)
			{
				System.Windows.Forms.MessageBox.Show(e.Exception.ToString(), System.Windows.Forms.Application.ProductName);
			}
			else
			{
				if (this.FOnError == null)
				{
					using (TDefaultErrorDialog EDialog = new TDefaultErrorDialog(e.Exception))
					{
						EDialog.ContinueBtn.Enabled = !(this.FExitOnError);
						EDialog.ShowDialog();
					}
					return;
				}
				else
				{
					this.FOnError(sender, new System.UnhandledExceptionEventArgs(e.Exception, false));
				}
			}
			if (this.FExitOnError)
			{
				System.Windows.Forms.Application.Exit();
			}
		}

		/// <summary>
		/// Same flow as the thread handler, except that Continue is also disabled when the runtime
		/// reports that the process is terminating.
		/// </summary>
		internal void UnhandledExceptionHandler(object sender, System.UnhandledExceptionEventArgs e)
		{
			if (this.FLogToFile)
			{
				this.LogError((System.Exception)e.ExceptionObject);
			}
			if (this.FSimpleMessageBox)
			{
				System.Windows.Forms.MessageBox.Show(e.ExceptionObject.ToString(), System.Windows.Forms.Application.ProductName);
			}
			else
			{
				if (this.FOnError == null)
				{
					using (TDefaultErrorDialog EDialog = new TDefaultErrorDialog((System.Exception)e.ExceptionObject))
					{
						EDialog.ContinueBtn.Enabled = !(e.IsTerminating || this.FExitOnError);
						EDialog.ShowDialog();
					}
					return;
				}
				else
				{
					this.FOnError(sender, e);
				}
			}
			if (this.FExitOnError)
			{
				System.Windows.Forms.Application.Exit();
			}
		}

		/// <summary>
		/// The first line starts with the short date, which PurgeOldLogs parses back, and the
		/// dashed separator closes the entry.
		/// </summary>
		internal void LogError(System.Exception e)
		{
			string FileName = this.GetLogFileName();
			using (System.IO.StreamWriter NewLog = System.IO.File.AppendText(FileName))
			{
				NewLog.WriteLine("{0} {1}", System.DateTime.Now.ToShortDateString(), System.DateTime.Now.ToLongTimeString());
				NewLog.WriteLine("Product version  : {0}", System.Windows.Forms.Application.ProductVersion);
				NewLog.WriteLine("Exception class  : {0}", e.GetType().ToString());
				NewLog.WriteLine("Exception message: {0}", e.Message);
				NewLog.WriteLine(e.StackTrace);
				NewLog.WriteLine("--------------------------------------------------------------------------");
				NewLog.Flush();
				NewLog.Close();
			}
		}

		#region "LogFile"
		internal string GetLogFileName()
		{
			// For an executable named Foo.exe this gives FooLog.txt in the same folder.
			string result = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath) + "Log.txt");
			return result;
		} // GetLogFileName

		public TExceptionHandler() : base()
		{
			this.FSimpleMessageBox = true;
			this.FExitOnError = false;
			this.FLogToFile = false;
			System.AppDomain.CurrentDomain.UnhandledException += new System.UnhandledExceptionEventHandler(this.UnhandledExceptionHandler);
			System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(this.ThreadExceptionHandler);
		}

		/// <summary>
		/// Scans the log from the top and skips expired entries up to the first entry still within
		/// 61 days. From there, every remaining non-blank line is copied to a .tmp file, which then
		/// replaces the log. If the first entry is recent the file is left untouched, and if every
		/// entry is expired the log is deleted. Any exception, such as a first line with no space,
		/// is swallowed and leaves the original log in place.
		/// </summary>
		public void PurgeOldLogs()
		{
			bool IsInPeriod = false;
			string LogLine;
			string DateTimeLine;
			System.DateTime EntryDate;
			bool RemovedInactive = false;
			bool Completed = false;
			bool CreatedNewFile = false;
			System.IO.StreamWriter NewLogWriter = null;

			string FileName = this.GetLogFileName();
			if (System.IO.File.Exists(FileName))
			{
				try
				{
					System.IO.StreamReader OldLogReader = System.IO.File.OpenText(FileName);
					try
					{
						LogLine = OldLogReader.ReadLine();
						while (OldLogReader.Peek() >= 0)
						{
							// A separator or blank line indicates a break between entries
							if (LogLine == "--------------------------------------------------------------------------" || LogLine.Length == 0)
							{
								LogLine = OldLogReader.ReadLine();	// Skip blank lines
							}
							else
							{
								if (!IsInPeriod)
								{
									DateTimeLine = LogLine.Substring(0, LogLine.IndexOf(' '));
									try
									{
										EntryDate = System.Convert.ToDateTime(DateTimeLine);
									}
									catch (Exception)
									{
										// Unreadable dates count as expired
										EntryDate = new System.DateTime(2000, 1, 1);
									}
									// An entry 70 days old gives a date 9 days before today, so it
									// is skipped. One 30 days old gives a date 31 days ahead, so
									// it starts the kept period.
									if (EntryDate.AddDays(61.0) < System.DateTime.Today)
									{
										// Period has expired so skip to the end of this entry
										RemovedInactive = true;
										while (LogLine != "--------------------------------------------------------------------------" && OldLogReader.Peek() != -1)
										{
											LogLine = OldLogReader.ReadLine();
										}
									}
									else
									{
										// LogLine is not advanced here, so the next pass handles
										// this same line in the copying branch below.
										IsInPeriod = true;
									}
								}
								else
								{
									if (!RemovedInactive)
									{
										// Nothing was dropped before the first recent entry, so
										// the log stays as it is.
										break;
									}
									if (!CreatedNewFile)
									{
										NewLogWriter = System.IO.File.CreateText(FileName + ".tmp");
										CreatedNewFile = true;
									}
									do
									{
										if (LogLine.Length > 0)
										{
											NewLogWriter.WriteLine(LogLine);
										}
										LogLine = OldLogReader.ReadLine();
									} while (LogLine != null);
									NewLogWriter.Flush();
								}
							}
						}
						Completed = true;
					}
					finally
					{
						OldLogReader.Close();
						if (NewLogWriter != null)
						{
							NewLogWriter.Close();
						}
						if (Completed && RemovedInactive && System.IO.File.Exists(FileName))
						{
							System.IO.File.Delete(FileName);
						}
						if (Completed && NewLogWriter != null)
						{
							// File.Move fails if the target exists, which is why the original log
							// is deleted first.
							System.IO.File.Move(FileName + ".tmp", FileName);
							System.IO.File.Delete(FileName + ".tmp");
						}
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Writes a dated entry in the same layout as LogError, so PurgeOldLogs can age it out too.
		/// </summary>
		public void LogFileMessage(string LogDetails, string RegisterNumber)
		{
			string FileName = this.GetLogFileName();
			using (System.IO.StreamWriter aLogFile = System.IO.File.AppendText(FileName))
			{
				aLogFile.WriteLine("{0} {1}", System.DateTime.Now.ToShortDateString(), System.DateTime.Now.ToLongTimeString());
				aLogFile.WriteLine("Product version  : {0}  Register Number : {1}", System.Windows.Forms.Application.ProductVersion, RegisterNumber);
				aLogFile.WriteLine("Log Details      : {0}", LogDetails);
				aLogFile.WriteLine("--------------------------------------------------------------------------");
				aLogFile.Flush();
				aLogFile.Close();

				Elrevia.Delphi.TObjectHelper.Free(aLogFile);
			}
		}
		#endregion

		/// <summary>
		/// When true, a message box with the exception text is shown, and both OnError and the
		/// default dialog are bypassed.
		/// </summary>
		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("Determines if a simple message box is sufficient.")]
		public bool SimpleMessageBox
		{
			get
			{
				bool result = this.FSimpleMessageBox;
				return result;
			}

			set
			{
				this.FSimpleMessageBox = value;
			}
		}

		/// <summary>
		/// With the default dialog this only disables Continue; on the other paths the application
		/// exits after reporting.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.Description("Exit application on error.")]
		public bool ExitOnError
		{
			get
			{
				bool result = this.FExitOnError;
				return result;
			}

			set
			{
				this.FExitOnError = value;
			}
		}

		[System.ComponentModel.Description("Log Exception Data to a Text File.")]
		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.Browsable(true)]
		public bool LogToFile
		{
			get
			{
				bool result = this.FLogToFile;
				return result;
			}

			set
			{
				this.FLogToFile = value;
			}
		}

		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.Description("Define a customized handler for exceptions.")]
		public event System.UnhandledExceptionEventHandler OnError
		{
			// Synchronized accessors lock on the instance, so concurrent subscriptions cannot
			// overwrite each other's change to FOnError.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.FOnError = System.Delegate.Combine(this.FOnError, value) as System.UnhandledExceptionEventHandler;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.FOnError = System.Delegate.Remove(this.FOnError, value) as System.UnhandledExceptionEventHandler;
			}
		}
	} // class TExceptionHandler
} // Invisibles
