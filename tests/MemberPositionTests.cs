/*
 * Checks that a customer added as a member while the items grid has the focus becomes the current
 * element of the members grid. The hire main screen is hosted in a real window over PostgreSQL.
 * The hire with Jo's skis and the customer Al are saved first. The screen then gets the hire
 * through its private SetCurrentHire and the new member through its private AddNewMember, both
 * called by reflection. Focus moves between the two grids as the client's forms move it.
 */
using System;
using System.Windows.Forms;
using CoreClassesUnit;
using Elrevia.Eco.Handles;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>A member added to a hire becomes current while the items grid has the focus.</summary>
    public class MemberPositionTests : IClassFixture<PersistenceDatabase>
    {
        private readonly PersistenceDatabase db;

        public MemberPositionTests(PersistenceDatabase db)
        {
            this.db = db;
            db.EnsureSchema();
        }

        [Fact]
        public void AMemberAddedWhileTheItemsGridHasTheFocusBecomesCurrent()
        {
            var space = new MemoryHireSpace(db.Mapper);
            frmMain.SystemDefaults = new TSystemDefaults(space);
            var week = new PricingPeriod(space) { PeriodName = "Week", MinimumDays = 1, MaximumDays = 7 };
            var stock = new Stock(space) { StockCode = "SKI1", StockDescription = "Skis", StockCategory = new Category(space) { CategoryName = "Skis" } };
            stock.StockPrice.Add(new Pricing(space) { Period = week, Price = 60, AdultPrice = true });
            var hire = new Hire(space) { GroupNumber = "10000", GroupName = "Smith", PickupDate = DateTime.Today.AddDays(1), ReturnDate = DateTime.Today.AddDays(3), HirePricingPeriod = week };
            var jo = new GroupMember(space) { MemberHire = hire, MemberCustomer = new Customer(space) { FirstName = "Jo", LastName = "Smith" } };
            new HiredItem(space) { ItemMember = jo, HiredStockItem = new StockItem(space) { ParentStock = stock, QuantityOwned = 1 } };
            var al = new Customer(space) { FirstName = "Al", LastName = "Smith" };
            space.UpdateDatabase();
            var screen = new TfrmHireMain(space) { Dock = DockStyle.Fill };
            using (var window = new Form())
            {
                window.Controls.Add(screen);
                window.Show();
                screen.GetType().GetMethod("SetCurrentHire", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(screen, new object[] { hire });
                // DoEvents lets the shown window process its pending messages, and the binding
                // lists are ensured before the items grid gets the focus.
                Application.DoEvents();
                ElementHandle.EnsureAllBindingLists();
                screen.ActiveControl = Field<DataGrid>(screen, "dgHireItems");
                // Al is passed as the customer to add, with true as the second argument.
                screen.GetType().GetMethod("AddNewMember", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(screen, new object[] { al, true });
                screen.ActiveControl = Field<DataGrid>(screen, "dgGroupMembers"); // as the customer form's Closed handler does
                // The element current in cmhMembers must be the new member, identified by its
                // customer being Al.
                Assert.Same(al, ((GroupMember)Field<CurrencyManagerHandle>(screen, "cmhMembers").Element.AsObject).MemberCustomer);
                ElementHandle.EnsureAllBindingLists(); // while the grids have their windows
                // Moving to the items grid shows the new member's empty item list, and moving back
                // then checks the members grid again; the lists were ensured just before, while
                // the grids still had windows.
                screen.ActiveControl = Field<DataGrid>(screen, "dgHireItems"); // the new member's empty items
                screen.ActiveControl = Field<DataGrid>(screen, "dgGroupMembers");
                window.Close();
            }
        }
    }
}
