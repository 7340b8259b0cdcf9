/*
 * Runs the client's import forms end to end against one shared PostgreSQL fixture. Each Space()
 * call makes a new memory space on the fixture's mapper, so a test writes through one space and
 * checks results by reading back through another. Process shows a form and presses its Process
 * button. While the import runs, a WinForms timer polls the open forms: it answers the file
 * dialog, fills an optional new-hire dialog, and closes and counts message boxes. EarlierHire
 * stores a one-member hire so the member-import forms have something to copy from.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CoreClassesUnit;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>The client's imports run through their own forms on PostgreSQL and read back in a fresh ecospace.</summary>
    public class ImportTests : IClassFixture<PersistenceDatabase>
    {
        /// <summary>
        /// One database instance is shared by every test in the class through IClassFixture.
        /// </summary>
        private readonly PersistenceDatabase db;

        public ImportTests(PersistenceDatabase db)
        {
            this.db = db;
            // Runs on every test's construction; the fixture itself is created only once.
            db.EnsureSchema();
        }

        /// <summary>
        /// Each call also repoints the static frmMain.SystemDefaults at the new space, so it always
        /// follows the space made last.
        /// </summary>
        private MemoryHireSpace Space()
        {
            var space = new MemoryHireSpace(db.Mapper);
            frmMain.SystemDefaults = new TSystemDefaults(space);
            return space;
        }

        /// <summary>
        /// Writes the lines to a file of that name in the temp folder, replacing any earlier
        /// content.
        /// </summary>
        private static string File(string name, params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            System.IO.File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>Presses the form's Process button; the file dialog is answered with the file, the new
        /// hire dialog (if any) filled by <paramref name="newHire"/>, message boxes closed and counted.</summary>
        private static int Process(Form form, string fileName, Action<TfrmNewHire> newHire = null)
        {
            // Deletes the errors file beside the executable, named after the executable plus
            // CustomerImportErrors.txt, so each import starts without one from an earlier run.
            System.IO.File.Delete(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Path.GetFileNameWithoutExtension(Application.ExecutablePath) + "CustomerImportErrors.txt"));
            int boxes = 0;
            Form dialog = null;
            // A System.Windows.Forms.Timer ticks on the UI thread, including inside the modal
            // loops of dialogs the import opens, which is how it reaches them while PerformClick
            // has not yet returned.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The open forms are copied first, because closing one changes
                // Application.OpenForms during the loop.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Message boxes are matched by form type name; each one is counted and then
                    // closed.
                    if (open.GetType().Name == "MessageBoxForm") { boxes++; open.Close(); }
                    else if (open.GetType().Name == "DialogForm" && open.Visible)
                    {
                        var all = Controls(open).ToList();
                        // Puts the path into the file dialog's editable name box: the combo box of
                        // exact type ComboBox with the DropDown style.
                        all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                        // Matches the button text with its "&" accelerator markers removed.
                        all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                    }
                    else if (open is TfrmNewHire hireForm && hireForm.Visible && hireForm.NewHire == null)
                    {
                        newHire(hireForm);
                        // Kept so the dialog can be disposed after the import.
                        dialog = hireForm;
                        Field<Button>(hireForm, "btnOK").PerformClick();
                    }
                }
            };
            timer.Start();
            // The click runs the whole import synchronously; the finally block stops the timer
            // even if the import throws.
            try { form.Show(); Field<Button>(form, "btnProcess").PerformClick(); }
            finally { timer.Stop(); dialog?.Dispose(); }
            // The number of message boxes shown during the import.
            return boxes;
        }

        /// <summary>
        /// Yields every descendant control, depth-first, each parent before its children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in Controls(c)) yield return child;
            }
        }

        [Fact]
        public void ImportCustomersTakesTwoGoodRowsAndRefusesTheOneWithoutAName()
        {
            string csv = File("import3.csv",
                "\"C1001\",\"Ann\",\"Carter\",\"1 High St\",\"\",\"Jindabyne\",\"NSW\",\"2627\",\"025550101\",\"\",\"0400000001\",\"ann@mail.example\",\"L1\",\"10\"",
                "\"C1002\",\"\",\"\",\"2 High St\",\"\",\"Jindabyne\",\"NSW\",\"2627\",\"\",\"\",\"\",\"\",\"\",\"\"",
                "\"C1003\",\"Bob\",\"Carter\",\"3 High St\",\"\",\"Jindabyne\",\"NSW\",\"2627\",\"\",\"\",\"\",\"\",\"\",\"\"");
            var form = new TImportCustomers(Space());
            // Of the three rows, only the second has blank first and last names.
            Assert.Equal(1, Process(form, csv)); // "Import of Customers Complete."
            Assert.Contains("Record 2 : Blank Name.", Field<RichTextBox>(form, "rtbInfo").Text);

            // C1001 and C1003 share the last name Carter; the refused row adds no third match.
            using (var find = new TFindCustomer(Space(), "", "Carter", ""))
                Assert.Equal(2, find.CustomerCount);
            // Read back through a fresh space, so these values come from the database.
            var ann = (Customer)Space().OclService.Evaluate("Customer.allInstances->select(CustomerNumber = 'C1001')->first").AsObject;
            Assert.Equal("Ann", ann.FirstName);
            Assert.Equal("Jindabyne", ann.Suburb);
            // The fourteenth field, "10", is the default discount.
            Assert.Equal(10, ann.DefaultDiscount);
            Assert.Equal(0, Space().Count("Customer.allInstances->select(CustomerNumber = 'C1002')"));
        }

        [Fact]
        public void ImportCustomersSavesNothingOfARowThatThrows()
        {
            string csv = File("import18.csv",
                "\"D1\",\"Kim\",\"Dale\",\"\",\"\",\"Perisher\",\"NSW\",\"2624\",\"\",\"\",\"\",\"\",\"\",\"\",\"171\",\"60\",\"2\",\"30\"",
                "\"D2\",\"Lee\",\"Dale\",\"\",\"\",\"Perisher\",\"NSW\",\"2624\",\"\",\"\",\"\",\"\",\"\",\"\",\"172\",\"heavy\",\"2\",\"30\"",
                "\"D3\",\"Lee\",\"Dale\",\"\",\"\",\"Perisher\",\"NSW\",\"2624\",\"\",\"\",\"\",\"\",\"\",\"\",\"173\",\"60\",\"2\",\"30\"");
            Assert.Equal(1, Process(new TImportCustomers(Space()), csv));
            // The second row's sixteenth field is "heavy", and neither its customer nor its skier
            // (height 172, from the fifteenth field) is stored.
            Assert.Equal(0, Space().Count("Customer.allInstances->select(CustomerNumber = 'D2')"));
            Assert.Equal(0, Space().Count("Skier.allInstances->select(Height = 172)"));
            Assert.Equal(1, Space().Count("Customer.allInstances->select(CustomerNumber = 'D3')")); // not a repeat of the refused D2
        }

        [Fact]
        public void ImportIntoGroupMakesAHireWhoseMembersAreTheFilesCustomers()
        {
            var space = Space();
            // The new-hire dialog is filled with staff code IG and the first pricing period, so
            // both are saved before the import.
            new PricingPeriod(space) { PeriodName = "Day", MinimumDays = 1, MaximumDays = 7 };
            new Staff(space) { StaffCode = "IG", FirstName = "Ida", LastName = "Gale" };
            space.UpdateDatabase();
            string csv = File("group.csv",
                "\"G1\",\"Cat\",\"Dune\",\"\",\"\",\"Thredbo\",\"NSW\",\"2625\",\"\",\"\",\"\",\"\",\"\",\"\",\"170\",\"70\",\"2\",\"30\"",
                "\"G2\",\"Dan\",\"Dune\",\"\",\"\",\"Thredbo\",\"NSW\",\"2625\",\"\",\"\",\"\",\"\",\"\",\"\",\"170\",\"70\",\"2\",\"30\"",
                "\"G3\",\"Eve\",\"Dune\",\"\",\"\",\"Thredbo\",\"NSW\",\"2625\",\"\",\"\",\"\",\"\",\"\",\"\",\"170\",\"heavy\",\"2\",\"30\""); // refused: no member
            var form = new TImportCustomers(space) { LoadIntoGroup = true };
            // Importing into a group opens the new-hire dialog; the callback fills it before the
            // timer presses OK.
            Assert.Equal(1, Process(form, csv, hire =>
            {
                Field<TextBox>(hire, "txtGroupName").Text = "Dune Family";
                Field<TextBox>(hire, "txtStaffCode").Text = "IG";
                // The return date is two days from today.
                Field<DateTimePicker>(hire, "dtpReturn").Value = DateTime.Today.AddDays(2);
                Field<ComboBox>(hire, "cbPricingPeriods").SelectedIndex = 0;
            }));
            Assert.Equal("Dune Family", form.NewHire.GroupName);

            var read = (Hire)Space().OclService.Evaluate("Hire.allInstances->select(GroupName = 'Dune Family')->first").AsObject;
            // Only the customers of the two accepted rows are members, compared here by sorted
            // first names.
            Assert.Equal(new[] { "Cat", "Dan" }, read.Members.Cast<GroupMember>().Select(m => m.MemberCustomer.FirstName).OrderBy(n => n));
        }

        [Fact]
        public void ImportMYOBCustomersReadsTheTabFileAfterItsHeader()
        {
            // Builds one tab-separated row of 32 fields: 0 number, 2 and 3 names, 9 street, 12
            // suburb, 13 state, 14 postcode, 19 email. All other fields stay empty.
            string Row(string number, string first, string last, string suburb)
            {
                var c = Enumerable.Repeat("", 32).ToArray();
                c[0] = number; c[2] = first; c[3] = last; c[9] = "9 Snow Rd"; c[12] = suburb; c[13] = "VIC"; c[14] = "3741"; c[19] = first + "@mail.example";
                return string.Join("\t", c);
            }
            // The first row is the header; the second and third data rows both use M1.
            string file = File("myob.txt", Row("Card ID", "First Name", "Last Name", "Suburb"),
                Row("M1", "Eve", "Falls", "Bright"), Row("M1", "Ed", "Falls", "Bright"), Row("M3", "Fay", "Falls", "Harrietville"));
            var form = new TImportMYOBCustomers(Space());
            Assert.Equal(1, Process(form, file));
            // The repeated M1 is data record 2 and is refused.
            Assert.Contains("Record 2 : Customer Number Exists.", Field<RichTextBox>(form, "rtbInfo").Text);

            // Only the first M1 row and M3 are stored under the last name Falls.
            using (var find = new TFindCustomer(Space(), "", "Falls", ""))
                Assert.Equal(2, find.CustomerCount);
            var fay = (Customer)Space().OclService.Evaluate("Customer.allInstances->select(CustomerNumber = 'M3')->first").AsObject;
            Assert.Equal("Harrietville", fay.Suburb);
            Assert.Equal("3741", fay.Postcode);
        }

        [Fact]
        public void ImportMYOBCustomersSavesNothingOfARowThatThrows()
        {
            string Row(string number, string first)
            {
                var c = Enumerable.Repeat("", 32).ToArray();
                c[0] = number; c[2] = first; c[3] = "Gray"; c[12] = "Omeo";
                return string.Join("\t", c);
            }
            var space = Space();
            // A number one above what GetNewCustomerNumber returns now, given explicitly to the
            // first data row.
            string next = (Convert.ToInt32(frmMain.Utility.GetNewCustomerNumber()) + 1).ToString();
            string file = File("myob2.txt", Row("Card ID", "First Name"), Row(next, "Hal"), Row("", "Ian")); // Ian gets the number Hal has
            Assert.Equal(1, Process(new TImportMYOBCustomers(space), file));
            // The row with no number is refused entirely, so no customer of that first name is
            // stored.
            Assert.Equal(0, Space().Count("Customer.allInstances->select(FirstName = 'Ian')"));
        }

        /// <summary>An earlier hire of one customer with a member holding a pair of skis.</summary>
        private static Hire EarlierHire(MemoryHireSpace space, string name, out Customer customer, out StockItem skis)
        {
            // The pricing period, stock code, category, customer number, last name and group name
            // all take the given name.
            var period = new PricingPeriod(space) { PeriodName = name, MinimumDays = 1, MaximumDays = 7 };
            var stock = new Stock(space) { StockCode = name, StockDescription = name + " Skis", Sized = false, StockCategory = new Category(space) { CategoryName = name } };
            // One adult price of 30 for the period; the single-member test expects its hire's
            // total to match it.
            stock.StockPrice.Add(new Pricing(space) { Period = period, Price = 30, AdultPrice = true });
            skis = new StockItem(space) { ParentStock = stock, QuantityOwned = 5 };
            customer = new Customer(space) { CustomerNumber = name, FirstName = "Gus", LastName = name };
            // The hire's pickup and return dates are 10 and 8 days in the past.
            var old = new Hire(space) { GroupName = name, HirePricingPeriod = period, BookingDate = DateTime.Today, PickupDate = DateTime.Today.AddDays(-10), ReturnDate = DateTime.Today.AddDays(-8), HireDays = 3 };
            var member = new GroupMember(space) { MemberHire = old, MemberCustomer = customer, UseAdultPrice = true };
            new HiredItem(space) { ItemMember = member, HiredStockItem = skis };
            // Saves everything, so the import forms and later fresh spaces can read it from the
            // database.
            space.UpdateDatabase();
            return old;
        }

        [Fact]
        public void ImportMembersAndItemsCopiesTheEarlierHiresMembersAndItems()
        {
            var space = Space();
            Hire old = EarlierHire(space, "Hale", out Customer customer, out StockItem skis);
            // The target hire has no members yet and uses the earlier hire's pricing period.
            var hire = new Hire(space) { GroupName = "Hale again", HirePricingPeriod = old.HirePricingPeriod, BookingDate = DateTime.Today, PickupDate = DateTime.Today.AddDays(5), ReturnDate = DateTime.Today.AddDays(7), HireDays = 3 };
            space.UpdateDatabase();

            // Copies from the earlier hire into the new one; Click's result is compared with the
            // number of message boxes expected.
            var form = new TImportMembersAndItems(space, old, hire);
            Assert.Equal(1, Click(form, "btnOK_Click")); // "Import Bond Details From Previous Hire?", not answered yes
            form.Dispose();

            var read = (Hire)Space().OclService.Evaluate("Hire.allInstances->select(GroupName = 'Hale again')->first").AsObject;
            // Exactly one member was copied, carrying its customer and its one hired item.
            GroupMember member = read.Members.Cast<GroupMember>().Single();
            Assert.Equal("Hale", member.MemberCustomer.CustomerNumber);
            Assert.Equal("Hale Skis", member.MemberItems.Cast<HiredItem>().Single().HiredStockItem.ParentStock.StockDescription);

            // A handle's default columns, as the hire screen's Group Members grid shows them, give the
            // member's MemberBond (a class of that name exists too).
            var members = new Elrevia.Eco.Handles.ExpressionHandle { RootHandle = new Elrevia.Eco.Handles.ReferenceHandle { EcoSpace = space, StaticValueTypeName = "Hire" }, Expression = "self.Members" };
            ((Elrevia.Eco.Handles.ReferenceHandle)members.RootHandle).SetElement(hire.AsIObject());
            // The handle is an IList of the hire's members; its only row is the copied member.
            var row = ((System.Collections.IList)members)[0];
            // MemberBond comes back as the double 0.0.
            Assert.Equal(0.0, ((System.ComponentModel.ITypedList)members).GetItemProperties(null)["MemberBond"].GetValue(row));
        }

        [Fact]
        public void ImportSingleMemberAndItemsAddsTheTickedItemsOfTheCustomersEarlierHire()
        {
            var space = Space();
            Hire old = EarlierHire(space, "Ives", out Customer customer, out StockItem skis);
            var hire = new Hire(space) { GroupName = "Ives again", HirePricingPeriod = old.HirePricingPeriod, BookingDate = DateTime.Today, PickupDate = DateTime.Today.AddDays(5), ReturnDate = DateTime.Today.AddDays(7), HireDays = 3 };
            // The customer is already a member of the new hire; the form adds items from that
            // customer's earlier hire.
            var member = new GroupMember(space) { MemberHire = hire, MemberCustomer = customer, UseAdultPrice = true };
            space.UpdateDatabase();

            var form = new TImportSingleMemberAndItems(space, member);
            form.Show();
            var tree = Field<TreeView>(form, "tvHireMembersItems");
            // The first tree node has exactly one child: the earlier hire's skis.
            Assert.Single(tree.Nodes[0].Nodes);
            tree.Nodes[0].Nodes[0].Checked = true;
            // Ticking the item and pressing OK shows no message box.
            Assert.Equal(0, Click(form, "btnOK_Click"));

            var read = (Hire)Space().OclService.Evaluate("Hire.allInstances->select(GroupName = 'Ives again')->first").AsObject;
            Assert.Equal(skis.ParentStock.StockCode, read.Members.Cast<GroupMember>().Single().MemberItems.Cast<HiredItem>().Single().HiredStockItem.ParentStock.StockCode);
            // With the one item, the total is 30, the single price defined for the period.
            Assert.Equal(30, read.TotalPrice);
        }
    }
}
