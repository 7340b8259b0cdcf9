using EvsaTo.JaldeNo;
using Xunit;

namespace JaldeNo.Tests
{
    public class Part012Tests
    {
        // The programs' start: a second copy under the same name is refused, another name is not.
        [Fact]
        public void SecondInstanceUnderTheSameNameIsNotSingle()
        {
            var first = new TSingleProgramInstance("Part012Test");
            var second = new TSingleProgramInstance("Part012Test");
            var other = new TSingleProgramInstance("Part012TestPractice");
            Assert.True(first.IsSingleInstance);
            Assert.False(second.IsSingleInstance);
            Assert.True(other.IsSingleInstance);
            other.Dispose();
            first.Dispose();
            Assert.False(first.IsSingleInstance);
        }
    }
}
