/*
 * Sends the markup chosen for a zone, together with a sim id, as a protobuf-net message. Each
 * value is kept in a nullable field, so the message can tell whether a field was assigned. The
 * getter hides this by returning zero. ShouldSerialize exposes it to the serializer, which writes
 * only the assigned fields.
 */
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract()]
public class BusinessMarkupUpdate : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__zone_id;

    [ProtoMember(tag: 1, DataFormat = DataFormat.FixedSize)]
    public ulong zone_id
    {
        get => __pbn__zone_id ?? default;
        set
        {
            // The comparison is made against the backing field, so assigning 0 to an unset field
            // stores it and it is written.
            if (this.__pbn__zone_id == value) return;

            this.__pbn__zone_id = value;
            OnPropertyChanged(nameof(this.zone_id));
        }
    }
    public bool ShouldSerializezone_id() => this.__pbn__zone_id != null;

    public void Resetzone_id()
        => this.__pbn__zone_id = default;

    private float? __pbn__markup_chosen;
    /// <summary>
    /// A float with default format is written as a fixed four-byte value. The setter compares with
    /// ==, so assigning NaN never matches the stored value and calls OnPropertyChanged every time.
    /// Assigning -0 over a stored 0 counts as equal and returns early.
    /// </summary>
    [ProtoMember(tag: 2, DataFormat = DataFormat.Default)]
    public float markup_chosen
    {
        get => __pbn__markup_chosen ?? default;
        set
        {
            if (this.__pbn__markup_chosen == value) return;

            this.__pbn__markup_chosen = value;
            OnPropertyChanged(nameof(this.markup_chosen));
        }
    }
    public bool ShouldSerializemarkup_chosen() => this.__pbn__markup_chosen != null;

    /// <summary>
    /// Reset returns the markup to unset without calling OnPropertyChanged, so a later read gives
    /// zero and serialization leaves tag 2 out.
    /// </summary>
    public void Resetmarkup_chosen()
        => this.__pbn__markup_chosen = default;

    private ulong? __pbn__sim_id;

    [ProtoMember(tag: 3, DataFormat = DataFormat.FixedSize)]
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
