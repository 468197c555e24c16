/*
 * Pairs a zone id with an array of situation ids. It serves as the item type of
 * MissionObjectiveData.created_situations and is serialized with protobuf-net.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class MissionCreatedSituations : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    /// <summary>
    /// Reads as 0 when unset. Only ShouldSerializezone_id tells an unset zone from a stored 0.
    /// </summary>
    private ulong? __pbn__zone_id;
    private ulong[] _situation_ids;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong zone_id
    {
        get => __pbn__zone_id ?? 0;
        set { if (__pbn__zone_id == value) return; __pbn__zone_id = value; OnPropertyChanged(nameof(zone_id)); }
    }
    public bool ShouldSerializezone_id() => __pbn__zone_id != null;
    public void Resetzone_id() => __pbn__zone_id = null;

    [ProtoMember(2)]
    public ulong[] situation_ids
    {
        get
        {
            return _situation_ids;
        }
        set
        {
            // This compares array references, not contents.
            if (Equals(_situation_ids, value))
                return;
            _situation_ids = value;
            OnPropertyChanged(nameof(situation_ids));
        }
    }
}
