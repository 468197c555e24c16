/*
 * Loads and saves a big-endian map of effect hashes to effect resource ids. The layout is a
 * version, two counts, the pairs, and a trailer of one ushort and four uints. Each
 * EffectInstancePair serialises itself as two 64-bit values on the shared stream. On load, the
 * stored count of distinct resource ids must match the pairs read; Write recomputes that count, so
 * its own output passes the check.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared;

public class VisualEffectsInstanceMapResource : PackedResource, IVersionResource
{
    public static uint Type = 0x1B19204A;

    /// <summary>
    /// One map entry. Its setters raise notifications but never set IsChanged, so editing a pair in
    /// place does not mark the owning resource changed.
    /// </summary>
    public class EffectInstancePair : Serializable
    {
        private ulong effectHash;
        public ulong EffectHash
        {
            get => effectHash;
            set
            {
                if (this.effectHash == value)
                {
                    return;
                }

                this.effectHash = value;

                OnPropertyChanged("EffectHash");
            }
        }

        private ulong effectResource;
        public ulong EffectResource
        {
            get => effectResource;
            set
            {
                if (this.effectResource == value)
                {
                    return;
                }

                this.effectResource = value;

                OnPropertyChanged("EffectResource");
            }
        }

        public override void Read(Stream stream)
        {
            // Each pair opens its own big-endian wrapper on the shared stream and takes 16 bytes.
            var r = new BinaryStreamWrapper(stream, ByteOrder.BigEndian);

            EffectHash = r.ReadUInt64();
            EffectResource = r.ReadUInt64();
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream, ByteOrder.BigEndian);

            w.Write(EffectHash);
            w.Write(EffectResource);
        }
    }

    private ushort version;
    public ushort Version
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
            // Notifies under both the interface member name and the plain name, so listeners bound
            // to either the explicit IVersionResource.Version below or this property see the
            // change.
            OnPropertyChanged("SolneNia.Data.IO.Core.IVersionResource.Version");
            OnPropertyChanged(nameof(Version));
        }
    }

    private List<EffectInstancePair> items;
    public List<EffectInstancePair> Items
    {
        get => items;
        set
        {
            if (items == value)
            {
                return;
            }

            items = value;

            IsChanged = true;
            OnPropertyChanged("Items");
        }
    }

    private ushort s1;
    public ushort S1
    {
        get => s1;
        set
        {
            if (this.s1 == value)
            {
                return;
            }

            this.s1 = value;

            IsChanged = true;
            OnPropertyChanged("S1");
        }
    }

    private uint u1;
    public uint U1
    {
        get => u1;
        set
        {
            if (this.u1 == value)
            {
                return;
            }

            this.u1 = value;

            IsChanged = true;
            OnPropertyChanged("U1");
        }
    }

    private uint u2;
    public uint U2
    {
        get => u2;
        set
        {
            if (this.u2 == value)
            {
                return;
            }

            this.u2 = value;

            IsChanged = true;
            OnPropertyChanged("U2");
        }
    }

    private uint u3;
    public uint U3
    {
        get => u3;
        set
        {
            if (this.u3 == value)
            {
                return;
            }

            this.u3 = value;

            IsChanged = true;
            OnPropertyChanged("U3");
        }
    }

    private uint u4;
    public uint U4
    {
        get => u4;
        set
        {
            if (this.u4 == value)
            {
                return;
            }

            this.u4 = value;

            IsChanged = true;
            OnPropertyChanged("U4");
        }
    }
    
    /// <summary>
    /// The ushort version is widened to uint to satisfy the interface.
    /// </summary>
    uint IVersionResource.Version => Version;

    public VisualEffectsInstanceMapResource(IResourceKey key)
        : base(key)
    {
        Items = new List<EffectInstancePair>();
    }

    public VisualEffectsInstanceMapResource()
        : this(new ResourceKey(Type))
    {}

    public override void Read(Stream stream)
    {
        var r = new BinaryStreamWrapper(stream, ByteOrder.BigEndian);

        Version = r.ReadUInt16();

        // The first count is the number of distinct EffectResource values, not the number of
        // pairs. It is checked only after all pairs are read.
        var totalCount = r.ReadInt32();

        var count = r.ReadInt32();

        for (var i = 0; i < count; i++)
        {
            var pair = new EffectInstancePair();
            pair.Read(stream);

            // Pairs are appended to whatever Items already holds, so entries present before Read
            // also count toward the distinct check.
            Items.Add(pair);
        }

        // Example: pairs with resources A, B, A give a pair count of 3 and a distinct count of 2.
        // The stored first count must then be 2, or the read fails with InvalidDataException.
        var distinctResourcesCount = Items.Select(x => x.EffectResource).Distinct().Count();

        if (totalCount != distinctResourcesCount)
        {
            throw new InvalidDataException("Wrong count for effect resources");
        }

        // The trailer is read only after the count check passes.
        S1 = r.ReadUInt16();
        U1 = r.ReadUInt32();
        U2 = r.ReadUInt32();
        U3 = r.ReadUInt32();
        U4 = r.ReadUInt32();
    }

    public override void Write(Stream stream)
    {
        var w = new BinaryStreamWrapper(stream, ByteOrder.BigEndian);

        w.Write(Version);

        // Both counts are written as int, matching the two ReadInt32 calls in Read.
        w.Write(Items.Select(x => x.EffectResource).Distinct().Count());

        w.Write(Items.Count);

        foreach (var item in Items)
        {
            item.Write(stream);
        }

        w.Write(S1);
        w.Write(U1);
        w.Write(U2);
        w.Write(U3);
        w.Write(U4);
    }
}
