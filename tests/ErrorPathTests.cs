using System;
using System.Reflection;
using System.Windows.Forms;
using CoreClassesUnit;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using JaldeNoClientEcoSpace;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>A wrong staff code in the staff dialogs, and a client whose server is not running.</summary>
    public class ErrorPathTests : IClassFixture<PersistenceDatabase>
    {
        private readonly PersistenceDatabase db;

        public ErrorPathTests(PersistenceDatabase db)
        {
            this.db = db;
            db.EnsureSchema();
        }

        /// <summary>The left mouse button pressed (0x201) or let go (0x202) on the control, as the window system sends it.</summary>
        private static void Press(Control control, int message)
        {
            var press = Message.Create(control.Handle, message, (IntPtr)1, (IntPtr)((5 << 16) | 5));
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { press });
        }

        [Fact]
        public void AWrongStaffCodeIsRefusedOnceThenCancelClosesOrTheRightCodeGoesOn()
        {
            var space = new MemoryHireSpace(db.Mapper);
            new Staff(space) { StaffCode = "JB", FirstName = "Jo", LastName = "Bloggs" };
            space.UpdateDatabase();
            var owner = new Form();
            owner.Show();
            foreach (bool cancel in new[] { true, false })
            {
                var dialog = new TSelectStaff(space);
                dialog.Show(owner);
                var code = Field<TextBox>(dialog, "txtStaffCode");
                var ok = Field<Button>(dialog, "btnOK");
                code.Select();
                code.Text = "99";

                // OK pressed with a wrong code: the refusal once, the focus back in the code, and the mouse not kept by OK
                // (under Mono every later click, Cancel's too, went to the button that kept it and validated again).
                Assert.Equal(1, Boxes(() => Press(ok, 0x201)));
                Assert.Same(code, dialog.ActiveControl);
                Assert.False(ok.Capture);
                if (cancel)
                {
                    Assert.Equal(0, Boxes(() => Press(Field<Button>(dialog, "btnCancel"), 0x201)));
                    Assert.Equal(0, Click(dialog, "btnCancel_Click"));
                }
                else
                {
                    code.Text = "JB";
                    Assert.Equal(0, Boxes(() => { Press(ok, 0x201); Press(ok, 0x202); }));
                    Assert.Equal("Jo Bloggs", dialog.StaffMember.FullName);
                }
                Assert.True(dialog.IsDisposed);
            }
            owner.Close();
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

            // The refusal once and the focus kept in the code; the grid's Leave, run inside the validation, threw.
            Assert.Equal(1, Boxes(() => Press(Field<DataGrid>(form, "dgPayments"), 0x201)));
            Assert.Same(code, form.ActiveControl);
            Assert.Equal(0, Click(form, "btnCancel_Click"));
            owner.Close();
        }

        [Fact]
        public void AClientWhoseServerIsNotRunningSyncsNothingWhileItsErrorIsShown()
        {
            object result = WithSettings.Run(TickWithoutServer,
                "HireServer.Url", "tcp://localhost:" + FreePort() + "/JaldeNoServer",
                "DataSynchronisation.Interval", "60000");
            Assert.Equal("System.Runtime.Remoting.RemotingException, then none", result);
        }

        private static void TickWithoutServer()
        {
            // TfrmMain's start-up activates the client ecospace; the error dialog's loop then runs the ecospace's sync timer.
            var client = new TJaldeNoClientEcoSpace();
            Exception failure = Record.Exception(() => client.Active = true);
            Exception tick = Record.Exception(() => typeof(TJaldeNoClientEcoSpace).GetMethod("Timer1_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(client, new object[] { null, EventArgs.Empty }));
            AppDomain.CurrentDomain.SetData("result", failure.GetType().FullName + ", then " + (tick == null ? "none" : tick.InnerException.GetType().Name));
        }

        private static int FreePort()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
