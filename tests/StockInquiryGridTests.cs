/*
 * Stores two categories, each with one stock in two sizes, in the PostgreSQL fixture. It then
 * shows TStockInquiry in a window and works its filter and category combos as a user would. The
 * test starts an edit in the size grid's first cell while the first category is shown, then
 * switches category. It checks that the grid holds the second category's two sizes and that the
 * edited cell now draws the new stock code.
 */
using System.Drawing;
using System.Windows.Forms;
using CoreClassesUnit;
using Elrevia.Eco.Handles;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>The Stock Inquiry's grids show the rows of the category chosen.</summary>
    public class StockInquiryGridTests : IClassFixture<PersistenceDatabase>
    {
        private readonly PersistenceDatabase db;

        public StockInquiryGridTests(PersistenceDatabase db)
        {
            this.db = db;
            db.EnsureSchema();
        }

        /// <summary>
        /// Each item owns 2, so the last two cells of each row checked below read 2.
        /// </summary>
        private static void Item(MemoryHireSpace space, Stock stock, string size, int order) =>
            new StockItem(space) { ParentStock = stock, ItemSize = size, QuantityOwned = 2, DisplayOrder = order };

        [Fact]
        public void ChoosingACategoryShowsEachSizeOfItsStock()
        {
            var space = new MemoryHireSpace(db.Mapper);
            frmMain.SystemDefaults = new TSystemDefaults(space);
            // Boots has display order 1 and Skis 2, and selecting combo index 1 later picks Skis.
            Category boots = new Category(space) { CategoryName = "Boots", DisplayOrder = 1 }, skis = new Category(space) { CategoryName = "Skis", DisplayOrder = 2 };
            var boot = new Stock(space) { StockCode = "BT01", StockDescription = "Boots", StockCategory = boots };
            Item(space, boot, "27", 1);
            Item(space, boot, "28", 2);
            var ski = new Stock(space) { StockCode = "SK01", StockDescription = "Skis", StockCategory = skis };
            Item(space, ski, "160", 1);
            Item(space, ski, "170", 2);
            space.UpdateDatabase();
            var inquiry = new TStockInquiry(space) { Dock = DockStyle.Fill };
            using (var window = new Form { Size = new Size(640, 600) })
            {
                window.Controls.Add(inquiry);
                window.Show();
                inquiry.cbFilter.SelectedIndex = 1; // Size then Stock
                Application.DoEvents();
                ElementHandle.EnsureAllBindingLists();
                DataGrid sizes = inquiry.dgSizeStock;
                DataGridColumnStyle code = sizes.TableStyles[0].GridColumnStyles[0];
                // The edit leaves a text box over the first cell, which the last assertion reads
                // after the category changes.
                Assert.True(sizes.BeginEdit(code, 0)); // the user's click on BT01
                inquiry.cbCategories.SelectedIndex = 1;
                Application.DoEvents();
                ElementHandle.EnsureAllBindingLists();
                // After the switch the grid shows Skis' two sizes, 160 and 170.
                Assert.Equal(2, sizes.VisibleRowCount);
                // Each row reads code, description and size, then two 2s.
                Assert.Equal(new object[] { "SK01", "Skis", "160", 2, 2, "SK01", "Skis", "170", 2, 2 }, new[] {
                    sizes[0, 0], sizes[0, 1], sizes[0, 2], sizes[0, 3], sizes[0, 4], sizes[1, 0], sizes[1, 1], sizes[1, 2], sizes[1, 3], sizes[1, 4] });
                Assert.Equal("SK01", ((DataGridTextBoxColumn)code).TextBox.Text); // the current cell as drawn
                window.Close();
            }
        }
    }
}
