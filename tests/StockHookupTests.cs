using System;
using System.Windows.Forms;
using CoreClassesUnit;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>The category choice and the new item on the stock forms, through the forms' own code, stored in PostgreSQL.</summary>
    public class StockHookupTests : IClassFixture<PersistenceDatabase>, IDisposable
    {
        public void Dispose() => Elrevia.Eco.Handles.ElementHandle.EnsureAllBindingLists();

        private readonly PersistenceDatabase db;

        public StockHookupTests(PersistenceDatabase db)
        {
            this.db = db;
            db.EnsureSchema();
        }

        private MemoryHireSpace Space()
        {
            var space = new MemoryHireSpace(db.Mapper);
            frmMain.SystemDefaults = new TSystemDefaults(space);
            return space;
        }

        private static int order = 100;

        /// <summary>A sized stock in a category of its own with extra days, last in the display order.</summary>
        private static Category NewCategory(MemoryHireSpace space, string code, int extraDays)
        {
            var category = new Category(space) { CategoryName = "Cat " + code, DisplayOrder = ++order, ExtraDays = extraDays };
            var stock = new Stock(space) { StockCode = code, StockDescription = "Stock " + code, Sized = true, StockCategory = category };
            new StockItem(space) { ParentStock = stock, ItemSize = "160", QuantityOwned = 1 };
            return category;
        }

        private static void SelectCategory(TStockItemSelector selector, Category category)
        {
            selector.cbCategories.SelectedIndex = uUtilities.GetComboIndex(category, selector.ehCategories);
        }

        [Fact]
        public void StockInquiryReturnDateTakesTheChosenCategorysExtraDays()
        {
            var space = Space();
            NewCategory(space, "HK0", 0);
            Category category = NewCategory(space, "HK1", 3);
            space.UpdateDatabase();
            var inquiry = new TStockInquiry(space);
            var host = new Form { BindingContext = new BindingContext() };
            host.Controls.Add(inquiry);
            Boxes(() => host.Show());
            Assert.Equal(0, Click(inquiry, "btnDisplay_Click"));
            Assert.Equal(0, Boxes(() => SelectCategory(inquiry, category)));
            Assert.Equal(Field<DateTimePicker>(inquiry, "dtpReturn").Value.AddDays(3), inquiry.ReturnDate);
            host.Close();
        }

        [Fact]
        public void AddItemReturnDateTakesTheChosenCategorysExtraDays()
        {
            var space = Space();
            NewCategory(space, "HK3", 0);
            Category category = NewCategory(space, "HK2", 2);
            var hire = new Hire(space) { GroupName = "Hook", PickupDate = DateTime.Today, ReturnDate = DateTime.Today.AddDays(4) };
            var member = new GroupMember(space) { MemberHire = hire, MemberCustomer = new Customer(space) { FirstName = "Al", LastName = "Hook" } };
            space.UpdateDatabase();
            using var form = new TfrmAddHireItem(space, member);
            Boxes(() => form.Show());
            var selector = Field<TStockItemSelector>(form, "StockSelector");
            Assert.Equal(0, Boxes(() => SelectCategory(selector, category)));
            Assert.Equal(hire.ReturnDate.AddDays(2), selector.ReturnDate);
            form.Close();
        }

        [Fact]
        public void ItemAddedToABootStockIsABootWithItsSoleLength()
        {
            var space = Space();
            var category = new Category(space) { CategoryName = "Boots", IsBoot = true };
            var stock = new Stock(space) { StockCode = "BT1", StockDescription = "Alpine Boots", Sized = true, StockCategory = category };
            space.UpdateDatabase();
            using var form = new TfrmNewItem(space, stock) { ItemDetail = "27.5" };
            Field<NumericUpDown>(form, "upDownSoleLength").Value = 315;
            Assert.Equal(0, Click(form, "btnOK_Click"));
            Assert.Equal(315, Assert.IsType<Boot>(form.CurrentItem).SoleLength);
        }

        [Fact]
        public void TheStockFileShowsABootsSoleLength()
        {
            var space = Space();
            var category = new Category(space) { CategoryName = "Race Boots", IsBoot = true, DisplayOrder = -1 };
            var stock = new Stock(space) { StockCode = "BT2", StockDescription = "Race Boots", Sized = true, StockCategory = category };
            new Stock(space) { StockCode = "BT3", StockDescription = "Kids Boots", Sized = true, StockCategory = category };
            new Boot(space) { ParentStock = stock, ItemSize = "26", QuantityOwned = 1, SoleLength = 305 };
            space.UpdateDatabase();
            using var window = new Form();
            var page = new TfrmStock(space) { Dock = DockStyle.Fill };
            window.Controls.Add(page);
            Boxes(() => window.Show());
            Application.DoEvents();
            Elrevia.Eco.Handles.ElementHandle.EnsureAllBindingLists();
            Assert.Equal("305", Field<DataGrid>(page, "dgStockItems")[0, 1]);
            window.Close();
        }
    }
}
