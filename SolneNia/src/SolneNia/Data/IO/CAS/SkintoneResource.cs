/*
 * Holds a skintone resource in memory and converts it to and from its versioned binary layout.
 * Read takes the version first, then parses fields in a fixed order, and that version decides
 * which blocks are present. Write emits the same fields in the same order under the same version
 * tests, so the two methods must be changed together. Each property setter ignores equal values,
 * marks the resource changed and raises change notifications, including for derived properties
 * such as DisplayName and the hue and saturation views of Colorize. Two nested serializable types
 * hold the overlay entries and the per-tan-level records, and the tags feed a display name built
 * from several tag categories.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using SolneNia.Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Media;

namespace SolneNia.Data.IO.CAS;

public class SkintoneResource : PackedResource, IVersionResource, ISwatchResource, ITagList, IDisplayName
{
    #region field

    /// <summary>
    /// Format versions at which blocks appear: 32-bit tag values from 7, the occult tuning id from
    /// 8, per-level tan records from 9, UI group and slider range from 11, and the three trailing
    /// floats from 12, which is also the version Read passes to CheckVersion.
    /// </summary>
    public const uint k32BitTagVersion = 7;
    public const uint kOccultTuningVersion = 8;
    public const uint kTanVersion = 9;
    public const uint kSliderVersion = 11;
    public const uint kInfantVersion = 12;
    public const uint kMaxVersion = 12;
    /// <summary>
    /// Resource type id that the parameterless constructor hands to ResourceKey.
    /// </summary>
    public static uint Type = 0x354796A;
    private float _displayIndex;
    private byte _hasColor;
    private List<Tag> _tags = new();
    private int _opacity2;
    private uint _colorize;
    private List<OverlayTexture> _overlayTextures;
    private ulong _cASOccultSkintoneTuningInstanceId;
    private byte _tanFlags;
    private TanLevel _noTan;
    private TanLevel _deepTan;
    private TanLevel _sunburned;
    private SkintoneUIGroup _uIGroup;
    private float _sliderColorMinimumValue;
    private float _sliderColorMaximumValue;
    private float _sliderColorStepValue;
    private float _f1;
    private float _f2;
    private float _f3;
    private List<Color> _swatchColors;
    private uint _version;

    #endregion field

    #region ctor

    public SkintoneResource()
        : this(new ResourceKey(Type))
    {
    }

    /// <summary>
    /// Sets defaults for a new resource. Version starts at kSliderVersion rather than kMaxVersion,
    /// so a fresh instance writes without the three trailing floats unless Version is raised. The
    /// three TanLevel objects must exist here because Read fills them in place rather than
    /// replacing them. Assigning through the properties also marks the new instance as changed.
    /// </summary>
    public SkintoneResource(IResourceKey key)
        : base(key)
    {
        this.OverlayTextures = new List<OverlayTexture>();
        this.SwatchColors = new List<Color>();
        this.Version = kSliderVersion;
        this.UIGroup = SkintoneUIGroup.Miscellaneous;
        this.TanFlags = 0x3;

        this.DeepTan = new()
        {
            MakeupOpacity = 0.45f,
            MakeupOpacity2 = 0.7f
        };

        this.NoTan = new();
        this.Sunburned = new();

        this.SliderColorMinimumValue = -0.05f;
        this.SliderColorMaximumValue = 0.05f;
        this.SliderColorStepValue = 0.005f;
    }

    #endregion ctor

    #region prop

    [Description("Determines the order in which the skintones appear in the game UI.")]
    public float DisplayIndex
    {
        get { return this._displayIndex; }
        set
        {
            if (this._displayIndex == value) return;
            this._displayIndex = value;
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.DisplayIndex));
        }
    }

    public byte HasColor
    {
        get { return this._hasColor; }
        set
        {
            if (this._hasColor.Equals(value)) return;
            this._hasColor = value;
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.HasColor));
        }
    }

    public List<Tag> Tags
    {
        get { return this._tags; }
        set
        {
            if (this._tags == value) return;
            this._tags = value;
            this.IsChanged = true;
            // DisplayName is built from the tags, so its change is raised too. The explicitly
            // implemented ITagList.Tags is announced by its interface-qualified name so that
            // bindings to that view also refresh.
            this.OnPropertyChanged(nameof(this.DisplayName));
            this.OnPropertyChanged("SolneNia.Data.IO.Tags.ITagList.Tags");
            this.OnPropertyChanged(nameof(this.Tags));
        }
    }

    [Description("Opacity value used for the second skintone overlay operation during skintone compositing (0 - 100).")]
    public int Opacity2
    {
        get { return this._opacity2; }
        set
        {
            if (this._opacity2.Equals(value)) return;
            this._opacity2 = value;
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.Opacity2));
        }
    }

    [Description("Hue and saturation values ((hue << 16) + saturation)")]
    public uint Colorize
    {
        get { return this._colorize; }
        set
        {
            if (this._colorize.Equals(value)) return;
            this._colorize = value;
            this.IsChanged = true;
            // Hue and saturation are views over this packed value, so both are announced whenever
            // it changes.
            this.OnPropertyChanged(nameof(this.ColorizeHue));
            this.OnPropertyChanged(nameof(this.ColorizeSaturation));
            this.OnPropertyChanged(nameof(this.Colorize));
        }
    }

    public int ColorizeHue
    {
        // Upper 16 bits of the packed value: a Colorize of 0x00120034 gives 0x12, which is 18.
        get { return (int)(this.Colorize >> 0x0010); }
        set
        {
            if (this.ColorizeHue.Equals(value)) return;
            // Keeps the low 16 saturation bits and replaces the high half, so hue 5 on 0x00120034
            // gives 0x00050034. The Colorize setter already raises its own notifications and marks
            // the change.
            this.Colorize = (uint)(value << 0x0010) | (this.Colorize & 0xFFFF);
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.ColorizeHue));
        }
    }

    public int ColorizeSaturation
    {
        // Lower 16 bits of the packed value: 0x00120034 gives 0x34, which is 52.
        get { return (int)(this.Colorize & 0xFFFF); }
        set
        {
            if (this.ColorizeSaturation.Equals(value)) return;
            // Rebuilds the packed value with the current hue in the high half and the new value
            // ORed into the low half, so saturation 7 with hue 18 gives 0x00120007.
            this.Colorize = (uint)((this.ColorizeHue << 0x0010) | value);
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.ColorizeSaturation));
        }
    }

    public List<OverlayTexture> OverlayTextures
    {
        get { return this._overlayTextures; }
        set
        {
            if (this._overlayTextures == value) return;
            this._overlayTextures = value;
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.OverlayTextures));
        }
    }

    public ulong CASOccultSkintoneTuningInstanceId
    {
        get { return this._cASOccultSkintoneTuningInstanceId; }
        set
        {
            if (this._cASOccultSkintoneTuningInstanceId.Equals(value)) return;
            this._cASOccultSkintoneTuningInstanceId = value;
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.CASOccultSkintoneTuningInstanceId));
        }
    }

    public byte TanFlags
    {
        get { return this._tanFlags; }
        set
        {
            if (this._tanFlags.Equals(value)) return;
            this._tanFlags = value;
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.TanFlags));
        }
    }

    public TanLevel NoTan
    {
        get { return this._noTan; }
        set
        {
            if (object.Equals(this._noTan, value)) return;
            this._noTan = value;
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.NoTan));
        }
    }

    public TanLevel DeepTan
    {
        get { return this._deepTan; }
        set
        {
            if (object.Equals(this._deepTan, value)) return;
            this._deepTan = value;
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.DeepTan));
        }
    }

    public TanLevel Sunburned
    {
        get { return this._sunburned; }
        set
        {
            if (object.Equals(this._sunburned, value)) return;
            this._sunburned = value;
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.Sunburned));
        }
    }

    public SkintoneUIGroup UIGroup
    {
        get { return this._uIGroup; }
        set
        {
            if (this._uIGroup == value) return;
            this._uIGroup = value;
            this.IsChanged = true;
            // DisplayName begins with the group name, so it is refreshed as well.
            this.OnPropertyChanged(nameof(this.DisplayName));
            this.OnPropertyChanged(nameof(this.UIGroup));
        }
    }

    public float SliderColorMinimumValue
    {
        get { return this._sliderColorMinimumValue; }
        set
        {
            if (this._sliderColorMinimumValue == value) return;
            this._sliderColorMinimumValue = value;
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.SliderColorMinimumValue));
        }
    }

    public float SliderColorMaximumValue
    {
        get { return this._sliderColorMaximumValue; }
        set
        {
            if (this._sliderColorMaximumValue == value) return;
            this._sliderColorMaximumValue = value;
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.SliderColorMaximumValue));
        }
    }

    public float SliderColorStepValue
    {
        get { return this._sliderColorStepValue; }
        set
        {
            if (this._sliderColorStepValue == value) return;
            this._sliderColorStepValue = value;
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.SliderColorStepValue));
        }
    }

    /// <summary>
    /// Only Read assigns these three values, and only for version 12 and above. Write emits them
    /// back unchanged.
    /// </summary>
    public float F1
    {
        get { return this._f1; }
        private set
        {
            if (this._f1 == value) return;
            this._f1 = value;
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.F1));
        }
    }

    public float F2
    {
        get { return this._f2; }
        private set
        {
            if (this._f2 == value) return;
            this._f2 = value;
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.F2));
        }
    }

    public float F3
    {
        get { return this._f3; }
        private set
        {
            if (this._f3 == value) return;
            this._f3 = value;
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.F3));
        }
    }

    #endregion prop

    #region method

    public string DisplayName
    {
        // Shows the group name in brackets, then the space-joined tag summary. For example, the
        // Miscellaneous group gives a string that begins with "[Miscellaneous] ".
        get { return $"[{this.UIGroup}] {this.SkinTagSummary()}"; }
    }

    public List<Color> SwatchColors
    {
        get { return this._swatchColors; }
        set
        {
            if (this._swatchColors == value) return;
            this._swatchColors = value;
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.SwatchColors));
        }
    }

    public override void Read(Stream stream)
    {
        // The stream is consumed strictly in sequence. Every conditional block below must match
        // the same test in Write, or later fields would be read from the wrong offsets.
        var wrapper = new BinaryStreamWrapper(stream);
        this.Version = wrapper.ReadUInt32();
        // The version is checked before any versioned block is parsed.
        this.CheckVersion(kInfantVersion);

        // From version 9 each tan level carries its own record, which is read into the instances
        // the constructor created.
        if (this.Version >= kTanVersion)
        {
            this.TanFlags = wrapper.ReadByte();

            this.NoTan.Read(stream);
            this.DeepTan.Read(stream);
            this.Sunburned.Read(stream);
        }
        else
        {
            // Older data holds one overlay texture id shared by all tan levels, so it is copied to
            // the other two.
            this.NoTan.OverlayTexture = wrapper.ReadUInt64();
            this.DeepTan.OverlayTexture = this.NoTan.OverlayTexture;
            this.Sunburned.OverlayTexture = this.NoTan.OverlayTexture;
        }

        // Replaces the list instead of appending to it, so reading a second time does not pile up
        // overlays.
        this.OverlayTextures = new List<OverlayTexture>();
        var numOverlays = wrapper.ReadUInt32();
        for (int i = 0; i < numOverlays; i++)
        {
            var overlay = new OverlayTexture();
            overlay.Read(stream);
            this.OverlayTextures.Add(overlay);
        }

        this.Colorize = wrapper.ReadUInt32();
        this.Opacity2 = wrapper.ReadInt32();

        // A zero or negative count leaves the tag list empty. Each tag is a 16-bit category
        // followed by a value that is 32 bits wide from version 7 on and 16 bits wide before that.
        int numTags = wrapper.ReadInt32();
        this.Tags = new List<Tag>();
        for (int i = 0; i < numTags; i++)
        {
            var tag = new Tag();
            tag.Category = (TagCategory)wrapper.ReadUInt16();
            if (this.Version >= k32BitTagVersion)
            {
                tag.TagValue = (TagValue)wrapper.ReadUInt32();
            }
            else
            {
                tag.TagValue = (TagValue)wrapper.ReadUInt16();
            }

            this.Tags.Add(tag);
        }

        // Data older than version 9 stores one makeup opacity after the tags and shares it across
        // all levels. From version 9 on, that value sits inside each TanLevel record.
        if (this.Version < kTanVersion)
        {
            this.NoTan.MakeupOpacity = wrapper.ReadFloat();
            this.DeepTan.MakeupOpacity = this.NoTan.MakeupOpacity;
            this.Sunburned.MakeupOpacity = this.NoTan.MakeupOpacity;
        }

        // The swatch count is a single byte, so at most 255 colors are read.
        var numSwatchColors = wrapper.ReadByte();
        this.SwatchColors = new List<Color>();
        for (int i = 0; i < numSwatchColors; i++)
        {
            this.SwatchColors.Add(wrapper.ReadColor());
        }

        this.DisplayIndex = wrapper.ReadFloat();
        // The second shared opacity of pre-9 data comes after DisplayIndex, not next to the first
        // one, and Write keeps this position.
        if (this.Version < kTanVersion)
        {
            this.NoTan.MakeupOpacity2 = wrapper.ReadFloat();
            this.DeepTan.MakeupOpacity2 = this.NoTan.MakeupOpacity2;
            this.Sunburned.MakeupOpacity2 = this.NoTan.MakeupOpacity2;
        }

        // Later versions append their fields at the end. Older data stops before them, and those
        // properties keep their current values.
        if (this.Version >= kOccultTuningVersion)
            this.CASOccultSkintoneTuningInstanceId = wrapper.ReadUInt64();

        if (this.Version >= kSliderVersion)
        {
            // The UI group is stored as a 16-bit value, and the slider minimum, maximum and step
            // follow it.
            this.UIGroup = (SkintoneUIGroup)wrapper.ReadUInt16();
            this.SliderColorMinimumValue = wrapper.ReadFloat();
            this.SliderColorMaximumValue = wrapper.ReadFloat();
            this.SliderColorStepValue = wrapper.ReadFloat();
        }

        if (this.Version >= kInfantVersion)
        {
            this.F1 = wrapper.ReadFloat();
            this.F2 = wrapper.ReadFloat();
            this.F3 = wrapper.ReadFloat();
        }
    }

    /// <summary>
    /// Mirrors Read field for field. The value held in Version, not the newest supported version,
    /// decides which blocks are written, so lowering Version drops those fields from the output.
    /// </summary>
    public override void Write(Stream stream)
    {
        var writer = new BinaryStreamWrapper(stream);
        writer.Write(this.Version);

        if (this.Version >= kTanVersion)
        {
            writer.Write(this.TanFlags);
            this.NoTan.Write(stream);
            this.DeepTan.Write(stream);
            this.Sunburned.Write(stream);
        }
        else
        {
            // Below version 9 only NoTan's values are written, so DeepTan and Sunburned texture
            // and opacity values that differ from NoTan's are not stored in that layout.
            writer.Write(this.NoTan.OverlayTexture);
        }

        // The count is written from an int, and Read takes it back as an unsigned value.
        writer.Write(this.OverlayTextures.Count);
        foreach (var overlay in this.OverlayTextures)
        {
            overlay.Write(stream);
        }

        writer.Write(this.Colorize);
        writer.Write(this.Opacity2);

        writer.Write(this.Tags.Count);
        foreach (var tag in this.Tags)
        {
            // Category and value are cast to the widths Read expects. Before version 7 only the
            // low 16 bits of the value are written.
            writer.Write((ushort)tag.Category);
            if (this.Version >= k32BitTagVersion)
            {
                writer.Write((uint)tag.TagValue);
            }
            else
            {
                writer.Write((ushort)tag.TagValue);
            }
        }

        if (this.Version < kTanVersion)
        {
            writer.Write(this.NoTan.MakeupOpacity);
        }

        // The count is cast to a byte to match the single-byte count that Read takes.
        writer.Write((byte)this.SwatchColors.Count);
        foreach (var color in this.SwatchColors)
        {
            writer.Write(color);
        }

        writer.Write(this.DisplayIndex);
        if (this.Version < kTanVersion)
        {
            writer.Write(this.NoTan.MakeupOpacity2);
        }

        if (this.Version >= kOccultTuningVersion)
        {
            // Written only from version 8, matching the test in Read.
            writer.Write(this.CASOccultSkintoneTuningInstanceId);
        }

        if (this.Version >= kSliderVersion)
        {
            writer.Write((ushort)this.UIGroup);
            writer.Write(this.SliderColorMinimumValue);
            writer.Write(this.SliderColorMaximumValue);
            writer.Write(this.SliderColorStepValue);
        }

        if (this.Version >= kInfantVersion)
        {
            writer.Write(this.F1);
            writer.Write(this.F2);
            writer.Write(this.F3);
        }
    }

    #endregion method

    #region ISwatchResource implementing

    /// <summary>
    /// These swatch interface members have no backing data here: getters return zero and setters
    /// discard the value.
    /// </summary>
    ulong ISwatchResource.PrototypeId { get => default; set { } }

    ulong ISwatchResource.VariantThumbnailInstance { get => default; set { } }

    ulong ISwatchResource.ThumbnailInstance => default;

    int ISwatchResource.SortField { get => default; set { } }

    /// <summary>
    /// Exposes the concrete tag list through the interface's read-only enumerable view.
    /// </summary>
    IEnumerable<ITagItem> ITagList.Tags => this.Tags;

    /// <summary>
    /// A null category falls back to the enum's default value before the call is passed to the list
    /// extension method.
    /// </summary>
    public bool AddTag(TagValue tag, TagCategory? category = null) => this.Tags.AddTag(category.GetValueOrDefault(), tag);

    public bool HasTag(params TagValue[] tag) => this.Tags.HasTag(tag);

    public bool RemoveTags(params TagValue[] tag) => this.Tags.RemoveTags(tag);

    /// <summary>
    /// One entry of the overlay list. It holds a 32-bit age and gender flag value followed by a
    /// 64-bit texture instance, 12 bytes in all, and BinaryReader and BinaryWriter read and write
    /// it little-endian.
    /// </summary>
    public class OverlayTexture : Serializable
    {
        #region field

        private ulong _textureInstance;
        private AgeGenderFlags _ageGenderFlags;

        #endregion field

        #region prop

        /// <summary>
        /// Unlike the outer resource, the setters here only raise notifications and do not mark
        /// anything changed.
        /// </summary>
        public ulong TextureInstance
        {
            get { return this._textureInstance; }
            set
            {
                if (this._textureInstance.Equals(value)) return;
                this._textureInstance = value;
                this.OnPropertyChanged(nameof(this.TextureInstance));
            }
        }

        public AgeGenderFlags AgeGenderFlags
        {
            get { return this._ageGenderFlags; }
            set
            {
                if (object.Equals(this._ageGenderFlags, value)) return;
                this._ageGenderFlags = value;
                this.OnPropertyChanged(nameof(this.AgeGenderFlags));
            }
        }

        #endregion prop

        #region method

        public override void Read(Stream stream)
        {
            var reader = new BinaryReader(stream);
            // The flags come first in the stream even though the texture instance is declared
            // first, and Write keeps the same order.
            this.AgeGenderFlags = new AgeGenderFlags(reader.ReadUInt32());
            this.TextureInstance = reader.ReadUInt64();
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryWriter(stream);
            writer.Write(this.AgeGenderFlags.Value);
            writer.Write(this.TextureInstance);
        }

        #endregion method
    }

    /// <summary>
    /// Per-tan-level record used from version 9 on. It holds two 64-bit texture ids followed by
    /// three floats, in the order that Read and Write use.
    /// </summary>
    public class TanLevel : Serializable
    {
        #region ctor

        /// <summary>
        /// These defaults match the values the outer constructor gives DeepTan, so all three levels
        /// start with the same opacities.
        /// </summary>
        public TanLevel()
        {
            this.Unknown = 1;
            this.MakeupOpacity = 0.45f;
            this.MakeupOpacity2 = 0.7f;
        }

        #endregion ctor

        #region field

        private ulong _overlayTexture;
        private ulong _burnOverlayTexture;
        private float _unknown;
        private float _makeupOpacity;
        private float _makeupOpacity2;

        #endregion field

        #region prop

        public ulong OverlayTexture
        {
            get { return this._overlayTexture; }
            set
            {
                if (this._overlayTexture.Equals(value)) return;
                this._overlayTexture = value;
                this.OnPropertyChanged(nameof(this.OverlayTexture));
            }
        }

        public ulong BurnOverlayTexture
        {
            get { return this._burnOverlayTexture; }
            set
            {
                if (this._burnOverlayTexture.Equals(value)) return;
                this._burnOverlayTexture = value;
                this.OnPropertyChanged(nameof(this.BurnOverlayTexture));
            }
        }

        /// <summary>
        /// Read and Write pass this float through unchanged, between the burn texture and the first
        /// makeup opacity.
        /// </summary>
        public float Unknown
        {
            get { return this._unknown; }
            set
            {
                if (this._unknown == value) return;
                this._unknown = value;
                this.OnPropertyChanged(nameof(this.Unknown));
            }
        }

        [Description("Opacity value used when blending makeup (0 - 1).")]
        public float MakeupOpacity
        {
            get { return this._makeupOpacity; }
            set
            {
                if (this._makeupOpacity == value) return;
                this._makeupOpacity = value;
                this.OnPropertyChanged(nameof(this.MakeupOpacity));
            }
        }

        [Description("Second opacity value used when blending some specific makeups makeup (0 - 1).")]
        public float MakeupOpacity2
        {
            get { return this._makeupOpacity2; }
            set
            {
                if (this._makeupOpacity2 == value) return;
                this._makeupOpacity2 = value;
                this.OnPropertyChanged(nameof(this.MakeupOpacity2));
            }
        }

        #endregion prop

        #region method

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);
            // Field order here must match Write below, because the outer Read calls this
            // mid-stream and the fields that follow depend on the offset it leaves.
            this.OverlayTexture = reader.ReadUInt64();
            this.BurnOverlayTexture = reader.ReadUInt64();
            this.Unknown = reader.ReadFloat();
            this.MakeupOpacity = reader.ReadFloat();
            this.MakeupOpacity2 = reader.ReadFloat();
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write(this.OverlayTexture);
            writer.Write(this.BurnOverlayTexture);
            writer.Write(this.Unknown);
            writer.Write(this.MakeupOpacity);
            writer.Write(this.MakeupOpacity2);
        }

        #endregion method
    }

    /// <summary>
    /// Changing Version changes which blocks Write emits. Read sets it first, so every later
    /// version test in that call uses the value from the stream.
    /// </summary>
    public uint Version
    {
        get { return this._version; }
        set
        {
            if (this._version == value) return;
            this._version = value;
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.Version));
        }
    }

    /// <summary>
    /// Joins the non-blank summaries of five tag categories in a fixed order. When the human occult
    /// tag is present, a fixed localized string takes the place of the occult category summary, and
    /// empty summaries are dropped so no double spaces appear.
    /// </summary>
    public string SkinTagSummary() => string.Join(" ", new[]
    {
        !this.HasTag(TagValue.Occult_Human) ? this.TagSummary(TagCategory.Occult) : Strings.cas_tag_human,
        this.TagSummary(TagCategory.SkintoneType),
        this.TagSummary(TagCategory.SkinHue),
        this.TagSummary(TagCategory.SkinValue),
        this.TagSummary(TagCategory.Archetype)
    }.Where(x => !string.IsNullOrWhiteSpace(x)));

    #endregion method
}
