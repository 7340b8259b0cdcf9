/*
 * Tests of the client's start-up pieces, reaching private fields and methods by reflection. The
 * first repeats Main's start-up steps and checks the main window is built hidden, titled with the
 * product name, its timer off and no ecospace yet. The second writes errors through the exception
 * handler's private LogError and checks that the log summary folds repeated errors into one entry
 * with a count. The third runs StartTwice with a fresh database's connection string through
 * WithSettings.Run and compares the result string it reports.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using EvsaTo.JaldeNo;
using Invisibles;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>The client's start path (JaldeNo.Units.JaldeNo.Main) and its exception log.</summary>
    public class ClientStartTests
    {
        /// <summary>
        /// Instance members of any visibility; static members are not found with these flags.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// GetField returns null for a missing name, so a wrong field name ends in a
        /// NullReferenceException here.
        /// </summary>
        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, Members).GetValue(o);
        }

        [Fact]
        public void StartPathBuildsTheMainWindowHiddenUntilItsTimer()
        {
            // As Main: every unit's class constructor, the splash, the handler, the instance check.
            RuntimeHelpers.RunClassConstructor(typeof(global::JaldeNo.Units.JaldeNo).TypeHandle);
            // The splash and the single-instance check are both disposed when the test ends.
            using (var splash = new TSplashScreen("FORMAL"))
            using (var instance = new TSingleProgramInstance("JaldeNoStartTest"))
            {
                splash.Show();
                Assert.True(instance.IsSingleInstance);
                var handler = new TExceptionHandler { ExitOnError = false, SimpleMessageBox = false, LogToFile = true };

                using (var main = new TfrmMain())
                {
                    Assert.False(main.Visible);
                    Assert.Equal(Application.ProductName, main.Text);
                    Assert.Equal(Application.ProductVersion, ((StatusBarPanel)Field(main, "sbPanel2")).Text);
                    Assert.False(((Timer)Field(main, "Timer1")).Enabled);
                    Assert.Null(main.EcoSpace);
                }
                // The handler is not in a using block, so it is disposed explicitly.
                handler.Dispose();
            }
        }

        [Fact]
        public void LogSummaryCountsTheHandlersRepeatedErrorsOnce()
        {
            var handler = new TExceptionHandler();
            string log = (string)typeof(TExceptionHandler).GetMethod("GetLogFileName", Members).Invoke(handler, null);
            // TLogSummary is run on a copy named JaldeNoLog.txt in the folder of the handler's log
            // file; File.Copy overwrites any earlier copy.
            string read = Path.Combine(Path.GetDirectoryName(log), "JaldeNoLog.txt");
            // The log is deleted first so the summary sees only the lines this test writes.
            File.Delete(log);
            MethodInfo logError = typeof(TExceptionHandler).GetMethod("LogError", Members);
            handler.LogFileMessage("Started", "1");
            // Two identical errors and one different one: the summary is expected to hold 2
            // entries, the first counted 2 times and the second once.
            foreach (Exception e in new Exception[] { new InvalidOperationException("No till"), new InvalidOperationException("No till"), new IOException("Disk full") })
                logError.Invoke(handler, new object[] { e });
            File.Copy(log, read, true);
            try
            {
                var summary = new TLogSummary();
                typeof(TLogSummary).GetMethod("SummariseLogs", Members).Invoke(summary, null);

                var entries = (ArrayList)Field(summary, "LogFileList");
                Assert.Equal(2, entries.Count);
                var noTill = (TLogEntry)entries[0];
                Assert.Contains("InvalidOperationException", noTill.ExceptionClass);
                Assert.Equal(2, noTill.InstanceCount);
                Assert.Equal(1, ((TLogEntry)entries[1]).InstanceCount);
            }
            finally
            {
                // Both files and the handler are cleaned up even when an assertion fails.
                File.Delete(log);
                File.Delete(read);
                handler.Dispose();
            }
        }

        /// <summary>
        /// The expected string is StartTwice's four values joined by spaces: the first check
        /// evolved, it showed one message box, the second check did not evolve, then the version
        /// the database records.
        /// </summary>
        [Fact]
        public void AFreshDatabaseGetsTheSchemaAndTheVersionOnce()
        {
            // As TfrmMain starts: a database without the model's schema gets it and the program's version, asked once; the next start is not asked.
            using (Part001Database db = new Part001Database())
                Assert.Equal("True 1 False 2.0.3070.0",
                    WithSettings.Run(StartTwice, "BdpJaldeNoConnection.ConnectionString", db.ConnectionString(db.Name)));
        }

        /// <summary>
        /// The result is reported as AppDomain data under "result" instead of being returned.
        /// </summary>
        private static void StartTwice()
        {
            var space = new JaldeNoEcoSpace.TJaldeNoEcoSpace(false);
            var first = new TVersionInfo();
            bool evolved = false;
            // FormDriver.Boxes counts the message boxes shown while the version check runs.
            int boxes = FormDriver.Boxes(() => evolved = first.CheckVersion(null, false, space.HirePersistenceMapper, space));
            space.Active = true;
            var utility = new TUtility(space);
            // Post-evolve changes are applied from the build number the first check found before
            // it evolved.
            new TPostEvolveActions(space, utility).PostEvolveChanges(first.PreviousBuildNumber);

            var again = new JaldeNoEcoSpace.TJaldeNoEcoSpace(false);
            // A second space and version check act as the next start of the program.
            bool evolvedAgain = new TVersionInfo().CheckVersion(null, false, again.HirePersistenceMapper, again);
            AppDomain.CurrentDomain.SetData("result", evolved + " " + boxes + " " + evolvedAgain + " " + utility.GetCurrentAppVersion(""));
        }
    }
}
