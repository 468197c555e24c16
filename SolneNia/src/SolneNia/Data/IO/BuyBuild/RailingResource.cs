/*
 * Holds a railing catalog resource in memory and converts it to and from a binary stream. Read and
 * Write walk the same field order: the version, the shared Common block, eight model keys, the
 * material variant, the prototype id, U1, then a one-byte colour count followed by that many
 * colours. Any change to one method must be matched in the other. Every settable value here sets
 * IsChanged and raises notification only when the new value differs from the stored one. AllModels
 * hands out the eight keys together, in slot order.
 */
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Util;
using System.Windows.Media;

namespace SolneNia.Data.IO.BuyBuild;

public class RailingResource : BuyBuildSwatchVariantResource, IBuyBuildModelResource
{
	public static uint Type = 471658999u;

    private uint u1;

    private IResourceKey modelKey_8;

    private IResourceKey modelKey_7;

    private IResourceKey modelKey_6;

    private IResourceKey modelKey_5;

    private IResourceKey modelKey_4;

    private IResourceKey modelKey_3;

    private IResourceKey modelKey_2;

    private IResourceKey modelKey_1;

    private uint materialVariant;
    /// <summary>
    /// Like every setter in this class, only a differing value marks the resource changed and
    /// notifies, so assigning the same number twice does nothing.
    /// </summary>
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

    public IResourceKey ModelKey8
    {
        get
        {
            return modelKey_8;
        }
        set
        {
            if (!object.Equals(modelKey_8, value))
            {
                modelKey_8 = value;
                base.IsChanged = true;
                OnPropertyChanged("ModelKey8");
            }
        }
    }

    public IResourceKey ModelKey7
    {
        get
        {
            return modelKey_7;
        }
        set
        {
            if (!object.Equals(modelKey_7, value))
            {
                modelKey_7 = value;
                base.IsChanged = true;
                OnPropertyChanged("ModelKey7");
            }
        }
    }

    public IResourceKey ModelKey6
    {
        get
        {
            return modelKey_6;
        }
        set
        {
            if (!object.Equals(modelKey_6, value))
            {
                modelKey_6 = value;
                base.IsChanged = true;
                OnPropertyChanged("ModelKey6");
            }
        }
    }

    public IResourceKey ModelKey5
    {
        get
        {
            return modelKey_5;
        }
        set
        {
            if (!object.Equals(modelKey_5, value))
            {
                modelKey_5 = value;
                base.IsChanged = true;
                OnPropertyChanged("ModelKey5");
            }
        }
    }

    public IResourceKey ModelKey4
    {
        get
        {
            return modelKey_4;
        }
        set
        {
            if (!object.Equals(modelKey_4, value))
            {
                modelKey_4 = value;
                base.IsChanged = true;
                OnPropertyChanged("ModelKey4");
            }
        }
    }

    public IResourceKey ModelKey3
    {
        get
        {
            return modelKey_3;
        }
        set
        {
            if (!object.Equals(modelKey_3, value))
            {
                modelKey_3 = value;
                base.IsChanged = true;
                OnPropertyChanged("ModelKey3");
            }
        }
    }

    public IResourceKey ModelKey2
    {
        get
        {
            return modelKey_2;
        }
        set
        {
            if (!object.Equals(modelKey_2, value))
            {
                modelKey_2 = value;
                base.IsChanged = true;
                OnPropertyChanged("ModelKey2");
            }
        }
    }

    public IResourceKey ModelKey1
    {
        get
        {
            return modelKey_1;
        }
        set
        {
            if (!object.Equals(modelKey_1, value))
            {
                modelKey_1 = value;
                base.IsChanged = true;
                OnPropertyChanged("ModelKey1");
            }
        }
    }

    public override uint MaterialVariant
    {
        get
        {
            return materialVariant;
        }
        set
        {
            if (materialVariant != value)
            {
                materialVariant = value;
                base.IsChanged = true;
                OnPropertyChanged("MaterialVariant");
            }
        }
    }

    public RailingResource(IResourceKey key)
        : base(key)
    {
        // Each slot starts as a key carrying Model.Type. Since object.Equals(null, key) is false,
        // each of these assignments also sets IsChanged and raises notification. Read depends on
        // these eight objects already existing.
        ModelKey1 = new ResourceKey(Model.Type);
        ModelKey2 = new ResourceKey(Model.Type);
        ModelKey3 = new ResourceKey(Model.Type);
        ModelKey4 = new ResourceKey(Model.Type);
        ModelKey5 = new ResourceKey(Model.Type);
        ModelKey6 = new ResourceKey(Model.Type);
        ModelKey7 = new ResourceKey(Model.Type);
        ModelKey8 = new ResourceKey(Model.Type);
    }

    /// <summary>
    /// The parameterless form gives the resource a key built from this class's own Type.
    /// </summary>
    public RailingResource()
        : this(new ResourceKey(Type))
    {
    }

    /// <summary>
    /// Builds a new eight-element array on every call, with ModelKey1 first. It reflects the
    /// current properties, including any slot a caller has set to null.
    /// </summary>
    public IEnumerable<IResourceKey> AllModels()
    {
        return new IResourceKey[] { ModelKey1, ModelKey2, ModelKey3, ModelKey4, ModelKey5, ModelKey6, ModelKey7, ModelKey8 };
    }

    public override void Read(Stream stream)
    {
        BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
        base.Version = binaryStreamWrapper.ReadUInt32();
        // The check runs against the version just stored from the stream, so that assignment must
        // come first.
        this.CheckVersion(8u, 0u);
        Common.Read(stream);
        // The existing key objects are passed in and no result is assigned, so these reads rely on
        // the constructor having created all eight. Their order is the slot order that Write uses.
        binaryStreamWrapper.ReadITG(ModelKey1);
        binaryStreamWrapper.ReadITG(ModelKey2);
        binaryStreamWrapper.ReadITG(ModelKey3);
        binaryStreamWrapper.ReadITG(ModelKey4);
        binaryStreamWrapper.ReadITG(ModelKey5);
        binaryStreamWrapper.ReadITG(ModelKey6);
        binaryStreamWrapper.ReadITG(ModelKey7);
        binaryStreamWrapper.ReadITG(ModelKey8);
        MaterialVariant = binaryStreamWrapper.ReadUInt32();
        PrototypeId = binaryStreamWrapper.ReadUInt64();
        U1 = binaryStreamWrapper.ReadUInt32();
        // The colour count is a single byte, so a value of 3 reads exactly three colours after it.
        // The list is cleared first, so a second Read replaces the colours rather than appending
        // to them.
        byte b = binaryStreamWrapper.ReadByte();
        base.SwatchColors.Clear();
        for (int i = 0; i < b; i++)
        {
            base.SwatchColors.Add(binaryStreamWrapper.ReadColor());
        }
    }

    public override void Write(Stream stream)
    {
        BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
        // The version is written as currently held, with no check. The rest follows Read's order
        // field for field.
        binaryStreamWrapper.Write(base.Version);
        Common.Write(stream);
        binaryStreamWrapper.WriteITG(ModelKey1);
        binaryStreamWrapper.WriteITG(ModelKey2);
        binaryStreamWrapper.WriteITG(ModelKey3);
        binaryStreamWrapper.WriteITG(ModelKey4);
        binaryStreamWrapper.WriteITG(ModelKey5);
        binaryStreamWrapper.WriteITG(ModelKey6);
        binaryStreamWrapper.WriteITG(ModelKey7);
        binaryStreamWrapper.WriteITG(ModelKey8);
        binaryStreamWrapper.Write(MaterialVariant);
        binaryStreamWrapper.Write(PrototypeId);
        binaryStreamWrapper.Write(u1);
        // The count goes out as one byte ahead of the colours, matching the byte that Read
        // expects.
        binaryStreamWrapper.Write((byte)base.SwatchColors.Count);
        foreach (Color swatchColor in base.SwatchColors)
        {
            binaryStreamWrapper.Write(swatchColor);
        }
    }
}
