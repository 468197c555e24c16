/*
 * Holds a preset Sim record and converts it to and from its binary form, with the layout chosen by
 * Version. Version 1 stops after the SimInfo instance, version 2 adds tags with 16-bit values, and
 * later versions use 32-bit tag values. Version 5 and up also add U1, U2, the prototype id, swatch
 * colours and a variant thumbnail instance. Read and Write walk the same fields in the same order
 * under the same version tests, so a change to one must be mirrored in the other. Each setter
 * ignores an unchanged value and otherwise marks the resource changed and raises notifications,
 * including for DisplayName and SortField, which derive from Tags and SortOrder.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels;
using System.ComponentModel;
using System.Windows.Media;

namespace SolneNia.Data.IO.CAS
{
    /// <summary>
    /// Describes a preset Sim
    /// </summary>
    public class SimPresetResource : PackedResource, IVersionResource, IDisplayName, ISwatchResource, ISwatchColors, ITagList, ISpecies, IAgeGenderFlags
    {
        /// <summary>
        /// The resource type
        /// </summary>
        public static uint Type = 0x105205ba;

        /// <summary>
        /// Starts empty; Read clears and refills this same list rather than replacing it.
        /// </summary>
        private List<Tag> tags = new();

        /// <summary>
        /// Initializes a new instance of the SimPresetResource class.
        /// </summary>
        /// <param name="key">The resource key</param>
        public SimPresetResource(IResourceKey key) : base(key)
        {
            // A new instance defaults to version 5, the layout with every optional field. Because
            // these values go through the setters and differ from the field defaults, a fresh
            // instance is already marked changed.
            AgeGenderFlags = new(0);
            Version = 5;
            SwatchColors = new();
        }

        /// <summary>
        /// Initializes a new instance of the SimPresetResource class.
        /// </summary>
        public SimPresetResource() : this(new ResourceKey(Type))
        {
        }

        private uint u1;
        /// <summary>
        /// Unknown 4-byte integer
        /// </summary>
        public uint U1
        {
            get => u1;
            set
            {
                // Same-value assignments return early, so they neither raise notifications nor
                // mark the resource changed.
                if (u1 == value)
                {
                    return;
                }

                u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        private float sortOrder;
        /// <summary>
        /// Gets or sets the sorting order
        /// </summary>
        public float SortOrder
        {
            get => sortOrder;
            set
            {
                if (sortOrder == value)
                {
                    return;
                }

                sortOrder = value;
                IsChanged = true;
                // SortField is computed from SortOrder, so its listeners are notified here too.
                OnPropertyChanged(nameof(SortField));
                OnPropertyChanged(nameof(SortOrder));
            }
        }

        private ushort u2;
        /// <summary>
        /// Unknown 2-byte integer
        /// </summary>
        public ushort U2
        {
            get => u2;
            set
            {
                if (u2 == value)
                {
                    return;
                }

                u2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U2));
            }
        }

        private ulong simInfoFileInstanceId;
        /// <summary>
        /// Gets or sets the reference to the SimInfo resource
        /// </summary>
        public ulong SimInfoFileInstanceId
        {
            get => simInfoFileInstanceId;
            set
            {
                if (simInfoFileInstanceId == value)
                {
                    return;
                }

                simInfoFileInstanceId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SimInfoFileInstanceId));
            }
        }

        /// <summary>
        /// Gets or sets the tags
        /// </summary>
        public List<Tag> Tags
        {
            get => tags;
            set
            {
                // Lists compare by reference here. Replacing the list with one of equal content
                // still counts as a change, while edits made to the list in place never pass
                // through this setter.
                if (Equals(tags, value))
                {
                    return;
                }

                tags = value;
                IsChanged = true;
                // DisplayName is built from the tags. The explicit ITagList.Tags member is
                // notified by its full interface-qualified name so bindings made through the
                // interface refresh.
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged("SolneNia.Data.IO.Tags.ITagList.Tags");
                OnPropertyChanged(nameof(Tags));
            }
        }

        private AgeGenderFlags ageGenderFlags;
        /// <summary>
        /// Gets or sets the age and gender flags
        /// </summary>
        public AgeGenderFlags AgeGenderFlags
        {
            get => ageGenderFlags;
            set
            {
                if (Equals(ageGenderFlags, value))
                {
                    return;
                }

                ageGenderFlags = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AgeGenderFlags));
            }
        }

        /// <inheritdoc />
        public string DisplayName
        {
            get
            {
                // Takes the first Breed tag and strips the prefix from its value's name; pattern
                // is found the same way from CoatPattern tags.
                string? breed = Tags.Where(x => x.Category == TagCategory.Breed).Select(x => x.TagValue.ToString().Replace("Breed_", "")).FirstOrDefault();
                string? pattern = Tags.Where(x => x.Category == TagCategory.CoatPattern).Select(x => x.TagValue.ToString().Replace("CoatPattern_", "")).FirstOrDefault();
                // Breed and pattern are joined with a space: breed A and pattern B give "A B", and
                // breed alone gives "A " with a trailing space.
                string str = "";
                if (breed != null)
                {
                    str = breed + " ";
                }
                if (pattern != null)
                {
                    str += pattern;
                }
                // With neither tag, falls back to the first tag's text, or null when there are no
                // tags.
                if (string.IsNullOrWhiteSpace(str))
                {
                    str = Tags.Select(x => x.ToString()).FirstOrDefault();
                }
                return str;
            }
        }

        private Species species;
        /// <summary>
        /// Gets or sets the species
        /// </summary>
        public Species Species
        {
            get => species;
            set
            {
                if (species == value)
                {
                    return;
                }

                species = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Species));
            }
        }

        private ulong prototypeId;
        /// <summary>
        /// Gets or sets the prototype id, look like a genetic id
        /// </summary>
        public ulong PrototypeId
        {
            get => prototypeId;
            set
            {
                if (prototypeId == value)
                {
                    return;
                }

                prototypeId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(PrototypeId));
            }
        }

        private List<Color> swatchColors;
        /// <summary>
        /// Gets or sets the color palette
        /// </summary>
        public List<Color> SwatchColors
        {
            get => swatchColors;
            set
            {
                if (Equals(swatchColors, value))
                {
                    return;
                }

                swatchColors = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SwatchColors));
            }
        }

        private ulong variantThumbnailInstance;
        /// <summary>
        /// Gets or sets the reference to the variant thumbnail PNG
        /// </summary>
        public ulong VariantThumbnailInstance
        {
            get => variantThumbnailInstance;
            set
            {
                if (variantThumbnailInstance == value)
                {
                    return;
                }

                variantThumbnailInstance = value;
                IsChanged = true;
                OnPropertyChanged(nameof(VariantThumbnailInstance));
            }
        }

        /// <inheritdoc />
        [Browsable(false)]
        public ulong ThumbnailInstance
        {
            get
            {
#pragma warning disable SA1501 // Statement should not be on a single line
                // Nothing is stored for this thumbnail; the getter always returns 0.
                return 0;
#pragma warning restore SA1501 // Statement should not be on a single line
            }
            set
            {
                // Assigning 0 is ignored; any other value only marks the resource changed and
                // raises a notification, and the getter still returns 0.
                if (ThumbnailInstance == value)
                {
                    return;
                }

                IsChanged = true;
                OnPropertyChanged(nameof(ThumbnailInstance));
            }
        }

        private uint version;
        /// <summary>
        /// Gets or sets the version number
        /// </summary>
        public uint Version
        {
            get => version;
            set
            {
                if (version == value)
                {
                    return;
                }

                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        /// <inheritdoc />
        [Browsable(false)]
        public int SortField
        {
            // The cast truncates toward zero, so SortOrder 2.7 reads as 2.
            get => (int)SortOrder;
            set
            {
                // Compared against the truncated value, so setting 2 while SortOrder is 2.7
                // returns without change; other values replace SortOrder with a whole number.
                if (SortField == value)
                {
                    return;
                }

                SortOrder = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SortField));
            }
        }

        /// <inheritdoc />
        public override void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);
            // Version is stored first because every later field's presence or width depends on it.
            Version = br.ReadUInt32();
            this.CheckVersion(5);
            // Writes into the existing flags object instead of going through the AgeGenderFlags
            // setter.
            AgeGenderFlags.Value = br.ReadUInt32();
            Species = (Species)br.ReadUInt32();
            // U1 exists only from version 5; earlier files go straight from species to SortOrder.
            if (Version >= 5)
            {
                U1 = br.ReadUInt32();
            }

            SortOrder = br.ReadFloat();
            if (Version >= 5)
            {
                U2 = br.ReadUInt16();
                PrototypeId = br.ReadUInt64();
                // The count is a single byte, so a file holds 0 to 255 colours, each one 32-bit
                // ARGB integer.
                byte swatchCount = br.ReadByte();
                // Cleared so reading into an existing instance replaces the colours instead of
                // appending to them.
                SwatchColors.Clear();
                for (int i = 0; i < swatchCount; i++)
                {
                    SwatchColors.Add(Color.FromArgb(br.ReadInt32()));
                }
                VariantThumbnailInstance = br.ReadUInt64();
            }
            SimInfoFileInstanceId = br.ReadUInt64();
            // Version 1 has no tag list after the SimInfo instance.
            if (Version > 1)
            {
                uint tagCount = br.ReadUInt32();
                Tags.Clear();
                for (int i = 0; i < tagCount; ++i)
                {
                    Tag tag = new();
                    tag.Category = (TagCategory)br.ReadUInt16();
                    // The category is always 16-bit, while the value is 16-bit only in version 2,
                    // so each tag takes 4 bytes there and 6 bytes in later versions.
                    if (Version == 2)
                    {
                        tag.TagValue = (TagValue)br.ReadUInt16();
                    }
                    else
                    {
                        tag.TagValue = (TagValue)br.ReadUInt32();
                    }
                    Tags.Add(tag);
                }
            }
        }

        /// <inheritdoc />
        public override void Write(Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);
            // The Version property, not the data, decides which optional fields are written, using
            // the same tests as Read.
            bw.Write(Version);
            bw.Write(AgeGenderFlags.Value);
            bw.Write((uint)Species);
            if (Version >= 5)
            {
                bw.Write(U1);
            }

            bw.Write(SortOrder);
            if (Version >= 5)
            {
                bw.Write(U2);
                bw.Write(PrototypeId);
                // Narrowed to one byte to match the count Read expects.
                bw.Write((byte)SwatchColors.Count);
                foreach (Color color in SwatchColors)
                {
                    bw.Write(color.ToArgb());
                }
                bw.Write(VariantThumbnailInstance);
            }
            bw.Write(SimInfoFileInstanceId);
            if (Version > 1)
            {
                // The count goes out as a 32-bit int, matching the ReadUInt32 in Read.
                bw.Write(Tags.Count);
                foreach (Tag tag in Tags)
                {
                    bw.Write((ushort)tag.Category);
                    if (Version == 2)
                    {
                        // In the version 2 layout only the low 16 bits of each tag value are
                        // written.
                        bw.Write((ushort)tag.TagValue);
                    }
                    else
                    {
                        bw.Write((uint)tag.TagValue);
                    }
                }
            }
        }

        /// <summary>
        /// Exposes the list through ITagList as ITagItem items; this is the member named in the
        /// notification string in the Tags setter.
        /// </summary>
        IEnumerable<ITagItem> ITagList.Tags => Tags;

        /// <summary>
        /// Stage item for tag collection
        /// </summary>
        /// <param name="tag">Value to stage</param>
        /// <param name="category">category to use if initial value</param>
        /// <returns>True if actually staged = not present</returns>
        public bool AddTag(TagValue tag, TagCategory? category = null) => Tags.AddTag(category.GetValueOrDefault(), tag);

        /// <summary>
        /// Check existence of items in collection
        /// </summary>
        /// <param name="tag">Items to check</param>
        /// <returns>All passed items are present in collection</returns>
        public bool HasTag(params TagValue[] tag) => Tags.HasTag(tag);

        /// <summary>
        /// Remove staged items from collection
        /// </summary>
        /// <param name="tag">Items to remove</param>
        /// <returns>True if any are remove, false if cannot remove</returns>
        public bool RemoveTags(params TagValue[] tag) => Tags.RemoveTags(tag);
    }
}
