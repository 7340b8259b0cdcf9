/*
 * Drives TCategoryCheckList for a package already stored in the database. Ticking the Helmets
 * category and pressing OK, then saving, makes Helmets the package's first contents category. A
 * second space then reads the package back through OCL to confirm the link was stored, not only
 * held in memory.
 */
using System.Windows.Forms;
using CoreClassesUnit;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>Packages made and hired as the main window's Stock File does it, stored in PostgreSQL.</summary>
    public class PackageJobsTests : IClassFixture<PersistenceDatabase>
    {
        private readonly PersistenceDatabase db;

        public PackageJobsTests(PersistenceDatabase db)
        {
            this.db = db;
            db.EnsureSchema();
        }

        [Fact]
        public void CategoryCheckedForASavedPackageIsSavedAsItsContents()
        {
            var space = new MemoryHireSpace(db.Mapper);
            // The static system defaults are set before the dialog is built from this space.
            frmMain.SystemDefaults = new TSystemDefaults(space);
            var helmets = new Category(space) { CategoryName = "Helmets", UseCategoryPricing = true };
            var package = new Package(space) { StockCode = "PKG1", StockDescription = "Ski Package", StockCategory = new Category(space) { CategoryName = "Skis" } };
            space.UpdateDatabase();
            using var list = new TCategoryCheckList(space, package);
            // Entry 0 is expected to be Helmets, as the asserts below check.
            Field<CheckedListBox>(list, "clbCategories").SetItemChecked(0, true);
            Click(list, "btnOK_Click");
            space.UpdateDatabase();
            Assert.Same(helmets, package.Categories[0]);
            // A separate space forces the package to be loaded from the database.
            var other = new MemoryHireSpace(db.Mapper);
            var read = (Package)other.OclService.Evaluate("Package.allInstances->select(StockCode = 'PKG1')->first").AsObject;
            Assert.Equal("Helmets", read.Categories[0].CategoryName);
        }
    }
}
