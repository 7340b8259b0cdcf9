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

        /// <summary>A wrong key clicked in the shown registration form leaves it open, not closed as accepted (which had the key stored).</summary>
        [Fact]
        public void AWrongKeyClickedInTheRegistrationFormDoesNotCloseItAsAccepted()
        {
            var registration = new TRegistration("1A2B3C4D");
            registration.RegistrationCode = "ZZZZEYHJFFLFDUUD";
            using (var form = new TRegistrationForm(registration))
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal(1, Boxes(() => Field<Button>(form, "btnOK").PerformClick()));
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal(0, registration.RegistrationDaysRemaining());
            }
        }
    }
}
