/*
 * Runs one hire from creation to a part payment through the real forms, on a PostgreSQL-backed
 * ecospace from the shared PersistenceDatabase fixture. The reference data is saved before any
 * form opens, so lookups by staff code, stock code and tender work against stored objects. The
 * test then reads the hire back in a second ecospace to show that the payment reached the
 * database.
 */
using System;
using System.Windows.Forms;
using CoreClassesUnit;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>A hire made, filled and paid through the client's own forms.</summary>
    public class HireJourneyTests : IClassFixture<PersistenceDatabase>
    {
        private readonly PersistenceDatabase db;

        public HireJourneyTests(PersistenceDatabase db)
        {
            this.db = db;
            db.EnsureSchema();
        }

        [Fact]
        public void NewHireTakesAnItemAndACashPartPayment()
        {
            var space = new MemoryHireSpace(db.Mapper);
            frmMain.SystemDefaults = new TSystemDefaults(space);
            var week = new PricingPeriod(space) { PeriodName = "Week", MinimumDays = 1, MaximumDays = 7 };
            var stock = new Stock(space) { StockCode = "SKI1", StockDescription = "Race Skis", Sized = false, StockCategory = new Category(space) { CategoryName = "Skis" } };
            stock.StockPrice.Add(new Pricing(space) { Period = week, Price = 60, AdultPrice = true });
            new StockItem(space) { ParentStock = stock, QuantityOwned = 2 };
            new Staff(space) { StaffCode = "JB", FirstName = "Jo", LastName = "Bloggs" };
            new FinanceClassesUnit.Tender(space) { TenderName = "Cash" };
            space.UpdateDatabase();

            // The form is never shown, so its BindingContext is assigned here, and NoImport is set
            // before its handlers run.
            var newHire = new TfrmNewHire(space) { NoImport = true, BindingContext = new BindingContext() };
            Field<TextBox>(newHire, "txtGroupName").Text = "Smith";
            Field<TextBox>(newHire, "txtStaffCode").Text = "JB";
            Field<DateTimePicker>(newHire, "dtpPickup").Value = DateTime.Today.AddDays(1);
            Field<DateTimePicker>(newHire, "dtpReturn").Value = DateTime.Today.AddDays(3);
            Field<ComboBox>(newHire, "cbPricingPeriods").SelectedIndex = 0;
            Assert.Equal(0, Click(newHire, "btnOK_Click"));
            Hire hire = newHire.NewHire;
            Assert.Equal("Smith", hire.GroupName);

            var member = new GroupMember(space) { MemberHire = hire, UseAdultPrice = true, MemberCustomer = new Customer(space) { FirstName = "Jo", LastName = "Smith" } };
            // The form does its work in its constructor: the stock code SKI1 adds an item, and its
            // adult weekly price of 60 becomes the hire total.
            var addItem = new TfrmAddHireItem(space, member, "SKI1");
            Assert.Equal(DialogResult.OK, addItem.DialogResult);
            Assert.Equal(60, hire.TotalPrice);

            var payment = new TfrmPayment(space, hire);
            Assert.Equal(0, Boxes(() => payment.Show()));
            // Index 1 selects the Cash tender, as in the refused-payment test.
            Field<ComboBox>(payment, "cbTenders").SelectedIndex = 1;
            Field<TextBox>(payment, "txtAmount").Text = "20";
            Field<TextBox>(payment, "txtStaffCode").Text = "JB";
            Assert.Equal(0, Click(payment, "btnOK_Click"));
            Assert.Equal(1, Click(payment, "btnFinish_Click")); // "Print the docket?", answered no
            payment.Close();
            // The 60 charged includes tax, and the 20 paid leaves a balance of 40.
            Assert.Equal(60, hire.TotalIncTax);
            Assert.Equal(40, hire.TotalBalance);
            // An empty dirty list means every change above was written to the database, and the
            // second ecospace then finds the hire there by OCL with the same balance.
            Assert.Empty(space.DirtyListService.AllDirtyObjects());
            var other = new MemoryHireSpace(db.Mapper);
            var read = (Hire)other.OclService.Evaluate("Hire.allInstances->select(GroupName = 'Smith')->first").AsObject;
            Assert.Equal(40, read.TotalBalance);

        }
    }
}
