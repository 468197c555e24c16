using System.ComponentModel;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Tags;
using SolneNia.Shared;
using SolneNia.ViewModels;
using Xunit;

namespace SolneNia.Tests.ViewModels
{
    /// <summary>
    /// The object picker narrows the game's objects by their number of mesh groups.
    /// </summary>
    public class MeshGroupFilterViewModelTests
    {
        private sealed class Item(int meshGroups) : ICatalogItem
        {
            public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }
            public bool IsSelected { get; set; }
            public string Name => "item";
            public bool IsDebug => false;
            public int SortIndex => 0;
            public ulong PrototypeId => 1;
            public string DisplayName => Name;
            public string SearchText => Name;
            public IBitmap ThumbnailImage => null;
            public IBitmap PackIcon => null;
            public PackID PackID => default;
            public bool ShowName => true;
            public ulong Instance => 1;
            public uint Group => 0;
            public bool IsCC => false;
            public int MeshGroups => meshGroups;
            public bool HasTag(TagValue tag) => false;
        }

        [Fact]
        public void AGroupCountKeepsItsItemsAndANegativeOneKeepsAll()
        {
            var two = new MeshGroupFilterViewModel(2);
            var all = new MeshGroupFilterViewModel(-1, "All");

            Assert.True(two.Filter(new Item(2)) && !two.Filter(new Item(3)));
            Assert.True(all.Filter(new Item(2)) && all.Filter(new Item(3)));
        }
    }
}
