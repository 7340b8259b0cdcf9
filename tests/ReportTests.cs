using System.Collections;
using EvsaTo.JaldeNo;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>The client's reports: the rules they compute with that run without an ecospace.</summary>
    public class ReportTests
    {
        private static TStockItemSummary Item(string category, string code, string size) =>
            new TStockItemSummary { CategoryName = category, StockCode = code, ItemSize = size };

        [Fact]
        public void EndOfSeasonRowsSortByCategoryThenStockCodeThenSize()
        {
            var bootsB1 = Item("Boots", "B1", "27");
            var skisS1Short = Item("Skis", "S1", "150");
            var skisS1Long = Item("Skis", "S1", "170");
            var skisS2 = Item("Skis", "S2", "100");
            var rows = new ArrayList { skisS2, skisS1Long, bootsB1, skisS1Short };
            rows.Sort();
            Assert.Equal(new object[] { bootsB1, skisS1Short, skisS1Long, skisS2 }, rows.ToArray());
            Assert.Equal(0, bootsB1.CompareTo("not a summary"));
            Assert.Equal(0, bootsB1.CompareTo(null));
        }
    }
}
