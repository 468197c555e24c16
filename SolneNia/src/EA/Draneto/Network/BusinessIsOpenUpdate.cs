/*
 * Reports a zone's open or closed state, the time it opened and a sim id as a protobuf-net
 * message. Each of the four fields uses the same nullable-backing pattern: the getter maps unset
 * to the type default, and the setter stores and calls OnPropertyChanged only on a change.
 * ShouldSerialize then writes only the fields that were assigned.
 */
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract()]
public class BusinessIsOpenUpdate : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Holds any fields read from the wire under tags this class does not declare, so they are
    /// written back out if the message is serialized again.
    /// </summary>
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__zone_id;

    /// <summary>
    /// FixedSize writes the id as eight bytes every time instead of a varint, which keeps large id
    /// values from costing up to ten bytes.
    /// </summary>
    [ProtoMember(tag: 1, DataFormat = DataFormat.FixedSize)]
    public ulong zone_id
    {
        get => __pbn__zone_id ?? default;
        set
        {
            if (this.__pbn__zone_id == value) return;

            this.__pbn__zone_id = value;
            OnPropertyChanged(nameof(this.zone_id));
        }
    }
    public bool ShouldSerializezone_id() => this.__pbn__zone_id != null;

    public void Resetzone_id()
        => this.__pbn__zone_id = default;

    private bool? __pbn__is_open;

    [ProtoMember(tag: 2, DataFormat = DataFormat.Default)]
    public bool is_open
    {
        get => __pbn__is_open ?? default;
        set
        {
            // When the field is unset, assigning false stores it, so an explicit false is
            // serialized.
            if (this.__pbn__is_open == value) return;

            this.__pbn__is_open = value;
            OnPropertyChanged(nameof(this.is_open));
        }
    }
    public bool ShouldSerializeis_open() => this.__pbn__is_open != null;

    /// <summary>
    /// Setting the nullable field to its default makes it unset again, and no OnPropertyChanged
    /// call is made for the change.
    /// </summary>
    public void Resetis_open()
        => this.__pbn__is_open = default;

    private ulong? __pbn__time_opened;

    /// <summary>
    /// Unlike the two id fields, this time uses the default varint encoding, so small values take
    /// fewer bytes.
    /// </summary>
    [ProtoMember(tag: 3, DataFormat = DataFormat.Default)]
    public ulong time_opened
    {
        get => __pbn__time_opened ?? default;
        set
        {
            // When the field is unset, assigning 0 stores it.
            if (this.__pbn__time_opened == value) return;

            this.__pbn__time_opened = value;
            OnPropertyChanged(nameof(this.time_opened));
        }
    }
    public bool ShouldSerializetime_opened() => this.__pbn__time_opened != null;

    public void Resettime_opened()
        => this.__pbn__time_opened = default;

    private ulong? __pbn__sim_id;

    [ProtoMember(tag: 4, DataFormat = DataFormat.FixedSize)]
    public ulong sim_id
    {
        get => __pbn__sim_id ?? default;
        set 
        {
            if (this.__pbn__sim_id == value) return;

            this.__pbn__sim_id = value;
            OnPropertyChanged(nameof(this.sim_id));
        }
    }
    public bool ShouldSerializesim_id() => this.__pbn__sim_id != null;

    public void Resetsim_id()
        => this.__pbn__sim_id = default;
}
