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
            var space = new MemoryHireSpace();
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
            Assert.Equal(1, Click(form, "btnOK_Click"));
            Assert.Null(member.MemberBoarder);

            Field<TextBox>(form, "txtHeight").Text = "170";
            Assert.Equal(0, Click(form, "btnOK_Click"));
            var boarder = (SnowClassesUnit.Boarder)member.MemberBoarder;
            Assert.Equal("Goofy", boarder.Stance);
            Assert.Equal(170, ((SnowClassesUnit.SnowCustomer)boarder).Height);
            Assert.Same(member, boarder.BoarderMember);
        }
    }
}
