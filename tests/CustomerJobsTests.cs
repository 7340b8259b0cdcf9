/*
 * Drives the main window's customer jobs through the forms' own handlers on the shared database
 * fixture. Each test seeds data through a MemoryHireSpace and saves it, works the forms by
 * reflection, then checks the outcome in a fresh Space(), which reads back from the database.
 * Answer runs a step while a timer closes message boxes and hands any other new form to the given
 * action, returning every form it saw so tests can count them. The forms a test opens or registers
 * with Own are unbound and disposed in Dispose. Because the database is shared, the tests find
 * their rows by names and numbers of their own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CoreClassesUnit;
using Elrevia.Eco.Handles;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>The customer jobs of the main window, through the forms' own code on PostgreSQL.</summary>
    public class CustomerJobsTests : IClassFixture<PersistenceDatabase>, IDisposable
    {
        private readonly PersistenceDatabase db;
        /// <summary>
        /// Taken when xUnit builds the class for a test, so Dispose leaves alone the windows that
        /// were already open before it.
        /// </summary>
        private readonly List<Form> before = Application.OpenForms.Cast<Form>().ToList();
        private readonly List<Control> owned = new List<Control>();

        /// <summary>The windows a test made or opened are closed after it, their grids unbound so none is told of later changes.</summary>
        public void Dispose()
        {
            // New open windows plus those registered with Own, which may never have been shown.
            foreach (Control f in Application.OpenForms.Cast<Control>().Except(before).Concat(owned).ToList())
            {
                // Grids are unbound before disposal, so no grid is told of changes made by later
                // tests.
                Unbind(f);
                f.Dispose();
            }
        }

        private static void Unbind(Control control)
        {
            // Only DataGrid controls are unbound, found at any depth through the recursion over
            // children.
            if (control is DataGrid grid)
                grid.DataSource = null;
            foreach (Control child in control.Controls)
                Unbind(child);
        }

        /// <summary>
        /// Registers a form for Dispose and returns it, so it can wrap a constructor call.
        /// </summary>
        private T Own<T>(T form) where T : Control
        {
            owned.Add(form);
            return form;
        }

        public CustomerJobsTests(PersistenceDatabase db)
        {
            this.db = db;
            db.EnsureSchema();
        }

        /// <summary>
        /// A new space on each call, so one made after a save reads the saved objects from the
        /// database.
        /// </summary>
        private MemoryHireSpace Space()
        {
            var space = new MemoryHireSpace(db.Mapper);
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(CustomerJobsTests).Assembly.Location);
            frmMain.SystemDefaults = new TSystemDefaults(space);
            return space;
        }

        private static Customer NewCustomer(MemoryHireSpace space, string first, string last)
        {
            var customer = new Customer(space) { FirstName = first, LastName = last, Address1 = "1 High St", Suburb = "Jindabyne", Postcode = "2627", Email = first + "@example.com" };
            // The customer is saved at once, so callers can look it up from another space.
            space.UpdateDatabase();
            return customer;
        }

        private static GroupMember NewMember(MemoryHireSpace space, Customer customer, string group)
        {
            // The hire runs from today for two days and is handled by staff member JB.
            var hire = new Hire(space) { GroupName = group, PickupDate = DateTime.Today, ReturnDate = DateTime.Today.AddDays(2), Staff = Staff(space) };
            var member = new GroupMember(space) { MemberHire = hire, UseAdultPrice = true, MemberCustomer = customer };
            space.UpdateDatabase();
            return member;
        }

        private static Staff Staff(MemoryHireSpace space)
        {
            // Reuses the staff member JB when one is already stored, else makes a new one, which
            // the caller's UpdateDatabase saves.
            var staff = (Staff)space.OclService.Evaluate("Staff.allInstances->select(StaffCode = 'JB')->first").AsObject;
            return staff ?? new Staff(space) { StaffCode = "JB", FirstName = "Jo", LastName = "Bloggs" };
        }

        /// <summary>Runs the step; each form it opens is answered once by the given action (message boxes are closed).</summary>
        private static List<Form> Answer(Action step, Action<Form> answer = null)
        {
            // Forms open before the step are never answered.
            var open = Application.OpenForms.Cast<Form>().ToList();
            var seen = new List<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Each new visible form is handled once; the list is copied because closing forms
                // changes OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !open.Contains(f) && !seen.Contains(f)).ToList())
                {
                    seen.Add(f);
                    // Message boxes are always closed; other forms are closed too when no answer
                    // action is given.
                    if (f.GetType().Name == "MessageBoxForm" || answer == null) f.Close();
                    else answer(f);
                }
            };
            timer.Start();
            try { step(); }
            finally { timer.Stop(); }
            // Every form seen is returned, message boxes included, so tests can count what was
            // shown.
            return seen;
        }

        /// <summary>The frame shown in a window, as the main window's panel shows it.</summary>
        private static void Shown(Control frame)
        {
            // The window is not disposed here; Dispose finds it among the new open windows.
            var window = new Form();
            frame.Dock = DockStyle.Fill;
            window.Controls.Add(frame);
            window.Show();
        }

        /// <summary>Calls the form's handler for the closing of the dialog it opened.</summary>
        private static void Closed(object form, string handler, Form dialog)
        {
            // The handler must be a non-public instance method taking sender and EventArgs; the
            // dialog is passed as the sender.
            form.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { dialog, EventArgs.Empty });
        }

        private static T Opened<T>() where T : Form
        {
            // OpenForms keeps the order forms were opened in, so Last is the most recent form of
            // that type.
            return Application.OpenForms.OfType<T>().Last();
        }

        [Fact]
        public void ACommentAddedToAHireIsListedWithItsStaffMember()
        {
            var space = Space();
            // Only the hire is kept; the customer and member are saved with it.
            var hire = NewMember(space, NewCustomer(space, "Cath", "Comment"), "Comments").MemberHire;
            var comments = Own(new TfrmComments(space, hire));
            Click(comments, "btnAdd_Click");
            var add = Opened<TfrmNewComment>();
            // JB matches the staff member made by the Staff helper.
            Field<TextBox>(add, "txtStaffCode").Text = "JB";
            Field<TextBox>(add, "txtComment").Text = "Wants the blue skis";
            Assert.Equal(0, Click(add, "btnOK_Click"));

            var read = (Hire)Space().OclService.Evaluate("Hire.allInstances->select(GroupName = 'Comments')->first").AsObject;
            var list = Own(new TfrmComments(Space(), read));
            // Grid rows are rendered tuples whose Element wraps the model object.
            var row = ((System.Collections.IList)Field<DataGrid>(list, "dgComments").DataSource)[0];
            Assert.Equal("Wants the blue skis", ((Comment)((AbstractRenderedTuple)row).Element.AsObject).Details);
        }

        [Fact]
        public void AnAdditionalNumberAddedFromTheCustomersFormIsListedAndCannotBeGivenTwice()
        {
            var space = Space();
            var customers = new TfrmCustomers(space);
            Shown(customers);
            // Customers added after the list opened (it is not refreshed): the found one lies past its rows.
            Customer ann = null;
            // The loop makes one more customer than are stored, numbering them downward: with 5
            // stored, numbers run from 300105 to 300100, and ann ends as the last one made.
            for (int i = space.Count("Customer.allInstances"); i >= 0; i--)
                (ann = NewCustomer(space, "Ann", "Numbers")).CustomerNumber = "3001" + i.ToString("00");
            space.UpdateDatabase();
            // The finder is given OK and its private FCustomer set, the result of picking a
            // customer.
            var find = Own(new TFindCustomer(space) { DialogResult = DialogResult.OK });
            typeof(TFindCustomer).GetField("FCustomer", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(find, ann);
            Closed(customers, "FindCustomer_Closed", find); // the found customer becomes the grid's row
            Click(customers, "btnAdditionalNumbers_Click");
            var numbers = Opened<TfrmAdditionalNumbers>();
            Click(numbers, "btnAdd_Click");
            var add = Opened<TfrmNewAdditionalNumber>();
            Field<TextBox>(add, "txtAdditionalNumber").Text = "A-5501";
            Assert.Equal(0, Click(add, "btnOK_Click"));
            // After the first add the customer has exactly one additional number.
            Assert.Single((System.Collections.IList)Field<DataGrid>(numbers, "dgNumbers").DataSource);

            Click(numbers, "btnAdd_Click");
            var again = Opened<TfrmNewAdditionalNumber>();
            Field<TextBox>(again, "txtAdditionalNumber").Text = "A-5501";
            // The same number a second time is refused, as it is already allocated.
            Assert.Equal(1, Click(again, "btnOK_Click")); // already allocated to Ann
            // Only one row with that number is stored.
            Assert.Equal(1, Space().Count("AdditionalNumber.allInstances->select(AdditionalCustomerNumber = 'A-5501')"));
        }

        [Fact]
        public void ACustomerInHiresIsMergedIntoAnotherWhoThenHasTheHiresAndNumbers()
        {
            var space = Space();
            var old = NewCustomer(space, "Olly", "Merged");
            // Set after NewCustomer saved, so it is written by the UpdateDatabase below.
            old.CustomerNumber = "500101";
            var member = NewMember(space, old, "Merge");
            new AdditionalNumber(space) { AdditionalCustomerNumber = "M-1", ParentCustomer = old };
            old.InterestedInPurchasing.Add(new StockItem(space) { ParentStock = new Stock(space) { StockCode = "MRG" } });
            NewCustomer(space, "Kim", "Kept").CustomerNumber = "500201";
            space.UpdateDatabase();
            // Reading the customers back in a fresh space makes the merge work on stored objects.
            space = Space(); // the customers as the program reads them
            old = (Customer)space.OclService.Evaluate("Customer.allInstances->select(LastName = 'Merged')->first").AsObject;
            var keep = (Customer)space.OclService.Evaluate("Customer.allInstances->select(LastName = 'Kept')->first").AsObject;
            var customers = new TfrmCustomers(space);
            Shown(customers);
            var find = Own(new TFindCustomer(space) { DialogResult = DialogResult.OK });
            typeof(TFindCustomer).GetField("FCustomer", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(find, old);
            Closed(customers, "FindCustomer_Closed", find); // the old customer is the current row

            // OldCustomer marks the customer to be merged away; FCustomer is the one kept.
            var merge = Own(new TFindCustomer(space) { DialogResult = DialogResult.OK, OldCustomer = old }); // as CustomerMerge opens it on the current row
            typeof(TFindCustomer).GetField("FCustomer", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(merge, keep);
            // Both finders point at the kept customer; the first is closed again so the grid's row
            // moves on before the merge finder closes.
            typeof(TFindCustomer).GetField("FCustomer", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(find, keep);
            Closed(customers, "FindCustomer_Closed", find); // the row moves on to the kept customer while the merge finder is open
            // The merge is expected to show exactly one message box.
            Assert.Single(Answer(() => Closed(customers, "FindMergeCustomer_Closed", merge))); // "All Hires for Customer ... Moved to ..."

            var read = Space();
            // The merged customer is gone, and the hire's member and the additional number now
            // belong to the kept customer.
            Assert.Equal(0, read.Count("Customer.allInstances->select(LastName = 'Merged')"));
            Assert.Equal("Kim", read.OclService.Evaluate("Hire.allInstances->select(GroupName = 'Merge')->first.Members->first.MemberCustomer.FirstName").AsObject);
            Assert.Equal("Kim", read.OclService.Evaluate("AdditionalNumber.allInstances->select(AdditionalCustomerNumber = 'M-1')->first.ParentCustomer.FirstName").AsObject);
        }

        [Fact]
        public void TheCustomerListMakesAnEmailListOfTheCustomersWithAnAddressAndEmail()
        {
            var space = Space();
            NewCustomer(space, "Liz", "Listed");
            // A customer with an email but no address is left off the email list.
            new Customer(space) { FirstName = "Nobody", LastName = "Unlisted", Email = "x@example.com" };
            space.UpdateDatabase();
            var list = Own(new TCustomerList(space));
            Field<RadioButton>(list, "rbEmailList").Checked = true;
            Answer(() => Click(list, "btnPrepare_Click")); // the count, the file's name, the addresses
            // The list file is written beside the running process's executable, named after it
            // with EmailAddresses.txt added.
            var file = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Path.GetFileNameWithoutExtension(Application.ExecutablePath) + "EmailAddresses.txt");
            // Each address in the file is followed by a semicolon.
            Assert.Contains("Liz@example.com;", File.ReadAllText(file));
            Assert.DoesNotContain("x@example.com", File.ReadAllText(file));
        }

        [Fact]
        public void ThePurchaseInterestListSelectsTheCustomersWhoLikeToBuyAnItem()
        {
            var space = Space();
            var buyer = NewCustomer(space, "Pat", "Buyer");
            NewCustomer(space, "Ned", "NotBuying");
            var stock = new Stock(space) { StockCode = "SB1", StockDescription = "Board" };
            buyer.InterestedInPurchasing.Add(new StockItem(space) { ParentStock = stock, ItemSize = "150" });
            space.UpdateDatabase(); // a new purchase interest saved
            var list = Own(new TPurchaseInterestList(space));
            Answer(() => Click(list, "btnPrepare_Click")); // the count, then the save dialog (cancelled)
            // The list's private PSHandle holds the customers the list selected.
            var found = Field<OclPSHandle>(list, "PSHandle").Element.GetAsCollection();
            // Only the buyer is selected; the other customer has no purchase interest.
            Assert.Equal(1, found.Count);
            Assert.Same(buyer, found[0].AsObject);
        }

        [Fact]
        public void ACustomerClassAddedFromTheListIsShownAndDeleted()
        {
            var space = Space();
            var classes = new TfrmCustomerClasses(space);
            Shown(classes);
            Click(classes, "btnAdd_Click");
            var add = Opened<TfrmNewCustomerClass>();
            Field<TextBox>(add, "txtCustomerClassName").Text = "Clubs";
            Field<TextBox>(add, "txtDiscount").Text = "5";
            // The add form's OK saves the class and its closing moves the list to it.
            Click(add, "btnOK_Click"); // closing it moves the list to the new class
            var grid = Field<DataGrid>(classes, "dgCustomerClasses");
            Assert.Equal(1, Space().Count("CustomerClass.allInstances->select(ClassDescription = 'Clubs')"));
            // The grid's current row is the class just added.
            Assert.Equal("Clubs", ((CustomerClass)((AbstractRenderedTuple)((System.Collections.IList)grid.DataSource)[grid.CurrentRowIndex]).Element.AsObject).ClassDescription);

            // Delete acts on the current row, the new class, and the fresh space shows it removed.
            Click(classes, "btnDelete_Click");
            Assert.Equal(0, Space().Count("CustomerClass.allInstances->select(ClassDescription = 'Clubs')"));
        }

        [Fact]
        public void AMembersDinIsWorkedOutFromTheSkierFormAndShownInItsSettings()
        {
            var space = Space();
            var member = NewMember(space, NewCustomer(space, "Sam", "Skier"), "Skiers");
            // A category requiring DIN makes GetExtraMemberDetails ask for the skier's details.
            var skis = new Stock(space) { StockCode = "SK9", StockDescription = "Skis", StockCategory = new Category(space) { CategoryName = "Skis", RequiresDIN = true } };
            var item = new HiredItem(space) { ItemMember = member, HiredStockItem = new StockItem(space) { ParentStock = skis } };
            space.UpdateDatabase();
            bool entered = false;
            List<Form> shown;
            using (var owner = new Form())
                shown = Answer(() => entered = new TMemberDetails(space, owner).GetExtraMemberDetails(item), f =>
                {
                    var skier = (TfrmNewSkier)f;
                    Field<TextBox>(skier, "txtHeight").Text = "175";
                    Field<TextBox>(skier, "txtWeight").Text = "70";
                    Field<TextBox>(skier, "txtAge").Text = "30";
                    Field<TextBox>(skier, "txtSoleLength").Text = "305";
                    Field<ComboBox>(skier, "cbSkierType").SelectedIndex = 1;
                    // The OK click is posted to run after this tick returns, so a message box it
                    // opens is not shown inside the tick; the form is closed if OK left it open.
                    skier.BeginInvoke(new Action(() =>
                    {
                        Field<Button>(skier, "btnOK").PerformClick();
                        if (skier.Visible) skier.Close();
                    }));
                });
            // Two forms: the skier form, then the message box with the DIN worked out.
            Assert.Equal(2, shown.Count); // the skier form, then the DIN it worked out
            Assert.True(entered);

            var read = (GroupMember)Space().OclService.Evaluate("Hire.allInstances->select(GroupName = 'Skiers')->first.Members->first").AsObject;
            var saved = (SnowClassesUnit.Skier)read.MemberSkier;
            Assert.Equal(175, ((SnowClassesUnit.SnowCustomer)saved).Height);
            // The skier entered above is expected to be saved with a DIN of 6.5.
            Assert.Equal(6.5, saved.DIN);
            var settings = Own(new TfrmMemberSettings(Space(), read));
            var row = ((System.Collections.IList)Field<DataGrid>(settings, "dgSkier").DataSource)[0];
            // The settings grid's first skier row shows the same DIN as the saved skier.
            Assert.Equal(saved.DIN, ((SnowClassesUnit.Skier)((AbstractRenderedTuple)row).Element.AsObject).DIN);
        }

        [Fact]
        public void OnlyMembersWithABalanceCanBeSelected()
        {
            var space = Space();
            var owing = NewMember(space, NewCustomer(space, "Owen", "Owing"), "Select");
            // Only this member gets a priced item, so only this one owes a balance.
            owing.MemberItems.Add(new HiredItem(space) { ItemPrice = 40, HiredStockItem = new StockItem(space) { ParentStock = new Stock(space) { StockCode = "SEL" } } });
            // NewCustomer saves the paid member's customer; the member has no items.
            var paid = new GroupMember(space) { MemberHire = owing.MemberHire, MemberCustomer = NewCustomer(space, "Paula", "Paid") };
            var all = new System.Collections.ArrayList { owing, paid };
            var selected = new System.Collections.ArrayList();
            // The chosen members are put into selected when OK is clicked.
            var form = Own(new TfrmSelectMembers(space, all, ref selected));
            form.Show();
            var tree = Field<TreeView>(form, "tvMembers");
            // Checking the All Members node shows one message box, and the member with no balance
            // stays unchecked.
            Assert.Single(Answer(() => tree.Nodes[0].Checked = true)); // "All Members": Paula has paid in full and stays unchecked
            Click(form, "btnOK_Click");
            // Only the owing member was selected.
            Assert.Equal(new object[] { owing }, selected.ToArray());
        }
    }
}
