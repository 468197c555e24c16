/*
 * Defines a protobuf-net message holding one required sim id. With no nullable backing field,
 * there is no record of whether the id was ever set. Field 1 is therefore always written as 8
 * fixed bytes, even when the id is 0.
 */
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class SituationSimLeft : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong _simId;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
    public ulong sim_id
    {
        get
        {
            return _simId;
        }
        set
        {
            if (_simId == value)
            {
                return;
            }
            _simId = value;
            OnPropertyChanged("sim_id");
        }
    }
}
