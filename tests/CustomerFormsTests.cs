/*
 * Drives the client's customer forms on an in-memory model, filling their private controls through
 * FormDriver.Field and calling their handlers with Click. Space sets the working folder before it
 * builds the system defaults, so the program's config file beside the tests is the one read.
 * AccessWith answers TSystemAccess's password dialog from a timer, because AccessOK blocks in a
 * modal loop. A timer tick runs on the UI thread inside that loop, fills the dialog, clicks OK,
 * and closes and counts any message box, handing the count back through its out parameter.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CoreClassesUnit;
using EvsaTo.JaldeNo;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>The client's customer and member jobs, through the forms' own handlers on the model in memory.</summary>
    public class CustomerFormsTests
    {
        /// <summary>The model in memory with the client's system defaults on it (read from the JaldeNo.exe.config beside the tests).</summary>
        private static MemoryHireSpace Space()
        {
            // A space without a mapper, so nothing here is written to a database.
            var space = new MemoryHireSpace();
            // The working folder must be the test assembly's folder before TSystemDefaults is
            // created, as that is where the config file lies.
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(CustomerFormsTests).Assembly.Location);
            EvsaTo.JaldeNo.Units.frmMain.SystemDefaults = new TSystemDefaults(space);
            return space;
        }

        [Fact]
        public void NewCustomerClassIsSavedWithItsDiscount()
        {
            var space = Space();
            var form = new TfrmNewCustomerClass(space);
            Field<TextBox>(form, "txtCustomerClassName").Text = "Schools";
            Field<TextBox>(form, "txtDiscount").Text = "12.5";
            // Click is expected to give 0 when the form accepts its input, and 1 below when the
            // height is refused.
            Assert.Equal(0, Click(form, "btnOK_Click"));
            var saved = (CustomerClass)space.OclService.Evaluate("CustomerClass.allInstances->first").AsObject;
            Assert.Equal("Schools", saved.ClassDescription);
            Assert.Equal(12.5, saved.DefaultDiscount);
        }

        [Fact]
        public void NewBoarderIsLinkedToTheMemberAndABadHeightRefused()
        {
            var space = Space();
            var member = new GroupMember(space) { MemberCustomer = new Customer(space) { FirstName = "Ann", LastName = "Smith" } };
            var form = new TfrmNewBoarder(space, member);
            Field<TextBox>(form, "txtHeight").Text = "20";
            Field<TextBox>(form, "txtWeight").Text = "60";
            Field<TextBox>(form, "txtAge").Text = "30";
            Field<ComboBox>(form, "cbStance").Text = "Goofy";
            // A height of 20 is refused and no boarder is linked to the member.
            Assert.Equal(1, Click(form, "btnOK_Click"));
            Assert.Null(member.MemberBoarder);

            // The same form is used again with only the height corrected.
            Field<TextBox>(form, "txtHeight").Text = "170";
            Assert.Equal(0, Click(form, "btnOK_Click"));
            var boarder = (SnowClassesUnit.Boarder)member.MemberBoarder;
            Assert.Equal("Goofy", boarder.Stance);
            Assert.Equal(170, ((SnowClassesUnit.SnowCustomer)boarder).Height);
            Assert.Same(member, boarder.BoarderMember);
        }
        /// <summary>Asks AccessOK for the area, answering its password dialog with the staff code and password (not looked up: the staff are in the database); counts the message boxes.</summary>
        internal static bool AccessWith(TSystemAccess access, string area, string code, string password, out int boxes, bool enterCode = false)
        {
            int shown = 0;
            // Every 50 ms the tick looks at the open forms while AccessOK waits in its dialog.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // OpenForms is copied first because closing a form inside the loop changes the
                // collection.
                foreach (Form f in System.Linq.Enumerable.ToList(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                    if (f is TPasswordDialog && f.Visible)
                    {
                        Field<TextBox>(f, "txtStaffCode").Text = code;
                        // With enterCode, the dialog's private key handler is invoked as if Enter
                        // were pressed in the code box, before the password is filled.
                        if (enterCode) // Enter in the code box looks the staff member up
                            typeof(TEcoDialogWithStaff).GetMethod("txtStaffCode_KeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, new object[] { f, new KeyEventArgs(Keys.Enter) });
                        Field<TextBox>(f, "txtPassword").Text = password;
                        Field<Button>(f, "btnOK").PerformClick();
                    }
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        shown++;
                        f.Close();
                    }
            };
            timer.Start();
            // A throwaway owner form is disposed after AccessOK returns; finally stops the timer
            // and hands back the count even if AccessOK throws.
            try { using (var owner = new Form()) return access.AccessOK(area, owner); }
            finally { timer.Stop(); boxes = shown; }
        }

        [Fact]
        public void AnAreaWithALevelAsksForAPasswordAndRefusesAnUnknownStaffMember()
        {
            var space = Space();
            // Only REPORTS has an access record, at level 5.
            new CoreClassesUnit.SystemAccess(space) { Area = "REPORTS", AccessLevel = 5 };
            var access = new TSystemAccess(space);
            int boxes;

            // SYSTEMDATA has no record, so access is granted with no dialog or message box.
            Assert.True(AccessWith(access, "SYSTEMDATA", "7", "pw", out boxes));
            Assert.Equal(0, boxes);
            // REPORTS asks for a password; staff code 7 is not found, one message box is shown and
            // access is refused.
            Assert.False(AccessWith(access, "REPORTS", "7", "pw", out boxes));
            Assert.Equal(1, boxes);
            // The refused attempt leaves no staff member set on the access object.
            Assert.Null(access.StaffMember);
        }

        [Fact]
        public void FindCustomerGridShowsTheCustomersColumnsFromTheStart()
        {
            var space = Space();
            var form = new TFindCustomer(space);
            var grid = Field<DataGrid>(form, "dgCustomers");
            // The grid's data source describes its columns through ITypedList, so LastName is
            // found before any rows exist.
            Assert.NotNull(((System.ComponentModel.ITypedList)grid.DataSource).GetItemProperties(null).Find("LastName", false));
        }
    }
}
