using CoreClassesUnit;
using Elrevia.Eco.Handles;
using Elrevia.Eco.UmlCodeAttributes;
using FinanceClassesUnit;
using InventoryClassesUnit;
using SnowClassesUnit;
using Xunit;

namespace JaldeNo.Tests
{
    public class ObjectSpaceTests
    {
        private static ModelEcoSpace Space()
        {
            var space = new ModelEcoSpace();
            space.Active = true;
            return space;
        }

        [Fact]
        public void LinkingOneEndShowsOnTheOther()
        {
            var space = Space();
            var hire = new Hire(space);
            var member = new GroupMember(space);
            member.MemberHire = hire;
            Assert.Same(hire, member.MemberHire);
            Assert.True(hire.Members.Contains(member));
        }
    }
}
