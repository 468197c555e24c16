/*
 * Serializes a swatch build resource that holds two floats, F1 and Height, and two resource keys,
 * WallPattern and PoolTrim. Read checks the version, reads the base Common block, and then reads
 * the floats and the keys. Write emits the same fields in the same order, so the two methods must
 * change together. Setters set IsChanged and raise a change notification only when the value
 * differs.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild;

public class HalfWallResource : BuyBuildSwatchResource
{
#pragma warning disable CS1591
    public static uint Type = 0x9151E6BC;
#pragma warning restore CS1591
    private float f1;
    private float height;
    private ResourceKey wallPattern;
    private ResourceKey poolTrim;

    public HalfWallResource() : this(new ResourceKey(Type))
    {
    }

    /// <summary>
    /// Read calls ReadITG on these same key objects rather than assigning new ones, so it never
    /// goes through the WallPattern or PoolTrim setters.
    /// </summary>
    public HalfWallResource(IResourceKey key) : base(key)
    {
        WallPattern = new ResourceKey();
        PoolTrim = new ResourceKey();
    }

    public float F1
    {
        get => f1;
        set
        {
            // Under float equality NaN never equals itself, so assigning NaN always marks the
            // resource as changed.
            if (f1 == value)
            {
                return;
            }

            f1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(F1));
        }
    }

    public float Height
    {
        get => height;
        set
        {
            if (height == value)
            {
                return;
            }

            height = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Height));
        }
    }

    public ResourceKey WallPattern
    {
        get => wallPattern;
        set
        {
            if (Equals(wallPattern, value))
            {
                return;
            }

            wallPattern = value;
            IsChanged = true;
            OnPropertyChanged(nameof(WallPattern));
        }
    }

    public ResourceKey PoolTrim
    {
        get => poolTrim;
        set
        {
            if (Equals(poolTrim, value))
            {
                return;
            }

            poolTrim = value;
            IsChanged = true;
            OnPropertyChanged(nameof(PoolTrim));
        }
    }

    public override void Read(Stream stream)
    {
        var reader = new BinaryStreamWrapper(stream);
        Version = reader.ReadUInt32();
        this.CheckVersion(1, 0);
        base.Common.Read(stream);
        // F1 and Height are assigned through their setters, so reading values that differ from the
        // current ones sets IsChanged.
        F1 = reader.ReadFloat();
        Height = reader.ReadFloat();
        WallPattern.ReadITG(reader);
        PoolTrim.ReadITG(reader);
    }

    public override void Write(Stream stream)
    {
        var writer = new BinaryStreamWrapper(stream);
        writer.Write(Version);
        base.Common.Write(stream);
        writer.Write(F1);
        writer.Write(Height);
        WallPattern.WriteITG(writer);
        PoolTrim.WriteITG(writer);
    }
}
