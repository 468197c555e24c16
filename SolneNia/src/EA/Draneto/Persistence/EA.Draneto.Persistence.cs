/*
 * Defines two protobuf-net message contracts: a wrapper holding a list of travel group records,
 * and a record pairing a household id and travel group id with a list of object clean-up entries.
 * Both keep unknown wire fields through the IExtensible store. Each scalar id has a nullable
 * backing field and a ShouldSerialize/Reset pair, so only ids that were set get written, and
 * setters raise OnPropertyChanged only when the value changes.
 */
using DRASANEX.Draneto.Persistence;
namespace EA.Draneto.Persistence;

[global::ProtoBuf.ProtoContract()]
public class TravelGroupList : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
{
    /// <summary>
    /// Holds decoded fields whose numbers match no ProtoMember, so they survive a read-write round
    /// trip; created lazily when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Get-only and initialised empty, so it is never null; protobuf-net adds decoded items to this
    /// existing list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public global::System.Collections.Generic.List<TravelGroupData> travel_groups { get; } = new global::System.Collections.Generic.List<TravelGroupData>();
}
[global::ProtoBuf.ProtoContract()]
public class GameplayDestinationCleanUpData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
{
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__household_id;
    /// <summary>
    /// FixedSize writes the id as a fixed 64-bit field rather than a varint, so it always costs
    /// eight bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong household_id
    {
        get => __pbn__household_id ?? default;
        set
        {
            var backingField = this;
            // Comparing the backing field keeps an unset field apart from an explicit 0, so
            // assigning 0 to an unset field stores it and it is written.
            if (__pbn__household_id == value)
            {
                return;
            }

            __pbn__household_id = value;
            backingField.OnPropertyChanged(nameof(household_id));
        }
    }

    /// <summary>
    /// protobuf-net finds this by naming convention; an unset id is left out of the output.
    /// </summary>
    public bool ShouldSerializehousehold_id() => __pbn__household_id != null;
    /// <summary>
    /// Clearing to null raises no OnPropertyChanged.
    /// </summary>
    public void Resethousehold_id() => __pbn__household_id = null;

    private ulong? __pbn__travel_group_id;
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong travel_group_id
    {
        get => __pbn__travel_group_id ?? default;
        set
        {
            var backingField = this;
            // As with household_id, assigning 0 to an unset field stores it.
            if (__pbn__travel_group_id == value)
            {
                return;
            }

            __pbn__travel_group_id = value;
            backingField.OnPropertyChanged(nameof(travel_group_id));
        }
    }

    public bool ShouldSerializetravel_group_id() => __pbn__travel_group_id != null;
    public void Resettravel_group_id() => __pbn__travel_group_id = null;

    /// <summary>
    /// Repeated field 3; an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3)]
    public global::System.Collections.Generic.List<ObjectCleanUpData> object_clean_up_data_list { get; } = new global::System.Collections.Generic.List<ObjectCleanUpData>();
}
