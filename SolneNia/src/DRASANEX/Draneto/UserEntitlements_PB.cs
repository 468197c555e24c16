/*
 * Defines protobuf-net message contracts: a map holding a repeated list of UserEntitlement (field
 * 1) plus an optional last-modified value (field 2), and a repeated list of Uint64Value (field 1).
 * Both keep unread wire fields in extension data.
 */
using System.Collections.Generic;
using DRASANEX.Draneto;
using ProtoBuf;
using SolneNia.Shared;
using EA.Draneto;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace DRASANEX.Draneto;

[global::ProtoBuf.ProtoContractAttribute()]
public class UserEntitlementMap : BRADATOProtoBuf, global::ProtoBuf.IExtensible
{
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// The list is readonly and exposed through a getter only, so deserialization adds into this
    /// existing instance.
    /// </summary>
    private readonly List<UserEntitlement> _entitlements = new List<UserEntitlement>();

    [global::ProtoBuf.ProtoMemberAttribute(1)]
    public List<UserEntitlement> entitlements => _entitlements;

    /// <summary>
    /// Null marks field 2 as absent, and the getter then reports 0.
    /// </summary>
    private ulong? __pbn__last_modified_date;
    [global::ProtoBuf.ProtoMemberAttribute(2)]
    public ulong last_modified_date
    {
        get => __pbn__last_modified_date.GetValueOrDefault();
        set
        {
            var self = this;
            // Comparing the backing field means assigning 0 to an unset date stores it: the field
            // is serialized and raises a change notice.
            if (__pbn__last_modified_date == value) return;

            __pbn__last_modified_date = value;
            self.OnPropertyChanged("last_modified_date");
        }
    }

    /// <summary>
    /// protobuf-net calls ShouldSerialize plus the member name to decide whether field 2 is
    /// written, so it is written only once a value is stored.
    /// </summary>
    public bool ShouldSerializelast_modified_date()
    {
        return __pbn__last_modified_date != null;
    }

    /// <summary>
    /// Clears presence without raising a change notice.
    /// </summary>
    public void Resetlast_modified_date()
    {
        __pbn__last_modified_date = null;
    }

    /// <summary>
    /// Stores fields not in the contract so they survive a round trip.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}


[global::ProtoBuf.ProtoContract()]
public class Uint64List : BRADATOProtoBuf, global::ProtoBuf.IExtensible
{
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private readonly List<Uint64Value> _values_impl = new List<Uint64Value>();

    [global::ProtoBuf.ProtoMember(1)]
    public List<Uint64Value> values => _values_impl;

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
