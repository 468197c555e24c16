/*
 * Reads and writes a live-event resource whose body is a protobuf message of type T. The layout is
 * a uint version, an int32 byte count, then the serialized bytes passed through xorshift with
 * EAKey1. Write emits the same layout that Read expects, and subclasses only pick T and a type id.
 */
using System;
using System.IO;
using ProtoBuf;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO;

public abstract class LiveEventResourceBase<T> : PackedResource
{
    private uint _version;

    private T _data;

    public uint Version
    {
        get => _version;
        set
        {
            if (_version == value)
            {
                return;
            }

            _version = value;
            IsChanged = true;
            OnPropertyChanged("Version");
        }
    }

    public T Data
    {
        get => _data;
        set
        {
            // Equals(object, object) treats a new instance with equal contents as unchanged only
            // if T overrides Equals.
            if (Equals(_data, value))
            {
                return;
            }

            _data = value;
            IsChanged = true;
            OnPropertyChanged("Data");
        }
    }

    public LiveEventResourceBase() : this(0)
    {
    }

    public LiveEventResourceBase(uint type) : this(new ResourceKey(type))
    {
    }

    public LiveEventResourceBase(IResourceKey k) : base(k)
    {
    }

    public override void Read(Stream stream)
    {
        var reader = new BinaryReader(stream);
        // Assigning through the properties means a read that changes a value sets IsChanged and
        // raises change events.
        Version = reader.ReadUInt32();
        var size = reader.ReadInt32();
        var bytes = reader.ReadBytes(size);
        BRADATO.CryptoUtil.xorshift(bytes, BRADATO.CryptoUtil.EAKey1);
        using var ms = new MemoryStream(bytes);
        Data = Serializer.Deserialize<T>(ms);
    }

    public override void Write(Stream stream)
    {
        var writer = new BinaryWriter(stream);
        writer.Write(Version);
        using var ms = new MemoryStream();
        Serializer.Serialize(ms, Data);
        writer.Write((int)ms.Length);
        ms.Position = 0;
        var bytes = ms.ToArray();
        BRADATO.CryptoUtil.xorshift(bytes, BRADATO.CryptoUtil.EAKey1);
        writer.Write(bytes, 0, bytes.Length);
    }
}
