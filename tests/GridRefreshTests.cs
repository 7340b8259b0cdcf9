/*
 * Drives the stock and hire forms on MemoryHireSpace models and checks that their grids bound to
 * ECO handles show the expected rows and values. Shown hosts a form page in a window and calls
 * ElementHandle.EnsureAllBindingLists around the check so pending binding lists are built. SkiHire
 * builds and saves the shared hire of skis, boots and a ski package. Call, Field, Click, Boxes and
 * Yes reach the forms' private members and deal with their message boxes.
 */
using System;
using System.Collections;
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
    /// <summary>The grids bound to handles are told of their lists and rows under Mono.</summary>
    public class GridRefreshTests : IClassFixture<PersistenceDatabase>
    {
        private readonly PersistenceDatabase db;

        /// <summary>
        /// The class fixture's database is shared by the tests, and EnsureSchema runs in each
        /// constructor before any space is built on it.
        /// </summary>
        public GridRefreshTests(PersistenceDatabase db)
        {
            this.db = db;
            db.EnsureSchema();
        }

        /// <summary>
        /// Makes a stock in the category with one adult price for the period and returns a single
        /// owned item of it, size 160, for barcodes and hires to refer to.
        /// </summary>
        private static StockItem Stock(MemoryHireSpace space, PricingPeriod week, string code, Category category, double price)
        {
            var stock = new Stock(space) { StockCode = code, StockDescription = code, StockCategory = category };
            stock.StockPrice.Add(new Pricing(space) { Period = week, Price = price, AdultPrice = true });
            return new StockItem(space) { ParentStock = stock, QuantityOwned = 1, ItemSize = "160" };
        }

        private static void Call(object form, string method, params object[] args)
        {
            // Looks the method up on the form's runtime type, public or not, and passes args as
            // given.
            form.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).Invoke(form, args);
        }

        /// <summary>Shows the page in a window, lets the idle refreshes run, and closes it when done.</summary>
        private static void Shown(Control page, Action<Form> check)
        {
            using (var window = new Form())
            {
                page.Dock = DockStyle.Fill;
                window.Controls.Add(page);
                window.Show();
                // Lets the window's pending messages run before the binding lists are ensured and
                // the check reads the grids.
                Application.DoEvents();
                ElementHandle.EnsureAllBindingLists();
                check(window);
                ElementHandle.EnsureAllBindingLists(); // while the grids have their windows
                window.Close();
            }
        }

        [Fact]
        public void TheStockFormLoadsAndViewsTheHiresOfItsFirstItem()
        {
            var space = new MemoryHireSpace();
            frmMain.SystemDefaults = new TSystemDefaults(space);
            var week = new PricingPeriod(space) { PeriodName = "Week", MinimumDays = 1, MaximumDays = 7 };
            // Skis get display order 1 and boots 2; with three stocks the grid is expected to list
            // two, with SKI1's item current.
            Category skis = new Category(space) { CategoryName = "Skis", DisplayOrder = 1 }, boots = new Category(space) { CategoryName = "Boots", DisplayOrder = 2 };
            StockItem ski = Stock(space, week, "SKI1", skis, 60);
            Stock(space, week, "SKI2", skis, 65);
            Stock(space, week, "BOOT1", boots, 30);
            var hire = new Hire(space) { GroupNumber = "10000", GroupName = "Smith", PickupDate = DateTime.Today, ReturnDate = DateTime.Today.AddDays(2) };
            // One hire of the first ski item, so the View Hires grid is expected to show a single
            // row.
            new HiredItem(space) { HiredStockItem = ski, ItemMember = new GroupMember(space) { MemberHire = hire, MemberCustomer = new Customer(space) { FirstName = "Al" } } };
            Shown(new TfrmStock(space), window =>
            {
                var page = (TfrmStock)window.Controls[0];
                Assert.Equal(2, Field<DataGrid>(page, "dgStock").BindingContext[Field<ElementHandle>(page, "ehRoot")].Count);
                Assert.Equal(0, Field<DataGrid>(page, "dgStock").CurrentRowIndex);
                Assert.Same(ski, Field<CurrencyManagerHandle>(page, "cmhStockItems").Element.AsObject);
                Click(page, "btnViewHires_Click");
                TViewHires hires = Application.OpenForms.OfType<TViewHires>().Single();
                Application.DoEvents();
                ElementHandle.EnsureAllBindingLists();
                Assert.Equal(1, Field<DataGrid>(hires, "dgHires").BindingContext[Field<ElementHandle>(hires, "ehRoot")].Count);
                hires.Close();
            });
        }
    
        /// <summary>A hire of skis at 60 (barcode tag1), with boots at 30 (tag2) and a ski package at 70 in stock, saved.</summary>
        private static Hire SkiHire(MemoryHireSpace space, string tag)
        {
            frmMain.SystemDefaults = new TSystemDefaults(space);
            var week = new PricingPeriod(space) { PeriodName = "Week", MinimumDays = 1, MaximumDays = 7 };
            Category skis = new Category(space) { CategoryName = "Skis" }, boots = new Category(space) { CategoryName = "Boots" };
            StockItem ski = Stock(space, week, "SKI1", skis, 60);
            new Barcode(space) { BarcodeNumber = tag + "2", ParentStockItem = Stock(space, week, "BOOT1", boots, 30) };
            var package = new Package(space) { StockCode = "PACK1", StockDescription = "Ski Package", StockCategory = skis };
            package.Categories.Add(skis);
            package.Categories.Add(boots);
            package.StockPrice.Add(new Pricing(space) { Period = week, Price = 70, AdultPrice = true });
            new StockItem(space) { ParentStock = package, QuantityOwned = 10 };
            var hire = new Hire(space) { GroupNumber = tag, GroupName = "Smith", PickupDate = DateTime.Today.AddDays(1), ReturnDate = DateTime.Today.AddDays(3), HirePricingPeriod = week };
            var jo = new GroupMember(space) { MemberHire = hire, UseAdultPrice = true, MemberCustomer = new Customer(space) { FirstName = "Jo", LastName = "Smith" } };
            new Barcode(space) { BarcodeNumber = tag + "1", ParentStockItem = ski };
            // The data is saved before the item form runs; building TfrmAddHireItem with Jo and
            // barcode tag1 is expected to put the ski on Jo, which the later tests read at 60.
            space.UpdateDatabase();
            new TfrmAddHireItem(space, jo, tag + "1");
            return hire;
        }

        [Fact]
        public void TheHireRowShowsThePackagePriceOnceBootsAreAdded()
        {
            var space = new MemoryHireSpace(db.Mapper);
            Hire hire = SkiHire(space, "P");
            Shown(new TfrmHireMain(space), window =>
            {
                var screen = (TfrmHireMain)window.Controls[0];
                Call(screen, "SetCurrentHire", hire);
                Application.DoEvents();
                ElementHandle.EnsureAllBindingLists();
                var details = Field<DataGrid>(screen, "dgHireDetails");
                // Column 5 of the first details row holds the price: 60 for the skis alone.
                Assert.Equal(60.0, Convert.ToDouble(details[0, 5]));
                var rows = new System.Collections.Generic.List<string>(); // the rows the grids are told to draw again
                foreach (var grid in new[] { "dgHireDetails", "dgGroupMembers" })
                {
                    var g = Field<DataGrid>(screen, grid);
                    for (int column = 0; column < g.TableStyles[0].GridColumnStyles.Count; column++)
                        Assert.NotNull(g[0, column]); // as the grid draws the row
                    // The listeners record which rows each grid is told to redraw, as grid name
                    // plus row index, for example dgHireDetails0.
                    var manager = (CurrencyManager)g.BindingContext[g.DataSource];
                    manager.ItemChanged += (s, e) => rows.Add(grid + e.Index);
                    manager.MetaDataChanged += (s, e) => rows.Add(grid + manager.Position); // Mono's grid draws all rows again
                }
                Field<TextBox>(screen, "txtBarcode").Text = "P2";
                // Enter in the barcode box adds the boots by barcode P2 with no message box, after
                // which the first row's price becomes the package's 70.
                Assert.Equal(0, Boxes(() => Call(screen, "txtBarcode_KeyDown", screen, new KeyEventArgs(Keys.Enter))));
                ElementHandle.EnsureAllBindingLists();
                Assert.Equal(70.0, Convert.ToDouble(details[0, 5]));
                // Each grid must have been told of its first row, either by ItemChanged for that
                // row or by MetaDataChanged while positioned on it.
                Assert.Contains("dgHireDetails0", rows);
                Assert.Contains("dgGroupMembers0", rows);
            });
        }
    
        /// <summary>Runs the step, answering Yes to each question it asks.</summary>
        private static void Yes(Action step)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick();
            };
            timer.Start();
            try { step(); }
            finally { timer.Stop(); }
        }

        [Fact]
        public void DeletingTheBootsOfAPackageSavesTheSkisAtTheirOwnPrice()
        {
            var space = new MemoryHireSpace(db.Mapper);
            Hire hire = SkiHire(space, "D");
            GroupMember jo = hire.Members[0];
            // Adding the boots by D2 to Jo's skis prices the pair as the package, 70 instead of 60
            // plus 30.
            new TfrmAddHireItem(space, jo, "D2");
            space.UpdateDatabase();
            Assert.Equal(70, jo.MemberPrice);
            Shown(new TfrmHireMain(space), window =>
            {
                var screen = (TfrmHireMain)window.Controls[0];
                Call(screen, "SetCurrentHire", hire);
                Application.DoEvents();
                ElementHandle.EnsureAllBindingLists();
                var items = Field<CurrencyManagerHandle>(screen, "cmhItems");
                // Moves the items handle to Jo's boots row, so the delete handler removes the
                // boots and not the skis.
                items.Position = jo.MemberItems.IndexOf(jo.MemberItems.Cast<HiredItem>().First(i => i.HiredStockItem.ParentStock.StockCode == "BOOT1"));
                // The delete asks a question, and answering Yes lets the deletion go ahead.
                Yes(() => Call(screen, "DeleteItem_Click"));
            });
            Assert.Equal(60, jo.MemberPrice);
            // A new space on the same mapper reads the hire back from the database, showing the 60
            // was saved and not only held in memory; building it also repoints frmMain.Utility at
            // that space.
            Assert.Equal(60, (double)new MemoryHireSpace(db.Mapper).OclService.Evaluate("Hire.allInstances->select(GroupNumber = 'D')->first.TotalPrice").AsObject);
        }
    }
}
