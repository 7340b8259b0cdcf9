using CoreClassesUnit;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlCodeAttributes;
using FinanceClassesUnit;
using InventoryClassesUnit;
using SnowClassesUnit;
using Xunit;

namespace JaldeNo.Tests
{
    // ModelEcoSpace: the one in EcoSpaceTests.cs.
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

        [Fact]
        public void AddingToTheListSetsTheSingleEnd()
        {
            var space = Space();
            var hire = new Hire(space);
            var member = new GroupMember(space);
            hire.Members.Add(member);
            Assert.Same(hire, member.MemberHire);
        }

        [Fact]
        public void RelinkingMovesTheObjectBetweenLists()
        {
            var space = Space();
            Hire first = new Hire(space), second = new Hire(space);
            var member = new GroupMember(space);
            member.MemberHire = first;
            member.MemberHire = second;
            Assert.False(first.Members.Contains(member));
            Assert.True(second.Members.Contains(member));
            member.MemberHire = null;
            Assert.Equal(0, second.Members.Count);
        }

        [Fact]
        public void OneToOneTakesTheObjectFromItsOldPartner()
        {
            var space = Space();
            Hire first = new Hire(space), second = new Hire(space);
            var member = new GroupMember(space);
            first.PrimaryHirer = member;
            Assert.Same(first, member.ResponsibleFor);
            second.PrimaryHirer = member;
            Assert.Null(first.PrimaryHirer);
            Assert.Same(second, member.ResponsibleFor);
        }

        [Fact]
        public void DeletedObjectLeavesTheLists()
        {
            var space = Space();
            var hire = new Hire(space);
            var member = new GroupMember(space);
            member.MemberHire = hire;
            member.AsIObject().Delete();
            Assert.Equal(0, hire.Members.Count);
        }

        [Fact]
        public void UndoAndRedoAnAttributeAndALink()
        {
            var space = Space();
            var undo = (IUndoService)space.GetEcoService(typeof(IUndoService));
            var hire = new Hire(space);
            var member = new GroupMember(space);
            hire.GroupName = "Smith";
            undo.StartUndoBlock();
            hire.GroupName = "Jones";
            member.MemberHire = hire;
            undo.UndoLatest();
            Assert.Equal("Smith", hire.GroupName);
            Assert.Null(member.MemberHire);
            Assert.Equal(0, hire.Members.Count);
            undo.RedoLatest();
            Assert.Equal("Jones", hire.GroupName);
            Assert.True(hire.Members.Contains(member));
        }
    }
}
