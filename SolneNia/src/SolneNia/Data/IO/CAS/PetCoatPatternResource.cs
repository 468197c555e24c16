/*
 * Loads and saves a pet coat pattern resource as one flat binary record and exposes its fields as
 * change-notifying properties. Every setter ignores a value equal to the current one; otherwise it
 * stores the value, marks the resource changed and raises a notification. Read and Write walk the
 * same field order. The order is a fixed header, a counted list of pelt layers that read and write
 * themselves, and a counted list of tags. The tags also feed DisplayName.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels;
using System.IO;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.CAS;

/// <summary>
/// The explicit ITagList.Tags member and the helper methods all work on the same Tags list, so tags
/// added through any of them appear in DisplayName.
/// </summary>
public class PetCoatPatternResource : PackedResource, IVersionResource, IDisplayName, IAgeGenderFlags, ITagList
{
    /// <summary>
    /// This constructor replaces the layer list and flags object created with the fields. Read
    /// fills both of them in place instead of replacing them.
    /// </summary>
    public PetCoatPatternResource() : this(new ResourceKey(Type))
    {
        // Read clears this list and adds to it rather than assigning it, so it must not be null
        // before Read runs.
        PeltLayers = [];
        AgeGenderFlags = new AgeGenderFlags();
    }
    
    public PetCoatPatternResource(IResourceKey key) : base(key)
    {
    }
    
    public uint U1
    {
        get => jjq;
        set
        {
            if (jjq == value)
            {
                return;
            }

            jjq = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U1));
        }
    }

    public float SortOrder
    {
        get => jjr;
        set
        {
            if (jjr == value)
            {
                return;
            }

            jjr = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SortOrder));
        }
    }
    
    public ushort SecondaryDisplayIndex
    {
        get => jjs;
        set
        {
            if (jjs == value)
            {
                return;
            }

            jjs = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SecondaryDisplayIndex));
        }
    }

    public ulong PrototypeId
    {
        get => jjt;
        set
        {
            if (jjt == value)
            {
                return;
            }

            jjt = value;
            IsChanged = true;
            OnPropertyChanged(nameof(PrototypeId));
        }
    }
    
    public uint U2
    {
        get => jju;
        set
        {
            if (jju == value)
            {
                return;
            }

            jju = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U2));
        }
    }
    
    public uint U3
    {
        get => jjv;
        set
        {
            if (jjv == value)
            {
                return;
            }

            jjv = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U3));
        }
    }

    public bool AllowForRandom
    {
        get => jjw;
        set
        {
            if (jjw == value)
            {
                return;
            }

            jjw = value;
            IsChanged = true;
            OnPropertyChanged(nameof(AllowForRandom));
        }
    }
    
    public List<PeltLayerData> PeltLayers
    {
        get => jjx;
        set
        {
            if (Equals(jjx, value))
            {
                return;
            }

            jjx = value;
            IsChanged = true;
            OnPropertyChanged(nameof(PeltLayers));
        }
    }
    
    /// <summary>
    /// Starts empty, so DisplayName and the tag helpers work on a resource that has never been
    /// read.
    /// </summary>
    List<Tag> jjy = [];

    public List<Tag> Tags
    {
        get => jjy;
        set
        {
            if (Equals(jjy, value))
            {
                return;
            }

            jjy = value;
            IsChanged = true;
            // The setter raises DisplayName because the name is built from the tags. It also
            // raises both the interface-qualified name and the plain name, so a binding to either
            // view of the list refreshes.
            OnPropertyChanged(nameof(DisplayName));
            OnPropertyChanged("SolneNia.Data.IO.Tags.ITagList.Tags");
            OnPropertyChanged("Tags");
        }
    }
    
    public AgeGenderFlags AgeGenderFlags
    {
        get => jjz;
        set
        {
            if (Equals(jjz, value))
            {
                return;
            }

            jjz = value;
            IsChanged = true;
            OnPropertyChanged(nameof(AgeGenderFlags));
        }
    }

    public string DisplayName
    {
        // Takes the first Breed tag and the first CoatPattern tag and strips their prefixes. With
        // tags named Breed_X and CoatPattern_Y the result is "X Y". With only the breed tag it is
        // "X " with a trailing space, and with neither it is an empty string.
        get
            {
                var breed = Tags.Where(x=>x.Category == TagCategory.Breed).Select(x=>x.TagValue.ToString().Replace("Breed_","")).FirstOrDefault();
                var coatPattern = Tags.Where(x=>x.Category == TagCategory.CoatPattern).Select(x=>x.TagValue.ToString().Replace("CoatPattern_","")).FirstOrDefault();
                string displayName = "";
                if(breed != null) displayName = breed+ " ";
                if(coatPattern != null) displayName += coatPattern;
                return displayName;
            }
    }

    IEnumerable<ITagItem> ITagList.Tags => Tags;

    public bool AddTag(TagValue tag, TagCategory? category = null)
    {
        // A null category becomes the default TagCategory value.
        return Tags.AddTag(category.GetValueOrDefault(), tag);
    }

    public bool HasTag(params TagValue[] tag)
    {
        return Tags.HasTag(tag);
    }

    public bool RemoveTags(params TagValue[] tag)
    {
        return Tags.RemoveTags(tag);
    }

    public uint Version
    {
        get => jka;
        set
        {
            if (jka == value)
            {
                return;
            }

            jka = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Version));
        }
    }
    
    public override void Read(Stream stream)
    {
        BinaryStreamWrapper br = new(stream);
        // Values go through the property setters, so reading values that differ from the current
        // ones leaves IsChanged true and raises notifications.
        Version = br.ReadUInt32();
        //This stores both Age and Gender Flags
        AgeGenderFlags.Value = br.ReadUInt32();
        // The fixed header is 35 bytes: version, flags, U1, SortOrder, SecondaryDisplayIndex,
        // PrototypeId, U2, U3 and the random flag (4+4+4+4+2+8+4+4+1). The layer count follows.
        U1 = br.ReadUInt32();
        SortOrder = br.ReadFloat();
        SecondaryDisplayIndex = br.ReadUInt16();
        PrototypeId = br.ReadUInt64();
        U2 = br.ReadUInt32();
        U3 = br.ReadUInt32();
        // Any nonzero byte counts as true, while Write only ever emits 1 or 0.
        AllowForRandom = br.ReadByte() != 0x0;
        // Clearing first keeps a second Read on the same object from appending to the layers of
        // the first.
        PeltLayers.Clear();
        uint layerCount = br.ReadUInt32();
        for (var i = 0; i < (long)(ulong)layerCount; i++)
        {
            PeltLayerData layerData = new();
            // Each layer is handed the raw stream, so its bytes lie between the layer count and
            // the tag count, in list order.
            layerData.Read(stream);
            PeltLayers.Add(layerData);
        }
        
        // Tags are added straight to the list, so the Tags setter and its DisplayName notification
        // are not triggered here.
        Tags.Clear();
        {
            // Each tag takes 6 bytes, a 16-bit category followed by a 32-bit value. A count of 3
            // therefore covers 18 bytes.
            int tagCount = br.ReadInt32();
            for (var i = 0; i < tagCount; i++)
            {
                Tag t = new Tag
                {
                    Category = (TagCategory)br.ReadUInt16(),
                    TagValue = (TagValue)br.ReadUInt32()
                };
                Tags.Add(t);
            }
        }
    }

    public override void Write(Stream stream)
    {
        BinaryStreamWrapper bw = new(stream);
        bw.Write(this.Version);
        bw.Write(AgeGenderFlags.Value);
        bw.Write(U1);
        bw.Write(SortOrder);
        bw.Write(SecondaryDisplayIndex);
        bw.Write(PrototypeId);
        bw.Write(U2);
        bw.Write(U3);
        bw.Write(AllowForRandom == true ? (byte)0x1 : (byte)0x0);
        // Count is an int, so it takes the same 4 bytes that Read consumes as the unsigned layer
        // count.
        bw.Write(PeltLayers.Count);
        foreach (PeltLayerData peltLayerData in PeltLayers)
        {
            peltLayerData.Write(stream);
        }
        // Must stay after the layer loop, since Read expects the tag count right after the last
        // layer.
        bw.Write(Tags.Count);
        foreach(Tag t in Tags)
        {
            bw.Write((ushort)t.Category);
            bw.Write((uint)t.TagValue);
        }
    }

    /// <summary>
    /// The resource type id given to the key built by the parameterless constructor.
    /// </summary>
    public static uint Type = 0xC4DFAE6D;
    /// <summary>
    /// Backing fields for the properties above. Assigning them directly skips IsChanged and the
    /// change notifications.
    /// </summary>
    uint jjq;
    float jjr;
    ushort jjs;
    ulong jjt;
    uint jju;
    uint jjv;
    bool jjw;
    List<PeltLayerData> jjx = [];
    AgeGenderFlags jjz = new AgeGenderFlags();
    uint jka;
}
