/*
 * Holds a styled look record: a versioned block of age and gender flags, instance ids, name and
 * description hashes, animation state machine references, a byte-counted list of swatch colors and
 * a list of tags. Read and Write walk the fields in one fixed order with two version switches: a
 * B3 byte is present only from version 0x0c, and tag values widen from 16 to 32 bits from version
 * 0x0b. Each public setter marks the resource changed and raises notifications. The record also
 * exposes its name through IDisplayName and its tags through ITagList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.CAS;

public partial class StyledLookResource : PackedResource, ISwatchResource, ISwatchColors, ITagList, IVersionResource, IDisplayName
{
    /// <summary>
    /// Resource type value that the parameterless constructor uses to build a key.
    /// </summary>
    public static uint Type = 0x71BDB8A2;

    /// <summary>
    /// A new record starts at version 0x0c with B3 set to 1, so Write emits the B3 byte. The lists
    /// and the flags are created here because Read fills them in place rather than replacing them.
    /// </summary>
    public StyledLookResource(IResourceKey key) : base(key)
    {
        AgeGenderFlags = new AgeGenderFlags(0);
        SwatchColors = new List<Color>();
        Tags = new List<Tag>();
        Version = 0x0c;
        B3 = 0x01;
    }

    public StyledLookResource() : this(new ResourceKey(Type))
    {
    }

    /// <summary>
    /// Backs PrototypeId; Read and Write use this field directly, so loading it raises no
    /// notification.
    /// </summary>
    private ulong prototype_id;
    private byte jsk;

    public byte B3
    {
        get => jsk;
        set
        {
            if (jsk == value) return;
            jsk = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private byte jsl;

    public byte B2
    {
        get => jsl;
        set
        {
            if (jsl == value) return;
            jsl = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private List<Tag> jsm;

    public List<Tag> Tags
    {
        get => jsm;
        set
        {
            if (Equals(jsm, value)) return;
            jsm = value;
            IsChanged = true;
            // Also notifies under the explicit ITagList.Tags name, since that view is built from
            // this list.
            OnPropertyChanged("SolneNia.Data.IO.Tags.ITagList.Tags");
            OnPropertyChanged();
        }
    }

    private List<Color> jsn;

    /// <summary>
    ///     Up to 3 colors.  Genders generally used as skin tones
    /// </summary>
    public List<Color> SwatchColors
    {
        get => jsn;
        set
        {
            if (Equals(jsn, value)) return;
            jsn = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private string jso;

    /// <summary>
    ///     SnippetStringKey for <see cref="ThumbnailAnimationStateMachine" />
    /// </summary>
    public string ThumbnailAnimationStateMachineKey
    {
        get => jso;
        set
        {
            // The comparison is ordinal, so keys that differ only in case count as a change.
            if (string.Equals(jso,value, StringComparison.Ordinal)) return;
            jso = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private ulong jsp;

    /// <summary>
    ///     For settings to update the sim's pose on the character screen
    /// </summary>
    public ulong ThumbnailAnimationStateMachine
    {
        get => jsp;
        set
        {
            if (jsp == value) return;
            jsp = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private string jsq;

    /// <summary>
    ///     SnippetStringKey for <see cref="PoseAnimationStateMachine" />
    /// </summary>
    public string PoseAnimationStateMachineKey
    {
        get => jsq;
        set
        {
            if (string.Equals(jsq, value, StringComparison.Ordinal)) return;
            jsq = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private ulong jsr;

    /// <summary>
    ///     Not used for sims?
    /// </summary>
    public ulong PoseAnimationStateMachine
    {
        get => jsr;
        set
        {
            if (jsr == value) return;
            jsr = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private float jss;

    /// <summary>
    ///     Only set for cars from what I've seen
    /// </summary>
    public float F1
    {
        get => jss;
        set
        {
            if (jss == value) return;
            jss = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private ushort jst;

    public ushort S1
    {
        get => jst;
        set
        {
            if (jst == value) return;
            jst = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private uint jsu;

    public uint U3
    {
        get => jsu;
        set
        {
            if (jsu == value) return;
            jsu = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private uint jsv;

    public uint U2
    {
        get => jsv;
        set
        {
            if (jsv == value) return;
            jsv = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private uint jsw;

    public uint U1
    {
        get => jsw;
        set
        {
            if (jsw == value) return;
            jsw = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private uint jsx;
    private uint jsy;

    public uint DescriptionHash
    {
        get => jsx;
        set
        {
            if (jsx == value) return;
            jsx = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public uint NameHash
    {
        get => jsy;
        set
        {
            if (jsy == value) return;
            jsy = value;
            IsChanged = true;
            // DisplayName is looked up from this hash, so a change to it is announced as well.
            OnPropertyChanged("SolneNia.Data.IO.Core.IDisplayName.DisplayName");
            OnPropertyChanged();
        }
    }

    private ulong jsz;

    /// <summary>
    ///     Ex: 0xFD167E677A5FC0B2, 0x614B2E40B0D4C3
    /// </summary>
    public ulong CameraPoseTuningInstance
    {
        get => jsz;
        set
        {
            if (jsz == value) return;
            jsz = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private ulong jta;

    /// <summary>
    ///     Ex: 0x3DE700000017FE6C, 0x3BD800000041E1D8
    /// </summary>
    public ulong GradientTextureInstance
    {
        get => jta;
        set
        {
            if (jta == value) return;
            jta = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private ulong jtb;

    public ulong SimInfoInstance
    {
        get => jtb;
        set
        {
            if (jtb == value) return;
            jtb = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private byte jtc;

    public byte B1
    {
        get => jtc;
        set
        {
            if (jtc == value) return;
            jtc = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private AgeGenderFlags jtd;

    /// <summary>
    ///     Age and Gender categories for the style. Style only shows for those categories then.
    /// </summary>
    public AgeGenderFlags AgeGenderFlags
    {
        get => jtd;
        set
        {
            // Compared with Equals, so whether an equal but distinct flags object counts as a
            // change depends on that type's Equals.
            if (Equals(jtd, value)) return;
            jtd = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    private uint jte;

    public uint Version
    {
        get => jte;
        set
        {
            if (jte == value) return;
            jte = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public override void Read(System.IO.Stream stream)
    {
        var reader = new BinaryStreamWrapper(stream);
        // Version is read first and goes through its setter, then CheckVersion(0x0c) is called;
        // the later version checks compare against this stored value.
        Version = reader.ReadUInt32();
        this.CheckVersion(0x0c);
        // The value is written into the existing AgeGenderFlags object, which the constructor
        // creates, rather than into a new one.
        AgeGenderFlags.Value = reader.ReadUInt32();
        // After the 4 bytes of flags come an 8-byte prototype id and the single B1 byte.
        prototype_id = reader.ReadUInt64();
        B1 = reader.ReadByte();
        // B3 is in the data only from version 0x0c; for lower versions it keeps its previous
        // value, which is 1 on a new record.
        if (Version >= 0x0c) B3 = reader.ReadByte();
        // Three 64-bit instance ids follow, then the name and description hashes.
        SimInfoInstance = reader.ReadUInt64();
        GradientTextureInstance = reader.ReadUInt64();
        CameraPoseTuningInstance = reader.ReadUInt64();
        NameHash = reader.ReadUInt32();
        DescriptionHash = reader.ReadUInt32();
        // U1 to U3, F1 and S1 are kept as raw values and written back unchanged.
        U1 = reader.ReadUInt32();
        U2 = reader.ReadUInt32();
        U3 = reader.ReadUInt32();
        F1 = reader.ReadFloat();
        S1 = reader.ReadUInt16();
        PoseAnimationStateMachine = reader.ReadUInt64();
        // Each animation state machine is stored as a 64-bit instance followed by its string key.
        PoseAnimationStateMachineKey = reader.ReadString(StringType.Pascal32);
        ThumbnailAnimationStateMachine = reader.ReadUInt64();
        ThumbnailAnimationStateMachineKey = reader.ReadString(StringType.Pascal32);
        // SwatchColors and Tags are cleared and refilled in place, so their list instances survive
        // a Read and their setters raise no notification.
        SwatchColors.Clear();
        // The color count takes one byte, unlike the 32-bit tag count below.
        var colorCount = reader.ReadByte();
        for (var i = 0; i < colorCount; i++) SwatchColors.Add(reader.ReadColor());
        Tags.Clear();
        var tagcount = reader.ReadInt32();
        for (var i = 0; i < tagcount; i++)
        {
            var tag = new Tag();
            tag.Category = (TagCategory)reader.ReadUInt16();
            // From version 0x0b each tag takes 6 bytes (a 16-bit category and a 32-bit value);
            // earlier versions use 4 bytes, so three tags take 18 or 12 bytes.
            if (Version >= 0x0b)
                tag.TagValue = (TagValue)reader.ReadUInt32();
            else
                tag.TagValue = (TagValue)reader.ReadUInt16();
            Tags.Add(tag);
        }

        // B2 is the last field of the record and comes after the tags.
        B2 = reader.ReadByte();
    }

    public override void Write(System.IO.Stream stream)
    {
        // Must mirror Read field for field, including both version checks. Writing with a lower
        // Version drops B3 and casts each tag value to 16 bits.
        var writer = new BinaryStreamWrapper(stream);
        writer.Write(Version);
        writer.Write(AgeGenderFlags.Value);
        writer.Write(prototype_id);
        writer.Write(B1);
        if (Version >= 0x0c) writer.Write(B3);
        writer.Write(SimInfoInstance);
        writer.Write(GradientTextureInstance);
        writer.Write(CameraPoseTuningInstance);
        writer.Write(NameHash);
        writer.Write(DescriptionHash);
        writer.Write(U1);
        writer.Write(U2);
        writer.Write(U3);
        writer.Write(F1);
        writer.Write(S1);
        writer.Write(PoseAnimationStateMachine);
        writer.WriteString(PoseAnimationStateMachineKey, StringType.Pascal32);
        writer.Write(ThumbnailAnimationStateMachine);
        writer.WriteString(ThumbnailAnimationStateMachineKey, StringType.Pascal32);
        // The count is cast to a byte, matching the one-byte count that Read expects.
        writer.Write((byte)SwatchColors.Count);
        foreach (var color in SwatchColors) writer.Write(color);
        writer.Write(Tags.Count);
        foreach (var tag in Tags)
        {
            writer.Write((ushort)tag.Category);
            if (Version >= 0x0b)
                writer.Write((uint)tag.TagValue);
            else
                writer.Write((ushort)tag.TagValue);
        }

        writer.Write(B2);
    }

    /// <summary>
    ///     Prototype Id
    /// </summary>
    public ulong PrototypeId
    {
        get => prototype_id;
        set
        {
            if (prototype_id == value) return;
            prototype_id = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// This record has no thumbnails or sort field; all three members always return 0 and ignore a
    /// value set.
    /// </summary>
    ulong ISwatchResource.VariantThumbnailInstance { get => 0; set { } }

    ulong ISwatchResource.ThumbnailInstance => 0;

    int ISwatchResource.SortField { get => 0; set { } }

    string IDisplayName.DisplayName
    {
        get
        {
            // Any exception from the string table lookup is swallowed, and the name is then null.
            try
            {
                return StringTableCache.Default.GetValue(NameHash);
            }
            catch (Exception)
            {
            }

            return null;
        }
    }

    /// <summary>
    /// The cast runs lazily, so an enumeration sees the list's contents at that moment; each Tag
    /// must be an ITagItem.
    /// </summary>
    IEnumerable<ITagItem> ITagList.Tags => Tags.Cast<ITagItem>();

    /// <summary>
    /// A null category becomes the default TagCategory value before the tag is added.
    /// </summary>
    public bool AddTag(TagValue tag, TagCategory? category = null) => Tags.AddTag(category.GetValueOrDefault(), tag);

    public bool HasTag(params TagValue[] tag) => Tags.HasTag(tag);

    public bool RemoveTags(params TagValue[] tag) => Tags.RemoveTags(tag);
}
