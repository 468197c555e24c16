/*
 * Saves one property owner household id and its event alarm time as two required 64-bit fields, so
 * protobuf-net writes both even when they are 0. Setters ignore equal values and otherwise call
 * OnPropertyChanged, and unrecognised fields are kept in the extension object.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class PropertyOwnerEventData : BRADATOProtoBuf, IExtensible
{
    private IExtension? __pbn__extensionData;

    private ulong propertyOwnerHouseholdId;

    private ulong eventAlarmTime;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1, IsRequired = true)]
    public ulong property_owner_hh_id
    {
        get => propertyOwnerHouseholdId;
        set
        {
            if (propertyOwnerHouseholdId == value) return;
            propertyOwnerHouseholdId = value;
            OnPropertyChanged();
        }
    }

    [ProtoMember(2, IsRequired = true)]
    public ulong event_alarm_time
    {
        get => eventAlarmTime;
        set
        {
            if (eventAlarmTime == value) return;
            eventAlarmTime = value;
            OnPropertyChanged();
        }
    }
}
