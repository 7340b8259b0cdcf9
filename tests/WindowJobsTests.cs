using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CoreClassesUnit;
using EvsaTo.JaldeNo;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>Faults found walking the main window's jobs.</summary>
    public class WindowJobsTests
    {
        private static int GridRows(DataGrid grid)
        {
            var rows = (Array)typeof(DataGrid).GetField("rows", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid);
            return rows == null ? 0 : rows.Length;
        }

        /// <summary>Each period added on a database is a row of the list, however often the lists no one holds are collected.</summary>
        [Fact]
        public void EachPeriodAddedIsARowOfThePricingPeriodsList()
        {
            using (PersistenceDatabase db = new PersistenceDatabase())
            {
                db.Mapper.CreateDataBaseSchema(ModelEcoSpace.TypeSystemService);
                var space = new StoredHireSpace(PersistenceDatabase.Connect(db));
                var frame = new TPricingPeriods(space) { Dock = DockStyle.Fill };
                var form = new Form { Width = 800, Height = 600 };
                form.Controls.Add(frame);
                form.Show();
                Application.DoEvents();
                foreach (string name in new[] { "1 Day", "2 Days", "Week" })
                {
                    Click(frame, "btnAdd_Click");
                    var dialog = Application.OpenForms.OfType<TfrmNewPeriod>().Single();
                    Field<TextBox>(dialog, "txtPeriodName").Text = name;
                    Click(dialog, "btnOK_Click");
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Application.DoEvents();
                }
                Assert.Equal(3, GridRows(Field<DataGrid>(frame, "dgPeriods")));
                form.Close();
            }
        }

        /// <summary>Days typed into the shown dialog's boxes are the period's days.</summary>
        [Fact]
        public void DaysTypedIntoTheNewPeriodDialogAreSaved()
        {
            var space = new MemoryHireSpace();
            var dialog = new TfrmNewPeriod(space) { DisplayOrder = 1 };
            dialog.Show();
            Application.DoEvents();
            Field<TextBox>(dialog, "txtPeriodName").Text = "Weekend";
            Field<NumericUpDown>(dialog, "upDownMinimumDays").Text = "2";
            Field<NumericUpDown>(dialog, "upDownMaximumDays").Text = "3";
            Assert.Equal(0, Click(dialog, "btnOK_Click"));
            var period = (PricingPeriod)space.OclService.Evaluate("PricingPeriod.allInstances->first").AsObject;
            Assert.Equal(2, period.MinimumDays);
            Assert.Equal(3, period.MaximumDays);
        }

        /// <summary>A wrong key clicked in the registration dialog leaves it open (it had closed as accepted, or under Mono as cancelled).</summary>
        [Fact]
        public void AWrongKeyClickedInTheRegistrationDialogLeavesItOpen()
        {
            var registration = new TRegistration("1A2B3C4D");
            registration.RegistrationCode = "NOT-A-KEY-AT-ALL";
            using (var form = new TRegistrationForm(registration))
            {
                bool openAfterWrongKey = false;
                int boxes = 0, ticks = 0;
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    if (++ticks == 1)
                        boxes = Boxes(() => Field<Button>(form, "btnOK").PerformClick());
                    else if (ticks == 3)
                    {
                        openAfterWrongKey = form.Visible;
                        form.Close();
                    }
                };
                timer.Start();
                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
                timer.Stop();
                Assert.Equal(1, boxes);
                Assert.True(openAfterWrongKey);
                Assert.Equal(0, registration.RegistrationDaysRemaining());
            }
        }

        /// <summary>The main window closed by a refused registration, before its defaults exist, closes without an error (the error had let start-up go on).</summary>
        [Fact]
        public void TheMainWindowClosedBeforeItsDefaultsExistClosesWithoutAnError()
        {
            var defaults = EvsaTo.JaldeNo.Units.frmMain.SystemDefaults;
            EvsaTo.JaldeNo.Units.frmMain.SystemDefaults = null;
            var closing = new System.ComponentModel.CancelEventArgs();
            try
            {
                using (var main = new TfrmMain())
                    typeof(TfrmMain).GetMethod("TfrmMain_Closing", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(main, new object[] { main, closing });
            }
            finally { EvsaTo.JaldeNo.Units.frmMain.SystemDefaults = defaults; }
            Assert.False(closing.Cancel);
        }

        /// <summary>The categories' check box columns show the first row's own values (under Mono it showed as being edited, every box unticked).</summary>
        [Fact]
        public void TheFirstCategoryRowsBoxesAreNotShownAsBeingEdited()
        {
            var space = new MemoryHireSpace();
            new Category(space) { CategoryName = "Boots", IsBoot = true, DisplayOrder = 1 };
            EvsaTo.JaldeNo.Units.frmMain.SystemDefaults = new TSystemDefaults(space);
            var frame = new TfrmCategories(space) { Dock = DockStyle.Fill };
            var form = new Form { Width = 800, Height = 600 };
            form.Controls.Add(frame);
            form.Show();
            Application.DoEvents();
            var boxes = Field<DataGrid>(frame, "dgCategories").TableStyles[0].GridColumnStyles.OfType<DataGridBoolColumn>().ToList();
            Assert.NotEmpty(boxes);
            FieldInfo editingRow = typeof(DataGridBoolColumn).GetField("editing_row", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.All(boxes, box => Assert.Equal(-1, (int)editingRow.GetValue(box)));
            form.Close();
        }

        /// <summary>A timed date evaluated with no one to tell does not fail the timer's tick when it falls due (on whatever form ran).</summary>
        [Fact]
        public void ATimedDateEvaluatedWithoutSubscribersFallsDueQuietly()
        {
            var space = new ModelEcoSpace();
            space.Active = true;
            Elrevia.Eco.Ocl.Support.TimerbasedDateTimeOclOperations.InstallOperations(space);
            var ocl = (Elrevia.Eco.Services.IOclService)space.GetEcoService(typeof(Elrevia.Eco.Services.IOclService));
            ocl.Evaluate("DateTime.date(#00:00:01)");
            DateTime due = DateTime.Now.AddSeconds(2);
            Assert.Null(Record.Exception(() => { while (DateTime.Now < due) Application.DoEvents(); }));
        }
    }
}
