using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Tags;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using System.Windows.Media;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// Represents a swatch resource.
    /// </summary>
    public abstract class BuyBuildSwatchResource : PackedResource, IBuyBuildCatalogResource, ISwatchResource, ITagList, ICatalogNameDescription, IPackID, IVersionResource, IDisplayName
    {
        private CTProduct common;
        private ulong prototypeId;
        private List<Color> swatchColors;
        private uint version;

        /// <summary>
        /// Creates a new instance of the <see cref="BuyBuildSwatchResource"/> class from the specified
        /// resource type.
        /// </summary>
        /// <param name="type">The resource type.</param>
        public BuyBuildSwatchResource(uint type) : this(new ResourceKey(type)) { }

        /// <summary>
        /// Creates a new instance of the <see cref="BuyBuildSwatchResource"/> class from the specified
        /// resource key.
        /// </summary>
        /// <param name="key">The resource key to unpack.</param>
        public BuyBuildSwatchResource(IResourceKey key) : base(key)
        {
            // Assigning through the setters raises change notifications, and a new instance starts
            // with IsChanged set because common was null before this assignment.
            Common = new CTProduct();
            SwatchColors = new List<Color>();
        }

        /// <summary>
        /// Gets or sets <see cref="CTProduct"/>.
        /// </summary>
        public CTProduct Common
        {
            get => common;
            set
            {
                if (Equals(common, value)) return;
                common = value;
                IsChanged = true;
                // Every property that reads through Common changes when the instance is replaced,
                // so each one is notified, with Common itself last.
                OnPropertyChanged(nameof(SortField));
                OnPropertyChanged(nameof(ThumbnailInstance));
                OnPropertyChanged(nameof(VariantThumbnailInstance));
                // Explicitly implemented interface members are notified under the full interface
                // name plus member name, because the class exposes no public member with the plain
                // name.
                OnPropertyChanged($"{typeof(ITagList).FullName}.{nameof(ITagList.Tags)}");
                OnPropertyChanged(nameof(NameKey));
                OnPropertyChanged($"{typeof(ICatalogNameDescription).FullName}.{nameof(ICatalogNameDescription.DescKey)}");
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(PackID));
                OnPropertyChanged(nameof(PackFlags));
                OnPropertyChanged(nameof(Common));
            }
        }

        /// <summary>
        /// Gets or sets the prototype id.
        /// </summary>
        public virtual ulong PrototypeId
        {
            get => prototypeId;
            set
            {
                if (prototypeId == value) return;
                prototypeId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(PrototypeId));
            }
        }

        /// <summary>
        /// Gets or sets <see cref="CTProduct.SwatchColorsSortPriority"/>.
        /// </summary>
        public int SortField
        {
            // This and the other members that delegate to Common throw NullReferenceException if
            // Common has been set to null.
            get => Common.SwatchColorsSortPriority;
            set
            {
                // Compares through the getter, so the check is made against the stored ushort
                // rather than the int that was last assigned.
                if (SortField == value) return;
                // The cast wraps in an unchecked context: 70000 is stored as 4464 and -1 as 65535,
                // so the getter can return a different value than was set.
                Common.SwatchColorsSortPriority = (ushort)value;
                IsChanged = true;
                OnPropertyChanged(nameof(SortField));
            }
        }

        /// <summary>
        /// Gets or sets the swatch colors.
        /// </summary>
        public List<Color> SwatchColors
        {
            get => swatchColors;
            set
            {
                // List equality here is by reference, so editing the list in place neither sets
                // IsChanged nor raises a notification.
                if (Equals(swatchColors, value)) return;
                swatchColors = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SwatchColors));
            }
        }

        /// <summary>
        /// Gets or sets <see cref="CTProduct.ThumbnailHash"/>.
        /// </summary>
        public ulong ThumbnailInstance
        {
            get => Common.ThumbnailHash;
            set
            {
                if (ThumbnailInstance == value) return;
                Common.ThumbnailHash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ThumbnailInstance));
            }
        }

        /// <summary>
        /// Gets or sets <see cref="CTProduct.VariantThumbImageHash"/>.
        /// </summary>
        public ulong VariantThumbnailInstance
        {
            get => Common.VariantThumbImageHash;
            set
            {
                if (VariantThumbnailInstance == value) return;
                Common.VariantThumbImageHash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(VariantThumbnailInstance));
            }
        }

        #region ITagList

        /// <summary>
        /// Gets <see cref="CTProduct.Tags"/> as <see cref="IEnumerable{ITagItem}"/>.
        /// </summary>
        IEnumerable<ITagItem> ITagList.Tags => Common.Tags;

        /// <summary>
        /// Adds a <see cref="TagValue"/> if the tag doesn't already exists.
        /// </summary>
        /// <param name="tag">The <see cref="TagValue"/>.</param>
        /// <param name="category">Optional <see cref="TagCategory"/>. The default value is null.</param>
        /// <returns>True if the tag was added. False otherwise.</returns>
        public bool AddTag(TagValue tag, TagCategory? category = null)
        {
            // Tags are matched by value only, so a tag that is already present is never added
            // twice.
            if (Common.Tags.FirstOrDefault(x => x.Tag == tag) == null)
            {
                Common.Tags.Add(new TagEntry { Tag = tag });
                return true;
            }
            return false;
        }

        /// <summary>
        /// Determines if the specified tags exist.
        /// </summary>
        /// <param name="tag">Tags to search.</param>
        /// <returns>True, if at least one of the specified tags is available. False, otherwise.</returns>
        public bool HasTag(params TagValue[] tag)
        {
            // An empty argument list always yields false.
            return Common.Tags.Any(x => tag.Contains(x.Tag));
        }

        /// <summary>
        /// Removes the specified tags.
        /// </summary>
        /// <param name="tag">Tags to remove.</param>
        /// <returns>True, if at least one tag was removed. False. otherwise.</returns>
        public bool RemoveTags(params TagValue[] tag)
        {
            // The matches are copied to an array first, so the removal loop does not modify the
            // collection it is enumerating.
            var tags = Common.Tags.Where(x => tag.Contains(x.Tag)).ToArray();
            if (tags.Any())
            {
                foreach (var e in tags) Common.Tags.Remove(e);
                return true;
            }
            return false;
        }

        #endregion
        #region ICatalogNameDescription

        /// <summary>
        /// Gets or sets <see cref="CTProduct.NameHash"/>.
        /// </summary>
        public uint NameKey
        {
            get => Common.NameHash;
            set
            {
                if (NameKey == value) return;
                Common.NameHash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(NameKey));
            }
        }

        /// <summary>
        /// Gets or sets <see cref="CTProduct.DescriptionHash"/>.
        /// </summary>
        uint ICatalogNameDescription.DescKey
        {
            get => Common.DescriptionHash;
            set
            {
                Common.DescriptionHash = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// Gets the localized display name.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [JsonIgnore]
        public virtual string DisplayName
        {
            get
            {
                // Any failure during the lookup yields a null display name instead of propagating
                // the exception.
                try { return StringTableCache.Default.GetValue(Common.NameHash); }
                catch (Exception) { }
                return null;
            }
        }

        #endregion
        /// <summary>
        /// These have no setters, so they change only when Common is replaced, and that setter
        /// raises their notifications.
        /// </summary>
        public PackID PackID => Common.PackID;
        public PackFlags PackFlags => Common.PackFlags;

        /// <summary>
        /// Gets or sets the version number.
        /// </summary>
        public virtual uint Version
        {
            get => version;
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }
    }
}
