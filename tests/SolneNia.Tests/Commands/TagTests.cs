// Tests of the tags job: the tag repository's names and values, and the tags a resource holds
// (their stored form and the list helpers the commands edit them with).
using System;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Tags;
using Xunit;

namespace SolneNia.Tests.Commands
{
    public class TagTests
    {
        [Fact]
        public void RepositoryNamesValuesAndFallsBackForUnknownOnes()
        {
            var dir = Path.Combine(Path.GetTempPath(), "tags-" + Guid.NewGuid().ToString("N"));
            var repo = new TagRepository();

            repo.Init(dir);

            Assert.True(Directory.Exists(dir));
            Assert.Equal("AgeAppropriate_Adult", repo.GetName(TagValue.AgeAppropriate_Adult));
            Assert.Equal(TagValue.AgeAppropriate_Teen, repo.GetValue("AgeAppropriate_Teen"));
            Assert.Equal(Enum.GetValues<TagValue>().Length, repo.Values().Length);
            Assert.All(repo.Values().Zip(repo.Values().Skip(1)), p => Assert.True(p.First.CompareTo(p.Second) <= 0));
            // A value the enum does not name shows as its number; an unknown name gives None.
            Assert.Equal("4000000000", repo.GetName((TagValue)4000000000u));
            Assert.Equal(TagValue.None, repo.GetValue("NoSuchTag"));
            Directory.Delete(dir);
        }

        [Fact]
        public void TagIsStoredAsCategoryThenValueAndListsKeepOneOfEach()
        {
            var tag = new Tag(TagCategory.AgeAppropriate, TagValue.AgeAppropriate_Teen);
            var ms = new MemoryStream();
            tag.Write(ms);
            Assert.Equal(new byte[] { 68, 0, 0x23, 0x01 }, ms.ToArray());
            ms.Position = 0;
            var back = new Tag();
            back.Read(ms);
            Assert.Equal((TagCategory.AgeAppropriate, TagValue.AgeAppropriate_Teen), (back.Category, back.TagValue));

            var tags = new System.Collections.Generic.List<Tag>();
            Assert.True(tags.AddTag(TagCategory.AgeAppropriate, TagValue.AgeAppropriate_Teen));
            Assert.False(tags.AddTag(TagCategory.AgeAppropriate, TagValue.AgeAppropriate_Teen));
            // The same value under another category is another tag.
            Assert.True(tags.AddTag(TagCategory.Special, TagValue.AgeAppropriate_Teen));
            Assert.True(tags.AddTag(TagCategory.AgeAppropriate, TagValue.AgeAppropriate_Adult));
            Assert.True(tags.HasTag(TagValue.None, TagValue.AgeAppropriate_Adult));
            Assert.True(tags.RemoveTags(TagValue.AgeAppropriate_Teen));
            Assert.Equal(new[] { TagValue.AgeAppropriate_Adult }, tags.Select(x => x.TagValue));
            Assert.False(tags.RemoveTags(TagValue.AgeAppropriate_Teen));
            Assert.False(tags.HasTag(TagValue.AgeAppropriate_Teen));
        }
    }
}
