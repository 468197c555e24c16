/*
 * Describes a household for display: a required household id, an optional lot id whose presence is
 * tracked apart from its value, and an array of sim ids. Setters skip unchanged values and
 * otherwise notify by property name.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class HouseholdDisplayInfo : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong _householdId;
    private ulong? __pbn__lot_id;
    private ulong[] _atHomeSimIds;
    [ProtoMember(1, DataFormat = (ProtoBuf.DataFormat)3, IsRequired = true)]
    public ulong household_id
    {
        get => _householdId;
        set
        {
            if (_householdId == value) return;
            _householdId = value;
            OnPropertyChanged("household_id");
        }
    }
    /// <summary>
    /// The getter reports 0 while unset. ShouldSerializelot_id is what separates an unset lot from
    /// a lot id of 0, and Resetlot_id clears the field without a notification.
    /// </summary>
    [ProtoMember(2, DataFormat = (ProtoBuf.DataFormat)3)]
    public ulong lot_id
    {
        get => __pbn__lot_id.GetValueOrDefault();
        set
        {
            if (__pbn__lot_id == value) return;
            __pbn__lot_id = value;
            OnPropertyChanged("lot_id");
        }
    }

    public bool ShouldSerializelot_id()
    {
        return __pbn__lot_id.HasValue;
    }

    public void Resetlot_id()
    {
        __pbn__lot_id = null;
    }
    /// <summary>
    /// object.Equals compares arrays by reference. A new array with equal contents still notifies,
    /// but editing elements in place does not.
    /// </summary>
    [ProtoMember(3, DataFormat = (ProtoBuf.DataFormat)3)]
    public ulong[] at_home_sim_ids
    {
        get => _atHomeSimIds;
        set
        {
            if (object.Equals((object)_atHomeSimIds, (object)value)) return;
            _atHomeSimIds = value;
            OnPropertyChanged("at_home_sim_ids");
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
