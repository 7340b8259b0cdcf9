/*
 * Drives the client's barcode forms and the label generation against one PostgreSQL database,
 * shared by every test in the class through the fixture, and checks what each job committed by
 * counting objects in a fresh MemoryHireSpace over the same mapper. Each test stocks the database
 * under its own code, such as BF or GB, and filters its counts by that code, so rows that other
 * tests leave behind do not change them. The static constructor installs the shared
 * frmMain.SystemDefaults once, and each test instance makes the schema only if the Barcode table
 * is not there yet.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CoreClassesUnit;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using InventoryClassesUnit;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>The barcode jobs of the main window, through the client's own forms, on stock stored in PostgreSQL.</summary>
    public class BarcodeTests : IClassFixture<PersistenceDatabase>, IDisposable
    {
        private readonly PersistenceDatabase db;

        static BarcodeTests()
        {
            // The main window's settings as the barcode form reads them: the country, whose date format is this machine's.
            var defaults = (TSystemDefaults)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(TSystemDefaults));
            defaults.Country = new TCountry("Australia");
            frmMain.SystemDefaults = defaults;
        }

        public BarcodeTests(PersistenceDatabase db)
        {
            this.db = db;
            // Commits are told to a sync handler, as the client's ecospace has one.
            if (db.Mapper.SyncHandler == null)
                db.Mapper.SyncHandler = new Elrevia.Eco.Persistence.SyncHandler();
            // The first test to run makes the schema; later tests reuse it along with the rows
            // already in it.
            if (!db.Mapper.DatabaseHasTable("Barcode"))
                db.Mapper.CreateDataBaseSchema(PersistenceModel.Instance);
        }

        /// <summary>The forms' handles show what they still have to while this class's database is there.</summary>
        public void Dispose()
        {
            // Runs after each test, while the shared database is still open.
            Elrevia.Eco.Handles.ElementHandle.EnsureAllBindingLists();
        }

        /// <summary>A fresh space over the database holding skis (two of size 170, one of 150) and three boards.</summary>
        private MemoryHireSpace Stocked(string code)
        {
            var space = new MemoryHireSpace(db.Mapper);
            // The skis are sized, with 2 units of 170 and 1 of 150 (3 in all); the boards are
            // unsized with 3 units; each category name ends in the code, so Pick can choose one
            // test's category.
            var skis = new Stock(space) { StockCode = code, StockDescription = "Race Skis " + code, Sized = true, StockCategory = new Category(space) { CategoryName = "Skis" + code, UseCategoryPricing = true } };
            new StockItem(space) { ParentStock = skis, ItemSize = "170", QuantityOwned = 2 };
            new StockItem(space) { ParentStock = skis, ItemSize = "150", QuantityOwned = 1 };
            var boards = new Stock(space) { StockCode = "B" + code, StockDescription = "Boards " + code, StockCategory = new Category(space) { CategoryName = "Boards" + code, UseCategoryPricing = true } };
            new StockItem(space) { ParentStock = boards, QuantityOwned = 3 };
            space.UpdateDatabase();
            return space;
        }

        private static StockItem Item(MemoryHireSpace space, string code, string size)
        {
            // The code and size are written into the OCL text, so they must not contain a single
            // quote.
            return (StockItem)space.OclService.Evaluate("StockItem.allInstances->select(ParentStock.StockCode = '" + code + "' and ItemSize = '" + size + "')->first").AsObject;
        }

        /// <summary>Picks the named categories in the category dialog and presses its OK button.</summary>
        private static void Pick(TCategoryCheckList dialog, params string[] categories)
        {
            var list = Field<CheckedListBox>(dialog, "clbCategories");
            for (int i = 0; i < list.Items.Count; i++)
                list.SetItemChecked(i, categories.Contains((string)list.Items[i]));
            dialog.DialogResult = DialogResult.OK; // as its OK button sets it
            Click(dialog, "btnOK_Click");
        }

        [Fact]
        public void BarcodesFormGeneratesOneAndAddsAnExistingNumberOnce()
        {
            var space = Stocked("BF");
            StockItem item = Item(space, "BF", "170");
            var form = new TfrmBarcodes(space, item);
            Assert.Equal(0, Click(form, "btnGenerate_Click"));
            var add = new TfrmNewBarcode(space, item);
            Field<TextBox>(add, "txtBarcodeNumber").Text = "BF-777";
            Assert.Equal(0, Click(add, "btnOK_Click"));
            // The same number on the 150 item is refused, since BF-777 is already allocated.
            var again = new TfrmNewBarcode(space, Item(space, "BF", "150"));
            Field<TextBox>(again, "txtBarcodeNumber").Text = "BF-777";
            Assert.Equal(1, Click(again, "btnOK_Click")); // "already allocated"
            form.Show();
            Application.DoEvents();
            Click(form, "btnPrint_Click");
            Click(Application.OpenForms.OfType<TBarcodeAddToPrint>().Single(), "btnOK_Click");
            // Row 1 is the second barcode, BF-777, as the counts below require: after the delete
            // they expect one barcode for size 170, none numbered BF-777, and one queued print of
            // quantity 2.
            Field<DataGrid>(form, "dgBarcodes").CurrentRowIndex = 1;
            Assert.Equal(0, Click(form, "btnDelete_Click"));
            Field<DataGrid>(form, "dgBarcodes").DataSource = null; // no later test's display of the handles reaches the closed grid
            form.Close();

            var read = new MemoryHireSpace(db.Mapper);
            Assert.Equal(1, read.Count("Barcode.allInstances->select(ParentStockItem.ParentStock.StockCode = 'BF' and ParentStockItem.ItemSize = '170')"));
            Assert.Equal(0, read.Count("Barcode.allInstances->select(BarcodeNumber = 'BF-777')"));
            Assert.Equal(1, read.Count("BarcodePrint.allInstances->select(ParentStockItem.ParentStock.StockCode = 'BF' and Quantity = 2)"));
        }

        [Fact]
        public void GenerateBarcodesGivesEachUnitOwnedInTheChosenCategoriesABarcode()
        {
            var space = Stocked("GB");
            var dialog = new TCategoryCheckList(space, true);
            Pick(dialog, "SkisGB");
            var generation = new TBarcodePrintGeneration(space) { CategoryList = dialog.CategoryList, GenerateOneBarcodePerSize = false };
            // 3 is one barcode per unit owned in SkisGB, 2 of size 170 and 1 of 150, with
            // GenerateOneBarcodePerSize off; a second run finds every unit done and gives 0.
            Assert.Equal(3, generation.GenerateBarcodesForStockItems());
            Assert.Equal(0, generation.GenerateBarcodesForStockItems());

            var read = new MemoryHireSpace(db.Mapper);
            Assert.Equal(3, read.Count("Barcode.allInstances->select(ParentStockItem.ParentStock.StockCode = 'GB')"));
            // The boards' category was not picked, so their code BGB gets no barcode.
            Assert.Equal(0, read.Count("Barcode.allInstances->select(ParentStockItem.ParentStock.StockCode = 'BGB')"));
        }

        [Fact]
        public void PrintListQueuesACategoryEditsAQuantityAndIsCleared()
        {
            var space = Stocked("PL");
            new Barcode(space) { BarcodeNumber = "PL-1", ParentStockItem = Item(space, "PL", "170") };
            new Barcode(space) { BarcodeNumber = "PL-2", ParentStockItem = Item(space, "PL", "150") };
            space.UpdateDatabase();
            var form = new TBarcodePrintMainForm(space);
            form.Show();
            Click(form, "btnAddCategories_Click");
            Pick(Application.OpenForms.OfType<TCategoryCheckList>().Single(), "SkisPL");
            // Picking SkisPL queued a print for PL-2 with quantity 1; the edit below raises it to
            // 4, which a fresh space then reads back from the database.
            BarcodePrint queued = space.OclService.Evaluate("BarcodePrint.allInstances->select(BarcodeNumber = 'PL-2')->first").AsObject as BarcodePrint;
            Assert.Equal(1, queued.Quantity);

            var edit = new TBarcodeAddToPrint(space) { CurrentBarcodePrint = queued };
            Field<NumericUpDown>(edit, "udQuantity").Value = 4;
            Assert.Equal(0, Click(edit, "btnOK_Click"));
            Assert.Equal(1, new MemoryHireSpace(db.Mapper).Count("BarcodePrint.allInstances->select(Quantity = 4)"));

            Click(form, "btnClearList_Click");
            Field<DataGrid>(form, "dgBarcodes").DataSource = null; // no later test's display of the handles reaches the closed grid
            form.Close();
            // The count is over all BarcodePrint rows, not only this test's, so clearing the list
            // is expected to empty the queue in the whole database.
            Assert.Equal(0, new MemoryHireSpace(db.Mapper).Count("BarcodePrint.allInstances"));
        }

        [Fact]
        public void LabelsPrintEachQueuedBarcodeItsQuantityOfTimesAfterTheBlanksChosen()
        {
            var space = Stocked("LB");
            new BarcodePrint(space) { BarcodeNumber = "LB-1", Quantity = 2, ParentStockItem = Item(space, "LB", "170") };
            space.UpdateDatabase();
            // The start dialog that the report shows is answered at the next idle moment by
            // pressing btn1; the handler is removed in finally so later tests' forms are not
            // clicked.
            EventHandler start = (sender, e) =>
            {
                foreach (TBarcodeStartDialog dialog in Application.OpenForms.OfType<TBarcodeStartDialog>().ToList())
                    dialog.Controls.Find("btn1", true).OfType<Button>().Single().PerformClick();
            };
            Application.Idle += start;
            string text;
            try
            {
                var generation = new TBarcodePrintGeneration(space);
                text = ReportTests.Preview(null, () => ReportTests.Answering("Labels", () => { generation.RunReport(); return 0; }));
            }
            finally { Application.Idle -= start; }
            Assert.Contains("Rows: 3", text);
            // Splitting on the barcode text gives one more part than it has occurrences, so 2
            // means LB-1 was printed twice, its queued quantity.
            Assert.Equal(2, text.Split(new[] { "[barcode] LB-1" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void ConfiguredLabelLayoutIsTheOneTheLabelsPrintWith()
        {
            var space = new MemoryHireSpace(db.Mapper);
            var generation = new TBarcodePrintGeneration(space);
            TBarcodeLabelReport configured = generation.GetBarcodeLabelReport();
            // The barcode is moved to (20, 200) and saved under the generation's report file name;
            // a second generation must load Y 200 from that file, which is deleted afterwards so
            // other tests get the default layout.
            Field<DevExpress.XtraReports.UI.DetailBand>(configured, "Detail").Controls.Cast<DevExpress.XtraReports.UI.XRControl>().First(c => c.Name == "xrBarCode").Location = new System.Drawing.Point(20, 200);
            configured.SaveState(generation.BarcodeLabelReportname);
            try
            {
                TBarcodeLabelReport printed = new TBarcodePrintGeneration(space).GetBarcodeLabelReport();
                Assert.Equal(200, Field<DevExpress.XtraReports.UI.DetailBand>(printed, "Detail").Controls.Cast<DevExpress.XtraReports.UI.XRControl>().First(c => c.Name == "xrBarCode").Location.Y);
            }
            finally { File.Delete(generation.BarcodeLabelReportname); }
        }
    }
}
