/*
 * Runs the stock jobs the main window opens, through the forms' own handlers, on MemoryHireSpace
 * ecospaces stored in the shared PostgreSQL fixture. These include the stock inquiry, item,
 * movement and barcode forms, package, retail stock and rate forms, display-order lists, the hire
 * location and the size prompt. Space builds each test's ecospace over the fixture's mapper and
 * points the shared frmMain.SystemDefaults at it. NewItem gives each stock item a category of its
 * own, numbered from a static counter. Click's result is read as 0 on acceptance and 1 on refusal,
 * and Boxes wraps other actions and returns a count compared the same way.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CoreClassesUnit;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>The stock jobs the main window opens, through the forms' own code, stored in PostgreSQL.</summary>
    public class StockJobsTests : IClassFixture<PersistenceDatabase>, IDisposable
    {
        /// <summary>
        /// xUnit disposes the test class after each test, so binding-list work left by that test's
        /// forms is done before the next test runs.
        /// </summary>
        public void Dispose() => Elrevia.Eco.Handles.ElementHandle.EnsureAllBindingLists();

        private readonly PersistenceDatabase db;

        public StockJobsTests(PersistenceDatabase db)
        {
            this.db = db;
            db.EnsureSchema();
        }

        private MemoryHireSpace Space()
        {
            // Every space shares the fixture's mapper, so objects saved with UpdateDatabase in one
            // test stay stored for later tests.
            var space = new MemoryHireSpace(db.Mapper);
            frmMain.SystemDefaults = new TSystemDefaults(space);
            return space;
        }

        /// <summary>
        /// Static, so it keeps rising across this class's tests.
        /// </summary>
        private static int order = 100;

        /// <summary>A stock item in a category of its own, last in the display order.</summary>
        private static StockItem NewItem(MemoryHireSpace space, string code, string size, int owned)
        {
            // ++order raises the counter before it is used: the first call numbers its category
            // 101, the next 102.
            var category = new Category(space) { CategoryName = "Cat " + code, DisplayOrder = ++order };
            var stock = new Stock(space) { StockCode = code, StockDescription = "Stock " + code, Sized = true, StockCategory = category };
            return new StockItem(space) { ParentStock = stock, ItemSize = size, QuantityOwned = owned };
        }

        private static Form Host(Control frame)
        {
            // The host gets its own BindingContext so the frame's bound controls have one when it
            // is shown.
            var host = new Form { BindingContext = new BindingContext() };
            host.Controls.Add(frame);
            // Show runs through Boxes, whose count is not checked here.
            Boxes(() => host.Show());
            return host;
        }

        private static void SelectLastCategory(TStockItemSelector selector)
        {
            var eh = Field<Elrevia.Eco.Handles.ExpressionHandle>(selector, "ehCategories");
            // Selects the final entry of the frame's ehCategories list; with an empty list the
            // index would be -1, which clears the selection.
            selector.cbCategories.SelectedIndex = eh.Element.GetAsCollection().Count - 1;
        }

        [Fact]
        public void StockInquiryFindsTheStockMadeAndItsAvailability()
        {
            var space = Space();
            StockItem item = NewItem(space, "INQ1", "170", 4);
            space.UpdateDatabase();
            var inquiry = new TStockInquiry(space);
            Form host = Host(inquiry);
            SelectLastCategory(inquiry);
            // With the last category chosen, Display sets the inquiry's current stock and item,
            // which the next two checks compare with the ones made.
            Assert.Equal(0, Click(inquiry, "btnDisplay_Click"));
            Assert.Equal("INQ1", inquiry.CurrentStock.StockCode);
            Assert.Same(item, inquiry.CurrentStockItem);
            // No hire uses this item, so all 4 owned count as available for the inquiry's dates.
            Assert.Equal(4, item.QuantityAvailableForPeriod(inquiry.PickupDate, inquiry.ReturnDate));
            host.Close();
        }

        [Fact]
        public void StockMovedIsSeenInTheMovementsFormAndItsBarcodeTaken()
        {
            var space = Space();
            StockItem item = NewItem(space, "MOV1", "150", 1);
            var staff = new Staff(space) { StaffCode = "M1" };
            space.UpdateDatabase();
            // The item starts with 1 owned, so setting 3 is a change of 2, recorded as a movement
            // with staff M1 as Manager.
            using var edit = new TfrmNewItem(space, item) { AdjustmentStaff = staff };
            Field<NumericUpDown>(edit, "upDownQuantity").Value = 3;
            Assert.Equal(0, Click(edit, "btnOK_Click"));

            // The movements form for the item lists that single movement.
            using var movements = new TStockMovements(space, item);
            var rows = movements.ehRoot.Element.GetAsCollection();
            Assert.Equal(1, rows.Count);
            var movement = (StockMovement)rows[0].AsObject;
            Assert.Equal(2, movement.Quantity);
            Assert.Same(staff, movement.Manager);

            // The barcode form works on the movement, and the last check finds the movement as the
            // barcode's StockAdded.
            using var barcodes = new TStockMovementBarcodes(space, movement, "ADD");
            Field<TextBox>(barcodes, "txtBarcodeNumber").Text = "MB100";
            Assert.Equal(0, Click(barcodes, "btnOK_Click"));
            Field<TextBox>(barcodes, "txtBarcodeNumber").Text = "MB100";
            Assert.Equal(1, Click(barcodes, "btnOK_Click")); // already allocated
            // The refused second entry leaves one barcode with that number.
            Assert.Equal(1, space.Count("Barcode.allInstances->select(BarcodeNumber = 'MB100')"));
            Assert.Same(movement, frmMain.Utility.GetBarcodeFromBarcodeNumber("MB100").StockAdded);
        }

        [Fact]
        public void PackageNeedsADescriptionAndIsSavedWithAPlaceholderItem()
        {
            var space = Space();
            var category = new Category(space) { CategoryName = "Packages" };
            space.UpdateDatabase();
            using var form = new TfrmNewPackage(space) { CurrentCategory = category, BindingContext = new BindingContext() };
            // Shown with its own BindingContext before OK, so its bound controls have one when the
            // handler runs.
            Boxes(() => form.Show());
            // With no code or description typed, OK is refused.
            Assert.Equal(1, Click(form, "btnOK_Click"));
            Field<TextBox>(form, "txtStockCode").Text = "pk1";
            Field<TextBox>(form, "txtStockDescription").Text = "Ski Package";
            Assert.Equal(0, Click(form, "btnOK_Click"));
            Package package = form.CurrentPackage;
            // The code typed in lower case is stored upper-cased: pk1 becomes PK1.
            Assert.Equal("PK1", package.StockCode);
            Assert.Same(category, package.StockCategory);
            // The package is saved with an item owning 0 and is flagged NonStockItem.
            Assert.Equal(0, package.Items[0].QuantityOwned);
            Assert.True(package.NonStockItem);
        }

        [Fact]
        public void ExtraDayRateTellsOfABadPriceAndWithAPackageRateIsSavedOnTheStock()
        {
            var space = Space();
            var period = new PricingPeriod(space) { PeriodName = "Day", MinimumDays = 1, MaximumDays = 1, DisplayOrder = 1 };
            // NewItem also makes a category and an item; only the stock is used here.
            Stock stock = NewItem(space, "RATE1", "", 1).ParentStock;
            space.UpdateDatabase();
            using var extra = new TExtraDayRateForm(space, stock);
            Field<TextBox>(extra, "txtPrice").Text = "abc";
            Assert.Equal(1, Click(extra, "btnOK_Click")); // "Amount is Not a Valid Value"
            // After the refused entry, the stock holds exactly one extra-days price, or Single
            // would throw; the second form edits that price to 15.
            using var edit = new TExtraDayRateForm(space, stock.StockPrice.Cast<Pricing>().Single(p => p.ExtraDaysRate));
            Field<TextBox>(edit, "txtPrice").Text = "15.00";
            Assert.Equal(0, Click(edit, "btnOK_Click"));
            using var rate = new TInAdditionToPackageRateForm(space, stock) { BindingContext = new BindingContext() };
            Boxes(() => rate.Show());
            // Picks the first period in the combo, which the check below expects to be the Day
            // period.
            Field<ComboBox>(rate, "cbPeriods").SelectedIndex = 0;
            Field<TextBox>(rate, "txtPrice").Text = "8";
            Field<CheckBox>(rate, "cbAdultPrice").Checked = false;
            Assert.Equal(0, Click(rate, "btnOK_Click"));
            Pricing extraDay = stock.StockPrice.Cast<Pricing>().Single(p => p.ExtraDaysRate);
            Assert.Equal(15, extraDay.Price);
            // The extra-days price is stored as an adult price though no box set it, while the
            // package rate keeps the unchecked adult box as false.
            Assert.True(extraDay.AdultPrice);
            Pricing withPackage = stock.StockPrice.Cast<Pricing>().Single(p => p.InAdditionToPackage);
            Assert.Equal(8, withPackage.Price);
            Assert.Same(period, withPackage.Period);
            Assert.False(withPackage.AdultPrice);
        }

        [Fact]
        public void LocationDetailsAreSavedOnTheHireLocation()
        {
            var space = Space();
            using var form = new THireLocation(space);
            Field<TextBox>(form, "txtSuburb").Text = "Thredbo";
            Field<TextBox>(form, "txtHomePhone").Text = "02 6457 6000";
            // Boxes counts 1 for the OK made with a 256-character agreement line; the shorter line
            // that follows is accepted.
            Assert.Equal(1, Boxes(() => { Field<TextBox>(form, "txtAgreement1").Text = new string('x', 256); Click(form, "btnOK_Click"); }));
            Field<TextBox>(form, "txtAgreement1").Text = "Return all gear clean";
            Assert.Equal(0, Click(form, "btnOK_Click"));
            // GetHireLocationObject returns the location the form's values were saved on.
            CoreClassesUnit.HireLocation location = frmMain.Utility.GetHireLocationObject();
            Assert.Equal("Thredbo", location.Suburb);
            Assert.Equal("02 6457 6000", location.HomePhone);
            Assert.Equal("Return all gear clean", location.AgreementTerms1);
        }

        [Fact]
        public void CategoryAndStockItemDisplayOrdersMoveUp()
        {
            var space = Space();
            var boots = new Category(space) { CategoryName = "Boots", DisplayOrder = 1000 };
            Stock stock = NewItem(space, "ORD1", "150", 1).ParentStock;
            // The second item starts at order 5; moving it up gives it order 1 and puts 160 at the
            // top of the list.
            var second = new StockItem(space) { ParentStock = stock, ItemSize = "160", DisplayOrder = 5 };
            space.UpdateDatabase();

            using var categories = new TCategoryDisplayOrder(space);
            Boxes(() => categories.Show());
            ListBox list = Field<ListBox>(categories, "lbItems");
            // Selects Boots by its text, so the list holds category names.
            list.SelectedIndex = list.Items.IndexOf("Boots");
            int before = boots.DisplayOrder;
            // Move is not public, so it is called by reflection with -1 for one step up; Boots'
            // order then drops by exactly one.
            typeof(TCategoryDisplayOrder).GetMethod("Move", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(categories, new object[] { -1 });
            Assert.Equal(before - 1, boots.DisplayOrder);
            categories.Close();

            using var items = new TStockItemDisplayOrder(space, stock);
            Boxes(() => items.Show());
            // Index 1 is the 160 item, listed under the first item.
            Field<ListBox>(items, "lbItems").SelectedIndex = 1;
            Click(items, "btnUp_Click");
            Assert.Equal(1, second.DisplayOrder);
            Assert.Equal("160", Field<ListBox>(items, "lbItems").Items[0]);
            items.Close();
        }

        [Fact]
        public void SizedStockCodeAsksTheSizeAndHiresThatItem()
        {
            var space = Space();
            StockItem small = NewItem(space, "SZ1", "150", 1);
            var large = new StockItem(space) { ParentStock = small.ParentStock, ItemSize = "160", QuantityOwned = 1 };
            var hire = new Hire(space) { GroupName = "Size", PickupDate = DateTime.Today.AddDays(1), ReturnDate = DateTime.Today.AddDays(2) };
            var member = new GroupMember(space) { MemberHire = hire, MemberCustomer = new Customer(space) { FirstName = "Al", LastName = "Size" } };
            space.UpdateDatabase();
            // The TfrmAddHireItem constructor waits on a TAskSize for the size, so a timer answers
            // from the message loop. Every 50 ms it fills each open TAskSize and clicks its OK.
            var answer = new Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                foreach (TAskSize ask in Application.OpenForms.OfType<TAskSize>().ToList())
                {
                    // The size is given with spaces around it and still picks the 160 item, not
                    // the 150 one.
                    ask.NewSize = " 160 ";
                    Field<Button>(ask, "btnOK").PerformClick();
                }
            };
            answer.Start();
            using var form = new TfrmAddHireItem(space, member, "SZ1");
            answer.Stop();
            // The form has ended as OK by the time its constructor returns, once the size was
            // given.
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Same(large, member.MemberItems[0].HiredStockItem);
        }

        [Fact]
        public void RetailStockNeedsADescriptionAndIsSavedWithItsPrice()
        {
            var space = Space();
            var category = new Category(space) { CategoryName = "Retail" };
            space.UpdateDatabase();
            using var form = new TRetailStockAddEdit(space) { CurrentCategory = category, BindingContext = new BindingContext() };
            Boxes(() => form.Show());
            Field<TextBox>(form, "txtPrice").Text = "12.50";
            Assert.Equal(1, Click(form, "btnOK_Click"));
            Field<TextBox>(form, "txtStockDescription").Text = "Ski Wax";
            Field<CheckBox>(form, "chkAskPrice").Checked = true;
            Assert.Equal(0, Click(form, "btnOK_Click"));
            RetailStock stock = form.CurrentStock;
            Assert.Equal(12.5, stock.StockPrice[0].Price);
            Assert.True(stock.AskPrice);
            Assert.Same(category, stock.StockCategory);

            // An item whose category is priced by category is not in the list: its edit keeps the category.
            var priced = new Category(space) { CategoryName = "Priced", UseCategoryPricing = true };
            stock.StockCategory = priced;
            space.UpdateDatabase();
            using var edit = new TRetailStockAddEdit(space, stock) { BindingContext = new BindingContext() };
            Boxes(() => edit.Show());
            Field<TextBox>(edit, "txtStockDescription").Text = "Race Wax";
            Assert.Equal(0, Click(edit, "btnOK_Click"));
            Assert.Equal("Race Wax", stock.StockDescription);
            Assert.Same(priced, stock.StockCategory);
        }

        [Fact]
        public void RetailStockWithAQuoteInItsDescriptionIsSavedOnceAndRefusedTheSecondTime()
        {
            var space = Space();
            var category = new Category(space) { CategoryName = "Retail" };
            space.UpdateDatabase();
            // The same description is entered twice: the first pass expects no box and saves, and
            // the second expects one box, as the stock already exists.
            foreach (int boxes in new[] { 0, 1 })
            {
                using var form = new TRetailStockAddEdit(space) { CurrentCategory = category, BindingContext = new BindingContext() };
                Boxes(() => form.Show());
                Field<TextBox>(form, "txtPrice").Text = "4";
                // The apostrophe is the point of the test: the description has to be saved and
                // then found again as a duplicate.
                Field<TextBox>(form, "txtStockDescription").Text = "Kid's Wax";
                Assert.Equal(boxes, Click(form, "btnOK_Click"));
                space.UpdateDatabase();
            }
        }

        [Fact]
        public void StockTypeSelectorNeedsATypeAndGivesTheOneChosen()
        {
            using var selector = new TStockTypeSelector();
            var list = Field<ListBox>(selector, "StockTypeList");
            // Index 0 is refused and the dialog stays open with DialogResult None; index 2 gives
            // HirePackage.
            list.SelectedIndex = 0;
            Assert.Equal(1, Click(selector, "btnOK_Click"));
            Assert.Equal(DialogResult.None, selector.DialogResult);
            list.SelectedIndex = 2;
            Assert.Equal(0, Click(selector, "btnOK_Click"));
            Assert.Equal(StockType.HirePackage, selector.SelectedType);
        }

        [Fact]
        public void StockItemSelectorFindsAnItemBySize()
        {
            var space = Space();
            StockItem item = NewItem(space, "SEL1", "182", 2);
            space.UpdateDatabase();
            using var form = new TfrmAddHireItem(space);
            Boxes(() => form.Show());
            var selector = Field<TStockItemSelector>(form, "StockSelector");
            SelectLastCategory(selector);
            // With the second filter chosen, Find locates the item by the size 182 typed in the
            // first size box.
            selector.cbFilter.SelectedIndex = 1;
            Field<TextBox>(selector, "txtSize1").Text = "182";
            Click(selector, "btnFind_Click");
            Assert.Same(item, selector.CurrentStockItem);
            Elrevia.Eco.Handles.ElementHandle.EnsureAllBindingLists();
            form.Close();
        }

        private static void SelectCategory(TStockItemSelector selector, Category category)
        {
            // Looks up the category's position in the selector's category handle, so any stored
            // category can be chosen, not only the last.
            selector.cbCategories.SelectedIndex = uUtilities.GetComboIndex(category, selector.ehCategories);
        }

        [Fact]
        public void StockInquiryReturnDateTakesTheChosenCategorysExtraDays()
        {
            var space = Space();
            // HK0's category is made but not chosen; only HK1's category gets 3 extra days.
            NewItem(space, "HK0", "160", 1);
            Category category = NewItem(space, "HK1", "160", 1).ParentStock.StockCategory;
            category.ExtraDays = 3;
            space.UpdateDatabase();
            var inquiry = new TStockInquiry(space);
            var host = new Form { BindingContext = new BindingContext() };
            host.Controls.Add(inquiry);
            Boxes(() => host.Show());
            // Display runs before the category change, and that change must raise no box.
            Assert.Equal(0, Click(inquiry, "btnDisplay_Click"));
            Assert.Equal(0, Boxes(() => SelectCategory(inquiry, category)));
            // The return date is the picker's date plus the category's 3 extra days.
            Assert.Equal(Field<DateTimePicker>(inquiry, "dtpReturn").Value.AddDays(3), inquiry.ReturnDate);
            host.Close();
        }

        [Fact]
        public void AddItemReturnDateTakesTheChosenCategorysExtraDays()
        {
            var space = Space();
            NewItem(space, "HK3", "160", 1);
            Category category = NewItem(space, "HK2", "160", 1).ParentStock.StockCategory;
            category.ExtraDays = 2;
            var hire = new Hire(space) { GroupName = "Hook", PickupDate = DateTime.Today, ReturnDate = DateTime.Today.AddDays(4) };
            var member = new GroupMember(space) { MemberHire = hire, MemberCustomer = new Customer(space) { FirstName = "Al", LastName = "Hook" } };
            space.UpdateDatabase();
            using var form = new TfrmAddHireItem(space, member);
            Boxes(() => form.Show());
            var selector = Field<TStockItemSelector>(form, "StockSelector");
            Assert.Equal(0, Boxes(() => SelectCategory(selector, category)));
            // The selector starts from the hire's return date, four days after pickup, and adds
            // the category's 2 extra days.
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
            // Because the category has IsBoot set, the item made is a Boot, and its sole length is
            // the 315 set on the control.
            Assert.Equal(315, Assert.IsType<Boot>(form.CurrentItem).SoleLength);
        }

        [Fact]
        public void TheStockFileShowsABootsSoleLength()
        {
            var space = Space();
            // DisplayOrder -1 puts this category ahead of the others, and the grid check below
            // expects the form to start on it.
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
            // Column 1 of the item grid shows the boot's sole length as the text "305".
            Assert.Equal("305", Field<DataGrid>(page, "dgStockItems")[0, 1]);
            window.Close();
        }
    }
}
