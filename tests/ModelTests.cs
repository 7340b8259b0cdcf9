/*
 * Tests the model's rules on pricing, totals, statuses and stock directly on domain objects; only
 * the DIN chart test goes through a form. Each test gets a fresh in-memory MemoryHireSpace from
 * the field initialiser, because xUnit builds one class instance per test. Tests whose rules query
 * the database call Stored first to switch to a PostgreSQL-backed space, and call Save before such
 * a query runs. NewStock, Hire and Member build the chain from stock to hired item to member to
 * hire in whichever space is current.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Elrevia.Eco.Services;
using CoreClassesUnit;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using FinanceClassesUnit;
using SnowClassesUnit;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>The model's own rules, run as written in an ecospace over its four packages.</summary>
    public class ModelTests : IClassFixture<PersistenceDatabase>
    {
        private readonly PersistenceDatabase db;
        /// <summary>
        /// Stored replaces this space, so any object created before that call belongs to the old
        /// one.
        /// </summary>
        private ModelEcoSpace space = new MemoryHireSpace();

        public ModelTests(PersistenceDatabase db)
        {
            this.db = db;
            db.EnsureSchema();
        }

        /// <summary>The model stored in PostgreSQL, for the rules that query the database (OCL-PS).</summary>
        private void Stored()
        {
            space = new StoredModelEcoSpace(db.Mapper);
        }

        private void Save()
        {
            // Writes every dirty object in one update, so that rules querying the database see the
            // objects.
            space.Service<IPersistenceService>().UpdateDatabaseWithList(space.Service<IDirtyListService>().AllDirtyObjects());
        }

        private Stock NewStock(string category, double price, PricingPeriod period)
        {
            // Each stock gets a new category with the given name, a bond amount of 10 and one
            // adult price for the period.
            var stock = new Stock(space) { StockCategory = new Category(space) { CategoryName = category }, BondAmount = 10 };
            stock.StockPrice.Add(new Pricing(space) { Period = period, Price = price, AdultPrice = true });
            return stock;
        }

        private HiredItem Hire(GroupMember member, Stock stock)
        {
            // Each call creates a new stock item with one owned, so two calls never share a stock
            // item.
            return new HiredItem(space) { ItemMember = member, HiredStockItem = new StockItem(space) { ParentStock = stock, QuantityOwned = 1 } };
        }

        private GroupMember Member(Hire hire)
        {
            return new GroupMember(space) { MemberHire = hire, UseAdultPrice = true, MemberCustomer = new Customer(space) { FirstName = "Jo", LastName = "Smith" } };
        }

        [Fact]
        public void HireIsPricedByItsPeriodAndTakesACheaperPackage()
        {
            PricingPeriod weekend = new PricingPeriod(space) { MinimumDays = 1, MaximumDays = 3 };
            PricingPeriod week = new PricingPeriod(space) { MinimumDays = 4, MaximumDays = 7 };
            Stock skis = NewStock("Skis", 60, weekend), boots = NewStock("Boots", 40, weekend);
            skis.StockPrice.Add(new Pricing(space) { Period = week, Price = 100, AdultPrice = true });
            var package = new Package(space) { StockCode = "PK", StockCategory = new Category(space) { CategoryName = "Packages" } };
            package.Categories.Add(skis.StockCategory);
            package.Categories.Add(boots.StockCategory);
            package.StockPrice.Add(new Pricing(space) { Period = weekend, Price = 80, AdultPrice = true });
            new StockItem(space) { ParentStock = package };
            // Two hire days fall in the weekend period of one to three days, so the skis cost 60.
            // Adding boots at 40 would make 100, so the package's 80 is used instead. The member
            // then holds three items.
            var hire = new Hire(space) { HireDays = 2, HirePricingPeriod = weekend };
            GroupMember member = Member(hire);
            Hire(member, skis);
            hire.CalculatePrice(false, false);
            Assert.Equal(60, hire.TotalPrice);
            Hire(member, boots);
            hire.CalculatePrice(false, false);
            Assert.Equal(80, hire.TotalPrice);
            Assert.Equal(3, member.MemberItems.Count);
        }

        /// <summary>Weight gives row K, height row J: the lighter row and the boot's column give the setting.</summary>
        [Fact]
        public void SkierDinSettingIsReadFromTheDinChart()
        {
            // Relative paths used by the defaults and the skier form now resolve in the test
            // assembly's folder.
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(ModelTests).Assembly.Location);
            var hireSpace = (MemoryHireSpace)space;
            frmMain.SystemDefaults = new TSystemDefaults(hireSpace);
            GroupMember member = Member(new Hire(space));
            using var form = new TfrmNewSkier(hireSpace, member);
            Field<TextBox>(form, "txtHeight").Text = "160";
            Field<TextBox>(form, "txtWeight").Text = "70";
            Field<TextBox>(form, "txtAge").Text = "30";
            Field<TextBox>(form, "txtSoleLength").Text = "300";
            Field<ComboBox>(form, "cbSkierType").SelectedIndex = 0;
            Field<DomainUpDown>(form, "udSex").SelectedIndex = 0;
            // OK counts one message, yet the chart's 16 rows are loaded into the space and the
            // skier's setting comes out as 4.5.
            Assert.Equal(1, Click(form, "btnOK_Click"));
            Assert.Equal(16, hireSpace.Count("DINChartRow.allInstances"));
            Assert.Equal(4.5, ((Skier)member.MemberSkier).DIN);
            Elrevia.Eco.Handles.ElementHandle.EnsureAllBindingLists();
        }

        [Fact]
        public void HireTotalsCountPaymentsAndBonds()
        {
            PricingPeriod day = new PricingPeriod(space) { MinimumDays = 1, MaximumDays = 1 };
            var hire = new Hire(space) { HireDays = 1, HirePricingPeriod = day, TaxRate = 10 };
            GroupMember member = Member(hire);
            Hire(member, NewStock("Skis", 50, day));
            hire.CalculatePrice(false, false);
            new MemberPayment(space) { Amount = 20, GroupMember = member };
            var bond = new MemberBond(space) { BondAmount = 4 };
            member.GroupMemberBond = bond;
            // Skis at 50 plus 10 percent tax give 55, and the payment of 20 leaves 35. The stock's
            // bond amount of 10 is the total bond, and the member bond of 4 leaves a bond balance
            // of 6.
            Assert.Equal(55, hire.TotalIncTax);
            Assert.Equal(35, hire.TotalBalance);
            Assert.Equal(10, hire.TotalBond);
            Assert.Equal(6, hire.TotalBondBalance);
        }

        [Fact]
        public void PickupAndReturnStatusesMarkTheItemAndTheHire()
        {
            PricingPeriod day = new PricingPeriod(space) { MinimumDays = 1, MaximumDays = 1 };
            var hire = new Hire(space) { HireDays = 1, HirePricingPeriod = day };
            HiredItem item = Hire(Member(hire), NewStock("Skis", 50, day));
            // The automatic pickup marks the item picked up but not returned, so the hire is not
            // yet all returned; the RETURN status below marks both.
            item.AutoCreatePickup();
            Assert.True(item.PickedUp);
            Assert.False(hire.AllItemsReturned);
            new HiredItemStatus(space) { StatusName = "RETURN", StatusDateTime = DateTime.Now, ParentItem = item };
            Assert.True(item.Returned);
            Assert.True(hire.AllItemsReturned);
        }

        [Fact]
        public void StockMovedInIsAvailableOutsideTheHiresPeriod()
        {
            // Stored must come first, because it replaces the space the rest of the test builds
            // in.
            Stored();
            PricingPeriod day = new PricingPeriod(space) { MinimumDays = 1, MaximumDays = 1 };
            var hire = new Hire(space) { PickupDate = new DateTime(2026, 7, 10), ReturnDate = new DateTime(2026, 7, 11) };
            StockItem stock = Hire(Member(hire), NewStock("Skis", 50, day)).HiredStockItem;
            new StockMovement(space) { Quantity = 1, DateChanged = DateTime.Now, AdjustedStockItem = stock };
            // Two are owned and one is on the hire. A period that overlaps the hire's return day
            // has 1 free, and the following day has both free.
            stock.QuantityOwned = 2;
            Save();
            Assert.Equal(1, stock.Movements.Count);
            Assert.Equal(1, stock.QuantityAvailableForPeriod(new DateTime(2026, 7, 11), new DateTime(2026, 7, 12)));
            Assert.Equal(2, stock.QuantityAvailableForPeriod(new DateTime(2026, 7, 12), new DateTime(2026, 7, 13)));
        }

        [Fact]
        public void OverbookedItemIsRefusedAndTakenOffTheHire()
        {
            Stored();
            PricingPeriod day = new PricingPeriod(space) { MinimumDays = 1, MaximumDays = 1 };
            var first = new Hire(space) { PickupDate = new DateTime(2026, 8, 10), ReturnDate = new DateTime(2026, 8, 12) };
            HiredItem booked = Hire(Member(first), NewStock("Skis", 50, day));
            var second = new Hire(space) { PickupDate = new DateTime(2026, 8, 11), ReturnDate = new DateTime(2026, 8, 11) };
            GroupMember member = Member(second);
            new HiredItem(space) { ItemMember = member, HiredStockItem = booked.HiredStockItem };
            Save();
            // The second hire's single day lies inside the first hire's days, and the one stock
            // item is on both hires. The check throws a plain Exception that names the member, and
            // the item is taken off that member.
            Exception refused = Assert.Throws<Exception>(() => second.CheckItemAvailability());
            Assert.Contains("Jo Smith", refused.Message);
            Assert.Equal(0, member.MemberItems.Count);
        }
    }
}
