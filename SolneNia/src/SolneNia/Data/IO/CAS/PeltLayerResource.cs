/*
 * Holds a pelt layer record, with usage, sort order, name and texture keys, an optional linked
 * layer and a tag list, and converts it to and from a binary stream. Read takes the version first
 * and uses it to decide which optional blocks are present, then loads the tag list last. Write
 * emits the same layout from the current properties, so Version controls what is written. Setters
 * skip equal values, set IsChanged and raise notifications, including for the display name and the
 * explicitly implemented tag list and preview members that depend on them.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Tags;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Data.IO.CAS
{
    public class PeltLayerResource : PackedResource, IVersionResource, IDisplayName, Tags.ITagList, ITexturePreview
    {
        public static uint Type = 0x26AF8338;

        /// <summary>
        /// At this version and above LinkedPeltLayer follows LayerUsage; at HobbiesVersion and
        /// above GameplayLockedDescriptionKey and B1 follow NameKey.
        /// </summary>
        private const uint PreHobbiesVersion = 6;
        private const uint HobbiesVersion = 8;
        private const uint MaxVersion = 8;

        public PeltLayerResource(IResourceKey key)
            : base(key)
        {
            Version = MaxVersion; // Set our internal version to our max (for creation purposes)
        }
        public PeltLayerResource()
            : this(new ResourceKey(Type))
        {

        }
        #region scalars
        private PetPeltLayerUsage layerUsage;
        public PetPeltLayerUsage LayerUsage { get => layerUsage; set { if (layerUsage == value) return; layerUsage = value; IsChanged = true; OnPropertyChanged(); } }

        private float sortOrder;
        public float SortOrder { get => sortOrder; set { if (sortOrder == value) return; sortOrder = value; IsChanged = true; OnPropertyChanged(); } }

        private uint u2;
        public uint U2 { get => u2; set { if (u2 == value) return; u2 = value; IsChanged = true; OnPropertyChanged(); } }

        private uint nameKey;
        /// <summary>
        /// DisplayName is built from this key, so it is notified too.
        /// </summary>
        public uint NameKey { get => nameKey; set { if (nameKey == value) return; nameKey = value; IsChanged = true; OnPropertyChanged(nameof(DisplayName)); OnPropertyChanged(); } }

        private ulong textureKey;
        public ulong TextureKey { get => textureKey; set { if (textureKey == value) return; textureKey = value; IsChanged = true; OnPropertyChanged("SolneNia.Data.IO.Images.ITexturePreview.PreviewTexture"); OnPropertyChanged(); } }

        private ulong thumbnailKey;
        public ulong ThumbnailKey { get => thumbnailKey; set { if (thumbnailKey == value) return; thumbnailKey = value; IsChanged = true; OnPropertyChanged("SolneNia.Data.IO.Images.ITexturePreview.PreviewTexture"); OnPropertyChanged(); } }

        private List<Tags.Tag> tags = new List<Tags.Tag>();
        /// <summary>
        /// List&lt;T&gt; does not override Equals, so this compares references: a different list
        /// with the same contents still notifies, while edits made through the returned list raise
        /// nothing.
        /// </summary>
        public List<Tags.Tag> Tags { get => tags; set { if (Equals(tags, value)) return; tags = value; IsChanged = true; OnPropertyChanged(nameof(DisplayName)); OnPropertyChanged("SolneNia.Data.IO.Tags.ITagList.Tags"); OnPropertyChanged(); } }

        private ulong linkedPeltLayer;
        public ulong LinkedPeltLayer
        {
            get => linkedPeltLayer;
            // Only Read assigns this, so its value passes from stream to Write unchanged.
            private set
            {
                if (linkedPeltLayer == value)
                    return;

                linkedPeltLayer = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        #endregion
        #region IDisplayName
        /// <summary>
        /// A nonzero NameKey is looked up in the string table cache; otherwise the first tag's
        /// value name is used, e.g. NameKey 0 with tags X then Y gives X's text, and with no tags
        /// the result is null.
        /// </summary>
        public string DisplayName => NameKey > 0 ? StringTableCache.Default.GetValue(NameKey) : Tags.Select(x => x.TagValue.ToString()).FirstOrDefault();

        /// <summary>
        /// Exposes the same list to the interface as ITagItem items.
        /// </summary>
        System.Collections.Generic.IEnumerable<SolneNia.Data.IO.Tags.ITagItem> SolneNia.Data.IO.Tags.ITagList.Tags => Tags;

        public bool AddTag(SolneNia.Data.IO.Tags.TagValue tag, SolneNia.Data.IO.Tags.TagCategory? category = null)
        {
            // A null category falls back to the enum's default value.
            return Tags.AddTag(category.GetValueOrDefault(), tag);
        }

        public bool HasTag(params SolneNia.Data.IO.Tags.TagValue[] tag)
        {
            return Tags.HasTag(tag);
        }

        public bool RemoveTags(params SolneNia.Data.IO.Tags.TagValue[] tag)
        {
            return Tags.RemoveTags(tag);
        }
        #endregion
        #region VersionResource
        private uint version;
        public uint Version { get => version; set { if (version == value) return; version = value; IsChanged = true; OnPropertyChanged(); } }
        #endregion
        #region IO
        public override void Read(System.IO.Stream stream)
        {
            var s = new Util.BinaryStreamWrapper(stream);
            Version = s.ReadUInt32(); // Set the internal version so our resource fields will read correctly
            this.CheckVersion(MaxVersion);

            U2 = s.ReadUInt32();
            SortOrder = s.ReadFloat();
            // Stored as one byte and cast straight to the enum, so any byte value is kept and
            // written back as read.
            LayerUsage = (PetPeltLayerUsage)s.ReadByte();

            // Layout by version: below 6 has no linked layer, 6 and 7 add the linked layer ulong,
            // and 8 also adds a uint and a byte after NameKey.
            if (Version >= PreHobbiesVersion)
            {
                LinkedPeltLayer = s.ReadUInt64();
            }

            NameKey = s.ReadUInt32();

            if (Version >= HobbiesVersion)
            {
                GameplayLockedDescriptionKey = s.ReadUInt32();
                B1 = s.ReadByte();
            }

            TextureKey = s.ReadUInt64();
            ThumbnailKey = s.ReadUInt64();

            // The count is a signed int, so a negative value runs the loop zero times; clearing
            // first makes a repeated Read replace the tags rather than append to them.
            var tc = s.ReadInt32();
            Tags.Clear();
            for (int i = 0; i < tc; i++)
            {
                // Each tag is a ushort category followed by a uint value, the same order Write
                // uses.
                Tags.Add(new Tags.Tag() { Category = (Tags.TagCategory)s.ReadUInt16(), TagValue = (Tags.TagValue)s.ReadUInt32() });
            }
        }
        /// <summary>
        /// Only read and written at HobbiesVersion or above; for older streams it keeps whatever it
        /// held before Read.
        /// </summary>
        private byte b1;
        public byte B1 { get => b1; set { if (b1 == value) return; b1 = value; IsChanged = true; OnPropertyChanged(); } }

        private uint gameplayLockedDescriptionKey;
        public uint GameplayLockedDescriptionKey
        {
            get => gameplayLockedDescriptionKey;
            set
            {
                if (gameplayLockedDescriptionKey == value)
                    return;

                gameplayLockedDescriptionKey = value;
                IsChanged = true;
                OnPropertyChanged(nameof(GameplayLockedDescriptionText));
                OnPropertyChanged();
            }
        }

        public string GameplayLockedDescriptionText => StringTableCache.Default.GetValue(GameplayLockedDescriptionKey);

        public override void Write(System.IO.Stream stream)
        {
            var s = new Util.BinaryStreamWrapper(stream);
            s.Write(Version); // Write our internal version
            s.Write(U2);
            s.Write(SortOrder);
            s.Write((byte)LayerUsage);

            // Same version tests as Read, so the output matches the version the resource reports;
            // raising Version on a layer loaded at an older version writes the newer fields from
            // their current values.
            if (Version >= PreHobbiesVersion)
            {
                s.Write(LinkedPeltLayer);
            }

            s.Write(NameKey);

            if (Version >= HobbiesVersion)
            {
                s.Write(GameplayLockedDescriptionKey);
                s.Write(B1);
            }

            s.Write(TextureKey);
            s.Write(ThumbnailKey);

            // Written as an int from Tags.Count to match ReadInt32 on load.
            s.Write(Tags.Count);
            foreach (var tag in Tags)
            {
                s.Write((ushort)tag.Category);
                s.Write((uint)tag.TagValue);
            }
        }
        #endregion
        #region ITexturePreview
        /// <summary>
        /// Prefers the DST thumbnail when its instance is nonzero, otherwise the texture key under
        /// the RLE2 image type; the stable sort keeps the thumbnail first when both instances are
        /// zero or both are nonzero.
        /// </summary>
        IResourceKey ITexturePreview.PreviewTexture => new[] { new ResourceKey(Images.DSTImageResource.Type, 0, ThumbnailKey), new ResourceKey(Images.RLE2ImageResource.Type, 0, TextureKey) }.OrderByDescending(x => x.Instance != 0).FirstOrDefault();
        #endregion
    }
}
