using Elrevia.Eco.DataRepresentation;
using Xunit;

namespace JaldeNo.Tests
{
    public class Part004Tests
    {
        [Fact]
        public void IdsOfSameClassKeyAndVersionAreEqualAndHashAlike()
        {
            ObjectId a = new DefaultId(42, 3), b = new DefaultId(42, 3);
            Assert.Equal(a, b);
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            Assert.NotEqual(a, new DefaultId(42, 4));
            Assert.NotEqual(a, new TimestampedDefaultId(42, 3, 7));
            Assert.Equal(new TimestampedDefaultId(42, 3, 7), ((DefaultId)a).CloneWithTimestamp(7));
        }

        [Fact]
        public void TranslationMapsNewIdsAndLeavesOthers()
        {
            var list = new IdTranslationList();
            ObjectId temp = new DefaultId("new1", 1), stored = new DefaultId(100, 1), other = new DefaultId(5, 1);
            list.AddTranslation(temp, stored);
            list.AddTimestampTranslation(stored, 9);
            Assert.Equal(stored, list.TranslateToNewId(new DefaultId("new1", 1)));
            Assert.Same(other, list.TranslateToNewId(other));
            Assert.Equal(9, list.TranslateTimestamp(stored));
            Assert.Equal(-1, list.TranslateTimestamp(other));
        }

        [Fact]
        public void DatablockHoldsContentsByIdAndFollowsTranslation()
        {
            var block = new Datablock();
            ObjectId temp = new DefaultId("t", 2), target = new DefaultId("u", 2);
            var contents = block.GetEnsuredObjectContents(temp);
            contents.SetMember(3, "name");
            contents.SetMember(1, new SingleAssociationEnd(target, 0));
            Assert.Same(contents, block.GetEnsuredObjectContents(new DefaultId("t", 2)));
            Assert.Equal(4, contents.MemberCount);
            Assert.False(contents.IsMemberAssigned(0));
            Assert.Equal("name", contents.GetMember(3));

            var translation = new IdTranslationList();
            translation.AddTranslation(temp, new DefaultId(1, 2));
            translation.AddTranslation(target, new DefaultId(2, 2));
            block.ApplyTranslationList(translation);
            Assert.Null(block.GetObjectContents(temp));
            var moved = block.GetObjectContents(new DefaultId(1, 2));
            Assert.Same(contents, moved);
            Assert.Equal(new DefaultId(2, 2), ((SingleAssociationEnd)moved.GetMember(1)).Id);
        }

        [Fact]
        public void IdCollectionHandsOutBlocksInOrderWithoutDuplicates()
        {
            var ids = new ObjectIdCollection();
            for (int i = 0; i < 5; i++) ids.Add(new DefaultId(i, 1));
            ids.Add(new DefaultId(0, 1));
            Assert.Equal(5, ids.Count);
            var first = ids.ExtractIds(3);
            Assert.Equal(3, first.Count);
            Assert.Equal(new DefaultId(0, 1), first.Any);
            Assert.Equal(new DefaultId(3, 1), ids.Any);
            Assert.False(ids.Contains(new DefaultId(1, 1)));
        }
    }
}
