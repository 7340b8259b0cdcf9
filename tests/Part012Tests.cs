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

        [Fact]
        public void CountrySettingsFollowTheCountry()
        {
            var country = new TCountry("United States");
            Assert.False(country.UseMetric);
            Assert.True(country.UseZipCode());
            Assert.Equal(59, country.StateList.Length);
            Assert.EndsWith("ZipCode.csv", country.LocationFileName);
            country.CountryName = "Australia";
            Assert.True(country.UseMetric);
            Assert.False(country.CellNotMobile());
            Assert.Equal("OTHER", country.StateList[8]);
            Assert.EndsWith("Postcode.csv", country.LocationFileName);
            THeight height = country.ConvertInchesToFeetAndInches(70);
            Assert.Equal(5, height.Feet);
            Assert.Equal(10, height.Inches);
        }
    }
}
