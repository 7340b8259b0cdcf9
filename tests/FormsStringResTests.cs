using System.Windows.Forms;
using CoreClassesUnit;
using EvsaTo.JaldeNo;
using Xunit;
using static JaldeNo.Tests.FormDriver;

namespace JaldeNo.Tests
{
    /// <summary>The captions FormsStringRes reads from its resource file, as the forms' list-action buttons show them.</summary>
    public class FormsStringResTests
    {
        [Fact]
        public void TheAdditionalNumbersDeleteButtonIsCaptionedDelete()
        {
            var space = new MemoryHireSpace();
            var form = new TfrmAdditionalNumbers(space, new Customer(space) { FirstName = "Ann", LastName = "Smith" });
            Assert.Equal("Delete", Field<Button>(form, "btnDelete").Text);
        }
    }
}
