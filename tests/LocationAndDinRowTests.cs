using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using SnowClassesUnit;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>The suburb list's file and the DIN chart row edit.</summary>
    public class LocationAndDinRowTests
    {
        /// <summary>Each suburb typed for a new customer is written to the location file on close and offered by the next starts' defaults.</summary>
        [Fact]
        public void ASuburbTypedForACustomerIsStoredAndOfferedAfterRestarts()
        {
            File.Delete(new TCountry("Australia").LocationFileName); // a first start: no location file yet
            using (var db = new PersistenceDatabase())
            {
                db.EnsureSchema();
                var space = new MemoryHireSpace(db.Mapper);
                Environment.CurrentDirectory = Path.GetDirectoryName(typeof(LocationAndDinRowTests).Assembly.Location);
                frmMain.SystemDefaults = new TSystemDefaults(space);
                foreach (string suburb in new[] { "Perisher", "Thredbo" })
                {
                    var form = new TfrmNewCustomer(space);
                    Field<TextBox>(form, "txtFirstName").Text = "Ann";
                    Field<TextBox>(form, "txtLastName").Text = suburb;
                    Field<TextBox>(form, "txtSuburb").Text = suburb;
                    Field<TextBox>(form, "txtPostcode").Text = "2624";
                    Assert.Equal(0, Click(form, "btnOK_Click"));
                }
                frmMain.SystemDefaults.StoreLists(); // the main window's closing
            }
            frmMain.SystemDefaults = new TSystemDefaults(new MemoryHireSpace());
            frmMain.SystemDefaults.StoreLists(); // a start that read the file, closed: it is written again
            frmMain.SystemDefaults = new TSystemDefaults(new MemoryHireSpace());
            Assert.Equal(new[] { "PERISHER", "THREDBO" }, frmMain.SystemDefaults.SuburbList.Cast<TLocation>().Select(l => l.Suburb));
        }

        /// <summary>A DIN chart row edited in one box keeps the values the form showed in the others.</summary>
        [Fact]
        public void ADinChartRowEditedInOneFieldKeepsItsOtherValues()
        {
            var space = new MemoryHireSpace();
            var row = new DINChartRow(space) { SkierCode = 'C', WeightMin = 30, WeightMax = 38, HeightMin = 140, HeightMax = 150 };
            var form = new TDINChartRowForm(space, row);
            form.Show();
            Application.DoEvents();
            Field<NumericUpDown>(form, "udMaximumHeight").Text = "155";
            Assert.Equal(0, Click(form, "btnOK_Click"));
            Assert.Equal(new[] { 30, 38, 140, 155 }, new[] { row.WeightMin, row.WeightMax, row.HeightMin, row.HeightMax });
        }
    }
}
