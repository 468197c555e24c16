/*
 * Carries a single required sim id as field 1 of a protobuf-net message, so the id is written even
 * when 0. The setter stores a new id and calls OnPropertyChanged only when it differs from the
 * current one.
 */
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class UpdateClientActiveSim : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    private ulong __pbn__active_sim_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, IsRequired = true)]
    public ulong active_sim_id
    {
        get
        {
            return __pbn__active_sim_id;
        }
        set
        {
            UpdateClientActiveSim source = this;
            if (__pbn__active_sim_id != value)
            {
                __pbn__active_sim_id = value;
                source.OnPropertyChanged("active_sim_id");
            }
        }
    }
}
