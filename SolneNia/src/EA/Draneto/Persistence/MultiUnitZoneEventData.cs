/*
 * Saves one zone's event record with protobuf-net: a required zone id, three optional 64-bit
 * values and an optional array. The optional scalars use nullable backing fields, so their
 * ShouldSerialize methods leave out values that were never set, and the Reset methods return them
 * to that state. Setters ignore equal values and otherwise call OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class MultiUnitZoneEventData : BRADATOProtoBuf, IExtensible
{
    private IExtension? __pbn__extensionData;

    /// <summary>
    /// The zone id is required and has no nullable backing, so it is always written, 0 included.
    /// </summary>
    private ulong zoneId;

    private ulong? __pbn__property_owner_event_drama_node_guid64;

    private ulong? __pbn__active_event_drama_node_guid64;

    private ulong? __pbn__tenant_alarm_time;

    private ulong[]? testedZoneModifierGuid64s;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = true)]
    public ulong zone_id
    {
        get => zoneId;
        set
        {
            if (zoneId == value) return;
            zoneId = value;
            OnPropertyChanged();
        }
    }

    [ProtoMember(2)]
    public ulong property_owner_event_drama_node_guid64
    {
        get => __pbn__property_owner_event_drama_node_guid64.GetValueOrDefault();
        set
        {
            // While unset it reads 0 and is skipped on write; because null == 0 is false,
            // assigning 0 stores it, and from then on it is written.
            if (__pbn__property_owner_event_drama_node_guid64 == value) return;
            __pbn__property_owner_event_drama_node_guid64 = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// protobuf-net calls this before writing tag 2; after
    /// Resetproperty_owner_event_drama_node_guid64 it is false again.
    /// </summary>
    public bool ShouldSerializeproperty_owner_event_drama_node_guid64() => __pbn__property_owner_event_drama_node_guid64.HasValue;

    public void Resetproperty_owner_event_drama_node_guid64() => __pbn__property_owner_event_drama_node_guid64 = null;

    [ProtoMember(3)]
    public ulong active_event_drama_node_guid64
    {
        get => __pbn__active_event_drama_node_guid64.GetValueOrDefault();
        set
        {
            if (__pbn__active_event_drama_node_guid64 == value) return;
            __pbn__active_event_drama_node_guid64 = value;
            OnPropertyChanged();
        }
    }

    public bool ShouldSerializeactive_event_drama_node_guid64() => __pbn__active_event_drama_node_guid64.HasValue;

    public void Resetactive_event_drama_node_guid64() => __pbn__active_event_drama_node_guid64 = null;

    [ProtoMember(4)]
    public ulong tenant_alarm_time
    {
        get => __pbn__tenant_alarm_time.GetValueOrDefault();
        set
        {
            // Assigning 0 to an unset alarm time stores it, so it is written.
            // Resettenant_alarm_time clears a stored value, 0 included.
            if (__pbn__tenant_alarm_time == value) return;
            __pbn__tenant_alarm_time = value;
            OnPropertyChanged();
        }
    }

    public bool ShouldSerializetenant_alarm_time() => __pbn__tenant_alarm_time.HasValue;

    public void Resettenant_alarm_time() => __pbn__tenant_alarm_time = null;

    [ProtoMember(5)]
    public ulong[]? tested_zone_modifier_guid64s
    {
        get => testedZoneModifierGuid64s;
        set
        {
            // object.Equals compares arrays by reference. A new array with the same contents still
            // replaces the field and raises OnPropertyChanged, while changing elements of the
            // stored array raises nothing.
            if (Equals(testedZoneModifierGuid64s, value)) return;
            testedZoneModifierGuid64s = value;
            OnPropertyChanged();
        }
    }
}
