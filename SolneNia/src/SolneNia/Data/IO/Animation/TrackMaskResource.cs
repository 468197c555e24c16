/*
 * Reads and writes a packed track-mask resource: a fixed tag, a version, a rig resource key, two
 * counts, two scalar fields, then a grid of floats sized track count times mask count. Setters
 * ignore unchanged values and otherwise mark the resource changed and notify. Write emits the
 * fields in the same order Read consumes them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

public class TrackMaskResource : PackedResource, IVersionResource
{
    private const uint tag = 0x6A10_BC4A;
    /// <summary>
    /// Resource type used for the key built by the parameterless constructor.
    /// </summary>
    public static uint Type = 0x0332_60E3;

    private ResourceKey _rigKey;
    private uint _trackCount;
    private uint _maskCount;
    private uint _u1;
    private float _f1;
    private List<float>? _maskValues;
    private uint _version;

    public TrackMaskResource(IResourceKey key)
        : base(key) {
        RigKey = new ResourceKey();
        MaskValues = new List<float>();
        // New instances start at version 2 with an empty rig key and no mask values.
        Version = 2;
    }

    public TrackMaskResource()
        : this(new ResourceKey(Type)) {
    }

    public ResourceKey RigKey
    {
        get => _rigKey;
        set
        {
            if (Equals(_rigKey, value))
                return;
            _rigKey = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    public uint TrackCount
    {
        get => _trackCount;
        set
        {
            if(_trackCount == value)
                return;
            _trackCount = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    public uint MaskCount
    {
        get => _maskCount;
        set
        {
            if(_maskCount == value)
                return;
            _maskCount = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    public uint U1
    {
        get => _u1;
        set
        {
            if(_u1 == value)
                return;
            _u1 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    public float F1
    {
        get => _f1;
        set
        {
            if(_f1 == value)
                return;
            _f1 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public List<float> MaskValues
    {
        get => _maskValues;
        set
        {
            if(Equals(_maskValues, value))
                return;
            _maskValues = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public uint Version
    {
        get => _version;
        set
        {
            if(_version==value)
                return;
            _version = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public override void Read(Stream stream)
    {
        var sw = new BinaryStreamWrapper(stream);

        // This local named tag shadows the constant, so the constant is reached through the class
        // name.
        var tag = sw.ReadUInt32();
        if (tag != TrackMaskResource.tag)
            throw new InvalidDataException($"Invalid track mask tag: {tag:X8}. Expected {TrackMaskResource.tag:X8}");

        Version = sw.ReadUInt32();
        // The rig key's fields are filled in place, so it must already exist, which the
        // constructor ensures by creating one.
        RigKey.Type = sw.ReadUInt32();
        RigKey.Group = sw.ReadUInt32();
        RigKey.Instance = sw.ReadUInt64();
        TrackCount = sw.ReadUInt32();
        U1 = sw.ReadUInt32();
        MaskCount = sw.ReadUInt32();
        F1 = sw.ReadFloat();
        // Widened to ulong before multiplying so large counts don't wrap: 70000 x 70000 is 4.9
        // billion, past the range of uint.
        var valueCount = (ulong)TrackCount * MaskCount;
        if (stream.CanSeek) {
            var remaining = (ulong)Math.Max(0L, stream.Length - stream.Position);
            // Each value takes four bytes, so 10 tracks x 3 masks needs at least 120 bytes
            // remaining; non-seekable streams skip this check.
            if (valueCount > remaining / sizeof(float))
                throw new InvalidDataException($"Track mask value count {valueCount} ({TrackCount} x {MaskCount}) exceeds the remaining data.");
        }
        // Cleared first so reading into an existing instance replaces the values rather than
        // appending to them.
        MaskValues.Clear();
        for(ulong index=0;index<valueCount;index++)
            MaskValues.Add(sw.ReadFloat());
    }

    public override void Write(Stream stream)
    {
        var sw = new BinaryStreamWrapper(stream);
        sw.Write(TrackMaskResource.tag);
        sw.Write(Version);
        sw.Write(RigKey.Type);
        sw.Write(RigKey.Group);
        sw.Write(RigKey.Instance);
        sw.Write(TrackCount);
        sw.Write(U1);
        sw.Write(MaskCount);
        sw.Write(F1);

        for(var index=0;index<TrackCount * MaskCount;index++) {
            // If the list is shorter than the grid, missing entries are written as 0; entries
            // beyond the grid are not written.
            var value = MaskValues.ElementAtOrDefault(index);
            sw.Write(value);
        }
    }
}
