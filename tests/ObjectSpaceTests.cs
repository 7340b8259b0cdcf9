/*
 * Checks how ModelEcoSpace keeps both ends of an association in step. It covers relinking a
 * many-to-one end, a one-to-one end taking its object from the old partner, a many-to-many joined
 * through a link object, and a delete reaching composite parts. Links and deletes made inside a
 * named undo block can be undone and redone.
 */
using CoreClassesUnit;
using Elrevia.Eco.ObjectImplementation;
using Xunit;

namespace JaldeNo.Tests
{
    /// <summary>The cache's links through the model ecospace (ModelEcoSpace, in EcoSpaceTests).</summary>
    public class ObjectSpaceTests
    {
        private static ModelEcoSpace Space()
        {
            var space = new ModelEcoSpace();
            // The space is activated before any object is created in it.
            space.Active = true;
            return space;
        }

        [Fact]
        public void RelinkingMovesTheObjectBetweenLists()
        {
            var space = Space();
            Hire first = new Hire(space), second = new Hire(space);
            var member = new GroupMember(space);
            member.MemberHire = first;
            // Assigning a second hire takes the member out of the first hire's Members; setting
            // null takes it out of the second.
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
            // Setting the member as the second hire's primary hirer clears first.PrimaryHirer, and
            // ResponsibleFor follows to the second hire.
            second.PrimaryHirer = member;
            Assert.Null(first.PrimaryHirer);
            Assert.Same(second, member.ResponsibleFor);
        }

        [Fact]
        public void UndoAndRedoALink()
        {
            var space = Space();
            var hire = new Hire(space);
            var member = new GroupMember(space);
            // The block starts before the change so that UndoBlock can clear both ends of the link
            // and RedoBlock can restore them.
            space.Undo.StartUndoBlock("link");
            member.MemberHire = hire;
            space.Undo.UndoBlock("link");
            Assert.Null(member.MemberHire);
            Assert.Equal(0, hire.Members.Count);
            space.Undo.RedoBlock("link");
            Assert.True(hire.Members.Contains(member));
        }

        [Fact]
        public void ManyToManyLinksThroughALinkObject()
        {
            var space = Space();
            var category = new Category(space);
            Package first = new Package(space), second = new Package(space);
            // Adding from either end shows up at the other end.
            category.Packages.Add(first);
            second.Categories.Add(category);
            Assert.True(first.Categories.Contains(category));
            Assert.Equal(2, category.Packages.Count);
            category.Packages.Remove(first);
            Assert.Equal(0, first.Categories.Count);
            Assert.True(category.Packages.Contains(second));
            ((ILoopBack)second).AsIObject().Delete();
            Assert.Equal(0, category.Packages.Count);
        }

        [Fact]
        public void DeletingAnObjectDeletesItsCompositeParts()
        {
            var space = Space();
            var member = new GroupMember(space);
            var item = new HiredItem(space);
            item.ItemMember = member;
            ((ILoopBack)member).AsIObject().Delete();
            Assert.True(((ILoopBack)item).AsIObject().Deleted);
        }

        [Fact]
        public void UndoneDeleteBringsTheObjectAndItsLinkBack()
        {
            var space = Space();
            var hire = new Hire(space);
            var member = new GroupMember(space) { MemberHire = hire };
            space.Undo.StartUndoBlock("delete");
            ((ILoopBack)member).AsIObject().Delete();
            Assert.Equal(0, hire.Members.Count);
            // Undoing the delete clears Deleted and puts the member back in the hire's Members.
            space.Undo.UndoBlock("delete");
            Assert.False(((ILoopBack)member).AsIObject().Deleted);
            Assert.True(hire.Members.Contains(member));
        }
    }
}
