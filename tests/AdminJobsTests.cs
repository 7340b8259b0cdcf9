/*
 * Exercises the main window's layout, about, error-log and staff jobs by calling the forms'
 * private handlers by name and reading their private fields, mostly on an in-memory hire space.
 * MainWindow is the common setup: it points the shared frmMain settings and the program's AppInfo
 * at a fresh temp folder and injects the space into TfrmMain's private fEcoSpace. The layout tests
 * run a menu item once so that it writes a .repx file there, change one field of it with
 * EditLayout, then run the item again or load the file into a report to show the change is read
 * back.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CoreClassesUnit;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using Invisibles;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>The main window's layout, about, error log and staff jobs through the forms' own code.</summary>
    public class AdminJobsTests
    {
        /// <summary>The main window on the space, its program folder a fresh one (where the layouts are kept).</summary>
        private static TfrmMain MainWindow(EvsaTo.JaldeNo.IHireEcoSpace space, out string folder)
        {
            // A new GUID-named folder per call keeps one test's layout files from being read by
            // another.
            folder = Path.Combine(Path.GetTempPath(), "AdminJobs" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            frmMain.SystemDefaults = new TSystemDefaults(space);
            frmMain.SystemAccess = new TSystemAccess(space);
            // The layout files the tests read appear in this path's folder; the exe itself is
            // never created.
            frmMain.Utility.AppInfo = new FileInfo(Path.Combine(folder, "JaldeNo.exe"));
            var main = new TfrmMain();
            // TfrmMain is made without a space, so its private fEcoSpace is set by reflection
            // before any handler runs.
            typeof(TfrmMain).GetField("fEcoSpace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, space);
            return main;
        }

        /// <summary>The layout file's line for a control, with one field changed as the designer would.</summary>
        private static void EditLayout(string file, string control, int field, string value)
        {
            string[] lines = File.ReadAllLines(file);
            // Lines are tab-separated with the control's name first; a control with no line gives
            // -1 here, and lines[-1] then throws IndexOutOfRangeException.
            int i = Array.FindIndex(lines, l => l.StartsWith(control + "\t"));
            string[] fields = lines[i].Split('\t');
            // The field index is zero-based with the name as field 0; for example, field 5 of the
            // xrABNLabel line is the label's text, as the docket test shows.
            fields[field] = value;
            lines[i] = string.Join("\t", fields);
            File.WriteAllLines(file, lines);
        }

        [Fact]
        public void TheDocketLayoutIsKeptInTheProgramFolderAndTheDocketReadsItBack()
        {
            // Runs with the docket logo setting pointed at logo.gif; the answer is the xrABNLabel
            // text the docket read from the edited file.
            Assert.Equal("ABN No: ", WithSettings.Run(ModifyDocketLayout, "HireDocketLogo.ImageUrl", "logo.gif"));
        }

        private static void ModifyDocketLayout()
        {
            var space = new MemoryHireSpace();
            using (TfrmMain main = MainWindow(space, out string folder))
            {
                Click(main, "miDocketLayout_Click");
                EditLayout(Path.Combine(folder, "THireDocket.repx"), "xrABNLabel", 5, "ABN No: ");
                Click(main, "miDocketLayout_Click");
                // A new printer builds its own THireDocket, so the text checked is what a fresh
                // docket reads, not what a form already in memory holds.
                var printer = new TAgreementPrinter(space, new Hire(space));
                AppDomain.CurrentDomain.SetData("result", Field<DevExpress.XtraReports.UI.XRLabel>(Field<THireDocket>(printer, "FHireDocket"), "xrABNLabel").Text);
            }
        }

        [Fact]
        public void ConfiguredCustomerAndPickingListLabelsAreReadBackByTheirReports()
        {
            var space = new MemoryHireSpace();
            using (TfrmMain main = MainWindow(space, out string folder))
            {
                Click(main, "miConfigureCustomerLabels_Click");
                Click(main, "miConfigurePickingListLabels_Click");
                // Field 2 is the control's Y position: the assertion below expects the customer
                // label at 9 and FullName at 30.
                EditLayout(Path.Combine(folder, "TCustomerLabels.repx"), "XRLabel1", 2, "9");
                EditLayout(Path.Combine(folder, "TPickingListLabels.repx"), "FullName", 2, "30");
                Click(main, "miConfigureCustomerLabels_Click");
                Click(main, "miConfigurePickingListLabels_Click");

                var customer = new TCustomerLabels(space);
                customer.LoadState(Path.Combine(folder, "TCustomerLabels.repx"));
                var picking = new TPickingListLabels(space);
                picking.LoadState(Path.Combine(folder, "TPickingListLabels.repx"));
                var label = Field<DevExpress.XtraReports.UI.DetailBand>(picking, "Detail").Controls.Cast<DevExpress.XtraReports.UI.XRControl>().First(c => c.Name == "FullName");
                Assert.Equal("9 30", Field<DevExpress.XtraReports.UI.XRLabel>(customer, "XRLabel1").Location.Y + " " + label.Location.Y);
            }
        }

        [Fact]
        public void TheAboutBoxShowsTheProgramsVersionAndRegistration()
        {
            // Sixteen characters are shown as four groups of four, ABCD EFGH IJKL MNOP, and
            // MultiUser true reads as Multi-User Version.
            var registration = new TRegistrationData { UserCode = "1A2B3C4D", RegistrationCode = "ABCDEFGHIJKLMNOP", MultiUser = true };
            using (TfrmMain main = MainWindow(new MemoryHireSpace(), out string folder))
            {
                typeof(TfrmMain).GetField("RegistrationData", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, registration);
                Click(main, "miAbout_Click");
                var about = Application.OpenForms.OfType<TAboutBox>().Single();
                // Spaces are removed so the check holds however the about text pads "Version:" and
                // the product version.
                Assert.EndsWith("Version:" + Application.ProductVersion, Field<Control>(about, "txtAboutInfo").Text.Replace(" ", ""));
                Assert.Equal("Registration Code : ABCD EFGH IJKL MNOP", Field<Label>(about, "lblRegistrationCode").Text);
                Assert.Equal("Registration Type: Multi-User Version", Field<Label>(about, "lblRegistrationType").Text);
                // The about box is still open after the click returns, so it is closed here to
                // keep it out of later tests' OpenForms.
                about.Close();
            }
        }

        [Fact]
        public void AnErrorShownByTheHandlerIsLoggedAndSummarised()
        {
            var handler = new TExceptionHandler { SimpleMessageBox = false, LogToFile = true };
            string log = (string)typeof(TExceptionHandler).GetMethod("GetLogFileName", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(handler, null);
            string read = Path.Combine(Path.GetDirectoryName(log), "JaldeNoLog.txt");
            // Deleted first so the log holds only this test's entry; File.Delete does not throw
            // for a file that is not there.
            File.Delete(log);
            string shown = null;
            // The handler's error dialog keeps the Invoke below from returning until it closes;
            // this timer ticks on the same message loop, keeps the label text and presses
            // Continue.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (TDefaultErrorDialog dialog in Application.OpenForms.OfType<TDefaultErrorDialog>().ToList())
                {
                    shown = Field<Label>(dialog, "lblErrorText").Text;
                    Click(dialog, "ContinueBtn_Click");
                }
            };
            timer.Start();
            try
            {
                typeof(TExceptionHandler).GetMethod("ThreadExceptionHandler", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(handler, new object[] { this, new ThreadExceptionEventArgs(new InvalidOperationException("No till open")) });
                timer.Stop();
                File.Copy(log, read, true);
                frmMain.SystemDefaults = new TSystemDefaults(new MemoryHireSpace());
                var summary = new TLogSummary();
                Assert.True(summary.Execute());
                Assert.Equal("No till open", shown);
                string written = Field<string>(summary, "LogSummaryName");
                Assert.Contains("Exception message: No till open", File.ReadAllText(written));
                File.Delete(written);
            }
            finally
            {
                // Cleanup runs whether or not an assertion failed; the timer is stopped again in
                // case the Invoke threw first.
                timer.Stop();
                File.Delete(log);
                File.Delete(read);
                handler.Dispose();
            }
        }

        [Fact]
        public void SavingANewStaffMemberClosesTheFormWithoutSayingItsCodeIsUsed()
        {
            using (PersistenceDatabase db = new PersistenceDatabase())
            {
                // The fresh database gets the model's schema before the stored space is connected
                // to it.
                db.Mapper.CreateDataBaseSchema(ModelEcoSpace.TypeSystemService);
                var space = new StoredHireSpace(PersistenceDatabase.Connect(db));
                frmMain.SystemDefaults = new TSystemDefaults(space);
                var owner = new Form();
                owner.Show();
                var form = new TfrmNewStaff(space);
                form.Show(owner);
                Field<TextBox>(form, "txtStaffCode").Text = "11";
                Field<TextBox>(form, "txtFirstName").Text = "Ann";
                Field<TextBox>(form, "txtLastName").Text = "Smith";
                Application.DoEvents();
                Assert.Equal(0, Click(form, "btnOK_Click"));
                Assert.True(form.IsDisposed);
                Assert.Equal("Ann Smith", frmMain.Utility.GetStaffFromCode("11").FullName);

                // The same code again is refused once, and the focus stays in it.
                var again = new TfrmNewStaff(space);
                Field<TextBox>(again, "txtStaffCode").Text = "11";
                var check = new System.ComponentModel.CancelEventArgs();
                // Validating is invoked directly with a CancelEventArgs, as WinForms would call it
                // on leaving the box; Boxes is expected to give 1 and Cancel to be set, which
                // keeps the focus in the code box.
                Assert.Equal(1, Boxes(() => typeof(TfrmNewStaff).GetMethod("txtStaffCode_Validating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(again, new object[] { again, check })));
                Assert.True(check.Cancel);
                owner.Close();
            }
        }

        [Fact]
        public void TheHireScreensHintShowsItsTextAndClosesItself()
        {
            using (var owner = new Form { Width = 800, Height = 600 })
            using (var hint = new THintBox { HintText = "This Customer is Already a Member of the Hire" })
            {
                owner.Show();
                string shown = null;
                hint.Shown += (s, e) => shown = Field<Label>(hint, "lblHint").Text;
                var watch = System.Diagnostics.Stopwatch.StartNew();
                // ShowDialog returns only once the hint has closed itself; the Shown handler
                // captured its text while it was open, and between 1 and 10 seconds must have
                // passed.
                hint.ShowDialog(owner);
                Assert.Equal("This Customer is Already a Member of the Hire", shown);
                Assert.InRange(watch.ElapsedMilliseconds, 1000, 10000);
            }
        }
    }
}
