/*
 * Exercises three kinds of picker filter against Item, a small ICatalogItem stub whose only
 * varying answers are IsCC, HasTag, MeshGroups and PrototypeId. Each filter is a predicate over
 * catalog items: origin filters read IsCC, tag filters call HasTag, and mesh group filters compare
 * MeshGroups. AssetPickerTests reuses Item through an alias.
 */
using System.ComponentModel;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Tags;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.ViewModels;
using Xunit;

namespace SolneNia.Tests.ViewModels
{
    /// <summary>
    /// The create features' pickers narrow the game's catalog items by origin, by tag and by their
    /// number of mesh groups.
    /// </summary>
    public class CloneListFilterTests
    {
        /// <summary>
        /// The primary constructor captures isCC and the tags. PrototypeId defaults to 1 and can be
        /// set per instance. Every other member is fixed, so only the properties under test vary.
        /// </summary>
        internal sealed class Item(bool isCC, params TagValue[] tags) : ICatalogItem
        {
            /// <summary>
            /// Builds a game item with no tags and the given mesh group count. Items made with the
            /// primary constructor have MeshGroups 0.
            /// </summary>
            public Item(int meshGroups) : this(false) => MeshGroups = meshGroups;

            /// <summary>
            /// The accessors are empty: the stub never raises change notifications, and handlers
            /// added to it are dropped.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }
            public bool IsSelected { get; set; }
            public string Name => "item";
            public bool IsDebug => false;
            public int SortIndex => 0;
            public ulong PrototypeId { get; init; } = 1;
            public string DisplayName => Name;
            public string SearchText => Name;
            public IBitmap ThumbnailImage => null;
            public IBitmap PackIcon => null;
            public PackID PackID => default;
            public bool ShowName => true;
            public ulong Instance => 1;
            public uint Group => 0;
            public bool IsCC => isCC;
            public int MeshGroups { get; }
            public bool HasTag(TagValue tag) => tags.Contains(tag);
        }

        /// <summary>
        /// Game is not custom and is tagged Mailbox, while Custom is custom and has no tags, so
        /// each filter below can be seen to separate them.
        /// </summary>
        private static readonly Item Game = new(false, TagValue.Mailbox);
        private static readonly Item Custom = new(true);

        [Fact]
        public void OriginFiltersKeepGameOrCustomContent()
        {
            // The indexes below rely on the order All, game content, custom content.
            ICloneListFilter[] filters = ContentTypeFilter.All;

            Assert.Equal(new[] { "All", "Game content", "Custom content" }, filters.Select(x => x.DisplayName));
            Assert.True(filters[0].Filter(Game) && filters[0].Filter(Custom));
            Assert.True(filters[1].Filter(Game) && !filters[1].Filter(Custom));
            Assert.True(!filters[2].Filter(Game) && filters[2].Filter(Custom));
        }

        [Fact]
        public void TagFiltersKeepTaggedItemsAndTheNoneEntryKeepsAll()
        {
            // TagValue.None is the entry that keeps every item, and it is shown as All.
            var all = new TagFilterViewModel(TagValue.None);
            var mailbox = new TagFilterViewModel(TagValue.Mailbox);

            Assert.Equal("All", all.DisplayName);
            Assert.True(all.Filter(Game) && all.Filter(Custom));
            Assert.Equal("Mailbox", mailbox.DisplayName);
            Assert.True(mailbox.Filter(Game) && !mailbox.Filter(Custom));

            // A category passes what any of its real tags passes; its None entry passes all.
            var everything = new TagCategoryFilterViewModel(TagCategory.None);
            // The Style category holds both the None entry and Mailbox, yet it rejects Custom. The
            // None entry is not a real tag, so only Mailbox decides, and Custom carries no Mailbox
            // tag.
            var category = new TagCategoryFilterViewModel(TagCategory.Style) { Tags = { all, mailbox } };
            Assert.Equal("All", everything.DisplayName);
            Assert.True(everything.Filter(Custom));
            Assert.True(category.Filter(Game) && !category.Filter(Custom));
        }

        [Fact]
        public void AGroupCountKeepsItsItemsAndANegativeOneKeepsAll()
        {
            var two = new MeshGroupFilterViewModel(2);
            // -1 keeps every item. Any other count must equal MeshGroups exactly, so 2 passes an
            // item with 2 groups and rejects one with 3.
            var all = new MeshGroupFilterViewModel(-1, "All");

            Assert.True(two.Filter(new Item(2)) && !two.Filter(new Item(3)));
            Assert.True(all.Filter(new Item(2)) && all.Filter(new Item(3)));
        }
    }
}
