using System;
using System.Reflection;
using System.Windows.Forms;
using CoreClassesUnit;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>A wrong staff code in a staff dialog that also holds a grid, as the window system clicks it.</summary>
    public class IntegratedErrorChecksTests : IClassFixture<PersistenceDatabase>
    {
        private readonly PersistenceDatabase db;

        public IntegratedErrorChecksTests(PersistenceDatabase db)
        {
            this.db = db;
            db.EnsureSchema();
        }

        [Fact]
        public void AWrongStaffCodeInThePaymentFormIsRefusedWhenThePaymentsGridIsClicked()
        {
            var space = new MemoryHireSpace(db.Mapper);
            frmMain.SystemDefaults = new TSystemDefaults(space);
            var owner = new Form();
            owner.Show();
            var form = new TfrmPayment(space, new Hire(space));
            form.Show(owner);
            var code = Field<TextBox>(form, "txtStaffCode");
            code.Select();
            code.Text = "99";
            var grid = Field<DataGrid>(form, "dgPayments");
            var press = Message.Create(grid.Handle, 0x201, (IntPtr)1, (IntPtr)((5 << 16) | 5));

            // The refusal once and the focus kept in the code; the grid's Leave, run inside the validation, threw.
            Assert.Equal(1, Boxes(() => typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { press })));
            Assert.Same(code, form.ActiveControl);
            Assert.Equal(0, Click(form, "btnCancel_Click"));
            owner.Close();
        }
    }
}
