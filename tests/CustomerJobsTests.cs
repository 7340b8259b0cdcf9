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
    /// <summary>Issue 14: the customer jobs of the main window, through the forms' own code on PostgreSQL.</summary>
    public class CustomerJobsTests : IClassFixture<PersistenceDatabase>
    {
        private readonly PersistenceDatabase db;

        public CustomerJobsTests(PersistenceDatabase db)
        {
            this.db = db;
            if (!db.Mapper.DatabaseHasTable("Customer"))
                db.Mapper.CreateDataBaseSchema(PersistenceModel.Instance);
        }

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
            space.UpdateDatabase();
            return customer;
        }

        private static GroupMember NewMember(MemoryHireSpace space, Customer customer, string group)
        {
            var hire = new Hire(space) { GroupName = group, PickupDate = DateTime.Today, ReturnDate = DateTime.Today.AddDays(2), Staff = Staff(space) };
            var member = new GroupMember(space) { MemberHire = hire, UseAdultPrice = true, MemberCustomer = customer };
            space.UpdateDatabase();
            return member;
        }

        private static Staff Staff(MemoryHireSpace space)
        {
            var staff = (Staff)space.OclService.Evaluate("Staff.allInstances->select(StaffCode = 'JB')->first").AsObject;
            return staff ?? new Staff(space) { StaffCode = "JB", FirstName = "Jo", LastName = "Bloggs" };
        }

        /// <summary>Runs the step; each form it opens is answered once by the given action (message boxes are closed).</summary>
        private static List<Form> Answer(Action step, Action<Form> answer = null)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            var seen = new List<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !before.Contains(f) && !seen.Contains(f)).ToList())
                {
                    seen.Add(f);
                    if (f.GetType().Name == "MessageBoxForm" || answer == null) f.Close();
                    else answer(f);
                }
            };
            timer.Start();
            try { step(); }
            finally { timer.Stop(); }
            return seen;
        }

        /// <summary>The frame shown in a window, as the main window's panel shows it.</summary>
        private static void Shown(Control frame)
        {
            var window = new Form();
            frame.Dock = DockStyle.Fill;
            window.Controls.Add(frame);
            window.Show();
        }

        /// <summary>Calls the form's handler for the closing of the dialog it opened.</summary>
        private static void Closed(object form, string handler, Form dialog)
        {
            form.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { dialog, EventArgs.Empty });
        }

        private static T Opened<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        [Fact]
        public void ACommentAddedToAHireIsListedWithItsStaffMember()
        {
            var space = Space();
            var hire = NewMember(space, NewCustomer(space, "Cath", "Comment"), "Comments").MemberHire;
            var comments = new TfrmComments(space, hire);
            Click(comments, "btnAdd_Click");
            var add = Opened<TfrmNewComment>();
            Field<TextBox>(add, "txtStaffCode").Text = "JB";
            Field<TextBox>(add, "txtComment").Text = "Wants the blue skis";
            Assert.Equal(0, Click(add, "btnOK_Click"));

            var read = (Hire)Space().OclService.Evaluate("Hire.allInstances->select(GroupName = 'Comments')->first").AsObject;
            var list = new TfrmComments(Space(), read);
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
            for (int i = space.Count("Customer.allInstances"); i >= 0; i--)
                (ann = NewCustomer(space, "Ann", "Numbers")).CustomerNumber = "3001" + i.ToString("00");
            space.UpdateDatabase();
            var find = new TFindCustomer(space) { DialogResult = DialogResult.OK };
            typeof(TFindCustomer).GetField("FCustomer", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(find, ann);
            Closed(customers, "FindCustomer_Closed", find); // the found customer becomes the grid's row
            Click(customers, "btnAdditionalNumbers_Click");
            var numbers = Opened<TfrmAdditionalNumbers>();
            Click(numbers, "btnAdd_Click");
            var add = Opened<TfrmNewAdditionalNumber>();
            Field<TextBox>(add, "txtAdditionalNumber").Text = "A-5501";
            Assert.Equal(0, Click(add, "btnOK_Click"));
            Assert.Single((System.Collections.IList)Field<DataGrid>(numbers, "dgNumbers").DataSource);

            Click(numbers, "btnAdd_Click");
            var again = Opened<TfrmNewAdditionalNumber>();
            Field<TextBox>(again, "txtAdditionalNumber").Text = "A-5501";
            Assert.Equal(1, Click(again, "btnOK_Click")); // already allocated to Ann
            Assert.Equal(1, Space().Count("AdditionalNumber.allInstances->select(AdditionalCustomerNumber = 'A-5501')"));
        }
    }
}
