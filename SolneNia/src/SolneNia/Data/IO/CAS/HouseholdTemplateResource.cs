/*
 * Loads and saves a household template: a version number followed by a protobuf-encoded FamilyData
 * block with an unsigned 32-bit length prefix. From version 2 up, that block sits inside an outer
 * length-prefixed section that begins with U1. Version 1 and below instead keep any bytes after
 * the block verbatim in B1. Read records in WriteLength whether the outer length was zero, so
 * Write reproduces the same layout.
 */
using ProtoBuf;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.IO;
using EA;
using EA.Draneto.Network;
using ResourceKey = SolneNia.Data.IO.Core.ResourceKey;

// ReSharper disable once CheckNamespace
namespace SolneNia.Data.IO.CAS;

/// <summary>HouseholdTemplateResource (3015981296)</summary>
public class HouseholdTemplateResource : PackedResource, IDisplayName, IVersionResource {
    public HouseholdTemplateResource(IResourceKey key) : base(key) { }
    public HouseholdTemplateResource() : this(new ResourceKey(Type)) { }

    /// <summary>HouseholdTemplateResource type id</summary>
    public new static uint Type = 0xB3C438F0;

    private uint _version;
    public uint Version {
        get { return _version; }
        set {
            // Setters raise change notification only for a real change; they all set IsChanged and
            // notify their property.
            if (_version == value) return;
            _version = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Version));
        }
    }

    private byte[] _b1;
    public byte[] B1 {
        get { return _b1; }
        set {
            // Equals on arrays compares references, so assigning a new array with identical
            // contents still counts as a change.
            if (Equals(_b1, value)) return;
            _b1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(B1));
        }
    }

    private FamilyData _familyData;
    public FamilyData FamilyData {
        get { return _familyData; }
        set {
            if (Equals(_familyData, value)) return;
            _familyData = value;
            IsChanged = true;
            // DisplayName is derived from FamilyData, so it is notified as well.
            OnPropertyChanged(nameof(DisplayName));
            OnPropertyChanged(nameof(FamilyData));
        }
    }

    public string DisplayName => FamilyData?.family_account?.familyname;

    private uint _u1;
    public uint U1 {
        get => _u1;
        set {
            if (_u1 == value) return;
            _u1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U1));
        }
    }

    /// <summary>
    /// Defaults to true so new resources write a real length; only a zero length seen by Read turns
    /// it off.
    /// </summary>
    private bool _writeLength = true;
    public bool WriteLength {
        get { return _writeLength; }
        set {
            if (_writeLength == value) return;
            _writeLength = value;
            IsChanged = true;
            OnPropertyChanged(nameof(WriteLength));
        }
    }

    public override void Read(Stream stream) {
        BinaryReader s = new BinaryReader(stream);

        Version = s.ReadUInt32();
        this.CheckVersion(0x00000002, 0x00000000);

        if (Version > 0x00000001) {
            int len = s.ReadInt32();
            // A zero length means the section runs to the end of the stream, which needs a
            // seekable stream for Length and Position.
            if (len == 0) {
                len = (int)(stream.Length - stream.Position);
                WriteLength = false;
            }
            // Copying the section into its own buffer stops U1 and FamilyData reads from going
            // past the section's end.
            using var ms = new MemoryStream(s.ReadBytes(len));
            var ss = new BinaryReader(ms);
            U1 = ss.ReadUInt32();
            ReadFamilyData(ss);
        }
        else {
            ReadFamilyData(s);
            int len = (int)(stream.Length - stream.Position);
            B1 = s.ReadBytes(len);
        }
    }

    public override void Write(Stream stream) {
        BinaryWriter s = new BinaryWriter(stream);

        s.Write(Version);

        if (Version > 0x00000001) {
            using var ms = new MemoryStream();
            var ss = new BinaryWriter(ms);
            ss.Write(U1);
            WriteFamilyData(ms, ss);
            // The section is built first so its size is known. With a 10-byte protobuf payload, it
            // holds 4 bytes of U1, a 4-byte length and 10 bytes, so 18 is written, or 0 when
            // WriteLength is false.
            s.Write(WriteLength ? (uint)ms.Length : 0);
            ms.Position = 0;
            s.Write(ms.ToArray());
        }
        else {
            WriteFamilyData(stream, s);
            // A null B1 writes nothing after the family data.
            s.Write(B1 ?? Array.Empty<byte>());
        }
    }

    private static void ReadProtoRaw(BinaryReader s, MemoryStream ms) {
        var ss = new BinaryReader(ms);
        // Each tag byte packs the wire type in its low 3 bits and the field number above them. For
        // example, 0x12 gives field 2 with wire type 2 (String).
        while (ms.Position < ms.Length) {
            byte tag = ss.ReadByte();
            var type = (WireType)(tag & 7);
            var field = tag >> 3;
            switch (type) {
                case WireType.String:
                    Console.WriteLine($"[{field}]: {type} = {ProtoReader.DirectReadString(ms, s.ReadByte())}");
                    break;
                case WireType.Fixed32:
                    Console.WriteLine($"[{field}]: {type} = {ProtoReader.DirectReadLittleEndianInt32(ms)}");
                    break;
                case WireType.Fixed64:
                    Console.WriteLine($"[{field}]: {type} = {ss.ReadUInt64():X16}");
                    break;
                case WireType.Variant:
                    Console.WriteLine($"[{field}]: {type} = {ProtoReader.DirectReadVarintInt32(ms)}");
                    break;
                default:
                    Console.WriteLine($"[{field}]: {type}");
                    break;
            }
        }
    }

    private void WriteFamilyData(Stream stream, BinaryWriter s) {
        // Serializing to a buffer first lets the byte count be written ahead of the payload.
        using var ms = new MemoryStream();
        Serializer.Serialize(ms, FamilyData);
        s.Write((uint)ms.Length);
        ms.Position = 0;
        ms.CopyTo(stream);
    }

    private void ReadFamilyData(BinaryReader s) {
        // Copying exactly len bytes into a separate stream keeps the deserializer from consuming
        // the data that follows the block.
        int len = s.ReadInt32();
        using var ms = new MemoryStream();
        var b = s.ReadBytes(len);
        ms.Write(b, 0, b.Length);
        ms.Position = 0;
        FamilyData = Serializer.Deserialize<FamilyData>(ms);
    }
}
