/*
 * Protobuf message holding an array of sim ids, each written as a 64-bit fixed-size value. The
 * setter calls the inherited OnPropertyChanged only when a different array is assigned.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class SteadySimIdList : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    private ulong[] _sim_id;

    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong[] sim_id
    {
        get => _sim_id;
        set
        {
            // Array equality here is by reference, so assigning a new array with identical
            // elements still notifies.
            if (!Equals(_sim_id, value))
            {
                _sim_id = value;
                OnPropertyChanged("sim_id");
            }
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
