/*
 * Defines a protobuf-net message that names a sim_id and a life_skill_id, both optional ulongs.
 * Nullable backing fields record whether each id was set, so an unset id reads as 0 and
 * ShouldSerialize* skips it, while Reset* clears it without raising a change. Setters call
 * OnPropertyChanged only when the stored value differs.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class LifeSkillDelete : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__sim_id;
    [ProtoMember(1)]
    public ulong sim_id
    {
        get => __pbn__sim_id.GetValueOrDefault();
        // Compares the backing field, so assigning 0 to an unset field stores it, it is serialized
        // and a change is raised.
        set { if (__pbn__sim_id == value) return; __pbn__sim_id = value; OnPropertyChanged(nameof(sim_id)); }
    }
    public bool ShouldSerializesim_id() => __pbn__sim_id != null;
    public void Resetsim_id() => __pbn__sim_id = null;

    private ulong? __pbn__life_skill_id;
    [ProtoMember(2)]
    public ulong life_skill_id
    {
        get => __pbn__life_skill_id.GetValueOrDefault();
        set { if (__pbn__life_skill_id == value) return; __pbn__life_skill_id = value; OnPropertyChanged(nameof(life_skill_id)); }
    }
    /// <summary>
    /// A life_skill_id explicitly set to 0 still counts as present and is written.
    /// </summary>
    public bool ShouldSerializelife_skill_id() => __pbn__life_skill_id != null;
    public void Resetlife_skill_id() => __pbn__life_skill_id = null;
}
