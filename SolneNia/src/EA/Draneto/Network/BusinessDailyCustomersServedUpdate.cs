/*
 * Carries a zone's daily count of customers served as a protobuf-net message. Each field sits in a
 * nullable backing field so that unset and zero stay distinct. The getters report unset as zero.
 * The setters store a value and call OnPropertyChanged only when it differs from the stored one.
 * ShouldSerialize lets the serializer skip any field still unset.
 */
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract()]
public class BusinessDailyCustomersServedUpdate : BRADATOProtoBuf, IExtensible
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
            if (this.__pbn__zone_id == value) return;

            this.__pbn__zone_id = value;
            OnPropertyChanged(nameof(this.zone_id));
        }
    }
    public bool ShouldSerializezone_id() => this.__pbn__zone_id != null;

    public void Resetzone_id()
        => this.__pbn__zone_id = default;

    private uint? __pbn__daily_customers_served;

    [ProtoMember(tag: 2)]
    public uint daily_customers_served
    {
        get => __pbn__daily_customers_served ?? default;
        set 
        {
            // When the field is unset, assigning 0 stores it.
            if (this.__pbn__daily_customers_served == value) return;

            this.__pbn__daily_customers_served = value;
            OnPropertyChanged(nameof(this.daily_customers_served));
        }
    }
    public bool ShouldSerializedaily_customers_served() => this.__pbn__daily_customers_served != null;

    /// <summary>
    /// Clears the field back to unset without calling OnPropertyChanged, so the next serialization
    /// omits it even if it held a nonzero count.
    /// </summary>
    public void Resetdaily_customers_served()
        => this.__pbn__daily_customers_served = default;
}
