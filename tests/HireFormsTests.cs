/*
 * Drives three of the client's forms directly on an in-memory ecospace and checks the model
 * objects their handlers leave behind. Private controls are set by name through FormDriver's
 * Field, and handlers are run through Click and Boxes. Each test builds only the objects its form
 * reads. The two tests that need defaults first set frmMain.SystemDefaults, a static that all
 * forms share.
 */
using System.Windows.Forms;
using CoreClassesUnit;
using EvsaTo.JaldeNo;
using EvsaTo.JaldeNo.Units;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>The client's hire jobs, through the forms' own handlers on the model in memory.</summary>
    public class HireFormsTests
    {
        [Fact]
        public void PaymentWithNoTenderChosenIsRefused()
        {
            var space = new MemoryHireSpace();
            frmMain.SystemDefaults = new TSystemDefaults(space);
            // The tender is not kept in a variable; the form is only given the space, and the
            // tender fills index 1 of the tenders combo used below.
            new FinanceClassesUnit.Tender(space) { TenderName = "Cash" };
            var hire = new Hire(space);
            var form = new TfrmPayment(space, hire);
            Field<TextBox>(form, "txtAmount").Text = "20";
            // An amount with no tender is refused with one message, and so is a tender with an
            // empty amount; neither attempt may add anything to the payment list.
            Assert.Equal(1, Click(form, "btnOK_Click"));
            Field<ComboBox>(form, "cbTenders").SelectedIndex = 1;
            Field<TextBox>(form, "txtAmount").Text = "";
            Assert.Equal(1, Click(form, "btnOK_Click"));
            Assert.Empty(Field<System.Collections.ArrayList>(form, "PaymentList"));
        }

        [Fact]
        public void CardBondIsKeptEncryptedAndReadBackInTheBondAllocations()
        {
            var space = new MemoryHireSpace();
            new FinanceClassesUnit.BondType(space) { BondName = "Credit Card", IsCreditCardNumber = true, IsCash = false, IsLicenceNumber = false, IsImprint = false };
            var hire = new Hire(space);
            var member = new GroupMember(space) { MemberCustomer = new Customer(space) { FirstName = "Jo", LastName = "Smith" } };
            member.MemberHire = hire;
            var form = new TPaymentBondMethod(space, hire, null) { BindingContext = new BindingContext() };
            Field<ComboBox>(form, "cmbCreditCardType").SelectedIndex = 0;
            Field<ComboBox>(form, "cmbBondMethods").SelectedIndex = 0;
            // The swiped text must come back, decrypted, as the card number, name and expiry
            // asserted at the end of this test.
            Field<TextBox>(form, "txtBondDetails").Text = "%B4111111111111111^SMITH/JO^2612101";
            Assert.Equal(0, Click(form, "btnOK_Click"));
            Field<TextBox>(form, "txtID").Text = "D123";
            Assert.Equal(0, Click(form, "btnOK_Click"));
            // The OK handler has attached the bond to the member, and the number stored on it must
            // differ from the plain card number.
            var bond = (FinanceClassesUnit.MemberBond)member.GroupMemberBond;
            Assert.NotEqual("4111111111111111", bond.CardDetails.CardNumber);

            // A new allocations form on the same space has to decrypt the card to build its tree
            // text, which also carries the card ID typed above.
            var allocations = new TBondAllocations(space, hire);
            string shown = Field<TreeView>(allocations, "tvBondMembers").Nodes[0].Text;
            Assert.Contains("Card: Visa; Number: 4111111111111111; Name: JO SMITH; Expiry: 12/26; Card ID: D123", shown);
        }

        [Fact]
        public void ItemIsNotReturnedBeforeThePickupDate()
        {
            var space = new MemoryHireSpace();
            frmMain.SystemDefaults = new TSystemDefaults(space);
            var hire = new Hire(space) { GroupName = "Smith", PickupDate = System.DateTime.Today.AddDays(1), ReturnDate = System.DateTime.Today.AddDays(3) };
            var member = new GroupMember(space) { MemberCustomer = new Customer(space) { FirstName = "Jo", LastName = "Smith" } };
            member.MemberHire = hire;
            var stock = new Stock(space) { StockDescription = "Race Skis", NonStockItem = false };
            var item = new StockItem(space) { ItemSize = "160" };
            item.ParentStock = stock;
            new HiredItem(space) { HiredStockItem = item, ItemMember = member };
            var form = new TfrmStatusChange(space, hire, "RETURN");
            // The item is the first node on the third level of the status tree.
            TreeNode itemNode = Field<TreeView>(form, "tvHireMembersItems").Nodes[0].Nodes[0].Nodes[0];
            // The pickup date is tomorrow, so ticking the item for return must raise one message
            // and the tick must be undone.
            Assert.Equal(1, Boxes(() => itemNode.Checked = true));
            Assert.False(itemNode.Checked);
        }
    }
}
