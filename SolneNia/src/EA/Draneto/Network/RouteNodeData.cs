/*
 * Protobuf message that tags a route node with a DataType and carries optional opaque bytes plus
 * two transition flags. The type field is required and always written. The bytes and flags are
 * optional and written only once assigned, as their ShouldSerialize methods report.
 */
using Microsoft.Win32.SafeHandles;
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Concurrent;
using System.ComponentModel;
namespace EA.Draneto.Network;

[ProtoContract]
public class RouteNodeData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoContract]
    public enum DataType
    {
        DATA_STAIRS = 1,
        DATA_ANIMATE = 2,
        DATA_LADDER = 3,
    }

    /// <summary>
    /// DataType has no member with value 0, so this initializer makes a new instance start at
    /// DATA_STAIRS rather than at an unnamed 0.
    /// </summary>
    DataType __pbn__type = DataType.DATA_STAIRS;
    [ProtoMember(1, IsRequired = true)]
    public DataType type
    {
        get => __pbn__type;
        set { if (__pbn__type != value) { __pbn__type = value; OnPropertyChanged(nameof(type)); } }
    }

    byte[] __pbn__data;
    [ProtoMember(2)]
    public byte[] data
    {
        get => __pbn__data;
        // The comparison goes through the getter, and Equals on arrays compares references, so
        // reassigning the same array does nothing, while a copy with equal bytes raises a
        // notification.
        set { if (!Equals(data, value)) { __pbn__data = value; OnPropertyChanged(nameof(data)); } }
    }
    public bool ShouldSerializedata() => __pbn__data != null;
    public void Resetdata() => __pbn__data = default;

    bool? __pbn__do_stop_transition;
    [ProtoMember(3), DefaultValue(false)]
    public bool do_stop_transition
    {
        get => __pbn__do_stop_transition ?? false;
        set { if (__pbn__do_stop_transition != value) { __pbn__do_stop_transition = value; OnPropertyChanged(nameof(do_stop_transition)); } }
    }
    public bool ShouldSerializedo_stop_transition() => __pbn__do_stop_transition != null;
    public void Resetdo_stop_transition() => __pbn__do_stop_transition = default;

    bool? __pbn__do_start_transition;
    [ProtoMember(4), DefaultValue(false)]
    public bool do_start_transition
    {
        get => __pbn__do_start_transition ?? false;
        set { if (__pbn__do_start_transition != value) { __pbn__do_start_transition = value; OnPropertyChanged(nameof(do_start_transition)); } }
    }
    public bool ShouldSerializedo_start_transition() => __pbn__do_start_transition != null;
    public void Resetdo_start_transition() => __pbn__do_start_transition = default;
}
