/*
 * Runs the client's reports on in-memory objects and on a test database, and checks the text each
 * report writes out. InMemoryOclPsService answers persistent-storage queries by evaluating them as
 * ordinary OCL on the objects in memory, and the parameterless ReportEcoSpace registers it; the
 * mapper constructor leaves the database's own service in place. Preview captures the console to
 * learn which file a report wrote. Answering clicks the requested button on any TOptionBox while a
 * report is being built. ReportDatabaseTests saves through one ecospace and reads through a
 * freshly connected one, so reports see only what reached the database.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using CoreClassesUnit;
using Elrevia.Eco.Handles;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Ocl.Support;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlCodeAttributes;
using Elrevia.Eco.UmlRt;
using EvsaTo.JaldeNo;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>
    /// The reports' database queries (persistent-storage OCL) evaluated on the objects in memory, as the database
    /// would answer them: a database holding the hire data cannot be filled through the ecospace yet. Types come from the
    /// ecospace's own service. Queries that compare dates with date strings are for the database alone.
    /// </summary>
    public sealed class InMemoryOclPsService : IOclPsService
    {
        /// <summary>
        /// The ecospace's own service, kept for everything but Execute: types, model info,
        /// read-only checks, retrieve conditions and installed operations.
        /// </summary>
        private readonly IOclPsService types;
        private readonly IOclService ocl;
        private readonly IVariableFactoryService variables;

        /// <summary>
        /// The ecospace builds this before it registers it, so types is the space's previous
        /// service; were it this instance, every delegated call would recurse.
        /// </summary>
        public InMemoryOclPsService(IOclPsService types, IOclService ocl, IVariableFactoryService variables)
        {
            this.types = types;
            this.ocl = ocl;
            this.variables = variables;
        }

        public IObjectList Execute(IElement root, IExternalVariableList variableList, string expression, int maxAnswers, int offset)
        {
            // Answers are copied into a fresh untyped list, the type Execute must return.
            IObjectList result = variables.CreateUntypedObjectList(false);
            // The whole answer is evaluated, then the first offset elements are dropped: with five
            // answers and offset 2, three remain.
            IEnumerable<IElement> found = ocl.Evaluate(root, variableList, expression).GetAsCollection().Cast<IElement>().Skip(offset);
            // A negative maxAnswers means no limit, which the shorter overloads pass as -1;
            // maxAnswers 2 on those three remaining gives the third and fourth answers, and 0
            // gives none.
            foreach (IElement element in maxAnswers < 0 ? found : found.Take(maxAnswers))
                result.Add((IObject)element);
            return result;
        }

        /// <summary>
        /// These overloads evaluate with no root and no variables, from offset 0 and without a
        /// limit unless one is given.
        /// </summary>
        public IObjectList Execute(string expression) { return Execute(null, null, expression, -1, 0); }
        public IObjectList Execute(string expression, int maxAnswers, int offset) { return Execute(null, null, expression, maxAnswers, offset); }
        public IObjectList Execute(IElement root, string expression) { return Execute(root, null, expression, -1, 0); }
        /// <summary>
        /// The remaining members pass straight to the original service, so only query results, not
        /// types or conditions, come from memory.
        /// </summary>
        public AbstractCondition CreateRetrieveCondition(IElement root, IExternalVariableList variableList, string expression) { return types.CreateRetrieveCondition(root, variableList, expression); }
        public IClassifier ExpressionType(string expression, IClassifier context, bool reRaise) { return types.ExpressionType(expression, context, reRaise); }
        public IClassifier ExpressionType(string expression, IClassifier context, bool reRaise, IExternalVariableList variableList) { return types.ExpressionType(expression, context, reRaise, variableList); }
        public IStructuralFeature ExpressionModelInfo(string expression, IClassifier context, bool reRaise) { return types.ExpressionModelInfo(expression, context, reRaise); }
        public IStructuralFeature ExpressionModelInfo(string expression, IClassifier context, bool reRaise, IExternalVariableList variableList) { return types.ExpressionModelInfo(expression, context, reRaise, variableList); }
        public bool ExpressionIsReadOnly(string expression, IClassifier context, bool reRaise) { return types.ExpressionIsReadOnly(expression, context, reRaise); }
        public bool ExpressionIsReadOnly(string expression, IClassifier context, bool reRaise, IExternalVariableList variableList) { return types.ExpressionIsReadOnly(expression, context, reRaise, variableList); }
        public IOclOperation[] InstalledOclOperations { get { return types.InstalledOclOperations; } }
        public void InstallOperation(IOclOperation operation) { types.InstallOperation(operation); }
    }

    /// <summary>An ecospace over the model, in memory, that the reports take.</summary>
    [EcoSpace]
    [EcoSpacePackage(typeof(CoreClasses))]
    [EcoSpacePackage(typeof(SnowClassesUnit.SnowClasses))]
    [EcoSpacePackage(typeof(InventoryClassesUnit.InventoryClasses))]
    [EcoSpacePackage(typeof(FinanceClassesUnit.FinanceClasses))]
    public class ReportEcoSpace : DefaultEcoSpace, IHireEcoSpace
    {
        /// <summary>
        /// Built once from the package attributes above and handed to every ReportEcoSpace through
        /// GetTypeSystemProvider, so all instances share one type system.
        /// </summary>
        private static readonly ITypeSystemService Types = MakeTypeService(typeof(ReportEcoSpace));
        protected override ITypeSystemService GetTypeSystemProvider() { return Types; }

        public ReportEcoSpace()
        {
            // Activated before the next line, which reads the space's OCL, persistent-storage and
            // variable services to build the replacement.
            Active = true;
            // The OclPsService argument is read before registration, so the new service wraps the
            // space's own; the reports' storage queries then run on objects in memory and never
            // reach a database.
            RegisterEcoService(typeof(IOclPsService), new InMemoryOclPsService(OclPsService, OclService, VariableFactoryService));
        }

        /// <summary>The same ecospace stored in a database, whose own queries the reports run.</summary>
        public ReportEcoSpace(PersistenceMapper mapper)
        {
            // Nothing is replaced here, so storage queries go through this mapper to the database;
            // the database tests read with a space built this way.
            PersistenceMapper = mapper;
            Active = true;
        }

        /// <summary>
        /// Each property below fetches its service from the space on every read and casts it to the
        /// requested type.
        /// </summary>
        private T Service<T>() { return (T)GetEcoService(typeof(T)); }
        public IPersistenceService PersistenceService { get { return Service<IPersistenceService>(); } }
        public IDirtyListService DirtyListService { get { return Service<IDirtyListService>(); } }
        public IUndoService UndoService { get { return Service<IUndoService>(); } }
        public ITypeSystemService TypeSystemService { get { return Service<ITypeSystemService>(); } }
        public IOclService OclService { get { return Service<IOclService>(); } }
        public IOclPsService OclPsService { get { return Service<IOclPsService>(); } }
        public IObjectFactoryService ObjectFactoryService { get { return Service<IObjectFactoryService>(); } }
        public IVariableFactoryService VariableFactoryService { get { return Service<IVariableFactoryService>(); } }
        public void UpdateDatabase() { }
    }

    /// <summary>
    /// The client's reports, run on data the test made, and the rules they order and total their rows by; each test
    /// reads the text the report stand-in wrote.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// Runs once, before the first use of ReportTests; the database tests force it too, since
        /// their reports read the same defaults.
        /// </summary>
        static ReportTests()
        {
            // The main window's settings as the reports read them: the country, whose date format is this machine's.
            var defaults = (TSystemDefaults)FormatterServices.GetUninitializedObject(typeof(TSystemDefaults));
            defaults.Country = new TCountry("Australia");
            EvsaTo.JaldeNo.Units.frmMain.SystemDefaults = defaults;
        }

        /// <summary>Previews the report and gives the text the report stand-in wrote for it (its path is on the console).</summary>
        internal static string Preview(DevExpress.XtraReports.UI.XtraReport report, Action show = null)
        {
            // Console output is captured only for the preview call and restored in finally, even
            // when previewing throws.
            var console = new StringWriter();
            TextWriter was = Console.Out;
            Console.SetOut(console);
            // With no action given, the report's own ShowPreview is run.
            try { (show ?? report.ShowPreview)(); }
            finally { Console.SetOut(was); }
            // The path is whatever follows the last " written to ": for "Report written to
            // out.txt" it is out.txt. With nothing printed, the path is empty and the read throws.
            return File.ReadAllText(console.ToString().Trim().Split(new[] { " written to " }, StringSplitOptions.None).Last());
        }

        /// <summary>Runs what builds a report, answering the layout question it asks with the option named.</summary>
        internal static T Answering<T>(string option, Func<T> run)
        {
            // Each time the application goes idle, the button whose text equals option is clicked
            // on every open TOptionBox; First throws if no button has that text.
            EventHandler answer = (sender, e) =>
            {
                // A copy of the open forms, so a form that closes on the click does not change the
                // collection being walked.
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
                    if (form is TOptionBox)
                        form.Controls.OfType<System.Windows.Forms.Button>().First(b => b.Text == option).PerformClick();
            };
            // Hooked only while run executes and unhooked in finally, so later dialogs go
            // unanswered.
            System.Windows.Forms.Application.Idle += answer;
            try { return run(); }
            finally { System.Windows.Forms.Application.Idle -= answer; }
        }

        /// <summary>
        /// One stock item of the stock, owned in the given quantity at the given average cost.
        /// </summary>
        private static void Owned(ReportEcoSpace space, Stock stock, string size, int quantity, double averageCost)
        {
            new StockItem(space) { ParentStock = stock, ItemSize = size, QuantityOwned = quantity, AverageCost = averageCost };
        }

        private static void Hire(ReportEcoSpace space, StockItem item, DateTime pickup, DateTime returned, double price)
        {
            // The group number is built from the price, so 40 gives G40, and two hires at one
            // price would share a number.
            var hire = new Hire(space) { GroupNumber = "G" + price, PickupDate = pickup, ReturnDate = returned };
            // Each hire gets one member, a new customer, holding one hired item at the price.
            var member = new GroupMember(space) { MemberHire = hire, MemberCustomer = new Customer(space) { FirstName = "Ann", LastName = "Jones" } };
            new HiredItem(space) { ItemMember = member, HiredStockItem = item, ItemPrice = price };
        }

        private static TEndOfSeasonReport EndOfSeason(ReportEcoSpace space, DateTime start, DateTime end)
        {
            // The range is set before ExecuteExpression, which builds the rows from it; the report
            // is returned ready to preview.
            var report = new TEndOfSeasonReport(space) { FStartDate = start, FEndDate = end };
            report.ExecuteExpression();
            return report;
        }

        [Fact]
        public void EndOfSeasonCountsHiresItemDaysAndDailyQuantitiesInTheRange()
        {
            var space = new ReportEcoSpace();
            var skis = new Category(space) { CategoryName = "Skis" };
            var raceSki = new Stock(space) { StockCode = "S1", StockDescription = "Race ski", StockCategory = skis };
            // Owns two, with two July hires: 1 to 3 July at 40, and 2 July at 30.
            var long170 = new StockItem(space) { ParentStock = raceSki, ItemSize = "170", QuantityOwned = 2, AverageCost = 100 };
            Hire(space, long170, new DateTime(2026, 7, 1), new DateTime(2026, 7, 3), 40);
            Hire(space, long170, new DateTime(2026, 7, 2), new DateTime(2026, 7, 2), 30);
            // Owned none and never hired, so no row is expected for it.
            new StockItem(space) { ParentStock = raceSki, ItemSize = "150", QuantityOwned = 0, AverageCost = 0 };
            // Owned none but hired on 4 July at 25, under a second stock of the same category.
            var borrowed = new StockItem(space) { ParentStock = new Stock(space) { StockCode = "X1", StockCategory = skis }, ItemSize = "160", QuantityOwned = 0, AverageCost = 0 };
            Hire(space, borrowed, new DateTime(2026, 7, 4), new DateTime(2026, 7, 4), 25);

            string season = Preview(EndOfSeason(space, new DateTime(2026, 7, 1), new DateTime(2026, 7, 5)));
            // Two rows, the 170 item and the borrowed 160; the $70 expected matches the 170 item's
            // two prices, 40 plus 30.
            Assert.Contains("Rows: 2", season);
            Assert.Contains("$70", season);
            Assert.Contains("2/1,1/2", season);
            Assert.DoesNotContain(": 150", season);

            // No hires in August: the owned item stays, hired nothing; the item only hired in July goes.
            string august = Preview(EndOfSeason(space, new DateTime(2026, 8, 1), new DateTime(2026, 8, 3)));
            Assert.Contains("Rows: 1", august);
            Assert.DoesNotContain("X1", august);
            Assert.Contains("XRLabel5: 0", august);
        }

        [Fact]
        public void PackageContentsListsEachActivePackagesCategories()
        {
            var space = new ReportEcoSpace();
            var skis = new Category(space) { CategoryName = "Skis" };
            var boots = new Category(space) { CategoryName = "Boots" };
            // Packages are made out of code order, Deluxe P2 first, so the later checks show the
            // report's own order.
            var deluxe = new Package(space) { StockCode = "P2", StockDescription = "Deluxe package", NotActive = false };
            deluxe.Categories.Add(skis);
            deluxe.Categories.Add(boots);
            var basic = new Package(space) { StockCode = "P1", StockDescription = "Basic package", NotActive = false };
            basic.Categories.Add(skis);
            var retired = new Package(space) { StockCode = "P9", StockDescription = "Old package", NotActive = true };
            retired.Categories.Add(skis);
            string text = Preview(new TPackageContentsReport(space));
            // Three rows: Deluxe's two categories and Basic's one; the inactive P9 adds none.
            Assert.Contains("Rows: 3", text);
            Assert.DoesNotContain("P9", text);
            int p1 = text.IndexOf("Basic package"), p2 = text.IndexOf("Deluxe package");
            // Basic (P1) before Deluxe (P2) follows stock code order, and p1 > 0 also requires
            // that something precede it.
            Assert.True(p1 > 0 && p1 < p2, text);
            // Within Deluxe, Boots comes before Skis, although Skis was added first.
            Assert.True(text.IndexOf("Boots", p2) < text.IndexOf("Skis", p2), text);
        }

        [Fact]
        public void StockTakeSheetsListOwnedStockItemsBySizeLeavingNonStockAndUnownedOut()
        {
            var space = new ReportEcoSpace();
            var skis = new Category(space) { CategoryName = "Skis" };
            var raceSki = new Stock(space) { StockCode = "S1", StockDescription = "Race ski", StockCategory = skis, NonStockItem = false };
            Owned(space, raceSki, "170", 2, 100);
            Owned(space, raceSki, "150", 1, 100);
            Owned(space, raceSki, "160", 0, 100);
            Owned(space, new Stock(space) { StockCode = "W1", StockDescription = "Wax", StockCategory = skis, NonStockItem = true }, "-", 5, 3);
            string text = Preview(new TStockTakeSheets(space));
            // Rows for 170 and 150 only: the 160 owns nothing and the wax is a non-stock item.
            Assert.Contains("Rows: 2", text);
            Assert.DoesNotContain("W1", text);
            Assert.DoesNotContain("160", text);
            // Sizes print in ascending order, 150 first, though 170 was made first.
            Assert.True(text.IndexOf(": 150") < text.IndexOf(": 170"), text);
        }

        [Fact]
        public void BarcodeReportPrintsEachQueuedBarcodeByCategoryCodeAndSize()
        {
            var space = new ReportEcoSpace();
            var skis = new Category(space) { CategoryName = "Skis" };
            var raceSki = new Stock(space) { StockCode = "S1", StockDescription = "Race ski", StockCategory = skis };
            // Two queued barcodes for one stock, the later number on the shorter size.
            new InventoryClassesUnit.BarcodePrint(space) { BarcodeNumber = "1001", ParentStockItem = new StockItem(space) { ParentStock = raceSki, ItemSize = "170" } };
            new InventoryClassesUnit.BarcodePrint(space) { BarcodeNumber = "1002", ParentStockItem = new StockItem(space) { ParentStock = raceSki, ItemSize = "150" } };
            var report = new TBarcodeReport(space);
            string text = Preview(report, report.ShowPreview);
            Assert.Contains("Rows: 2", text);
            // 1002 prints first: within one category and code the order is by size, 150 before
            // 170, not by barcode number.
            Assert.True(text.IndexOf("[barcode] 1002") < text.IndexOf("[barcode] 1001"), text);
        }

        [Fact]
        public void StockValuationTotalsOwnedStockByCodeCategoryAndReport()
        {
            var space = new ReportEcoSpace();
            var skis = new Category(space) { CategoryName = "Skis" };
            var boots = new Category(space) { CategoryName = "Boots" };
            var raceSki = new Stock(space) { StockCode = "S1", StockDescription = "Race ski", StockCategory = skis };
            Owned(space, raceSki, "150", 2, 100);
            Owned(space, raceSki, "170", 1, 150);
            Owned(space, new Stock(space) { StockCode = "S2", StockDescription = "Sold out ski", StockCategory = skis }, "160", 0, 90);
            Owned(space, new Stock(space) { StockCode = "B1", StockDescription = "Ski boot", StockCategory = boots }, "27", 3, 50);
            // The layout question is answered with Sizes. Rows are S1 at 150 and 170, and B1 at
            // 27; S2 owns none. S1 and the Skis category total 2×100 + 1×150 = 350, and adding
            // B1's 3×50 = 150 gives 500.
            string text = Preview(Answering("Sizes", () => new TStockValuationReport(space)));
            Assert.Contains("Rows: 3", text);
            Assert.DoesNotContain("S2", text);
            Assert.Contains("$350.00", text);
            Assert.Contains("$500.00", text);
        }

        [Fact]
        public void StockCodeListingListsStockByCategoryAndCodeLeavingNonStockOut()
        {
            var space = new ReportEcoSpace();
            var skis = new Category(space) { CategoryName = "Skis" };
            var boots = new Category(space) { CategoryName = "Boots" };
            new Stock(space) { StockCode = "S2", StockDescription = "Touring ski", StockCategory = skis };
            new Stock(space) { StockCode = "S1", StockDescription = "Race ski", StockCategory = skis };
            new Stock(space) { StockCode = "B1", StockDescription = "Ski boot", StockCategory = boots };
            new Stock(space) { StockCode = "W1", StockDescription = "Wax", StockCategory = skis, NonStockItem = true };
            string text = Preview(new TStockCodeListing(space));
            // Three rows, since W1 is non-stock. B1 leads because Boots precedes Skis, then S1
            // comes before S2, though S2 was made first.
            Assert.Contains("Rows: 3", text);
            Assert.DoesNotContain("W1", text);
            int b1 = text.IndexOf("B1"), s1 = text.IndexOf("S1"), s2 = text.IndexOf("S2");
            Assert.True(b1 > 0 && b1 < s1 && s1 < s2, text);
        }

        /// <summary>
        /// A summary row holding only the three sort keys.
        /// </summary>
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
            // Category first (Boots before Skis), then code, then size: 150 before 170 within S1.
            Assert.Equal(new object[] { bootsB1, skisS1Short, skisS1Long, skisS2 }, rows.ToArray());
            // Compared with anything that is not a summary, null included, a row reports equal.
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
            // Date decides before hour, so Sunday 11:00 comes ahead of both Monday buckets.
            Assert.Equal(new object[] { sundayEleven, mondayNine, mondayTen }, daily.ToArray());

            // Summary buckets carry no date: they order, and are found, by hour alone.
            var summary = new ArrayList { new THourSummary { HourStart = 9 }, new THourSummary { HourStart = 14 } };
            // BinarySearch needs the list sorted, which 9 then 14 already is; hour 14 is found at
            // index 1, and the absent 12 gives the complement of its insertion point, -2.
            Assert.Equal(1, summary.BinarySearch(new THourSummary { HourStart = 14 }));
            Assert.True(summary.BinarySearch(new THourSummary { HourStart = 12 }) < 0);
        }

        [Fact]
        public void PickupsAndReturnsCountAHireOncePerBucket()
        {
            // A bucket starts with an empty group list; ContainsHire looks a group number up in
            // it, so a hire already listed is not counted twice.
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
            // Ordinal comparison: A10 precedes A2 because '1' is below '2', and a1 comes last
            // because lower-case letters sort after upper-case ones.
            Assert.Equal(new object[] { a10, a2Boots, a2Skis, lower }, rows.ToArray());
        }

        [Fact]
        public void ReportProgressReachesTheMainWindowAndEndsComplete()
        {
            var report = new TReportDatesBase();
            var seen = new List<TReportProgressEventArgs>();
            TReportProgressHandler handler = (sender, e) => seen.Add(e);
            report.ProgressChanged += handler;
            // Raises one event while the handler is attached; the second call, after removal, must
            // reach no one, so exactly one event is seen.
            report.ProcessingComplete();
            report.ProgressChanged -= handler;
            report.ProcessingComplete();
            TReportProgressEventArgs last = Assert.Single(seen);
            Assert.True(last.Complete);
            Assert.Equal(100, last.ProgressValue);
        }
    }

    /// <summary>Date-range reports run by the database's own queries, on hires and payments each test saves.</summary>
    public class ReportDatabaseTests : IClassFixture<PersistenceDatabase>
    {
        /// <summary>
        /// One fixture instance serves every test in this class; each test keeps to its own months,
        /// so rows saved by other tests fall outside its ranges.
        /// </summary>
        private readonly PersistenceDatabase db;

        public ReportDatabaseTests(PersistenceDatabase db)
        {
            this.db = db;
            // xUnit builds this class once per test, so the schema is checked before each one.
            db.EnsureSchema();
            // Forces ReportTests' static constructor, which sets the main window defaults these
            // reports read, even when no ReportTests test has run yet.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportTests).TypeHandle);
        }

        private static void Save(ReportEcoSpace space)
        {
            // Writes every dirty object of the space in one call.
            space.PersistenceService.UpdateDatabaseWithList(space.DirtyListService.AllDirtyObjects());
        }

        /// <summary>A hire of one member and item, picked up (and returned where a date is given).</summary>
        private static Hire Hire(ReportEcoSpace space, string number, DateTime pickup, DateTime due, DateTime? returned)
        {
            // ReturnDate takes the due date; the actual return is a RETURN status.
            var hire = new Hire(space) { GroupNumber = number, GroupName = "Group " + number, PickupDate = pickup, ReturnDate = due };
            var member = new GroupMember(space) { MemberHire = hire, MemberCustomer = new Customer(space) { FirstName = "Ann", LastName = number } };
            // Each hire gets its own stock and its own Skis category object, with code S plus the
            // number, for example SD1.
            var stock = new Stock(space) { StockCode = "S" + number, StockDescription = "Ski " + number, StockCategory = new Category(space) { CategoryName = "Skis" } };
            var item = new HiredItem(space) { ItemMember = member, HiredStockItem = new StockItem(space) { ParentStock = stock, ItemSize = "170", QuantityOwned = 1 }, ItemPrice = 40 };
            // Every hired item has a PICKUP status; a RETURN status is added only when a return
            // date is passed.
            new HiredItemStatus(space) { StatusName = "PICKUP", StatusDateTime = pickup, ParentItem = item };
            if (returned.HasValue)
                new HiredItemStatus(space) { StatusName = "RETURN", StatusDateTime = returned.Value, ParentItem = item };
            return hire;
        }

        private string DueBack(DateTime start, DateTime end)
        {
            // The report reads through a new ecospace connected to the database, not the one that
            // saved, so the rows come from storage.
            var report = new THiresDueBackReport(new ReportEcoSpace(PersistenceDatabase.Connect(db))) { FStartDate = start, FEndDate = end };
            // The lambda returns 0 only because Answering needs a result; the layout question gets
            // Detail.
            ReportTests.Answering("Detail", () => { report.ExecuteExpression(); return 0; });
            return ReportTests.Preview(report);
        }

        [Fact]
        public void HiresDueBackListsPickedUpItemsDueInTheRangeAndNothingForAnEmptyRange()
        {
            var space = new ReportEcoSpace(db.Mapper);
            Hire(space, "D1", new DateTime(2026, 8, 1), new DateTime(2026, 8, 5), null);
            Hire(space, "D2", new DateTime(2026, 8, 1), new DateTime(2026, 8, 6), new DateTime(2026, 8, 6));
            Hire(space, "D3", new DateTime(2026, 8, 1), new DateTime(2026, 8, 20), null);
            Save(space);

            // 4 to 7 August: D1, due 5 August and not returned, is listed; D2 is due in range but
            // was returned; D3 is due 20 August.
            string text = DueBack(new DateTime(2026, 8, 4), new DateTime(2026, 8, 7));
            Assert.Contains("Rows: 1", text);
            Assert.Contains("D1", text);
            Assert.DoesNotContain("D2", text);
            Assert.DoesNotContain("D3", text);
            Assert.Contains("Rows: 0", DueBack(new DateTime(2026, 9, 1), new DateTime(2026, 9, 30)));

            // A machine whose regional settings write times with a dot lists the same hire.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Switched for this check alone and restored in finally.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fi-FI");
            try { Assert.Contains("D1", DueBack(new DateTime(2026, 8, 4), new DateTime(2026, 8, 7))); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        private string Payments(DateTime start, DateTime end)
        {
            var report = new TPaymentsReport(new ReportEcoSpace(PersistenceDatabase.Connect(db))) { FStartDate = start, FEndDate = end };
            ReportTests.Answering("Detail", () => { report.ExecuteExpression(); return 0; });
            return ReportTests.Preview(report);
        }

        [Fact]
        public void PaymentsListThePaymentsMadeInTheRangeWithTheirTenderAndAmount()
        {
            var space = new ReportEcoSpace(db.Mapper);
            var cash = new FinanceClassesUnit.Tender(space) { TenderName = "Cash" };
            Hire hire = Hire(space, "P1", new DateTime(2026, 10, 1), new DateTime(2026, 10, 3), null);
            new FinanceClassesUnit.Payment(space) { PaymentDate = new DateTime(2026, 10, 1, 9, 30, 0), Amount = 55, PaymentTender = cash, PaymentHire = hire };
            new FinanceClassesUnit.Payment(space) { PaymentDate = new DateTime(2026, 10, 2, 16, 0, 0), Amount = 20.5, PaymentTender = cash, PaymentHire = hire };
            new FinanceClassesUnit.Payment(space) { PaymentDate = new DateTime(2026, 10, 9), Amount = 99, PaymentTender = cash, PaymentHire = hire };
            Save(space);

            // 1 to 2 October holds the 55 and 20.50 payments, totalling 75.50; the 99 payment on 9
            // October falls outside.
            string text = Payments(new DateTime(2026, 10, 1), new DateTime(2026, 10, 2));
            Assert.Contains("Rows: 2", text);
            Assert.Contains("$55.00", text);
            Assert.Contains("$20.50", text);
            Assert.DoesNotContain("99", text);
            Assert.Contains("Cash", text);
            Assert.Contains("$75.50", text);
            Assert.Contains("Rows: 0", Payments(new DateTime(2027, 3, 1), new DateTime(2027, 3, 31)));
        }

        /// <summary>
        /// Shared runner for the later reports: sets both range dates, then builds the rows while
        /// answering the layout question, with Detail unless told otherwise.
        /// </summary>
        private T Run<T>(T report, DateTime start, DateTime end, string answer = "Detail") where T : TReportDatesBase
        {
            report.FStartDate = start;
            report.FEndDate = end;
            ReportTests.Answering(answer, () => { report.ExecuteExpression(); return 0; });
            return report;
        }

        [Fact]
        public void HiresDuringPeriodListHiresOutAtAnyTimeInTheRange()
        {
            var space = new ReportEcoSpace(db.Mapper);
            Hire(space, "H1", new DateTime(2026, 6, 1), new DateTime(2026, 6, 3), null);
            Hire(space, "H2", new DateTime(2026, 5, 28), new DateTime(2026, 6, 2), null);
            Hire(space, "H3", new DateTime(2026, 5, 20), new DateTime(2026, 6, 20), null);
            Save(space);

            var read = new ReportEcoSpace(PersistenceDatabase.Connect(db));
            string text = ReportTests.Preview(Run(new THiresDuringPeriodReport(read), new DateTime(2026, 6, 1), new DateTime(2026, 6, 5)));
            // Every hire overlaps 1 to 5 June: H1 starts inside, H2 started in May and is due 2
            // June, and H3 spans the whole range.
            Assert.Contains("Rows: 3", text);
            Assert.True(text.IndexOf("H1") > 0 && text.IndexOf("H1") < text.IndexOf("H2"), text);
            Assert.Contains("H3", text);
            Assert.Contains("Rows: 0", ReportTests.Preview(Run(new THiresDuringPeriodReport(read), new DateTime(2026, 7, 1), new DateTime(2026, 7, 5))));
        }

        [Fact]
        public void ZkeysListThePaymentsOfZkeysTakenInTheRange()
        {
            var space = new ReportEcoSpace(db.Mapper);
            var eftpos = new FinanceClassesUnit.Tender(space) { TenderName = "Eftpos" };
            // Three Z keys at 18:00: two on 3 November (30 + 12.25 = 42.25) and one on 15 November
            // (77), outside the 1 to 5 November range. Each key gets its own tender summary and
            // one Eftpos payment.
            foreach (var (day, amount) in new[] { (3, 30.0), (3, 12.25), (15, 77.0) })
            {
                var key = new FinanceClassesUnit.Zkey(space) { ZkeyDateTime = new DateTime(2026, 11, day, 18, 0, 0) };
                var summary = new FinanceClassesUnit.ZkeyTenderSummary(space) { Zkey = key };
                new FinanceClassesUnit.Payment(space) { PaymentDate = new DateTime(2026, 11, day), Amount = amount, PaymentTender = eftpos, PaymentZkey = summary };
            }
            Save(space);

            var read = new ReportEcoSpace(PersistenceDatabase.Connect(db));
            string text = ReportTests.Preview(Run(new TZkeysReport(read), new DateTime(2026, 11, 1), new DateTime(2026, 11, 5)));
            Assert.Contains("Rows: 2", text);
            Assert.Contains("Eftpos", text);
            Assert.Contains("$42.25", text);
            Assert.DoesNotContain("77", text);
            Assert.Contains("Rows: 0", ReportTests.Preview(Run(new TZkeysReport(read), new DateTime(2026, 12, 1), new DateTime(2026, 12, 5))));
        }
    }
}
