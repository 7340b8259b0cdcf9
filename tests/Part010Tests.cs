/*
 * Tests hire pricing and percentage discounts on model objects built without an ecospace. Each
 * object sits on a Content, a dictionary of member values by index. The helpers build pricing
 * periods, adult prices and a hired item whose stock's price list is stored straight into the
 * stock's Content at its StockPrice index. CalculatePrice is checked for the hire's own period
 * plus extra days, the dearest started period, and a retail price kept as entered.
 * ApplyPercentageDiscount is checked against a stock's discount cap.
 */
using System.Collections;
using System.Collections.Generic;
using CoreClassesUnit;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.ObjectRepresentation;
using Xunit;

namespace JaldeNo.Tests
{
    public class Part010Tests
    {
        /// <summary>Member values by index, as an ecospace's object content holds them.</summary>
        private class Content : IContent
        {
            private readonly Dictionary<int, object> values = new Dictionary<int, object>();
            /// <summary>
            /// An index never set gives null instead of throwing.
            /// </summary>
            public object get_MemberByIndex(int index) { object v; return values.TryGetValue(index, out v) ? v : null; }
            public void set_MemberByIndex(int index, object value) { values[index] = value; }
            public IObjectInstance AsIObject() { return null; }
            public void AssertLoopbackUnassigned() { }
            public void LoopbackValid() { }
        }

        private static PricingPeriod Period(int min, int max)
        {
            return new PricingPeriod(new Content()) { MinimumDays = min, MaximumDays = max };
        }

        private static Pricing Price(PricingPeriod period, double price, bool extraDays = false)
        {
            // AdultPrice is true to match the member's UseAdultPrice, and InAdditionToPackage is
            // false for every price built here.
            return new Pricing(new Content()) { Period = period, Price = price, AdultPrice = true, ExtraDaysRate = extraDays, InAdditionToPackage = false };
        }

        /// <summary>An adult member of a hire of the given days and period, hiring one item of a stock priced by the list.</summary>
        private static HiredItem Item(int hireDays, PricingPeriod hirePeriod, double maximumDiscount, params Pricing[] prices)
        {
            var stockContent = new Content();
            // The price list is placed directly at the StockPrice index as an ArrayList, the form
            // the stock reads its prices from.
            stockContent.set_MemberByIndex(Stock.Eco_LoopbackIndices.StockPrice, new ArrayList(prices));
            // Category pricing is off, so the prices set on the stock itself are the ones used.
            // CapDiscount turns on the cap given by MaximumDiscount.
            var stock = new Stock(stockContent) { StockCategory = new Category(new Content()) { UseCategoryPricing = false }, CapDiscount = true, MaximumDiscount = maximumDiscount };
            var hire = new Hire(new Content()) { HireDays = hireDays, HirePricingPeriod = hirePeriod };
            var member = new GroupMember(new Content()) { UseAdultPrice = true, MemberHire = hire, MemberCustomer = new Customer(new Content()) { DefaultDiscount = 0 } };
            var item = new HiredItem(new Content()) { HiredStockItem = new StockItem(new Content()) { ParentStock = stock }, ItemMember = member, Discount = 0 };
            return item;
        }

        [Fact]
        public void HirePricedByItsPeriodPlusExtraDays()
        {
            PricingPeriod weekend = Period(1, 3), week = Period(4, 7);
            // A 5-day hire whose own period is the weekend, with a week price of 50 and an
            // extra-day rate of 5 a day.
            HiredItem item = Item(5, weekend, 100, Price(weekend, 30), Price(week, 50), Price(week, 5, extraDays: true));
            // the hire's own period wins over the dearer week; 2 days beyond its 3 at 5 a day
            Assert.Equal(40, item.CalculatePrice(true, false));
            // With false as the first argument no extra days are added: 30 alone, against 30 + 2 ×
            // 5 = 40 above.
            Assert.Equal(30, item.CalculatePrice(false, false));
        }

        [Fact]
        public void HireWithoutItsPeriodTakesDearestPeriodStartedBeforeItsDays()
        {
            PricingPeriod weekend = Period(1, 3), week = Period(4, 7), season = Period(8, 99);
            // Period(0, 0) has no price. Of the periods, weekend (from day 1) and week (from day
            // 4) have started by day 6, season (from day 8) has not, and the dearer of 30 and 50
            // is 50.
            HiredItem item = Item(6, Period(0, 0), 100, Price(weekend, 30), Price(week, 50), Price(season, 200));
            Assert.Equal(50, item.CalculatePrice(true, false));
        }

        [Fact]
        public void RetailStockThatAsksItsPriceKeepsThePriceEntered()
        {
            PricingPeriod weekend = Period(1, 3);
            var stockContent = new Content();
            stockContent.set_MemberByIndex(Stock.Eco_LoopbackIndices.StockPrice, new ArrayList { Price(weekend, 20) });
            var stock = new RetailStock(stockContent) { StockCategory = new Category(new Content()) { UseCategoryPricing = false }, AskPrice = true };
            var member = new GroupMember(new Content()) { UseAdultPrice = true, MemberCustomer = new Customer(new Content()) { DefaultDiscount = 0 } };
            var item = new HiredItem(new Content()) { HiredStockItem = new StockItem(new Content()) { ParentStock = stock }, ItemMember = member, Discount = 0, ItemPrice = 12.5 };
            // AskPrice makes the price entered, 12.5, win over the list price of 20.
            Assert.Equal(12.5, item.CalculatePrice(false, false));
        }

        [Fact]
        public void DiscountAboveTheStockCapIsClippedAndRefused()
        {
            PricingPeriod weekend = Period(1, 3);
            HiredItem item = Item(2, weekend, 10, Price(weekend, 80));
            // Calculating the price first gives the discount a base of 80.
            item.CalculatePrice(false, false);
            var memberContent = new Content();
            memberContent.set_MemberByIndex(GroupMember.Eco_LoopbackIndices.MemberItems, new ArrayList { item });
            // A separate member whose Content holds the item in MemberItems, so the discount
            // reaches it.
            var member = new GroupMember(memberContent);
            // 25% of 80 is 20, above the 10% cap of 8. The discount is clipped to 8 and the call
            // returns false.
            Assert.False(member.ApplyPercentageDiscount(0.25));
            Assert.Equal(8, item.Discount);
            // 5% of 80 is 4, within the cap, so it applies in full and the call returns true.
            Assert.True(member.ApplyPercentageDiscount(0.05));
            Assert.Equal(4, item.Discount);
        }
    }
}
