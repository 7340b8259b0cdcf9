/*
 * Drives the hire till end to end through its own forms: payments and bonds, the printed docket,
 * the picking list, and X and Z key reports. Most tests begin with Hire, which builds and saves a
 * one-member hire and then adds the item through the add-hire-item form. They then set form
 * controls and invoke handlers through FormDriver's Field, Click and Boxes, whose counts are
 * checked against the prompts expected. Results are read back in a new ecospace on the same
 * mapper, so that only what reached the database is checked.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CoreClassesUnit;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using FinanceClassesUnit;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>The till's jobs (payments and bonds, dockets, picking list, X/Z keys) through the client's own forms on PostgreSQL.</summary>
    public class TillTests : IClassFixture<PersistenceDatabase>
    {
        /// <summary>
        /// One fixture instance serves every test in this class, so data saved by one test stays
        /// visible to the others.
        /// </summary>
        private readonly PersistenceDatabase db;

        public TillTests(PersistenceDatabase db)
        {
            this.db = db;
            // xUnit builds this class anew for each test, so the schema check runs before every
            // test against the shared database.
            db.EnsureSchema();
        }

        /// <summary>A one-member hire of a 60.00 item picked up on the day given, in a fresh ecospace on the database.</summary>
        private MemoryHireSpace Hire(string group, DateTime pickup, out Hire hire)
        {
            var space = new MemoryHireSpace(db.Mapper);
            // Each hire gets a fresh ecospace, and the forms take their defaults from the static
            // frmMain.SystemDefaults, so the defaults are rebuilt over that space.
            frmMain.SystemDefaults = new TSystemDefaults(space);
            // A return two days after pickup falls inside this 1–7 day period, so the item is
            // priced at its 60.00 adult rate.
            var week = new PricingPeriod(space) { PeriodName = "Week", MinimumDays = 1, MaximumDays = 7 };
            var stock = new Stock(space) { StockCode = group, StockDescription = group + " Skis", Sized = false, StockCategory = new Category(space) { CategoryName = "Skis", PrintPickingListReport = true } };
            stock.StockPrice.Add(new Pricing(space) { Period = week, Price = 60, AdultPrice = true });
            new StockItem(space) { ParentStock = stock, QuantityOwned = 2 };
            hire = new Hire(space) { GroupName = group, PickupDate = pickup, ReturnDate = pickup.AddDays(2), HirePricingPeriod = week };
            var member = new GroupMember(space) { MemberHire = hire, UseAdultPrice = true, MemberCustomer = new Customer(space) { FirstName = "Jo", LastName = group } };
            // The hire and member are saved before the add-item form runs, so the form works on
            // persisted objects.
            space.UpdateDatabase();
            // The form does its work while being built and sets OK only when the item was added.
            Assert.Equal(DialogResult.OK, new TfrmAddHireItem(space, member, group).DialogResult);
            // A second save persists the hired item the form created.
            space.UpdateDatabase();
            return space;
        }

        [Fact]
        public void FullPaymentOfABondedHireIsSharedToTheMemberAndTheCardIsReadBackDecrypted()
        {
            var space = Hire("Brown", DateTime.Today.AddDays(1), out Hire hire);
            var staff = new Staff(space) { StaffCode = "TB", FirstName = "Tess", LastName = "Bell" };
            new Tender(space) { TenderName = "Eftpos" };
            new BondType(space) { BondName = "Credit Card", IsCreditCardNumber = true, IsCash = false, IsLicenceNumber = false, IsImprint = false };
            space.UpdateDatabase();
            var bond = new TPaymentBondMethod(space, hire, staff) { BindingContext = new BindingContext() };
            Field<ComboBox>(bond, "cmbCreditCardType").SelectedIndex = 0;
            Field<ComboBox>(bond, "cmbBondMethods").SelectedIndex = 0;
            // The read-back expects this card data as the number 4111111111111111, the name JO
            // BROWN and the expiry 12/26.
            Field<TextBox>(bond, "txtBondDetails").Text = "%B4111111111111111^BROWN/JO^2612101";
            // The first OK is made before a card ID is entered, and its result is not checked.
            Click(bond, "btnOK_Click");
            Field<TextBox>(bond, "txtID").Text = "D7";
            // With the card ID D7 filled in, the second OK must finish without any message box.
            Assert.Equal(0, Click(bond, "btnOK_Click"));

            var payment = new TfrmPayment(space, hire);
            // Showing the form must raise no message box.
            Assert.Equal(0, Boxes(() => payment.Show()));
            Field<ComboBox>(payment, "cbTenders").SelectedIndex = 1;
            Field<TextBox>(payment, "txtAmount").Text = "60";
            Field<TextBox>(payment, "txtStaffCode").Text = "TB";
            Assert.Equal(1, Click(payment, "btnOK_Click")); // fully paid and bonded: "Print the docket?", answered no
            Assert.True(payment.IsDisposed);
            // The bond allocation tree holds a single member under the hire's root node.
            Assert.Single(Field<TreeView>(new TBondAllocations(space, hire), "tvBondMembers").Nodes[0].Nodes);

            // A new ecospace holds nothing in memory, so the read-back comes only from the
            // database.
            space = new MemoryHireSpace(db.Mapper);
            var read = (Hire)space.OclService.Evaluate("Hire.allInstances->select(GroupName = 'Brown')->first").AsObject;
            Assert.Equal(0, read.TotalBalance);
            // The whole 60.00 payment is recorded against the single member.
            Assert.Equal(60, ((MemberPayment)read.Members[0].MemberPayments[0]).Amount);
            TreeNode shown = Field<TreeView>(new TBondAllocations(space, read), "tvBondMembers").Nodes[0];
            Assert.Contains("Number: 4111111111111111; Name: JO BROWN; Expiry: 12/26; Card ID: D7", shown.Text);
            Assert.Single(shown.Nodes);
        }

        [Fact]
        public void TwoEqualPaymentsForTwoMembersOwingTheSameGoOneToEach()
        {
            var space = Hire("Twin", DateTime.Today.AddDays(1), out Hire hire);
            // The second member takes the same adult price, so both members owe 60.00 before any
            // payment.
            var second = new GroupMember(space) { MemberHire = hire, UseAdultPrice = true, MemberCustomer = new Customer(space) { FirstName = "Al", LastName = "Twin" } };
            space.UpdateDatabase();
            Assert.Equal(DialogResult.OK, new TfrmAddHireItem(space, second, "Twin").DialogResult);
            new Tender(space) { TenderName = "Eftpos" };
            new Staff(space) { StaffCode = "TW", FirstName = "Tam", LastName = "Wu" };
            space.UpdateDatabase();
            frmMain.SystemDefaults.PromptForBondAtPickup = true; // picked up tomorrow: no bond asked for now

            var payment = new TfrmPayment(space, hire);
            Assert.Equal(0, Boxes(() => payment.Show()));
            foreach (GroupMember member in hire.Members)
            {
                Field<ComboBox>(payment, "cbTenders").SelectedIndex = 1;
                // Each amount is that member's own balance at the moment, so if both payments went
                // to one member, one balance would stay unpaid.
                Field<TextBox>(payment, "txtAmount").Text = member.BalanceOwing.ToString();
                Field<TextBox>(payment, "txtStaffCode").Text = "TW";
                Click(payment, "btnOK_Click"); // the second leaves no balance: "Print the docket?", answered no
            }
            Assert.True(payment.IsDisposed);

            var read = (Hire)new MemoryHireSpace(db.Mapper).OclService.Evaluate("Hire.allInstances->select(GroupName = 'Twin')->first").AsObject;
            // Every balance being zero shows that the two equal payments were split one to each
            // member.
            Assert.All(read.Members.Cast<GroupMember>(), m => Assert.Equal(0, m.BalanceOwing));
        }

        [Fact]
        public void DocketGoesToTheAgreementPrinterSetting()
        {
            // PrintDocket runs with the docket logo setting set to logo.gif, and the text it
            // leaves behind is returned here.
            string docket = (string)WithSettings.Run(PrintDocket, "HireDocketLogo.ImageUrl", "logo.gif");
            Assert.Contains("(print to Counter Printer,", docket);
            Assert.Contains("XRLabel14: Green", docket);
            Assert.Contains("XRLabel28: Green Skis", docket);
            Assert.Contains("XRLTenderAmount: $20.00", docket);
        }

        private static void PrintDocket()
        {
            // Forces ReportTests' static constructor to run before any report is built in this
            // method.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportTests).TypeHandle);
            // No mapper is given, so this docket's objects stay in memory and never reach the
            // database.
            var space = new MemoryHireSpace();
            frmMain.SystemDefaults = new TSystemDefaults(space);
            // The agreement printer is held in a non-public field, which is set by reflection; the
            // docket names it as "Counter Printer".
            typeof(TSystemDefaults).GetField("FAgreementPrinter", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frmMain.SystemDefaults, "Counter Printer");
            var hire = new Hire(space) { GroupName = "Green", PickupDate = DateTime.Today, ReturnDate = DateTime.Today.AddDays(2) };
            var member = new GroupMember(space) { MemberHire = hire, MemberCustomer = new Customer(space) { FirstName = "Jo", LastName = "Green" } };
            new HiredItem(space) { ItemMember = member, HiredStockItem = new StockItem(space) { ParentStock = new Stock(space) { StockDescription = "Green Skis" } } };
            // This 20.00 cash payment appears on the docket as "$20.00".
            new FinanceClassesUnit.Payment(space) { PaymentHire = hire, PaymentTender = new Tender(space) { TenderName = "Cash" }, Amount = 20, PaymentDate = DateTime.Today };
            // The preview text is stored in AppDomain data under "result" for the caller to
            // collect.
            AppDomain.CurrentDomain.SetData("result", ReportTests.Preview(null, () => new TAgreementPrinter(space, hire).PrintAgreement()));
        }

        [Fact]
        public void PickingListReportListsTheItemsToCollect()
        {
            // Pickup is at 10:00 tomorrow, and the stock's category is flagged for the picking
            // list.
            var space = Hire("White", DateTime.Today.AddDays(1).AddHours(10), out Hire hire);
            var form = new TPickingList(space);
            // Start and end are both tomorrow, giving a one-day range that includes the 10:00
            // pickup.
            Field<DateTimePicker>(form, "dtpStart").Value = Field<DateTimePicker>(form, "dtpEnd").Value = DateTime.Today.AddDays(1);
            string list = ReportTests.Preview(null, () => Click(form, "btnReport_Click"));
            Assert.Contains("White Skis", list);
            Assert.Contains("Jo White", list);
        }

        [Fact]
        public void XKeyMadeWithOnlyTheEcoSpacePrintsItsTotals()
        {
            var space = Hire("Grey", DateTime.Today, out Hire hire);
            new FinanceClassesUnit.Payment(space) { PaymentHire = hire, PaymentTender = new Tender(space) { TenderName = "Cash" }, Amount = 10, Register = 1, PaymentDate = DateTime.Now };
            space.UpdateDatabase();
            var xKey = new TXkeyReport(space);
            // PrepareData must report that it found data to print.
            Assert.True(xKey.PrepareData());
            Assert.Contains("XRLabel11: $", ReportTests.Preview(xKey)); // total takings
            xKey.CloseData();
        }

        [Fact]
        public void ZKeyClosesTheDayWithTotalsOfThePaymentsAndIsReprinted()
        {
            var space = Hire("Black", DateTime.Today, out Hire hire);
            var cash = new Tender(space) { TenderName = "Cash", AddToBanking = true };
            var card = new Tender(space) { TenderName = "Card", AddToBanking = false };
            var staff = new Staff(space) { StaffCode = "ZK", FirstName = "Zed", LastName = "King" };
            // These three payments alone give 80.50 in takings, of which 55.50 is cash and goes to
            // the bank.
            foreach (var (tender, amount) in new[] { (cash, 40.0), (card, 25.0), (cash, 15.5) })
                new FinanceClassesUnit.Payment(space) { PaymentHire = hire, PaymentTender = tender, Amount = amount, Register = 1, PaymentDate = DateTime.Now };
            space.UpdateDatabase();
            string open = "Payment.allInstances->select(PaymentZkey->isEmpty)";
            // The expected totals are taken from every payment in the database that has no Z key,
            // not just these three, because earlier tests in this class can leave open payments
            // behind.
            var payments = space.OclPsService.Execute(open).Cast<Elrevia.Eco.ObjectRepresentation.IElement>().Select(e => (FinanceClassesUnit.Payment)e.AsObject).ToList();
            // Formats with a dollar sign and two decimals, for example 80.5 becomes "$80.50".
            string takings = string.Format("{0:$0.00}", payments.Sum(p => p.Amount));
            string toBank = string.Format("{0:$0.00}", payments.Where(p => p.PaymentTender.AddToBanking).Sum(p => p.Amount));

            var xKey = new TXkeyReport(space, KeyReportType.XKey_Report);
            Assert.True(xKey.PrepareData());
            Assert.Contains("XRLabel11: " + takings, ReportTests.Preview(xKey));
            xKey.CloseData();

            // The staff set here is named in the printed title as "by Zed King".
            var zKey = new TXkeyReport(space, KeyReportType.ZKey_Report) { FZkeyStaff = staff };
            Assert.True(zKey.PrepareData());
            string printed = ReportTests.Preview(zKey);
            zKey.CloseData();
            Assert.Contains("by Zed King", printed);
            Assert.Contains("XRLabel11: " + takings, printed); // total takings
            Assert.Contains("XRLabel10: " + toBank, printed); // to bank: cash only
            // Once the Z key is made, no saved payment is left without one.
            Assert.Equal(0, new MemoryHireSpace(db.Mapper).Count(open));
            // A second Z key finds nothing open: PrepareData returns false after exactly one
            // message box.
            Assert.Equal(1, Boxes(() => Assert.False(new TXkeyReport(space, KeyReportType.ZKey_Report).PrepareData())));

            // The reprint uses a separate ecospace, so the Z key must be fetched back from the
            // database.
            var other = new MemoryHireSpace(db.Mapper);
            var find = new TFindZkey(other) { BindingContext = new BindingContext() };
            find.Show();
            // OK accepts whichever Z key the find form has selected, without changing the
            // selection.
            Click(find, "btnOK_Click");
            string reprint = ReportTests.Preview(new TXkeyReport(other, find.SelectedZkey));
            Assert.Contains(printed.Split('\n')[4], reprint); // the title: created when and by whom
            Assert.Contains("XRLabel11: " + takings, reprint);
            Elrevia.Eco.Handles.ElementHandle.EnsureAllBindingLists(); // the reprint's fetch marked the find form's list: shown while this class's database is there
        }
    }
}
