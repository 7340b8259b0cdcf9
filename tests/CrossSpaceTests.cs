/*
 * Tests that two MemoryHireSpaces over one mapper see what the other saved, as the client's forms
 * each work in their own space. The constructor gives the shared mapper a SyncHandler and the
 * schema, each only when it is missing, so later test instances reuse them. One test checks that
 * stock saved elsewhere resolves to a category this space already holds; the other checks that
 * barcode generation on the main space counts stock items another space saved.
 */
using CoreClassesUnit;
using System.Windows.Forms;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using InventoryClassesUnit;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>Ecospaces sharing one database, as the client's forms each work in their own.</summary>
    public class CrossSpaceTests : IClassFixture<PersistenceDatabase>
    {
        private readonly PersistenceDatabase db;

        public CrossSpaceTests(PersistenceDatabase db)
        {
            this.db = db;
            // Installed once on the shared mapper; later test instances find it and leave it in
            // place.
            if (db.Mapper.SyncHandler == null)
                db.Mapper.SyncHandler = new Elrevia.Eco.Persistence.SyncHandler();
            // The schema is created only when the Barcode table is absent.
            if (!db.Mapper.DatabaseHasTable("Barcode"))
                db.Mapper.CreateDataBaseSchema(PersistenceModel.Instance);
        }

        [Fact]
        public void StockAnotherSpaceSavedInACategoryThisSpaceSavedFetchesItsCategory()
        {
            var first = new MemoryHireSpace(db.Mapper);
            var category = new Category(first) { CategoryName = "Helmets", UseCategoryPricing = true };
            first.UpdateDatabase();

            var second = new MemoryHireSpace(db.Mapper);
            var inSecond = (Category)second.OclService.Evaluate("Category.allInstances->select(CategoryName = 'Helmets')->first").AsObject;
            new Stock(second) { StockCode = "HLM", StockDescription = "Helmet", StockCategory = inSecond };
            second.UpdateDatabase();

            var stock = (Stock)first.OclService.Evaluate("Stock.allInstances->select(StockCode = 'HLM')->first").AsObject;
            // The stock read in the first space resolves its category to the instance that space
            // already holds, not a second copy.
            Assert.Same(category, stock.StockCategory);
            Assert.True(category.CategoryStock.Contains(stock)); // the category's list, read before, is read again
        }

        [Fact]
        public void GenerateBarcodesCountsStockAnotherSpaceAddedToACategoryOfThisSession()
        {
            var main = new MemoryHireSpace(db.Mapper);
            new Category(main) { CategoryName = "Goggles", UseCategoryPricing = true };
            main.UpdateDatabase();
            // The dialog is made on the main space before the other space saves its stock, so the
            // category it lists was read first.
            var dialog = new TCategoryCheckList(main, true);

            var form = new MemoryHireSpace(db.Mapper);
            var inForm = (Category)form.OclService.Evaluate("Category.allInstances->select(CategoryName = 'Goggles')->first").AsObject;
            new StockItem(form) { ParentStock = new Stock(form) { StockCode = "GOG", StockDescription = "Goggles", StockCategory = inForm }, QuantityOwned = 2 };
            form.UpdateDatabase();

            // Generation uses frmMain.Utility, which is set to a utility on the main space.
            frmMain.Utility = new TUtility(main); // the main window's utility, on the main window's space
            var list = FormDriver.Field<CheckedListBox>(dialog, "clbCategories");
            list.SetItemChecked(list.Items.IndexOf("Goggles"), true);
            dialog.DialogResult = DialogResult.OK; // as its OK button sets it
            FormDriver.Click(dialog, "btnOK_Click");
            var generation = new TBarcodePrintGeneration(main) { CategoryList = dialog.CategoryList, GenerateOneBarcodePerSize = false };
            // QuantityOwned is 2 and GenerateOneBarcodePerSize is off, so the one stock item is
            // expected to give 2 barcodes.
            Assert.Equal(2, generation.GenerateBarcodesForStockItems());
        }
    }
}
