/*
 * Protobuf message identifying a surface by a 64-bit primary id, a signed secondary id and a type
 * number, all optional. Each sits in a nullable field, so an unset value reads as 0, 0 or 1 and is
 * not written, while any assigned value is written.
 */
using Microsoft.Win32.SafeHandles;
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Concurrent;
using System.ComponentModel;
namespace EA.Draneto.Network;

[ProtoContract]
public class SurfaceId : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong? __pbn__primary_id;
    private int? __pbn__secondary_id;
    private uint? __pbn__type;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1), DefaultValue(typeof(ulong), "0")]
    public ulong primary_id
    {
        get => __pbn__primary_id ?? 0UL;
        // Compares the backing field, so assigning 0 to an unset field stores it and it is
        // serialized.
        set { if (__pbn__primary_id != value) { __pbn__primary_id = value; OnPropertyChanged(nameof(primary_id)); } }
    }
    public bool ShouldSerializeprimary_id() => __pbn__primary_id != null;
    public void Resetprimary_id() => __pbn__primary_id = default;

    /// <summary>
    /// As an int, this field is encoded as a plain varint, so a negative value takes ten bytes on
    /// the wire.
    /// </summary>
    [ProtoMember(2), DefaultValue(0)]
    public int secondary_id
    {
        get => __pbn__secondary_id ?? 0;
        set { if (__pbn__secondary_id != value) { __pbn__secondary_id = value; OnPropertyChanged(nameof(secondary_id)); } }
    }
    public bool ShouldSerializesecondary_id() => __pbn__secondary_id != null;
    public void Resetsecondary_id() => __pbn__secondary_id = default;

    [ProtoMember(3), DefaultValue(1U)]
    public uint type
    {
        get => __pbn__type ?? 1U;
        // Assigning 1 to an unset field passes the null check, so OnPropertyChanged fires even
        // though the getter's result stays 1.
        set { if (__pbn__type != value) { __pbn__type = value; OnPropertyChanged(nameof(type)); } }
    }
    public bool ShouldSerializetype() => __pbn__type != null;
    public void Resettype() => __pbn__type = default;
}
