/*
 * Drives the client's stock and setup dialogs on an in-memory model, without a database. It fills
 * their controls through FormDriver.Field and runs their OK handlers through Click. The tests read
 * Click's result as 0 when the handler accepts the input and 1 when it refuses it. They then check
 * the objects made or changed, through OCL or the form's own properties. Each test uses its own
 * MemoryHireSpace, and the pricing test also points the shared frmMain.SystemDefaults at its
 * space.
 */
using System.Windows.Forms;
using CoreClassesUnit;
using EvsaTo.JaldeNo;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>The client's stock jobs, through the forms' own handlers on the model in memory.</summary>
    public class StockFormsTests
    {
        [Fact]
        public void NewTenderIsAdded()
        {
            var space = new MemoryHireSpace();
            // DisplayOrder is set on the form, and the check below finds it on the tender the
            // handler makes.
            var form = new TfrmNewTender(space) { DisplayOrder = 3 };
            Field<TextBox>(form, "txtTenderName").Text = "Cash";
            Field<CheckBox>(form, "cbAddToBanking").Checked = true;
            Assert.Equal(0, Click(form, "btnOK_Click"));
            // The space held no tender before, so the first one is the one the handler made.
            var tender = (FinanceClassesUnit.Tender)space.OclService.Evaluate("Tender.allInstances->first").AsObject;
            Assert.Equal("Cash", tender.TenderName);
            Assert.True(tender.AddToBanking);
            Assert.Equal(3, tender.DisplayOrder);
        }

        [Fact]
        public void NewCategoryIsAddedAndAnEmptyNameRefused()
        {
            var space = new MemoryHireSpace();
            var form = new TfrmNewCategory(space) { DisplayOrder = 2 };
            // With the name box empty the handler refuses and no category is made.
            Assert.Equal(1, Click(form, "btnOK_Click"));
            Assert.Equal(0, space.Count("Category.allInstances"));
            Field<TextBox>(form, "txtCategoryName").Text = "Skis";
            // The same form accepts once a name is typed.
            Assert.Equal(0, Click(form, "btnOK_Click"));
            var category = (Category)space.OclService.Evaluate("Category.allInstances->first").AsObject;
            Assert.Equal("Skis", category.CategoryName);
            Assert.Equal(2, category.DisplayOrder);
        }

        [Fact]
        public void ItemQuantityChangeIsAMovementByTheStaffMember()
        {
            var space = new MemoryHireSpace();
            var stock = new Stock(space) { StockCode = "SK1", StockDescription = "Race Skis" };
            var staff = new Staff(space) { StaffCode = "7" };
            // AdjustmentStaff names who made the change. A new item with quantity 2 is recorded as
            // a movement of 2 with that member as Manager.
            var form = new TfrmNewItem(space, stock) { ItemDetail = "160", AdjustmentStaff = staff };
            Field<NumericUpDown>(form, "upDownQuantity").Value = 2;
            Assert.Equal(0, Click(form, "btnOK_Click"));
            StockItem item = form.CurrentItem;
            Assert.Equal(2, item.QuantityOwned);
            StockMovement movement = item.Movements[0];
            Assert.Equal(2, movement.Quantity);
            Assert.Same(staff, movement.Manager);

            // Editing the item from 2 to 1 without AdjustmentStaff is refused and the quantity
            // stays at 2. Once the staff member is set the edit saves, and the second movement
            // holds the difference, 1 - 2 = -1.
            var edit = new TfrmNewItem(space, item);
            Field<NumericUpDown>(edit, "upDownQuantity").Value = 1;
            Assert.Equal(1, Click(edit, "btnOK_Click"));
            Assert.Equal(2, item.QuantityOwned);
            edit.AdjustmentStaff = staff;
            Assert.Equal(0, Click(edit, "btnOK_Click"));
            Assert.Equal(1, item.QuantityOwned);
            Assert.Equal(-1, item.Movements[1].Quantity);
        }

        [Fact]
        public void CategoryPricesGoInPerPeriodAndASecondAdultPriceForAPeriodIsRefused()
        {
            var space = new MemoryHireSpace();
            // The shared SystemDefaults is pointed at this space before the price form is built.
            EvsaTo.JaldeNo.Units.frmMain.SystemDefaults = new TSystemDefaults(space);
            new PricingPeriod(space) { PeriodName = "1 Day", MinimumDays = 1, MaximumDays = 1, DisplayOrder = 1 };
            new PricingPeriod(space) { PeriodName = "2 Days", MinimumDays = 2, MaximumDays = 2, DisplayOrder = 2 };
            var category = new Category(space) { CategoryName = "Skis" };
            // The form is never shown, so it is given a BindingContext for its bound combo to fill
            // from.
            var form = new TfrmNewPrice(space, category) { BindingContext = new BindingContext() };
            var periods = Field<ComboBox>(form, "cbPeriods");
            var price = Field<TextBox>(form, "txtPrice");
            periods.SelectedIndex = 0;
            price.Text = "30";
            // After a price is taken the form moves its combo on to the next period, which the
            // next assertion checks.
            Assert.Equal(0, Click(form, "btnOK_Click"));
            Assert.Equal(1, periods.SelectedIndex);
            price.Text = "45";
            // The 45 goes on the second period, leaving two category prices.
            Click(form, "btnOK_Click");
            Assert.Equal(2, category.CategoryPrices.Count);
            Assert.Equal(45, category.CategoryPrices[1].Price);
            Assert.Equal("2 Days", category.CategoryPrices[1].Period.PeriodName);

            foreach (Pricing stored in category.CategoryPrices)
                stored.InAdditionToPackage = false; // as a stored price reads back (the form leaves it unset)
            periods.SelectedIndex = 0;
            price.Text = "50";
            // The first period already has an adult price, so a second one for it is refused and
            // the count stays at 2.
            Assert.Equal(1, Click(form, "btnOK_Click"));
            Assert.Equal(2, category.CategoryPrices.Count);
        }

        [Fact]
        public void PricingPeriodIsAddedAndFewerMostDaysThanLeastRefused()
        {
            var space = new MemoryHireSpace();
            var form = new TfrmNewPeriod(space) { DisplayOrder = 1 };
            Field<TextBox>(form, "txtPeriodName").Text = "Weekend";
            // Fewest days 3 with most days 2 is refused and no period is made; raising most days
            // to 4 is then accepted.
            Field<NumericUpDown>(form, "upDownMinimumDays").Value = 3;
            Field<NumericUpDown>(form, "upDownMaximumDays").Value = 2;
            Assert.Equal(1, Click(form, "btnOK_Click"));
            Assert.Equal(0, space.Count("PricingPeriod.allInstances"));
            Field<NumericUpDown>(form, "upDownMaximumDays").Value = 4;
            Assert.Equal(0, Click(form, "btnOK_Click"));
            var period = (PricingPeriod)space.OclService.Evaluate("PricingPeriod.allInstances->first").AsObject;
            Assert.Equal("Weekend", period.PeriodName);
            Assert.Equal(4, period.MaximumDays);
        }

        [Fact]
        public void BondTypeNeedsAKindAndIsEditedToOneKind()
        {
            var space = new MemoryHireSpace();
            var form = new TBondTypeAddEdit(space);
            Field<TextBox>(form, "txtBondName").Text = "Licence";
            // A name alone is refused until one of the kind buttons is checked.
            Assert.Equal(1, Click(form, "btnOK_Click"));
            Field<RadioButton>(form, "rbLicence").Checked = true;
            Assert.Equal(0, Click(form, "btnOK_Click"));
            var bondType = (FinanceClassesUnit.BondType)space.OclService.Evaluate("BondType.allInstances->select(IsLicenceNumber)->first").AsObject;
            var edit = new TBondTypeAddEdit(space, bondType);
            // Checking Cash on the edit form sets the cash flag and clears the licence flag, so
            // the bond type ends up with one kind.
            Field<RadioButton>(edit, "rbCash").Checked = true;
            Assert.Equal(0, Click(edit, "btnOK_Click"));
            Assert.True(bondType.IsCash);
            Assert.False(bondType.IsLicenceNumber);
        }

        [Fact]
        public void ChangedPriceTakesATypedPriceAndRefusesADiscountOverTheMaximum()
        {
            // Original price 50 and a maximum discount of 10: a typed 15 is over the maximum, so
            // it is refused and leaves the discount at 0.
            var form = new TfrmChangePrice(50.0) { MaximumDiscount = 10 };
            Field<TextBox>(form, "txtPercentage").Text = "15";
            Assert.Equal(1, Click(form, "btnOK_Click"));
            Assert.Equal(0, form.PercentageDiscount);
            Field<TextBox>(form, "txtPercentage").Text = "";
            // With the percentage box empty, the typed new price is taken as it stands.
            Field<TextBox>(form, "txtNewPrice").Text = "42.50";
            Assert.Equal(0, Click(form, "btnOK_Click"));
            Assert.Equal(42.5, form.NewPrice);
            // This form has no MaximumDiscount set; a percentage of 0 is accepted and kept as 0.
            var none = new TfrmChangePrice(50.0);
            Field<TextBox>(none, "txtPercentage").Text = "0";
            Assert.Equal(0, Click(none, "btnOK_Click"));
            Assert.Equal(0, none.PercentageDiscount); // no discount, not the whole price
        }

        [Fact]
        public void DINChartRowsOpensAndListsTheRowsBySkierCode()
        {
            var space = new MemoryHireSpace();
            // Rows are made B then A, and the root handle lists A first, so the list is ordered by
            // SkierCode rather than by creation.
            new SnowClassesUnit.DINChartRow(space).SkierCode = 'B';
            new SnowClassesUnit.DINChartRow(space).SkierCode = 'A';
            var frame = new EvsaTo.JaldeNo.TDINChartRows(space);
            var rows = frame.ehRoot.Element.GetAsCollection();
            Assert.Equal(2, rows.Count);
            Assert.Equal('A', ((SnowClassesUnit.DINChartRow)rows[0].AsObject).SkierCode);
        }
    }
}
