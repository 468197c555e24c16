/*
 * Protobuf message pairing a sim id with a float time stamp. It uses the same presence pattern:
 * nullable backing fields, 0 when unset, ShouldSerialize to skip unset fields, and Reset to clear
 * a field without a change notification.
 */
using ProtoBuf;
using
#nullable disable
SolneNia.Shared;

#nullable enable
namespace EA.Draneto.Persistence;

[ProtoContract]
public class PersistableCullingServiceInteractingSim : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong? __pbn__sim_id;
    private float? __pbn__time_stamp;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// With no DataFormat, this id is written as a varint, so small values take fewer bytes than
    /// the fixed64 ids in ClonedObjectsLocator.
    /// </summary>
    [ProtoMember(1)]
    public ulong sim_id
    {
        get => this.__pbn__sim_id ?? 0UL;
        set
        {
            PersistableCullingServiceInteractingSim servicingSim = this;
            if (this.__pbn__sim_id == value)
                return;
            this.__pbn__sim_id = new ulong?(value);
            servicingSim.OnPropertyChanged(nameof (sim_id));
        }
    }

    public bool ShouldSerializesim_id() => this.__pbn__sim_id.HasValue;

    public void Resetsim_id() => this.__pbn__sim_id = new ulong?();

    [ProtoMember(2)]
    public float time_stamp
    {
        get => this.__pbn__time_stamp ?? 0;
        set
        {
            PersistableCullingServiceInteractingSim servicingSim = this;
            // NaN never compares equal, so assigning NaN stores it and raises a change every time,
            // even when NaN is already stored.
            if (this.__pbn__time_stamp == value)
                return;
            this.__pbn__time_stamp = new float?(value);
            servicingSim.OnPropertyChanged(nameof (time_stamp));
        }
    }

    public bool ShouldSerializetime_stamp() => this.__pbn__time_stamp.HasValue;

    public void Resettime_stamp() => this.__pbn__time_stamp = new float?();
}
