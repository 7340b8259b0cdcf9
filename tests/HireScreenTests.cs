/*
 * Exercises the hire screen and its find, load, view and status forms against one hire stored in
 * PostgreSQL. The constructor seeds that hire only when the Customer table is missing; otherwise
 * it returns at once and the stored data is reused. Most tests read the hire back in a fresh
 * ecospace through Load, as the screen does, and pick members by first name through Member.
 * Private screen methods are reached by reflection. Dispose ensures the binding lists after every
 * test.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CoreClassesUnit;
using Elrevia.Eco.Handles;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>The hire screen's jobs, through its forms' own code on a hire stored in PostgreSQL.</summary>
    public class HireScreenTests : IClassFixture<PersistenceDatabase>, IDisposable
    {
        private readonly PersistenceDatabase db;

        public HireScreenTests(PersistenceDatabase db)
        {
            this.db = db;
            if (db.Mapper.DatabaseHasTable("Customer"))
                return;
            // The schema is created from the persistence model only on this seeding run.
            db.Mapper.CreateDataBaseSchema(PersistenceModel.Instance);
            var space = new MemoryHireSpace(db.Mapper);
            var week = new PricingPeriod(space) { PeriodName = "Week", MinimumDays = 1, MaximumDays = 7 };
            Category skis = new Category(space) { CategoryName = "Skis" }, boots = new Category(space) { CategoryName = "Boots" };
            // Each stock gets one owned item with its own barcode and an adult weekly price: skis
            // at 60, boots at 30 and poles at 10.
            Stock(space, week, "SKI1", skis, 60, "B0001");
            Stock(space, week, "BOOT1", boots, 30, "B0002");
            Stock(space, week, "POLE1", new Category(space) { CategoryName = "Poles" }, 10, "B0003");
            // The package covers the skis and boots categories for 70, which is less than the 90
            // the two cost apart.
            var package = new Package(space) { StockCode = "PACK1", StockDescription = "Ski Package", StockCategory = skis };
            package.Categories.Add(skis);
            package.Categories.Add(boots);
            package.StockPrice.Add(new Pricing(space) { Period = week, Price = 70, AdultPrice = true });
            new StockItem(space) { ParentStock = package, QuantityOwned = 10 };
            new Staff(space) { StaffCode = "JB", FirstName = "Jo", LastName = "Bloggs" };
            // Hire 10000 starts today and runs two days; Load, the find form and the load forms
            // all search for this group number.
            var hire = new Hire(space) { GroupNumber = "10000", GroupName = "Smith", PickupDate = DateTime.Today, ReturnDate = DateTime.Today.AddDays(2), HirePricingPeriod = week };
            foreach (string name in new[] { "Al", "Jo" })
                new GroupMember(space) { MemberHire = hire, UseAdultPrice = true, MemberCustomer = new Customer(space) { FirstName = name, LastName = "Smith" } };
            space.UpdateDatabase();
            frmMain.SystemDefaults = new TSystemDefaults(space);
            // Al receives the poles through barcode B0003 and Jo the skis through B0001, each
            // through the add-item form's constructor.
            foreach (var scan in new[] { ("Al", "B0003"), ("Jo", "B0001") })
                new TfrmAddHireItem(space, Member(hire, scan.Item1), scan.Item2); // picked up at once: the hire starts today
        }

        /// <summary>The forms' grids are told of their lists now, not by a later test.</summary>
        public void Dispose()
        {
            // Runs after each test, so binding lists built for one test's grids are settled before
            // the next test starts.
            ElementHandle.EnsureAllBindingLists();
        }

        private static void Stock(MemoryHireSpace space, PricingPeriod week, string code, Category category, double price, string barcode)
        {
            // The description is set to the code, so each seeded stock is known only by its code.
            var stock = new Stock(space) { StockCode = code, StockDescription = code, StockCategory = category };
            stock.StockPrice.Add(new Pricing(space) { Period = week, Price = price, AdultPrice = true });
            new Barcode(space) { BarcodeNumber = barcode, ParentStockItem = new StockItem(space) { ParentStock = stock, QuantityOwned = 1 } };
        }

        /// <summary>A fresh client ecospace on the database, with the hire read back as the hire screen reads it.</summary>
        private static Hire Load(MemoryHireSpace space)
        {
            frmMain.SystemDefaults = new TSystemDefaults(space);
            // The OCL runs in the database, so the hire comes back as stored, with the members and
            // the items scanned in the constructor.
            return (Hire)frmMain.Utility.EvaluateOclInDB("Hire.AllInstances->select(GroupNumber = '10000')", 1);
        }

        private static GroupMember Member(Hire hire, string firstName)
        {
            // First throws when no member has that first name.
            return hire.Members.Cast<GroupMember>().First(m => m.MemberCustomer.FirstName == firstName);
        }

        [Fact]
        public void TheEmptyMembersGridOfANewHireTakesTheFocus()
        {
            var space = new MemoryHireSpace(db.Mapper);
            frmMain.SystemDefaults = new TSystemDefaults(space);
            var screen = new TfrmHireMain(space) { Dock = DockStyle.Fill };
            var window = new Form();
            window.Controls.Add(screen);
            window.Show();
            var hire = new Hire(space) { GroupName = "Empty", PickupDate = DateTime.Today, ReturnDate = DateTime.Today.AddDays(1) };
            // SetCurrentHire is private, so it is called by reflection; this unsaved hire has no
            // members.
            typeof(TfrmHireMain).GetMethod("SetCurrentHire", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { hire });
            var members = Field<DataGrid>(screen, "dgGroupMembers");
            Assert.Same(members, screen.ActiveControl);
            // OnEnter is protected on Control, so it is invoked by reflection to stand in for the
            // grid getting the focus; the empty grid must then sit on row 0.
            typeof(Control).GetMethod("OnEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(members, new object[] { EventArgs.Empty }); // as it gets the focus
            Assert.Equal(0, members.CurrentRowIndex);
            ElementHandle.EnsureAllBindingLists(); // while the grids have their windows
            window.Close();
        }

        [Fact]
        public void AMemberOfTheTwoWithSkisAddingBootsByBarcodeTakesThePackagePrice()
        {
            var space = new MemoryHireSpace(db.Mapper);
            Hire hire = Load(space);
            // Jo starts with the skis alone at 60. Boots by B0002 at 30 would make 90, so the
            // package's 70 is taken instead. With Al's poles at 10, a fresh read of the hire
            // totals 80.
            Assert.Equal(60, Member(hire, "Jo").MemberPrice); // read first, as the members grid reads it
            Assert.Equal(DialogResult.OK, new TfrmAddHireItem(space, Member(hire, "Jo"), "B0002").DialogResult);
            Assert.Equal(70, Member(hire, "Jo").MemberPrice);
            Assert.Equal(80, Load(new MemoryHireSpace(db.Mapper)).TotalPrice);
        }

        [Fact]
        public void APaidHireIsPickedUpThenReturnedThroughTheStatusForms()
        {
            var space = new MemoryHireSpace(db.Mapper);
            // This hire uses group number 10001 and its own member, item and licence bond, so it
            // stands apart from the seeded hire.
            var hire = new Hire(space) { GroupNumber = "10001", GroupName = "Brown", PickupDate = DateTime.Today, ReturnDate = DateTime.Today.AddDays(1) };
            var member = new GroupMember(space) { MemberHire = hire, MemberCustomer = new Customer(space) { FirstName = "Bo", LastName = "Brown" } };
            member.GroupMemberBond = new FinanceClassesUnit.MemberBond(space) { ParentHire = hire, BondDetails = "L1", MemberBondType = new FinanceClassesUnit.BondType(space) { BondName = "Licence", IsLicenceNumber = true } };
            var item = new HiredItem(space) { ItemMember = member, HiredStockItem = new StockItem(space) { ParentStock = new Stock(space) { StockDescription = "Helmet" } } };
            frmMain.SystemDefaults = new TSystemDefaults(space);
            // Each pass ticks the first root node under staff JB and confirms. No message may
            // appear, and the allocations form that a return shows is closed by
            // CloseBondAllocations.
            foreach (string status in new[] { "PICKUP", "RETURN" })
            {
                var form = new TfrmStatusChange(space, hire, status);
                Field<TextBox>(form, "txtStaffCode").Text = "JB";
                Field<TreeView>(form, "tvHireMembersItems").Nodes[0].Checked = true;
                Assert.Equal(0, Boxes(() => CloseBondAllocations(() => Click(form, "btnOK_Click"))));
            }
            Assert.True(item.PickedUp && item.Returned);
            var history = new TfrmStatusChanges(space, hire);
            // The history form must list one status change per pass.
            Assert.Equal(2, ((IList)Field<ElementHandle>(history, "ehRoot")).Count);
        }

        /// <summary>Runs the step, closing the bond allocations a return shows.</summary>
        private static void CloseBondAllocations(Action step)
        {
            // A Windows Forms timer ticks only while messages are pumped, as they are while a form
            // shown during the step runs; at that point it can close the allocations form from
            // inside the step.
            var timer = new Timer { Interval = 50 };
            // The open forms are copied with ToList before any is closed, because closing a form
            // removes it from Application.OpenForms while that collection is being enumerated.
            timer.Tick += (s, e) => Application.OpenForms.OfType<TBondAllocations>().ToList().ForEach(f => f.Close());
            timer.Start();
            // The timer is stopped even when the step throws, so it cannot close forms in a later
            // test.
            try { step(); }
            finally { timer.Stop(); }
        }

        [Fact]
        public void TheHireIsFoundInFindHireAndItsItemInViewHires()
        {
            var space = new MemoryHireSpace(db.Mapper);
            Hire hire = Load(space);
            var find = new TFindHire(space);
            Field<TextBox>(find, "txtGroupNumber").Text = "10000";
            // The search is run by calling the key-press timer's handler directly instead of
            // waiting for the timer.
            Click(find, "KeyPressTimer_Tick");
            Click(find, "btnOK_Click");
            // Same checks that the form returns the very object Load put in this space, not an
            // equal copy.
            Assert.Same(hire, find.SelectedHire);
            var pole = Member(hire, "Al").MemberItems[0].HiredStockItem;
            // Al's pole item is on this hire only, so the view for it lists a single row.
            Assert.Equal(1, ((IList)Field<ElementHandle>(new TViewHires(space, pole), "ehRoot")).Count);
        }

        [Fact]
        public void TheHireIsLoadedByGroupNumberAndByThePickedUpItemsBarcode()
        {
            var space = new MemoryHireSpace(db.Mapper);
            Hire hire = Load(space);
            var byGroup = new TLoadHireByGroup(space);
            Field<TextBox>(byGroup, "txtGroupNumber").Text = "10000";
            Click(byGroup, "btnOK_Click");
            Assert.Same(hire, byGroup.SelectedHire);
            var byBarcode = new TLoadHireByStockBarcode(space);
            // B0003 is the poles Al picked up in the constructor; the hire that was found is read
            // from the form's private FHire field.
            Field<TextBox>(byBarcode, "txtBarcode").Text = "B0003";
            Assert.Equal(0, Click(byBarcode, "btnOK_Click"));
            Assert.Same(hire, Field<Hire>(byBarcode, "FHire"));
        }
    }
}
