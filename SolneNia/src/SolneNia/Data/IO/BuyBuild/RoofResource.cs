/*
 * Holds a roof resource made of four resource keys between 32-bit values, and reads or writes it
 * as binary. Read creates a new key object for each of PatternKey, TrimKey1, TrimKey2 and
 * RoofToolKey, assigns it through the property, and then fills its instance, type and group. Write
 * emits those fields in the same order. U3 is present only when Version is 5 or higher, and both
 * directions check it the same way. A new resource starts at version 5, so it writes U3 by
 * default.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild;

public class RoofResource : BuyBuildSwatchResource
{

	public static uint Type = 0x91EDBD3Eu;

    private const int kMaxVersion = 5;

    private uint u1;

    private IResourceKey patternKey;

    private IResourceKey trimKey1;

    private IResourceKey trimKey2;

    private IResourceKey roofToolKey;

    private uint u2;

    private uint u3;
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

    public IResourceKey PatternKey
    {
        get
        {
            return patternKey;
        }
        set
        {
            if (!object.Equals(patternKey, value))
            {
                patternKey = value;
                base.IsChanged = true;
                OnPropertyChanged("PatternKey");
            }
        }
    }

    public IResourceKey TrimKey1
    {
        get
        {
            return trimKey1;
        }
        set
        {
            if (!object.Equals(trimKey1, value))
            {
                trimKey1 = value;
                base.IsChanged = true;
                OnPropertyChanged("TrimKey1");
            }
        }
    }

    public IResourceKey TrimKey2
    {
        get
        {
            return trimKey2;
        }
        set
        {
            if (!object.Equals(trimKey2, value))
            {
                trimKey2 = value;
                base.IsChanged = true;
                OnPropertyChanged("TrimKey2");
            }
        }
    }

    public IResourceKey RoofToolKey
    {
        get
        {
            return roofToolKey;
        }
        set
        {
            if (!object.Equals(roofToolKey, value))
            {
                roofToolKey = value;
                base.IsChanged = true;
                OnPropertyChanged("RoofToolKey");
            }
        }
    }

    public uint U2
    {
        get
        {
            return u2;
        }
        set
        {
            if (u2 != value)
            {
                u2 = value;
                base.IsChanged = true;
                OnPropertyChanged("U2");
            }
        }
    }

    public uint U3
    {
        get
        {
            return u3;
        }
        set
        {
            if (u3 != value)
            {
                u3 = value;
                base.IsChanged = true;
                OnPropertyChanged("U3");
            }
        }
    }

    /// <summary>
    /// The four keys are not created here. Write expects all of them to be set, either by Read or
    /// through the properties, before it runs.
    /// </summary>
    public RoofResource(IResourceKey key)
        : base(key)
    {
        base.Version = 5u;
    }

    public RoofResource()
        : this(new ResourceKey(Type))
    {
    }

    public override void Read(Stream stream)
    {
        BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
        // The version taken from the stream replaces the 5 set by the constructor, and the check
        // then runs against this value.
        base.Version = binaryStreamWrapper.ReadUInt32();
        this.CheckVersion(5u, 0u);
        Common.Read(stream);
        // After Common the layout is U1, four 16-byte keys (64-bit instance, 32-bit type, 32-bit
        // group), U2 and optionally U3. That makes 4 + 64 + 4 = 72 bytes, or 76 at version 5 and
        // above.
        U1 = binaryStreamWrapper.ReadUInt32();
        // The new object is assigned through the property before its fields are filled. The three
        // lines below therefore set values on the object the property already holds.
        PatternKey = new ResourceKey();
        PatternKey.Instance = binaryStreamWrapper.ReadUInt64();
        PatternKey.Type = binaryStreamWrapper.ReadUInt32();
        PatternKey.Group = binaryStreamWrapper.ReadUInt32();
        TrimKey1 = new ResourceKey();
        TrimKey1.Instance = binaryStreamWrapper.ReadUInt64();
        TrimKey1.Type = binaryStreamWrapper.ReadUInt32();
        TrimKey1.Group = binaryStreamWrapper.ReadUInt32();
        TrimKey2 = new ResourceKey();
        TrimKey2.Instance = binaryStreamWrapper.ReadUInt64();
        TrimKey2.Type = binaryStreamWrapper.ReadUInt32();
        TrimKey2.Group = binaryStreamWrapper.ReadUInt32();
        RoofToolKey = new ResourceKey();
        RoofToolKey.Instance = binaryStreamWrapper.ReadUInt64();
        RoofToolKey.Type = binaryStreamWrapper.ReadUInt32();
        RoofToolKey.Group = binaryStreamWrapper.ReadUInt32();
        U2 = binaryStreamWrapper.ReadUInt32();
        // Below version 5 the stream ends after U2, and U3 keeps whatever value it had before.
        if (base.Version >= 5)
        {
            U3 = binaryStreamWrapper.ReadUInt32();
        }
    }

    public override void Write(Stream stream)
    {
        BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
        // The version is written without a check, and it also decides below whether U3 is emitted.
        binaryStreamWrapper.Write(base.Version);
        Common.Write(stream);
        // Fields go out in Read's order. The keys are read through their properties, while u1, u2
        // and u3 are read through their fields.
        binaryStreamWrapper.Write(u1);
        binaryStreamWrapper.Write(PatternKey.Instance);
        binaryStreamWrapper.Write(PatternKey.Type);
        binaryStreamWrapper.Write(PatternKey.Group);
        binaryStreamWrapper.Write(TrimKey1.Instance);
        binaryStreamWrapper.Write(TrimKey1.Type);
        binaryStreamWrapper.Write(TrimKey1.Group);
        binaryStreamWrapper.Write(TrimKey2.Instance);
        binaryStreamWrapper.Write(TrimKey2.Type);
        binaryStreamWrapper.Write(TrimKey2.Group);
        binaryStreamWrapper.Write(RoofToolKey.Instance);
        binaryStreamWrapper.Write(RoofToolKey.Type);
        binaryStreamWrapper.Write(RoofToolKey.Group);
        binaryStreamWrapper.Write(u2);
        if (base.Version >= 5)
        {
            binaryStreamWrapper.Write(u3);
        }
    }
}
