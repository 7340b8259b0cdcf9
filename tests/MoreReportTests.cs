/*
 * Checks the date-range reports, the price list, the picking list, labels and cards, and the
 * customer list against data each test saves in its own date range of the shared fixture database.
 * A test builds hires, items and stock in a space bound to db.Mapper and saves them with Save. It
 * then opens a fresh space with Read, so the report sees only stored rows. Run sets the range,
 * answers the report's prompt, executes the report and returns the preview text. The assertions
 * match "label: value" lines in that text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CoreClassesUnit;
using EvsaTo.JaldeNo;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>
    /// The reports the main window and the picking list and customer list run, each on hires, stock and customers the
    /// test saves in its own date range of one database; each test reads the text the report stand-in wrote.
    /// </summary>
    public class MoreReportTests : IClassFixture<PersistenceDatabase>
    {
        /// <summary>
        /// One fixture instance is shared by every test in the class; xUnit builds a new
        /// MoreReportTests for each test and passes that same instance in.
        /// </summary>
        private readonly PersistenceDatabase db;

        public MoreReportTests(PersistenceDatabase db)
        {
            this.db = db;
            // Runs before every test, because the class is constructed once per test.
            db.EnsureSchema();
            // Runs ReportTests' static constructor now, before the test body, rather than at the
            // first use of ReportTests.Answering or ReportTests.Preview.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportTests).TypeHandle);
        }

        private static void Save(ReportEcoSpace space)
        {
            // Only objects the space lists as dirty are written, in one call; anything not saved
            // here is invisible to the space Read opens.
            space.PersistenceService.UpdateDatabaseWithList(space.DirtyListService.AllDirtyObjects());
        }

        /// <summary>
        /// A new space on a new connection, so a report reads rows back from the database rather
        /// than the objects still held by the writing space.
        /// </summary>
        private ReportEcoSpace Read() => new ReportEcoSpace(PersistenceDatabase.Connect(db));

        /// <summary>A hired item of a hire picked up and due back on the days given, with a status at each time given.</summary>
        private static HiredItem Item(ReportEcoSpace space, Hire hire, Stock stock, double price, params (string, DateTime)[] statuses)
        {
            // Each item gets its own group member and customer, whose last name is the hire's
            // group number; the stock item is size 170 with one owned.
            var member = new GroupMember(space) { MemberHire = hire, MemberCustomer = new Customer(space) { FirstName = "Ann", LastName = hire.GroupNumber } };
            var item = new HiredItem(space) { ItemMember = member, HiredStockItem = new StockItem(space) { ParentStock = stock, ItemSize = "170", QuantityOwned = 1 }, ItemPrice = price };
            // Each status is linked to the item only through ParentItem; the new object is not
            // kept in a variable.
            foreach (var (name, at) in statuses)
                new HiredItemStatus(space) { StatusName = name, StatusDateTime = at, ParentItem = item };
            return item;
        }

        /// <summary>
        /// Every ski gets its own "Skis" category, and picked sets both picking-list flags, so
        /// picked: false leaves the item off picking reports and labels.
        /// </summary>
        private static Stock Ski(ReportEcoSpace space, string code, bool picked = true) =>
            new Stock(space) { StockCode = code, StockDescription = "Ski " + code, StockCategory = new Category(space) { CategoryName = "Skis", PrintPickingListReport = picked, PrintPickingListLabels = picked } };

        /// <summary>
        /// The booking date is a week before pickup; the referrer test overrides it.
        /// </summary>
        private static Hire NewHire(ReportEcoSpace space, string number, DateTime pickup, DateTime due) =>
            new Hire(space) { GroupNumber = number, GroupName = "Group " + number, PickupDate = pickup, ReturnDate = due, BookingDate = pickup.AddDays(-7) };

        private static string Run(TReportDatesBase report, DateTime start, DateTime end, string answer = "Detail")
        {
            report.FStartDate = start;
            report.FEndDate = end;
            // The answer ("Detail", "Daily" or "Summary") replies to the report's prompt while
            // ExecuteExpression runs; the lambda returns 0 only to fit Answering's delegate.
            ReportTests.Answering(answer, () => { report.ExecuteExpression(); return 0; });
            return ReportTests.Preview(report);
        }

        [Fact]
        public void HireSummaryCountsHiresPickedUpInTheRangeAndTotalsTheirItems()
        {
            // S1 (Jan 4, items 40 and 25) and S2 (Jan 5 at 10:00, item 35) fall in Jan 4 to 5, and
            // S3 (Jan 9, 99) does not. That gives three item rows, two hires, a day total of 40 +
            // 25 = 65 and an overall total of 40 + 25 + 35 = 100. S2's 10:00 pickup counts, so the
            // end date covers its whole day.
            var space = new ReportEcoSpace(db.Mapper);
            Hire first = NewHire(space, "S1", new DateTime(2027, 1, 4, 9, 0, 0), new DateTime(2027, 1, 6));
            Item(space, first, Ski(space, "SA"), 40);
            Item(space, first, Ski(space, "SB"), 25);
            Item(space, NewHire(space, "S2", new DateTime(2027, 1, 5, 10, 0, 0), new DateTime(2027, 1, 6)), Ski(space, "SC"), 35);
            Item(space, NewHire(space, "S3", new DateTime(2027, 1, 9), new DateTime(2027, 1, 10)), Ski(space, "SD"), 99);
            Save(space);

            string text = Run(new THireSummaryReport(Read()), new DateTime(2027, 1, 4), new DateTime(2027, 1, 5));
            Assert.Contains("Rows: 3", text);
            Assert.Contains("xrlHireQty: 2", text);
            Assert.Contains("XRLabel26: $65.00", text);
            Assert.Contains("xrlHireItemsValue: $100.00", text);
            Assert.DoesNotContain("99", text);

            // Hires picked up at two times of one day are one day's group.
            var day = new ReportEcoSpace(db.Mapper);
            // Hires picked up at 09:00 and 15:00 on Jan 12 are expected to be one group totalling
            // 30 + 12 = 42.
            Item(day, NewHire(day, "S5", new DateTime(2027, 1, 12, 9, 0, 0), new DateTime(2027, 1, 13)), Ski(day, "SE"), 30);
            Item(day, NewHire(day, "S6", new DateTime(2027, 1, 12, 15, 0, 0), new DateTime(2027, 1, 13)), Ski(day, "SF"), 12);
            Save(day);
            // A one-day range (start equals end) still takes in the 15:00 pickup.
            Assert.Contains("XRLabel26: $42.00", Run(new THireSummaryReport(Read()), new DateTime(2027, 1, 12), new DateTime(2027, 1, 12)));
        }

        [Fact]
        public void PickupsAndReturnsCountItemsAndHiresPerHour()
        {
            var space = new ReportEcoSpace(db.Mapper);
            Hire hire = NewHire(space, "R1", new DateTime(2027, 2, 1), new DateTime(2027, 2, 2));
            // R1's two items go out at 9:10 and 9:40 on Feb 1 and come back at 16:05 and 16:50 on
            // Feb 2. R2's one item goes out at 9:05 on Feb 2.
            Item(space, hire, Ski(space, "RA"), 40, ("PICKUP", new DateTime(2027, 2, 1, 9, 10, 0)), ("RETURN", new DateTime(2027, 2, 2, 16, 5, 0)));
            Item(space, hire, Ski(space, "RB"), 30, ("PICKUP", new DateTime(2027, 2, 1, 9, 40, 0)), ("RETURN", new DateTime(2027, 2, 2, 16, 50, 0)));
            Item(space, NewHire(space, "R2", new DateTime(2027, 2, 2), new DateTime(2027, 2, 3)), Ski(space, "RC"), 20, ("PICKUP", new DateTime(2027, 2, 2, 9, 5, 0)));
            Save(space);

            // Daily buckets are numbered across both days: day one's 9 to 10 is bucket 0, with RA
            // and RB (40 + 30 = 70) of one hire. Day two's 9 to 10 is bucket 1, and its 16 to 17
            // is bucket 2, holding both returns of R1.
            string daily = Run(new TPickupsReturnsReport(Read()), new DateTime(2027, 2, 1), new DateTime(2027, 2, 2), "Daily");
            Assert.Contains("xrlTimeRange0: 9 - 10", daily);
            Assert.Contains("xrlPickupItems0: 2", daily);
            Assert.Contains("xrlPickupHires0: 1", daily);
            // The currency is formatted with the current culture here, where other assertions
            // spell out "$".
            Assert.Contains("xrlDollarsHired0: " + 70.0.ToString("c"), daily);
            Assert.Contains("xrlReturnItems2: 2", daily);
            Assert.Contains("xrlReturnHires2: 1", daily);

            // The summary folds both days into one bucket an hour: 9 to 10 has three pickups of two hires.
            string summary = Run(new TPickupsReturnsReport(Read()), new DateTime(2027, 2, 1), new DateTime(2027, 2, 2), "Summary");
            Assert.Contains("xrlPickupItems0: 3", summary);
            Assert.Contains("xrlPickupHires0: 2", summary);
            // Only two hours have any pickup or return, so the summary has buckets 0 and 1 and no
            // bucket 2.
            Assert.Contains("xrlTimeRange1: 16 - 17", summary);
            Assert.DoesNotContain("xrlTimeRange2", summary);
        }

        [Fact]
        public void PackagesListPackageItemsOfHiresOverlappingTheRange()
        {
            var space = new ReportEcoSpace(db.Mapper);
            // The package is its own stock with a "Packages" category. The same package is hired
            // by K1, K2 and K3 at 80, 70 and 55.
            var package = new Package(space) { StockCode = "PK1", StockDescription = "Ski package", StockCategory = new Category(space) { CategoryName = "Packages" } };
            Hire hire = NewHire(space, "K1", new DateTime(2027, 3, 1), new DateTime(2027, 3, 4));
            Item(space, hire, package, 80);
            Item(space, hire, Ski(space, "KA"), 30);
            Item(space, NewHire(space, "K2", new DateTime(2027, 3, 3), new DateTime(2027, 3, 5)), package, 70);
            Item(space, NewHire(space, "K3", new DateTime(2027, 3, 20), new DateTime(2027, 3, 22)), package, 55);
            Save(space);

            // K1 (Mar 1 to 4) and K2 (Mar 3 to 5) overlap Mar 2 to 3 even though K1 is picked up
            // before the range, while K3 (Mar 20) does not. That gives two package rows worth 80 +
            // 70 = 150; K1's ski KA is left out.
            string text = Run(new TPackagesReport(Read()), new DateTime(2027, 3, 2), new DateTime(2027, 3, 3));
            Assert.Contains("Rows: 2", text);
            Assert.Contains("Ski package", text);
            Assert.Contains("$150.00", text);
            Assert.DoesNotContain("KA", text);
            Assert.DoesNotContain("$55.00", text); // a price: the preview's time may hold 55
        }

        [Fact]
        public void ReferrerReportListsHiresBookedInTheRangeThatNameAReferrer()
        {
            var space = new ReportEcoSpace(db.Mapper);
            // The price is the booking day times 10. F1 (Apr 2, 20) and F2 (Apr 3, 30) are in Apr
            // 1 to 5 with a referrer, so the value is 50. F3 has an empty referrer and F4 was
            // booked Apr 20. All pickups are Apr 25, outside the range, so the filter is on
            // booking date.
            foreach (var (number, booked, referrer) in new[] { ("F1", 2, "Ski Club"), ("F2", 3, "Ski Club"), ("F3", 3, ""), ("F4", 20, "Ski Club") })
            {
                Hire hire = NewHire(space, number, new DateTime(2027, 4, 25), new DateTime(2027, 4, 26));
                hire.BookingDate = new DateTime(2027, 4, booked);
                hire.Referrer = referrer;
                Item(space, hire, Ski(space, "S" + number), booked * 10);
            }
            Save(space);

            string text = Run(new TReferrerReport(Read()), new DateTime(2027, 4, 1), new DateTime(2027, 4, 5));
            Assert.Contains("Rows: 2", text);
            Assert.Contains("Ski Club", text);
            // The xrlStockCode label holds the group number here; the stock codes are "SF1" and so
            // on.
            Assert.Contains("xrlStockCode: F1", text);
            Assert.Contains("xrlStockCode: F2", text);
            Assert.Contains("xrlValue: $50.00", text);
            // "F3" would also match the stock code "SF3", so neither that hire nor its stock may
            // appear.
            Assert.DoesNotContain("F3", text);
            Assert.DoesNotContain("F4", text);
        }

        [Fact]
        public void HiresDuringPeriodByStockGroupsItemsByStockCodeLeavingPackagesOut()
        {
            var space = new ReportEcoSpace(db.Mapper);
            // TB is created before TA, so the ordering check at the end shows rows sorted by code
            // rather than by creation.
            Stock b = Ski(space, "TB"), a = Ski(space, "TA");
            var package = new Package(space) { StockCode = "TP", StockDescription = "Package", StockCategory = new Category(space) { CategoryName = "Packages" } };
            Hire one = NewHire(space, "T1", new DateTime(2027, 5, 1), new DateTime(2027, 5, 2));
            Item(space, one, b, 30);
            Item(space, one, package, 90);
            Item(space, NewHire(space, "T2", new DateTime(2027, 4, 28), new DateTime(2027, 5, 3)), a, 20);
            Item(space, NewHire(space, "T3", new DateTime(2027, 5, 2), new DateTime(2027, 5, 4)), b, 25);
            Item(space, NewHire(space, "T4", new DateTime(2027, 5, 20), new DateTime(2027, 5, 21)), a, 99);
            Save(space);

            // In May 1 to 3 fall T1's TB (30), T2's TA (20, hired from Apr 28) and T3's TB (25):
            // three rows, with T1's package and all of T4 (May 20) left out. TB's two rows make 30
            // + 25 = 55.
            string text = Run(new THiresDuringPeriodByStockReport(Read()), new DateTime(2027, 5, 1), new DateTime(2027, 5, 3));
            Assert.Contains("Rows: 3", text);
            Assert.DoesNotContain("TP", text);
            Assert.DoesNotContain("T4", text);
            int ta = text.IndexOf("Ski TA"), tb = text.IndexOf("Ski TB");
            // ta > 0 also fails when "Ski TA" is missing, since IndexOf gives -1.
            Assert.True(ta > 0 && ta < tb, text);
            Assert.Contains("$55.00", text);
        }

        [Fact]
        public void PriceListListsThePricesOfActiveStockByCategoryCodeAndPeriod()
        {
            // The space has no database, so the price list reads the in-memory objects directly
            // and nothing is saved.
            var space = new ReportEcoSpace();
            var day = new PricingPeriod(space) { PeriodName = "1 Day", DisplayOrder = 1 };
            var week = new PricingPeriod(space) { PeriodName = "Week", DisplayOrder = 2 };
            var skis = new Category(space) { CategoryName = "Skis" };
            var race = new Stock(space) { StockCode = "L1", StockDescription = "Race ski", StockCategory = skis };
            // The week price is created before the day price, yet the assertion at the end expects
            // "1 Day" first, following DisplayOrder.
            new Pricing(space) { PricingStock = race, Period = week, Price = 120 };
            new Pricing(space) { PricingStock = race, Period = day, Price = 35 };
            // A pricing with ExtraDaysRate and no period is expected to print as "Extra Day Rate".
            new Pricing(space) { PricingStock = race, ExtraDaysRate = true, Price = 15 };
            // Stock marked NotActive is dropped, leaving three rows: the race ski's day, week and
            // extra-day prices.
            new Pricing(space) { PricingStock = new Stock(space) { StockCode = "L9", StockDescription = "Old ski", StockCategory = skis, NotActive = true }, Period = day, Price = 5 };
            string text = ReportTests.Preview(new TPriceListReport(space));
            Assert.Contains("Rows: 3", text);
            Assert.DoesNotContain("L9", text);
            Assert.Contains("Extra Day Rate", text);
            Assert.True(text.IndexOf("1 Day") < text.IndexOf("Week"), text);
        }

        [Fact]
        public void PickingListReportListsItemsStillToBePickedUp()
        {
            var space = new ReportEcoSpace(db.Mapper);
            Hire hire = NewHire(space, "C1", new DateTime(2027, 6, 1), new DateTime(2027, 6, 3));
            // Of C1's items, only CA qualifies. CB already has a PICKUP status, CC's category has
            // picking turned off, and CD belongs to C2, which the GroupNumber filter excludes.
            Item(space, hire, Ski(space, "CA"), 30);
            Item(space, hire, Ski(space, "CB"), 30, ("PICKUP", new DateTime(2027, 6, 1, 9, 0, 0)));
            Item(space, hire, Ski(space, "CC", picked: false), 30);
            Item(space, NewHire(space, "C2", new DateTime(2027, 6, 1), new DateTime(2027, 6, 3)), Ski(space, "CD"), 30);
            Save(space);

            var report = new TPickingListReport(Read()) { GroupNumber = "C1" };
            string text = Run(report, new DateTime(2027, 6, 1), new DateTime(2027, 6, 1));
            Assert.True(report.OKToPrint);
            Assert.Contains("Rows: 1", text);
            Assert.Contains("CA", text);
            Assert.Contains("GROUP C1", text);
        }

        [Fact]
        public void StockMovementsListTheMovementsMadeInTheRange()
        {
            var space = new ReportEcoSpace(db.Mapper);
            var manager = new Staff(space) { FirstName = "Bob", LastName = "Boss" };
            // The 2026 hire only supplies a stock item for the movements to adjust; it lies
            // outside every range used here.
            StockItem item = Item(space, NewHire(space, "M0", new DateTime(2026, 1, 1), new DateTime(2026, 1, 2)), Ski(space, "MA"), 1).HiredStockItem;
            new StockMovement(space) { DateChanged = new DateTime(2027, 7, 1, 10, 0, 0), Quantity = 3, AdjustedStockItem = item, Manager = manager, Details = "Bought" };
            new StockMovement(space) { DateChanged = new DateTime(2027, 7, 2), Quantity = -1, AdjustedStockItem = item, Manager = manager, Details = "Broken" };
            new StockMovement(space) { DateChanged = new DateTime(2027, 7, 9), Quantity = 7, AdjustedStockItem = item, Manager = manager, Details = "Later" };
            Save(space);

            // The 10:00 Jul 1 and midnight Jul 2 movements fall in Jul 1 to 2, and the Jul 9 one
            // does not. The staff name prints as "Bob Boss".
            string text = Run(new TStockMovementReport(Read()), new DateTime(2027, 7, 1), new DateTime(2027, 7, 2));
            Assert.Contains("Rows: 2", text);
            Assert.Contains("Bought", text);
            Assert.Contains("Broken", text);
            Assert.Contains("Bob Boss", text);
            Assert.DoesNotContain("Later", text);
        }

        [Fact]
        public void PickingListLabelsAndCardsPrintEachItemToBeCollectedAfterTheBlankLabelsChosen()
        {
            var space = new ReportEcoSpace(db.Mapper);
            Hire hire = NewHire(space, "L2", new DateTime(2027, 8, 1), new DateTime(2027, 8, 3));
            Item(space, hire, Ski(space, "LA"), 30);
            Item(space, NewHire(space, "L1", new DateTime(2027, 8, 1), new DateTime(2027, 8, 3)), Ski(space, "LB"), 30);
            Item(space, hire, Ski(space, "LC"), 30, ("PICKUP", new DateTime(2027, 8, 1, 9, 0, 0)));
            Save(space);

            var labels = new TPickingListLabels(Read()) { StartDate = new DateTime(2027, 8, 1), EndDate = new DateTime(2027, 8, 1) };
            // Previewing the labels opens a TBarcodeStartDialog. On each idle tick, this handler
            // clicks btn3 on every such dialog open at the time, so the preview can go on.
            EventHandler start = (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.OfType<TBarcodeStartDialog>().ToList())
                    form.Controls.Find("btn3", true).OfType<Button>().First().PerformClick();
            };
            Application.Idle += start;
            string text;
            try { text = ReportTests.Preview(labels, labels.ShowPreview); }
            finally { Application.Idle -= start; }
            // Five rows are the two uncollected items, LA and LB, plus three rows that follow from
            // the start-dialog choice; LC has already been picked up.
            Assert.Contains("Rows: 5", text);
            // L1 is created after L2 but comes first, so labels are ordered by group number.
            Assert.True(text.IndexOf("L1") > 0 && text.IndexOf("L1") < text.IndexOf("L2"), text);
            Assert.DoesNotContain("LC", text);

            var cards = new TPickingListCards(Read()) { StartDate = new DateTime(2027, 8, 1), EndDate = new DateTime(2027, 8, 1), GroupNumber = "L2" };
            // The cards are prepared before previewing, and OKToPrint must be true by then.
            // GroupNumber narrows them to L2's one uncollected item.
            cards.PrepareData();
            Assert.True(cards.OKToPrint);
            string card = ReportTests.Preview(cards);
            Assert.Contains("Rows: 1", card);
            Assert.Contains("Group L2", card);
        }

        [Fact]
        public void CustomerListPrintsMailingLabelsForCustomersWithAnAddress()
        {
            var space = new MemoryHireSpace(PersistenceDatabase.Connect(db));
            new Customer(space) { FirstName = "Mary", LastName = "Post", Address1 = "1 Snow Rd", Suburb = "Jindabyne", State = "NSW", Postcode = "2627" };
            // Nora's address, suburb and postcode are empty, so she gets no mailing label.
            new Customer(space) { FirstName = "Nora", LastName = "Nowhere", Address1 = "", Suburb = "", Postcode = "" };
            space.UpdateDatabase();

            // A second space on a new connection reads the customers back from the database.
            var list = new TCustomerList(new MemoryHireSpace(PersistenceDatabase.Connect(db)));
            string text = null;
            // Preview is given no report here; the click on btnPrepare_Click produces it.
            // FormDriver.Boxes wraps the whole run because the list may show message boxes.
            FormDriver.Boxes(() => text = ReportTests.Preview(null, () => FormDriver.Click(list, "btnPrepare_Click")));
            Assert.Contains("1 Snow Rd", text);
            Assert.Contains("Jindabyne", text);
            Assert.Contains("2627", text);
            Assert.DoesNotContain("Nowhere", text);
        }

        [Fact]
        public void ARangeWithNoHiresGivesEachReportItsEmptyResult()
        {
            // No test saves anything in 2030, so every report sees an empty range.
            DateTime start = new DateTime(2030, 1, 1), end = new DateTime(2030, 1, 31);
            Assert.Contains("Rows: 0", Run(new THireSummaryReport(Read()), start, end));
            Assert.Contains("Rows: 0", Run(new TPackagesReport(Read()), start, end));
            Assert.Contains("Rows: 0", Run(new TReferrerReport(Read()), start, end));
            Assert.Contains("Rows: 0", Run(new THiresDuringPeriodByStockReport(Read()), start, end));
            Assert.Contains("Rows: 0", Run(new TStockMovementReport(Read()), start, end));
            // An empty pickups report has no hour buckets at all.
            Assert.DoesNotContain("xrlTimeRange0", Run(new TPickupsReturnsReport(Read()), start, end, "Daily"));

            var picking = new TPickingListReport(Read()) { FStartDate = start, FEndDate = end };
            // Unlike the other reports, the picking list and cards give no empty page: the test
            // expects FormDriver.Boxes to give 1 and OKToPrint to stay false.
            Assert.Equal(1, FormDriver.Boxes(picking.ExecuteExpression));
            Assert.False(picking.OKToPrint);
            var cards = new TPickingListCards(Read()) { StartDate = start, EndDate = end };
            Assert.Equal(1, FormDriver.Boxes(cards.PrepareData));
            Assert.False(cards.OKToPrint);
        }
    }
}
