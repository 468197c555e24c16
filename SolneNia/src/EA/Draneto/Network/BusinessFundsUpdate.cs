/*
 * Carries a protobuf message with a fixed64 zone id and two signed amounts. Each field keeps a
 * nullable slot: the getter turns unset into 0, and the matching ShouldSerialize method tells
 * protobuf-net to skip an unset field. The setter stores a value and calls OnPropertyChanged only
 * when the new value differs from the slot, so assigning the same amount twice reports one change.
 * A Reset method clears presence without any notification.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class BusinessFundsUpdate : BRADATOProtoBuf, IExtensible
{
    /// <summary>
    /// Unknown fields found in incoming data are kept here by protobuf-net so a round trip does not
    /// lose them.
    /// </summary>
    private IExtension __pbn__extensionData;
    private ulong? __pbn__zone_id;
    private int? __pbn__available_funds;
    private int? __pbn__vfx_amount;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Eight fixed bytes on the wire, unlike the two amounts below, which are varints.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong zone_id
    {
        get
        {
            return __pbn__zone_id.GetValueOrDefault();
        }
        set
        {
            var self = this;
            if (__pbn__zone_id == value)
            {
                return;
            }

            __pbn__zone_id = value;
            self.OnPropertyChanged("zone_id");
        }
    }
    public bool ShouldSerializezone_id()
    {
        return __pbn__zone_id.HasValue;
    }
    public void Resetzone_id()
    {
        __pbn__zone_id = null;
    }

    /// <summary>
    /// A plain int is written as a varint without ZigZag, so a negative balance such as -5 takes
    /// ten bytes on the wire.
    /// </summary>
    [ProtoMember(2)]
    public int available_funds
    {
        get
        {
            return __pbn__available_funds.GetValueOrDefault();
        }
        set
        {
            var self = this;
            // The comparison reads the backing field, so on an unset message assigning 0 stores it
            // and a zero balance is sent.
            if (__pbn__available_funds == value)
            {
                return;
            }

            __pbn__available_funds = value;
            self.OnPropertyChanged("available_funds");
        }
    }
    /// <summary>
    /// Returns true for a stored 0, so an explicit zero balance is still written.
    /// </summary>
    public bool ShouldSerializeavailable_funds()
    {
        return __pbn__available_funds.HasValue;
    }
    /// <summary>
    /// Listeners are not told about this clear because OnPropertyChanged is not called.
    /// </summary>
    public void Resetavailable_funds()
    {
        __pbn__available_funds = null;
    }

    /// <summary>
    /// Also a signed varint; a negative amount costs ten bytes, the same as available_funds.
    /// </summary>
    [ProtoMember(3)]
    public int vfx_amount
    {
        get
        {
            return __pbn__vfx_amount.GetValueOrDefault();
        }
        set
        {
            var self = this;
            // Assigning the current amount again returns here, so no duplicate change is reported.
            if (__pbn__vfx_amount == value)
            {
                return;
            }

            __pbn__vfx_amount = value;
            self.OnPropertyChanged("vfx_amount");
        }
    }
    public bool ShouldSerializevfx_amount()
    {
        return __pbn__vfx_amount.HasValue;
    }
    /// <summary>
    /// After this call the getter reads 0 and the field is left out of the next write.
    /// </summary>
    public void Resetvfx_amount()
    {
        __pbn__vfx_amount = null;
    }
}
