/*
 * Holds a roof pattern resource that refers to one material definition and one floor resource, and
 * reads or writes it as binary. Material and Floor are ExternalResource objects created in the
 * constructor. Read keeps those objects and sets their keys, while Write emits each key as
 * instance, type and group. Materials exposes Material as a one-item list, so a change on either
 * side notifies both names. A Seasons byte exists in the stream only from version 6 on, and both
 * directions use the same gate.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Util;
using System.Windows.Media;

namespace SolneNia.Data.IO.BuyBuild;

public class RoofPatternResource : BuyBuildSwatchResource, IMaterialListResource
{
	public static uint Type = 4058889606u;

    private ExternalResource floor;

    private uint u1;

    private ExternalResource material;

    private byte seasons;
    public ExternalResource Floor
    {
        get
        {
            return floor;
        }
        set
        {
            if (!object.Equals(floor, value))
            {
                floor = value;
                base.IsChanged = true;
                OnPropertyChanged("Floor");
            }
        }
    }

    public uint U1
    {
        get
        {
            return u1;
        }
        set
        {
            if (u1 != value)
            {
                u1 = value;
                base.IsChanged = true;
                OnPropertyChanged("U1");
            }
        }
    }

    public ExternalResource Material
    {
        get
        {
            return material;
        }
        set
        {
            if (!object.Equals(material, value))
            {
                material = value;
                base.IsChanged = true;
                // Materials is derived from this field, so its listeners are told as well.
                OnPropertyChanged("Materials");
                OnPropertyChanged("Material");
            }
        }
    }

    public byte Seasons
    {
        get
        {
            return seasons;
        }
        set
        {
            if (seasons != value)
            {
                seasons = value;
                base.IsChanged = true;
                OnPropertyChanged("Seasons");
            }
        }
    }

    /// <summary>
    /// Hidden from property grids. Each read returns a new list holding just Material.
    /// </summary>
    [Browsable(false)]
    public List<IPackedResource> Materials
    {
        get
        {
            return new List<IPackedResource> { this.Material };
        }
        set
        {
            // The getter builds a fresh list every time, so this reference comparison does not
            // match a caller's list and the block runs on every assignment.
            if (!object.Equals(Materials, value))
            {
                // Only the first item counts, and only when it is an ExternalResource. A null,
                // empty or differently typed list leaves Material as it was but still marks the
                // resource changed.
                if (value != null && value.Count > 0 && value[0] is ExternalResource externalResource)
                {
                    // This assigns the field directly, bypassing Material's setter, so the
                    // Material notification is raised by hand.
                    material = externalResource;
                    OnPropertyChanged("Material");
                }
                base.IsChanged = true;
                OnPropertyChanged("Materials");
            }
        }
    }

    public RoofPatternResource(IResourceKey key)
        : base(key)
    {
        Floor = new ExternalResource(FloorResource.Type);
        this.Material = new ExternalResource(MaterialDefinition.Type);
    }

    public RoofPatternResource()
        : this(new ResourceKey(Type))
    {
    }

    public override void Read(Stream stream)
    {
        BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
        base.Version = binaryStreamWrapper.ReadUInt32();
        this.CheckVersion(6u, 0u);
        Common.Read(stream);
        U1 = binaryStreamWrapper.ReadUInt32();
        // Material comes before Floor in the stream. Each key is a 64-bit instance, then a 32-bit
        // type and a 32-bit group, which is 16 bytes per key. The parsed key is passed to Set on
        // the existing ExternalResource's key rather than replacing that object.
        ResourceKey key = new ResourceKey
        {
            Instance = binaryStreamWrapper.ReadUInt64(),
            Type = binaryStreamWrapper.ReadUInt32(),
            Group = binaryStreamWrapper.ReadUInt32()
        };
        this.Material.Key.Set(key);
        ResourceKey key2 = new ResourceKey
        {
            Instance = binaryStreamWrapper.ReadUInt64(),
            Type = binaryStreamWrapper.ReadUInt32(),
            Group = binaryStreamWrapper.ReadUInt32()
        };
        Floor.Key.Set(key2);
        PrototypeId = binaryStreamWrapper.ReadUInt64();
        byte b = binaryStreamWrapper.ReadByte();
        base.SwatchColors.Clear();
        for (int i = 0; i < b; i++)
        {
            base.SwatchColors.Add(binaryStreamWrapper.ReadColor());
        }
        // Versions below 6 stop after the colours. Write tests the same Version, so a resource
        // that is read and then written again keeps the same layout.
        if (base.Version >= 6)
        {
            Seasons = binaryStreamWrapper.ReadByte();
        }
    }

    public override void Write(Stream stream)
    {
        BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
        binaryStreamWrapper.Write(base.Version);
        Common.Write(stream);
        binaryStreamWrapper.Write(u1);
        // The field order and widths must stay identical to Read's.
        binaryStreamWrapper.Write(this.Material.Key.Instance);
        binaryStreamWrapper.Write(this.Material.Key.Type);
        binaryStreamWrapper.Write(this.Material.Key.Group);
        binaryStreamWrapper.Write(Floor.Key.Instance);
        binaryStreamWrapper.Write(Floor.Key.Type);
        binaryStreamWrapper.Write(Floor.Key.Group);
        binaryStreamWrapper.Write(PrototypeId);
        binaryStreamWrapper.Write((byte)base.SwatchColors.Count);
        foreach (Color swatchColor in base.SwatchColors)
        {
            binaryStreamWrapper.Write(swatchColor);
        }
        if (base.Version >= 6)
        {
            binaryStreamWrapper.Write(Seasons);
        }
    }
}
