/*
 * Drives the HireBackup window against a PostgreSQL database of the tests' own, calling its
 * private members by reflection. The static constructor starts a virtual X display when none is
 * set. Open builds the window as its Load would, with the tests' database and zip path. Restore
 * runs a restore and closes the message box that ends it, returning its caption and text. Sql runs
 * statements through psql. The tests cover a full backup and restore of changed rows, a failed
 * restore of a zip that holds no backup, and a second TGraniteZip write over one zip path.
 */
extern alias Backup;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Backup::BackupMain;
using Backup::JalbeRel;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>HireBackup's backup and restore, on a database of the tests' own on the local PostgreSQL.</summary>
    public class Part009Tests
    {
        private const string Db = "hirebackup_test";
        /// <summary>
        /// These flags let reflection reach the window's private fields and methods.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static Part009Tests()
        {
            // The forms need an X display: where there is none, a virtual one for this run.
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY"))) return;
            // With -displayfd 1, Xvfb chooses a free display number and writes it to standard
            // output; the first line read is that number.
            var xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp") { UseShellExecute = false, RedirectStandardOutput = true });
            Environment.SetEnvironmentVariable("DISPLAY", ":" + xvfb.StandardOutput.ReadLine());
            // The display lives as long as the test process and is killed when it exits.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => xvfb.Kill();
        }

        [Fact]
        public void BackupZipsTheDatabaseAndRestoreBringsItsRowsBack()
        {
            // FORCE lets the drop succeed while sessions are still connected.
            Sql("postgres", "DROP DATABASE IF EXISTS " + Db + " WITH (FORCE)");
            Sql("postgres", "CREATE DATABASE " + Db);
            Sql(Db, "CREATE TABLE customer (id int PRIMARY KEY, name text); INSERT INTO customer VALUES (1, 'Anna'), (2, 'Ben')");
            string zip = Path.Combine(Path.GetTempPath(), "HireBackupTest.zip");
            File.Delete(zip);

            // BackUp is private, so it is called by reflection on a window from Open.
            typeof(TBackupMain).GetMethod("BackUp", Members).Invoke(Open(zip), null);
            using (var archive = new ICSharpCode.SharpZipLib.Zip.ZipFile(zip))
            {
                // Single also checks that the zip holds exactly one entry, named after the zip
                // with .bak in place of .zip.
                var entry = archive.Cast<ICSharpCode.SharpZipLib.Zip.ZipEntry>().Single();
                Assert.Equal("HireBackupTest.bak", entry.Name);
                // The first five characters "PGDMP" are the signature of a pg_dump custom-format
                // archive.
                Assert.Equal("PGDMP", new StreamReader(archive.GetInputStream(entry)).ReadToEnd().Substring(0, 5));
            }

            // The rows are changed so that only a real restore can bring back both original rows.
            Sql(Db, "UPDATE customer SET name = 'Changed'; DELETE FROM customer WHERE id = 2");
            string[] shown = Restore(zip);

            Assert.Equal(new[] { "Restore Successful", "Database restored successfully." }, shown);
            // psql's -tA output has no headers or padding, separates fields with | and rows with
            // newlines.
            Assert.Equal("1|Anna\n2|Ben", Sql(Db, "SELECT id, name FROM customer ORDER BY id"));
            // The .bak extracted beside the zip must not remain after the restore.
            Assert.False(File.Exists(Path.ChangeExtension(zip, ".bak")));
        }

        [Fact]
        public void RestoreFromAFileThatIsNoBackupFailsWithItsMessage()
        {
            string notes = Path.Combine(Path.GetTempPath(), "HireBackupNotes.bak");
            File.WriteAllText(notes, "not a backup");
            string zip = Path.ChangeExtension(notes, ".zip");
            File.Delete(zip);
            // The zip holds a plain text file with a .bak name; the file is deleted so the restore
            // must take it from the zip.
            new TGraniteZip(zip).AddToZipFile(notes);
            File.Delete(notes);

            string[] shown = Restore(zip);

            Assert.Equal("Error", shown[0]);
            Assert.Contains("not appear to be a valid archive", shown[1]);
            // Removes the extracted file, in case the failed restore left it behind.
            File.Delete(notes);
        }

        [Fact]
        public void ABackupOverALargerOneOfTheSameNameHoldsOnlyTheNewFile()
        {
            string big = Path.Combine(Path.GetTempPath(), "HireBackupBig.bak"), small = Path.Combine(Path.GetTempPath(), "HireBackupSmall.bak");
            // 5000 numbered lines, so this entry is far larger than the one written next.
            File.WriteAllText(big, string.Concat(Enumerable.Range(0, 5000).Select(i => i + " row\n")));
            File.WriteAllText(small, "1 row");
            string zip = Path.Combine(Path.GetTempPath(), "HireBackupTwice.zip");
            File.Delete(zip);
            new TGraniteZip(zip).AddToZipFile(big);
            // A second write to the same zip path; the assertion expects the archive replaced, not
            // added to.
            new TGraniteZip(zip).AddToZipFile(small);
            using (var archive = new ICSharpCode.SharpZipLib.Zip.ZipFile(zip))
                Assert.Equal("HireBackupSmall.bak", archive.Cast<ICSharpCode.SharpZipLib.Zip.ZipEntry>().Single().Name);
            File.Delete(big);
            File.Delete(small);
            File.Delete(zip);
        }

        /// <summary>The backup window as its Load leaves it, on the tests' database and zip file.</summary>
        private static TBackupMain Open(string zip)
        {
            // It reads its config from its startup folder (the test runner's): the one its build
            // copied beside the tests goes there while it starts.
            string config = Path.Combine(Application.StartupPath, "HireBackup.exe.config");
            // The config is copied only if none is there, and only a copy is deleted, so an
            // existing file is kept.
            bool copied = !File.Exists(config);
            if (copied)
                File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Part009Tests).Assembly.Location), "HireBackup.exe.config"), config);
            var form = new TBackupMain();
            if (copied)
                File.Delete(config);
            // The test database is written after LoadDBSettings, so it is the last value set and
            // the one the window uses.
            typeof(TBackupMain).GetField("Silent", Members).SetValue(form, true);
            typeof(TBackupMain).GetMethod("LoadDBSettings", Members).Invoke(form, null);
            typeof(TBackupMain).GetField("Database", Members).SetValue(form, Db);
            ((TextBox)typeof(TBackupMain).GetField("txtFile", Members).GetValue(form)).Text = zip;
            return form;
        }

        /// <summary>Restores from the zip and closes the message box that ends it: its caption and text.</summary>
        private static string[] Restore(string zip)
        {
            string[] shown = null;
            // A Windows Forms timer ticks on the UI thread. A message box's modal loop keeps
            // pumping messages, so ticks still arrive while Restore waits on the box.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Boxes are found by their type name. ToList copies them first, so closing a box
                // doesn't change OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    shown = new[] { box.Text, (string)box.GetType().GetField("msgbox_text", Members).GetValue(box) };
                    box.Close();
                }
            };
            timer.Start();
            TBackupMain form = Open(zip);
            typeof(TBackupMain).GetMethod("Restore", Members).Invoke(form, null);
            timer.Stop();
            // If no box appeared this is null; with several boxes the last one closed wins.
            return shown;
        }

        private static string Sql(string database, string sql)
        {
            // The SQL goes inside double quotes on the command line, so a statement must contain
            // none. -w stops psql from prompting, and PGPASSWORD supplies the password.
            var info = new ProcessStartInfo("psql", "-w -h localhost -U postgres -tA -d " + database + " -c \"" + sql + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            info.EnvironmentVariables["PGPASSWORD"] = "postgres";
            using (Process psql = Process.Start(info))
            {
                // Output is read to its end before waiting, so psql can't block on a full output
                // pipe.
                string output = psql.StandardOutput.ReadToEnd().Trim();
                psql.WaitForExit();
                return output;
            }
        }
    }
}
