/*
 * Loads and saves a packed record made of a version number followed by seven floats, where the
 * position of F7 depends on the version. Read and Write use the same branches, so a resource that
 * is read and written back keeps its layout. Every setter ignores an equal value and otherwise
 * marks the resource changed and raises a notification.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared;

public class UnknownWorld5Resource : PackedResource, IVersionResource
{
    /// <summary>
    /// Type id that the parameterless constructor puts into the new resource key.
    /// </summary>
    public static uint Type = 0xBC80ED59;

    private float f1;
    public float F1
    {
        get => f1;
        set
        {
            if (this.f1 == value)
            {
                return;
            }

            this.f1 = value;

            IsChanged = true;
            OnPropertyChanged("F1");
        }
    }

    private float f2;
    public float F2
    {
        get => f2;
        set
        {
            if (this.f2 == value)
            {
                return;
            }

            this.f2 = value;

            IsChanged = true;
            OnPropertyChanged("F2");
        }
    }

    private float f3;
    public float F3
    {
        get => f3;
        set
        {
            if (this.f3 == value)
            {
                return;
            }

            this.f3 = value;

            IsChanged = true;
            OnPropertyChanged("F3");
        }
    }

    private float f4;
    public float F4
    {
        get => f4;
        set
        {
            if (this.f4 == value)
            {
                return;
            }

            this.f4 = value;

            IsChanged = true;
            OnPropertyChanged("F4");
        }
    }

    private float f5;
    public float F5
    {
        get => f5;
        set
        {
            if (this.f5 == value)
            {
                return;
            }

            this.f5 = value;

            IsChanged = true;
            OnPropertyChanged("F5");
        }
    }

    private float f6;
    public float F6
    {
        get => f6;
        set
        {
            if (this.f6 == value)
            {
                return;
            }

            this.f6 = value;

            IsChanged = true;
            OnPropertyChanged("F6");
        }
    }

    private float f7;
    public float F7
    {
        get => f7;
        set
        {
            if (this.f7 == value)
            {
                return;
            }

            this.f7 = value;

            IsChanged = true;
            OnPropertyChanged("F7");
        }
    }

    private uint version;
    public uint Version
    {
        get => version;
        set
        {
            if (this.version == value)
            {
                return;
            }

            this.version = value;

            IsChanged = true;
            OnPropertyChanged("Version");
        }
    }

    public UnknownWorld5Resource(IResourceKey key)
        : base(key)
    {}

    public UnknownWorld5Resource()
        : this(new ResourceKey(Type))
    {}

    public override void Read(Stream stream)
    {
        var r = new BinaryStreamWrapper(stream);

        // Version is read first because the F7 branches below depend on it. Read assigns through
        // the setters, so values that differ from the current ones set IsChanged.
        Version = r.ReadUInt32();

        this.CheckVersion(3, 0);

        F1 = r.ReadFloat();
        F2 = r.ReadFloat();

        // Below version 2, F7 follows F2. Above 2, F7 comes last. At exactly 2 it is absent, so F7
        // keeps whatever it held. For example, version 1 reads F1 F2 F7 F3 F4 F5 F6, version 3
        // reads F1 to F6 then F7, and version 2 reads only six floats.
        if (Version < 2)
        {
            F7 = r.ReadFloat();
        }

        F3 = r.ReadFloat();
        F4 = r.ReadFloat();
        F5 = r.ReadFloat();
        F6 = r.ReadFloat();

        if (Version > 2)
        {
            F7 = r.ReadFloat();
        }
    }

    public override void Write(Stream stream)
    {
        var w = new BinaryStreamWrapper(stream);

        w.Write(Version);
        w.Write(F1);
        w.Write(F2);

        // This mirrors the branch in Read, so at version 2 no F7 value is stored.
        if (Version < 2)
        {
            w.Write(F7);
        }

        w.Write(F3);
        w.Write(F4);
        w.Write(F5);
        w.Write(F6);

        if (Version > 2)
        {
            w.Write(F7);
        }
    }
}
