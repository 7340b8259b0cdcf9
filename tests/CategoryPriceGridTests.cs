/*
 * Drives the categories frame in a real window. One MemoryHireSpace saves a priced category and an
 * unpriced one; a second space on the same mapper then lets the frame read them from the database.
 * The test holds on to the price grid's list, adds a second price in that space, saves, pumps
 * messages and checks that the same list now has two rows.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CoreClassesUnit;
using Elrevia.Eco.Handles;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>The categories screen of a started program, its objects read from the database.</summary>
    public class CategoryPriceGridTests : IClassFixture<PersistenceDatabase>
    {
        private readonly PersistenceDatabase db;

        public CategoryPriceGridTests(PersistenceDatabase db)
        {
            this.db = db;
            db.EnsureSchema();
        }

        /// <summary>A price added to the category first shown lists in its price grid at once (its prices, fetched while the grid's list was first derived, dropped the grid's subscription).</summary>
        [Fact]
        public void APriceAddedToTheFirstCategoryShowsInItsPriceGrid()
        {
            var stored = new MemoryHireSpace(db.Mapper);
            // SystemDefaults is a static shared by the program's forms, so it is pointed at each
            // space in turn.
            frmMain.SystemDefaults = new TSystemDefaults(stored);
            var day = new PricingPeriod(stored) { PeriodName = "1 Day", MinimumDays = 1, MaximumDays = 1, DisplayOrder = 1 };
            new Pricing(stored) { PricingCategory = new Category(stored) { CategoryName = "Boots", DisplayOrder = 1, UseCategoryPricing = true }, Period = day, Price = 20, AdultPrice = true };
            new Category(stored) { CategoryName = "Skis", DisplayOrder = 2 };
            stored.UpdateDatabase();
            var space = new MemoryHireSpace(db.Mapper);
            // Reassigned so the frame under test uses defaults from the space it works in.
            frmMain.SystemDefaults = new TSystemDefaults(space);
            var boots = (Category)space.OclService.Evaluate("Category.allInstances->select(CategoryName = 'Boots')->first").AsObject;
            day = (PricingPeriod)space.OclService.Evaluate("PricingPeriod.allInstances->first").AsObject;
            var frame = new TfrmCategories(space) { Dock = DockStyle.Fill };
            using (var form = new Form { Width = 800, Height = 600 })
            {
                form.Controls.Add(frame);
                form.Show();
                // DoEvents lets the shown form create its controls and bindings, and
                // EnsureAllBindingLists brings the handles' lists up to date before the grid is
                // read.
                Application.DoEvents();
                ElementHandle.EnsureAllBindingLists();
                // The list object is kept, so the later count shows this existing list was updated
                // rather than replaced.
                var prices = (IBindingList)Field<DataGrid>(frame, "dgPricing").DataSource;
                Assert.Equal(1, prices.Count);
                new Pricing(space) { PricingCategory = boots, Period = day, Price = 5, AdultPrice = true, InAdditionToPackage = true };
                space.UpdateDatabase();
                Application.DoEvents();
                ElementHandle.EnsureAllBindingLists();
                // One price saved at the start plus the one added here makes two rows.
                Assert.Equal(2, prices.Count);
                form.Close();
            }
        }
    }
}
