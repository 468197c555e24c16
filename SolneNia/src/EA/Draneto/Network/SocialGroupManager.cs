/*
 * Three protobuf-net message types, each with unsigned 64-bit identifiers or a list of party
 * members, that record whether each scalar field was ever set. Each scalar lives in a nullable
 * backing field: the getter reports 0 while it is null, the setter stores the value and raises a
 * change notification, and the ShouldSerialize method lets only set fields be written.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class SocialGroupTargetUpdate : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// protobuf-net keeps fields with no matching member here so they survive a read and write
    /// round trip.
    /// </summary>
    private IExtension __pbn__extensionData;
    /// <summary>
    /// Null means the field was never set. It then reads as 0 and is left out of the output.
    /// </summary>
    private ulong? __pbn__sim_id;
    private ulong? __pbn__target_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// FixedSize writes the value as an 8-byte fixed64 rather than a varint.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong sim_id
    {
        get { return __pbn__sim_id ?? default(ulong); }
        set
        {
            // The comparison reads the backing field, so assigning 0 to an unset field stores it
            // and it is serialized.
            if (__pbn__sim_id == value)
                return;

            __pbn__sim_id = value;
            OnPropertyChanged("sim_id");
        }
    }
    /// <summary>
    /// protobuf-net finds this method by its name and writes field 1 only when it returns true.
    /// </summary>
    public bool ShouldSerializesim_id() => __pbn__sim_id != null;
    public void Resetsim_id() => __pbn__sim_id = null;

    [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
    public ulong target_id
    {
        get { return __pbn__target_id ?? default(ulong); }
        set
        {
            // An equal value returns early, so no change notification is raised.
            if (__pbn__target_id == value)
                return;

            __pbn__target_id = value;
            OnPropertyChanged("target_id");
        }
    }
    public bool ShouldSerializetarget_id() => __pbn__target_id != null;
    public void Resettarget_id() => __pbn__target_id = null;
}

[ProtoContract]
public class PartyUpdate : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// The list is created with the object and has no setter, so it is never null and deserialized
    /// members are appended to it.
    /// </summary>
    [ProtoMember(1)]
    public List<PartyMember> party_members { get; } = new List<PartyMember>();
}

[ProtoContract]
public class SetOwnerID : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong? __pbn__household_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong household_id
    {
        get { return __pbn__household_id ?? default(ulong); }
        set
        {
            // As with sim_id, assigning 0 while unset marks the field as set.
            if (__pbn__household_id == value)
                return;
            
            __pbn__household_id = value;
            OnPropertyChanged("household_id");
        }
    }
    public bool ShouldSerializehousehold_id() => __pbn__household_id != null;
    /// <summary>
    /// Reset makes the field absent again without raising a change notification.
    /// </summary>
    public void Resethousehold_id() => __pbn__household_id = null;
}
