using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Tags;

namespace SolneNia.ViewModels
{
    /// <summary>
    /// A game animation clip as an item of the animation picker and the clip extractor, from the
    /// game file index's clip row.
    /// </summary>
    public class AnimationItem : ViewModelBase, ICatalogItem
    {
        private readonly ClipContentMetadata meta;
        private readonly IResourceProvider game_files;
        private bool is_selected;

        public AnimationItem(ClipContentMetadata meta, IResourceProvider game_files)
        {
            this.meta = meta;
            this.game_files = game_files;
        }

        public bool IsSelected
        {
            get => is_selected;
            set => Set(ref is_selected, value);
        }

        public string Name => meta.Name;

        public string DisplayName => meta.Name;

        public string SearchText => meta.Name;

        public ulong Instance => (ulong)meta.Instance;

        public ulong PrototypeId => Instance;

        public uint Group => 0;

        public PackID PackID => (PackID)meta.PackID;

        public IBitmap PackIcon => PackIconCache.GetIcon(game_files, meta.PackID);

        /// <summary>
        /// Clips have no catalog thumbnail.
        /// </summary>
        public IBitmap ThumbnailImage => null;

        public bool ShowName => true;

        public bool IsDebug => false;

        public int SortIndex => 0;

        /// <summary>
        /// The clips come from the game's files.
        /// </summary>
        public bool IsCC => false;

        public int MeshGroups => 0;

        public bool HasTag(TagValue tag) => false;
    }
}
