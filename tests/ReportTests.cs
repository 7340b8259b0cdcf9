using System;
using System.Collections;
using System.Collections.Generic;
using EvsaTo.JaldeNo;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>
    /// The client's reports: the rules they order and total their rows by, and the progress they report to the main
    /// window. The reports' queries run in the database (persistent-storage OCL), which waits on the SQL side of the core.
    /// </summary>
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

        [Fact]
        public void PickupsAndReturnsDailyBucketsSortByDateThenHourAndSummaryBucketsByHourAlone()
        {
            var mondayTen = new THourSummary { StatusDate = new DateTime(2026, 7, 6), HourStart = 10 };
            var mondayNine = new THourSummary { StatusDate = new DateTime(2026, 7, 6), HourStart = 9 };
            var sundayEleven = new THourSummary { StatusDate = new DateTime(2026, 7, 5), HourStart = 11 };
            var daily = new ArrayList { mondayTen, sundayEleven, mondayNine };
            daily.Sort();
            Assert.Equal(new object[] { sundayEleven, mondayNine, mondayTen }, daily.ToArray());

            // Summary buckets carry no date: they order, and are found, by hour alone.
            var summary = new ArrayList { new THourSummary { HourStart = 9 }, new THourSummary { HourStart = 14 } };
            Assert.Equal(1, summary.BinarySearch(new THourSummary { HourStart = 14 }));
            Assert.True(summary.BinarySearch(new THourSummary { HourStart = 12 }) < 0);
        }

        [Fact]
        public void PickupsAndReturnsCountAHireOncePerBucket()
        {
            var bucket = new THourSummary();
            Assert.False(bucket.ContainsHire("G100"));
            bucket.GroupList.Add("G100");
            Assert.True(bucket.ContainsHire("G100"));
            Assert.False(bucket.ContainsHire("G200"));
        }

        [Fact]
        public void PackageContentsSortByStockCodeThenCategoryOrdinally()
        {
            var a10 = new TPackageContents { StockCode = "A10", CategoryName = "Skis" };
            var a2Boots = new TPackageContents { StockCode = "A2", CategoryName = "Boots" };
            var a2Skis = new TPackageContents { StockCode = "A2", CategoryName = "Skis" };
            var lower = new TPackageContents { StockCode = "a1", CategoryName = "Poles" };
            var rows = new ArrayList { lower, a2Skis, a10, a2Boots };
            rows.Sort();
            Assert.Equal(new object[] { a10, a2Boots, a2Skis, lower }, rows.ToArray());
        }

        [Fact]
        public void ReportProgressReachesTheMainWindowAndEndsComplete()
        {
            var report = new TReportDatesBase();
            var seen = new List<TReportProgressEventArgs>();
            TReportProgressHandler handler = (sender, e) => seen.Add(e);
            report.ProgressChanged += handler;
            report.ProcessingComplete();
            report.ProgressChanged -= handler;
            report.ProcessingComplete();
            TReportProgressEventArgs last = Assert.Single(seen);
            Assert.True(last.Complete);
            Assert.Equal(100, last.ProgressValue);
        }
    }
}
