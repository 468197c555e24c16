/*
 * Saves one mission objective's id and state, plus the situations it created per zone, as an item
 * of CareerGigData.mission_objective_data. The two scalars use nullable backing fields, so unset
 * values are skipped on write. created_situations is a get-only list that is never null.
 */
using ProtoBuf;
using System.Collections.Generic;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class MissionObjectiveData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong? __pbn__objective_id;
    private uint? __pbn__state;
    private List<MissionCreatedSituations> _created_situations = new List<MissionCreatedSituations>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public ulong objective_id
    {
        get => __pbn__objective_id ?? 0;
        // Assigning 0 to an unset id or state stores it, so the field is written.
        set { if (__pbn__objective_id == value) return; __pbn__objective_id = value; OnPropertyChanged(nameof(objective_id)); }
    }
    public bool ShouldSerializeobjective_id() => __pbn__objective_id != null;
    public void Resetobjective_id() => __pbn__objective_id = null;

    [ProtoMember(2)]
    public uint state
    {
        get => __pbn__state ?? 0;
        set { if (__pbn__state == value) return; __pbn__state = value; OnPropertyChanged(nameof(state)); }
    }
    public bool ShouldSerializestate() => __pbn__state != null;
    public void Resetstate() => __pbn__state = null;

    /// <summary>
    /// Items are added to this list directly, which calls no OnPropertyChanged.
    /// </summary>
    [ProtoMember(3)]
    public List<MissionCreatedSituations> created_situations => _created_situations;
}
