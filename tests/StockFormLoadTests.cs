/*
 * Seeds categories, priced stock and a hire into the PostgreSQL fixture through one
 * MemoryHireSpace. It then opens the stock file TfrmStock on a second space over the same mapper,
 * so everything the form shows is read back from the database. The test checks the category combo
 * and the category and stock item the currency handles start on. It also checks that View Hires
 * opens a TViewHires listing the one hire. frmMain.SystemDefaults is shared state, so it is
 * pointed at each space before that space's forms are used.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CoreClassesUnit;
using Elrevia.Eco.Handles;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>The stock file loads on categories and stock read from the database.</summary>
    public class StockFormLoadTests : IClassFixture<PersistenceDatabase>
    {
        /// <summary>
        /// The class fixture's database; the schema is ensured in the constructor, which xUnit runs
        /// for each test.
        /// </summary>
        private readonly PersistenceDatabase db;

        public StockFormLoadTests(PersistenceDatabase db)
        {
            this.db = db;
            db.EnsureSchema();
        }

        /// <summary>
        /// Each stock gets a weekly adult price of 60 and one item of size 160. The item is
        /// returned so a hire can point at it.
        /// </summary>
        private static StockItem Stock(MemoryHireSpace space, PricingPeriod week, string code, Category category)
        {
            var stock = new Stock(space) { StockCode = code, StockDescription = code, StockCategory = category };
            stock.StockPrice.Add(new Pricing(space) { Period = week, Price = 60, AdultPrice = true });
            return new StockItem(space) { ParentStock = stock, QuantityOwned = 1, ItemSize = "160" };
        }

        [Fact]
        public void TheStockFileListsTheCategoriesReadFromTheDatabaseAndViewsAHire()
        {
            var seed = new MemoryHireSpace(db.Mapper);
            frmMain.SystemDefaults = new TSystemDefaults(seed);
            var week = new PricingPeriod(seed) { PeriodName = "Week", MinimumDays = 1, MaximumDays = 7 };
            // Skis has display order 1 and Boots 2, and the handle check below expects the form to
            // start on Skis.
            Category skis = new Category(seed) { CategoryName = "Skis", DisplayOrder = 1 }, boots = new Category(seed) { CategoryName = "Boots", DisplayOrder = 2 };
            StockItem ski = Stock(seed, week, "SKI1", skis);
            Stock(seed, week, "SKI2", skis);
            Stock(seed, week, "BOOT1", boots);
            var hire = new Hire(seed) { GroupNumber = "20000", GroupName = "Smith", PickupDate = DateTime.Today, ReturnDate = DateTime.Today.AddDays(2) };
            // A hired item joins the SKI1 item to the hire through a group member, so viewing
            // SKI1's hires finds one hire.
            new HiredItem(seed) { HiredStockItem = ski, ItemMember = new GroupMember(seed) { MemberHire = hire, MemberCustomer = new Customer(seed) { FirstName = "Al" } } };
            // Stores everything the seed space made before the second space is opened.
            seed.UpdateDatabase();

            // A new space on the same mapper, so the form's rows come from the database rather
            // than from the seed space's objects.
            var space = new MemoryHireSpace(db.Mapper);
            frmMain.SystemDefaults = new TSystemDefaults(space);
            using (var window = new Form())
            {
                var page = new TfrmStock(space) { Dock = DockStyle.Fill };
                window.Controls.Add(page);
                window.Show();
                Application.DoEvents();
                ElementHandle.EnsureAllBindingLists();
                // The combo holds the two stored categories.
                Assert.Equal(2, Field<ComboBox>(page, "cbxCategory").Items.Count);
                Assert.Equal("Skis", ((Category)Field<CurrencyManagerHandle>(page, "cmhCategories").Element.AsObject).CategoryName);
                // SKI1 is the first stock made in Skis, and the item handle starts on its item.
                Assert.Equal("SKI1", ((StockItem)Field<CurrencyManagerHandle>(page, "cmhStockItems").Element.AsObject).ParentStock.StockCode);
                // The handler opens TViewHires as an open form rather than returning it, so the
                // test finds it through Application.OpenForms. Single throws unless exactly one is
                // open.
                Click(page, "btnViewHires_Click");
                using (TViewHires hires = Application.OpenForms.OfType<TViewHires>().Single())
                {
                    Application.DoEvents();
                    ElementHandle.EnsureAllBindingLists();
                    // The hires grid's binding on the root handle counts the one hire made for
                    // SKI1's item.
                    Assert.Equal(1, Field<DataGrid>(hires, "dgHires").BindingContext[Field<ElementHandle>(hires, "ehRoot")].Count);
                    hires.Close();
                }
                ElementHandle.EnsureAllBindingLists();
                window.Close();
            }
            ElementHandle.EnsureAllBindingLists(); // what the closing queued, while the database stands
        }
    }
}
