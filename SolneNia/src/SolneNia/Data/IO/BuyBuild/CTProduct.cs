/*
 * Holds a product record's fields as properties that notify on change, and converts them to and
 * from a binary layout. Read fills every property in one fixed field order, and Write emits the
 * same order, so the two must be edited together. Version controls the layout. From version 10 on,
 * a pack id, a pack flags byte and 9 reserved bytes replace the optional Unused2/Unused3 bytes,
 * and tags grow from 16 to 32 bits. Write may raise Version to 10 first so that large tag values
 * fit. The tag helpers search and extend the Tags list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild;

public class CTProduct : Serializable, IVersionResource
{
    private ushort _swatchColorsSortPriority;
    private uint _gameplayUnlockedDescriptionKey;
    private uint _gameplayLockedDescriptionKey;
    /// <summary>
    /// These two bytes are only stored in data older than version 10; Read and Write skip them
    /// otherwise.
    /// </summary>
    private byte _unused3;
    private byte _unused2;
    /// <summary>
    /// Written as raw bytes with no length prefix, while Read always takes exactly 9, so a round
    /// trip needs an array of that length.
    /// </summary>
    private byte[] _packReserved;
    private PackFlags _packFlags;
    private short _packId;
    private uint _nameHash;
    private uint _descriptionHash;
    private int _simoleonPrice;
    private uint _devCategoryFlags;
    private ulong _thumbnailHash;
    private List<PackedResource> _styles = new();
    private List<TagEntry> _tags = new();
    private List<ObjectTooltipTagItem> _objectTooltipTags = new();
    private ulong variantThumbImageHash = 0;
    private uint _version;

    /// <summary>
    /// The defaults put a new product on the version-10 layout, with a 9-byte reserved block that
    /// matches what Read consumes and Write emits; ObjectTooltipTags is already set by its field
    /// initializer.
    /// </summary>
    public CTProduct()
    {
        Styles = new List<PackedResource>();
        Tags = new List<TagEntry>();
        Version = 10;
        PackFlags = new PackFlags(128);
        PackReserved = new byte[9];
    }

    public ushort SwatchColorsSortPriority
    {
        get => _swatchColorsSortPriority;
        set
        {
            if (_swatchColorsSortPriority == value)
            {
                return;
            }

            _swatchColorsSortPriority = value;
            OnPropertyChanged(nameof(SwatchColorsSortPriority));
        }
    }

    public uint GameplayUnlockedDescriptionKey
    {
        get => _gameplayUnlockedDescriptionKey;
        set
        {
            if (_gameplayUnlockedDescriptionKey == value)
            {
                return;
            }

            _gameplayUnlockedDescriptionKey = value;
            OnPropertyChanged(nameof(GameplayUnlockedDescriptionKey));
        }
    }

    public uint GameplayLockedDescriptionKey
    {
        get => _gameplayLockedDescriptionKey;
        set
        {
            if (_gameplayLockedDescriptionKey == value)
            {
                return;
            }

            _gameplayLockedDescriptionKey = value;
            OnPropertyChanged(nameof(GameplayLockedDescriptionKey));
        }
    }

    public byte Unused3
    {
        get => _unused3;
        set
        {
            if (_unused3 == value)
            {
                return;
            }

            _unused3 = value;
            OnPropertyChanged(nameof(Unused3));
        }
    }

    public byte Unused2
    {
        get => _unused2;
        set
        {
            if (_unused2 == value)
            {
                return;
            }

            _unused2 = value;
            OnPropertyChanged(nameof(Unused2));
        }
    }

    [Browsable(false)]
    public byte[] PackReserved
    {
        get => _packReserved;
        set
        {
            // Equals on an array compares references, so assigning a new array with the same bytes
            // still raises the change event.
            if (Equals(_packReserved, value))
            {
                return;
            }

            _packReserved = value;
            OnPropertyChanged(nameof(PackReserved));
        }
    }

    public PackFlags PackFlags
    {
        get => _packFlags;
        set
        {
            if (Equals(_packFlags, value))
            {
                return;
            }

            _packFlags = value;
            OnPropertyChanged(nameof(PackFlags));
        }
    }

    /// <summary>
    /// Derived from PackIDInternal by a cast, which is why that setter raises change notifications
    /// under both names.
    /// </summary>
    public PackID PackID => (PackID)PackIDInternal;

    [Browsable(false)]
    [JsonIgnore]
    public short PackIDInternal
    {
        get => _packId;
        set
        {
            if (_packId == value)
            {
                return;
            }

            _packId = value;
            OnPropertyChanged(nameof(PackID));
            OnPropertyChanged(nameof(PackIDInternal));
        }
    }

    public uint NameHash
    {
        get => _nameHash;
        set
        {
            if (_nameHash == value)
            {
                return;
            }

            _nameHash = value;
            OnPropertyChanged(nameof(NameHash));
        }
    }

    public uint DescriptionHash
    {
        get => _descriptionHash;
        set
        {
            if (_descriptionHash == value)
            {
                return;
            }

            _descriptionHash = value;
            OnPropertyChanged(nameof(DescriptionHash));
        }
    }

    public int SimoleonPrice
    {
        get => _simoleonPrice;
        set
        {
            if (_simoleonPrice == value)
            {
                return;
            }

            _simoleonPrice = value;
            OnPropertyChanged(nameof(SimoleonPrice));
        }
    }

    public uint DevCategoryFlags
    {
        get => _devCategoryFlags;
        set
        {
            if (_devCategoryFlags == value)
            {
                return;
            }

            _devCategoryFlags = value;
            OnPropertyChanged(nameof(DevCategoryFlags));
        }
    }

    public ulong ThumbnailHash
    {
        get => _thumbnailHash;
        set
        {
            if (_thumbnailHash == value)
            {
                return;
            }

            _thumbnailHash = value;
            OnPropertyChanged(nameof(ThumbnailHash));
        }
    }

    public List<PackedResource> Styles
    {
        get => _styles;
        set
        {
            // List equality is by reference, so changing the existing list in place raises no
            // notification; only assigning a different list does.
            if (Equals(_styles, value))
            {
                return;
            }

            _styles = value;
            OnPropertyChanged(nameof(Styles));
        }
    }

    public List<TagEntry> Tags
    {
        get => _tags;
        set
        {
            if (Equals(_tags, value))
            {
                return;
            }

            _tags = value;
            OnPropertyChanged(nameof(Tags));
        }
    }

    public List<ObjectTooltipTagItem> ObjectTooltipTags
    {
        get => _objectTooltipTags;
        set
        {
            if (Equals(_objectTooltipTags, value))
            {
                return;
            }

            _objectTooltipTags = value;
            OnPropertyChanged(nameof(ObjectTooltipTags));
        }
    }

    public ulong VariantThumbImageHash
    {
        get => variantThumbImageHash;
        set
        {
            if (variantThumbImageHash == value)
            {
                return;
            }

            variantThumbImageHash = value;
            OnPropertyChanged(nameof(VariantThumbImageHash));
        }
    }

    /// <summary>
    /// Private setter: only Read (from the stream) and Write (raising it to 10) change it.
    /// </summary>
    public uint Version
    {
        get => _version;
        private set
        {
            if (_version == value)
            {
                return;
            }

            _version = value;
            OnPropertyChanged(nameof(Version));
        }
    }

    /// <summary>
    /// True when any stored tag matches any of the given values; a call with no arguments gives an
    /// empty list and returns false.
    /// </summary>
    public virtual bool HasTag(params TagValue[] tv)
    {
        var lst = tv.ToList();
        return Tags.Any(x => lst.Contains(x.Tag));
    }

    public virtual bool HasTag(TagValue tv)
    {
        return Tags.Any(x => x.Tag == tv);
    }

    /// <summary>
    /// Appends without looking for an existing entry, so the same tag can appear twice, and Write
    /// then writes each copy.
    /// </summary>
    public virtual void AddTag(TagValue tv)
    {
        Tags.Add(new TagEntry { Tag = tv });
    }

    public override void Read(Stream stream)
    {
        var reader = new BinaryStreamWrapper(stream);
        // Read first, because the pack section and the tag width below both depend on it.
        Version = reader.ReadUInt32();
        this.CheckVersion(11);
        NameHash = reader.ReadUInt32();
        DescriptionHash = reader.ReadUInt32();
        SimoleonPrice = reader.ReadInt32();
        ThumbnailHash = reader.ReadUInt64();
        DevCategoryFlags = reader.ReadUInt32();
        // The style count is a single byte, so 0 to 255 entries; each entry is stored as instance
        // (8 bytes), type (4), then group (4).
        Styles = new List<PackedResource>();
        var entities = reader.ReadByte();
        for (var i = 0; i < entities; i++)
        {
            var style = new ResourceKey
            {
                Instance = reader.ReadUInt64(),
                Type = reader.ReadUInt32(),
                Group = reader.ReadUInt32()
            };
            Styles.Add(new ExternalResource(style));
        }

        // Version 10 and up holds a 2-byte pack id, a 1-byte flags value and 9 reserved bytes, 12
        // bytes in all; older data has one Unused2 byte, followed by Unused3 only when Unused2 is
        // non-zero.
        if (Version >= 10)
        {
            PackIDInternal = reader.ReadInt16();
            var packFlags = reader.ReadByte();
            PackFlags = new PackFlags(packFlags);
            PackReserved = reader.ReadBytes(9);
        }
        else
        {
            Unused2 = reader.ReadByte();
            if (Unused2 > 0)
            {
                Unused3 = reader.ReadByte();
            }
        }

        var numTags = reader.ReadInt32();
        Tags = new List<TagEntry>();
        for (var i = 0; i < numTags; i++)
        {
            // Each tag is 4 bytes from version 10 and 2 bytes before that; the count in front is
            // always a 4-byte int.
            Tags.Add(new TagEntry(Version >= 10 ? reader.ReadUInt32() : reader.ReadUInt16()));
        }

        var ttCount = reader.ReadUInt32();
        ObjectTooltipTags = new List<ObjectTooltipTagItem>();
        for (var i = 0; i < ttCount; i++)
        {
            // Each tooltip item reads its own bytes from the same stream, continuing the field
            // sequence.
            var ot = new ObjectTooltipTagItem();
            ot.Read(stream);
            ObjectTooltipTags.Add(ot);
        }

        // On disk the locked key comes before the unlocked key, the reverse of their declaration
        // order above.
        GameplayLockedDescriptionKey = reader.ReadUInt32();
        GameplayUnlockedDescriptionKey = reader.ReadUInt32();

        SwatchColorsSortPriority = reader.ReadUInt16();
        VariantThumbImageHash = reader.ReadUInt64();
    }

    public override void Write(Stream stream)
    {
        var writer = new BinaryWriter(stream);
        // A tag above 65535 cannot fit the 16-bit form used before version 10, so Version is
        // raised to 10. For example, tag 70000 with Version 9 is written as version 10. This also
        // switches the pack section from the Unused bytes to pack id, flags and reserved bytes.
        if (Tags.Any(x => x.TagValue.Value > ushort.MaxValue) && Version < 10)
        {
            Version = 10;
        }

        writer.Write(Version);
        writer.Write(NameHash);
        writer.Write(DescriptionHash);
        writer.Write(SimoleonPrice);
        writer.Write(ThumbnailHash);
        writer.Write(DevCategoryFlags);
        // Cast to one byte to match the single-byte count Read expects.
        writer.Write((byte)Styles.Count);
        foreach (var style in Styles)
        {
            writer.Write(style.Key.Instance);
            writer.Write(style.Key.Type);
            writer.Write(style.Key.Group);
        }

        if (Version >= 10)
        {
            writer.Write(PackIDInternal);
            writer.Write(PackFlags.Value);
            writer.Write(PackReserved);
        }
        else
        {
            writer.Write(Unused2);
            if (Unused2 > 0)
            {
                writer.Write(Unused3);
            }
        }

        writer.Write(Tags.Count);
        foreach (var tag in Tags)
        {
            // The width follows the Version settled at the top of Write, matching what Read does
            // for the same version.
            if (Version >= 10)
            {
                writer.Write((uint)tag.Tag);
            }
            else
            {
                writer.Write((ushort)tag.Tag);
            }
        }

        writer.Write((uint)ObjectTooltipTags.Count);
        foreach (var ot in ObjectTooltipTags)
        {
            // Each item writes itself to the same stream, in the order Read rebuilds the list.
            ot.Write(stream);
        }

        // Same order as Read: locked key, unlocked key, sort priority, then the variant thumbnail
        // hash.
        writer.Write(GameplayLockedDescriptionKey);
        writer.Write(GameplayUnlockedDescriptionKey);
        writer.Write(SwatchColorsSortPriority);
        writer.Write(VariantThumbImageHash);
    }
}
