/*
 * Shows and closes the Pricing Periods form over an in-memory space holding one period. It then
 * adds a price of 30 through the new price form, once for a category and once for a stock, and
 * expects both prices and the new hire form's period list to hold that single period. Every form
 * here first reads the defaults placed on the main window's static SystemDefaults.
 */
using System.Windows.Forms;
using CoreClassesUnit;
using EvsaTo.JaldeNo;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>The period list's expression, cached by the Pricing Periods form with no context, read again by the price and hire forms.</summary>
    public class PricingPeriodCacheTests
    {
        [Fact]
        public void PricesAndNewHireListThePeriodsAfterThePricingPeriodsForm()
        {
            var space = new MemoryHireSpace();
            EvsaTo.JaldeNo.Units.frmMain.SystemDefaults = new TSystemDefaults(space);
            new PricingPeriod(space) { PeriodName = "1 Day", MinimumDays = 1, MaximumDays = 1, DisplayOrder = 1 };
            var periods = new TfrmPricingPeriods(space);
            periods.Show();
            // DoEvents runs the messages queued by Show before the form is closed.
            Application.DoEvents();
            periods.Close();
            var category = new Category(space) { CategoryName = "Skis" };
            var stock = new Stock(space) { StockCode = "SK1", StockDescription = "Race Skis", StockCategory = category };
            foreach (var price in new[] { new TfrmNewPrice(space, category), new TfrmNewPrice(space, stock) })
            {
                price.BindingContext = new BindingContext();
                Field<TextBox>(price, "txtPrice").Text = "30";
                Click(price, "btnOK_Click");
            }
            Assert.Equal("1 Day", category.CategoryPrices[0].Period.PeriodName);
            Assert.Equal("1 Day", stock.StockPrice[0].Period.PeriodName);
            var newHire = new TfrmNewHire(space) { NoImport = true, BindingContext = new BindingContext() };
            Assert.Equal(1, Field<ComboBox>(newHire, "cbPricingPeriods").Items.Count);
        }
    }
}
